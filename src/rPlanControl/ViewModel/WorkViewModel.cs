using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    public class WorkViewModel
    {
        public Work Work { get; set; }
        public string Tree { get; set; }
    }
}
