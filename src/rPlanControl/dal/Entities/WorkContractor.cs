/*
 * Links a contractor to a work, with an optional ParentId, and reaches the SubContractor through
 * the Contractor navigation.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class WorkContractor
    {
        public int WorkContractorId { get; set; }
        public int WorkId { get; set; }
        public int ContractorId { get; set; }
        public int? ParentId { get; set; }
        /// <summary>
        /// GetWorkWorkerSubContractors matches only on WorkId and ContractorId, so inactive links
        /// still count as on the work.
        /// </summary>
        public bool isactive { get; set; }

        public virtual SubContractor Contractor { get; set; }
    }
}
