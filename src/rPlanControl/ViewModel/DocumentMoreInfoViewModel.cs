/*
 * View model with no behaviour of its own. Ids locate the document, its work, subcontractor,
 * worker and parent; DocumentType, ContractorDocument and WorkerDocument carry loaded entities,
 * and the last fields repeat document details as flat values.
 */
using System;
using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    /// <summary>One document button's details: its type, the contractor's or worker's document and where it belongs.</summary>
    public class DocumentMoreInfoViewModel
    {
        public int DocumentId { get; set; }
        public int DocumentTypeId { get; set; }
        /// <summary>
        /// This starts as the CSS class bg-white, so a view that never sets a state still gets a
        /// plain background.
        /// </summary>
        public string DocumentStateClassName { get; set; } = "bg-white";
        public int IsContractor { get; set; }
        public int IsPendingApprovalView { get; set; }
        public int WorkId { get; set; }
        public int SubContractorId { get; set; }
        public int WorkerId { get; set; }
        public int ParentId { get; set; }
        public string Exist { get; set; }
        public DocumentType DocumentType { get; set; }
        public SubContractorDocument ContractorDocument { get; set; }
        public WorkerDocument WorkerDocument { get; set; }
        public string Document { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Note { get; set; }
        public int? State { get; set; }
        public int? Approved { get; set; }
    }
}
