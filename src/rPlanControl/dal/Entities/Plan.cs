using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    /// <summary>A planning of a work over a range of days.</summary>
    public partial class Plan
    {
        public int PlanId { get; set; }
        public int WorkId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime CreatedDate { get; set; }
        public int UserId { get; set; }

        public virtual Work Work { get; set; }
    }
}
