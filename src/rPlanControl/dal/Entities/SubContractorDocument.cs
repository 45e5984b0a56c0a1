/*
 * Stores a document row for a subcontractor, for a document type and optionally for a work. It
 * holds the file's content and name, a note, State, Approved, the active flag, and the upload and
 * expiry dates. It has the same layout as WorkerDocument plus InSubContractor and InWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>A document a contractor owes (InSubContractor/InWorker on a work) or has handed in.</summary>
    public partial class SubContractorDocument
    {
        public int SubContractorDocumentId { get; set; }
        public int? SubContractorId { get; set; }
        public int DocumentTypeId { get; set; }
        public int? WorkId { get; set; }
        /// <summary>
        /// InSubContractor and InWorker are ints, not bools.
        /// </summary>
        public int InSubContractor { get; set; }
        public int InWorker { get; set; }
        public int? State { get; set; }
        public string Document { get; set; }
        public string FileName { get; set; }
        public string Note { get; set; }
        public int RoleId { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? UploadedDate { get; set; }
        public int? Approved { get; set; }
        public bool? active { get; set; }

        public virtual DocumentType DocumentType { get; set; }
    }
}
