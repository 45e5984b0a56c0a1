/*
 * An entry of a dropdown tree, carried as id, pid, name and status.
 */
namespace rPlanControl.dal.Models
{
    public class TreeDropDown
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public string status { get; set; }
    }
}
