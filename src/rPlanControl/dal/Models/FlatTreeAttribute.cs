namespace rPlanControl.dal.Models
{
    /// <summary>The state of a jsTree node.</summary>
    public class FlatTreeAttribute
    {
        public bool @checked { get; set; }
    }
}
