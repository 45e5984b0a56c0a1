/*
 * A jsTree node in flat form: parent holds another node's id, and state holds its checkbox.
 */
namespace rPlanControl.dal.Models
{
    public class JSTreeNode
    {
        public string id { get; set; }
        public string parent { get; set; }
        public string text { get; set; }
        public string icon { get; set; }
        public FlatTreeAttribute state { get; set; }
    }
}
