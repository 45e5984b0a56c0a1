/*
 * Stores a file that a worker has handed in for a document type, optionally for a work. It has the
 * same State, Approved, active, date and file fields as SubContractorDocument, keyed by WorkerId,
 * and has no InSubContractor or InWorker fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>A document a worker has handed in.</summary>
    public partial class WorkerDocument
    {
        public int WorkerDocumentId { get; set; }
        public int? WorkerId { get; set; }
        public int DocumentTypeId { get; set; }
        public int? WorkId { get; set; }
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
