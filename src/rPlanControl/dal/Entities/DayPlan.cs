/*
 * Stores one work on one PlanDate, with the Planned and IsPastPlan flags, and reaches the Work
 * through its WorkId.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    /// <summary>A work planned on a day.</summary>
    public partial class DayPlan
    {
        public int DayPlanId { get; set; }
        public int WorkId { get; set; }
        public DateTime PlanDate { get; set; }
        public bool Planned { get; set; }
        public bool IsPastPlan { get; set; }

        public virtual Work Work { get; set; }
    }
}
