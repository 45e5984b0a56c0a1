using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    /// <summary>A contractor planned on a work on a day.</summary>
    public partial class DayWorkContractor
    {
        public int DayWorkContractorId { get; set; }
        public int WorkId { get; set; }
        public DateTime PlanDate { get; set; }
        public int ContractorId { get; set; }
    }
}
