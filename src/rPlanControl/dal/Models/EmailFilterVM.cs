using System;

namespace rPlanControl.dal.Models
{
    /// <summary>The e-mail history's filter; empty fields do not filter.</summary>
    public class EmailFilterVM
    {
        public int? WorkId { get; set; }
        public int? ContractorId { get; set; }
        public int? Status { get; set; }
        public int? EventType { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
}
