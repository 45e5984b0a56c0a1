using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.dal.Models
{
    /// <summary>The security page: its works and the contractors with documents to approve.</summary>
    public class SecurityDocumentModel
    {
        public List<Work> WorkList { get; set; }
        public Work SelectedWork { get; set; }
        public List<SubContractor> SubContractorList { get; set; }
    }
}
