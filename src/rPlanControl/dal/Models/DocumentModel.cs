/*
 * Serves both as the documents page model and as one row of the documents table. The page fields
 * hold the work list, the chosen work, the contractor and the document types. The row fields copy
 * a document type's flags, then the contractor's document of that type (Cont prefix), then the ids
 * shared by both sides and the worker's document (Worker prefix). Worker.DocumentModelList holds a
 * list of these rows.
 */
using System;
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.dal.Models
{
    /// <summary>The documents page (works, chosen work, contractor) and, per row, a document type with the contractor's or worker's document of that type.</summary>
    public class DocumentModel
    {
        public List<Work> WorkList { get; set; }
        public Work SelectedWork { get; set; }
        public SubContractor SubContractor { get; set; }
        public List<DocumentType> DocumentTypeList { get; set; }

        /// <summary>
        /// These fields mirror DocumentType's flags as nullable ints, so a row may have no value
        /// for one.
        /// </summary>
        public int DocumentTypeId { get; set; }
        public string DocName { get; set; }
        public string DocAbreviation { get; set; }
        public int? Specific { get; set; }
        public int? General { get; set; }
        public int? AuthWork { get; set; }
        public int? AuthPay { get; set; }
        public int? Subsanable { get; set; }
        public int? NeverExpired { get; set; }

        /// <summary>
        /// Fields of the contractor's SubContractorDocument of this type; ContState and
        /// ContractorApproved are null when it has none.
        /// </summary>
        public int SubContractorDocumentId { get; set; }
        public int? ContState { get; set; }
        public DateTime? ContExpirationDate { get; set; }
        public int? ContractorApproved { get; set; }
        public int? ContractorWorkId { get; set; }

        /// <summary>
        /// Ids shared by the contractor and worker sides, followed by the fields of the worker's
        /// WorkerDocument.
        /// </summary>
        public int? CommmonWorkid { get; set; }
        public int? CommmonWorkerid { get; set; }
        public int? CommmonSubcontractorId { get; set; }
        public int WorkerDocumentId { get; set; }
        public int? WorkerState { get; set; }
        public DateTime? WorkerExpirationDate { get; set; }
        public int? WorkerApproved { get; set; }
        public int? WorkerWorkId { get; set; }
    }
}
