/*
 * Stores one e-mail with its recipients, subject, HTML body, Status and attachments, optionally
 * linked to a work, a contractor and a template. SentDate stays null until sending, and
 * RescheduleDate holds the date to wait for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>An e-mail, sent or waiting for its date.</summary>
    public partial class EmailInfo
    {
        public int EmailId { get; set; }
        public int? WorkId { get; set; }
        public int? ContractorId { get; set; }
        public int? TemplateId { get; set; }
        public string Recipients { get; set; }
        public string CcRecipients { get; set; }
        public string Subject { get; set; }
        public string HtmlBody { get; set; }
        public int Status { get; set; }
        public DateTime? SentDate { get; set; }
        /// <summary>
        /// A new object starts with the local current time; when a row is loaded, the stored value
        /// replaces it.
        /// </summary>
        public DateTime RescheduleDate { get; set; } = DateTime.Now;
        public DateTime? WorkStartDate { get; set; }
        public string Attachments { get; set; }

        public virtual EmailTemplate Template { get; set; }

        /// <summary>
        /// This list is separate from the CcRecipients string, and nothing here keeps the two in
        /// step.
        /// </summary>
        [NotMapped]
        public List<string> CcRecipientsList { get; set; }
    }
}
