/*
 * Stores a notification with a title, a description and an optional creation date. EmailId and the
 * Email navigation link it to an EmailInfo, and UserId is optional.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.dal.Entities
{
    /// <summary>A notice of an e-mail waiting for its date.</summary>
    public partial class Notifications
    {
        public int NotificationsId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? EmailId { get; set; }
        public int? UserId { get; set; }
        /// <summary>
        /// Seen and IsDeleted are bytes, not bools, so they are read and written as numbers.
        /// </summary>
        public byte Seen { get; set; }
        public byte IsDeleted { get; set; }
        public DateTime? RescheduledDate { get; set; }

        public virtual EmailInfo Email { get; set; }
    }
}
