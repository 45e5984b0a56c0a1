/*
 * Stores the e-mail set up for one event: who gets it, what it says and when it goes out. The
 * boolean flags and OtherEmails choose the recipients, EmailSubject and EmailBody hold the text,
 * and TriggerType, TriggerDuration, TriggerDays and TriggerDays2 hold the timing. GetEmailEvents
 * builds its list from EventType and Event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.dal.Entities
{
    /// <summary>The e-mail an event sends: recipients, subject and body with [VARIABLE] tokens, and when.</summary>
    public partial class EmailTemplate
    {
        public int TemplateId { get; set; }
        public int EventType { get; set; }
        public string Event { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IsActive is an int, unlike the bool flags that follow.
        /// </summary>
        public int IsActive { get; set; }
        public bool IsContractor { get; set; }
        public bool IsTechnical { get; set; }
        public bool IsSecurity { get; set; }
        public bool IsOtherEmails { get; set; }
        public bool IsTriggerNow { get; set; }
        public string OtherEmails { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        /// <summary>
        /// Takes its values from the EmailTriggerTypes enum; null means no trigger type is set.
        /// </summary>
        public EmailTriggerTypes? TriggerType { get; set; }
        public int? TriggerDuration { get; set; }
        public string TriggerDays { get; set; }
        public int? TriggerDays2 { get; set; }
        public string Attachments { get; set; }

        /// <summary>
        /// This list is not stored; it is filled at run time with variable names and their values.
        /// </summary>
        [NotMapped]
        public List<KeyValuePair<string, string>> Variables { get; set; }
    }
}
