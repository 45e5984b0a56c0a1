/*
 * Stores one log entry of a user action. It records the Url and Actions text, the Date, the acting
 * user's id together with their name, and Category, Type and Status values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>What a user did to a document.</summary>
    public partial class ActionsLog
    {
        public int ActionsLogId { get; set; }
        public string Url { get; set; }
        public string Actions { get; set; }
        public DateTime Date { get; set; }
        public int User { get; set; }
        public string UserName { get; set; }
        public string Category { get; set; }
        public int Type { get; set; }
        public bool Status { get; set; }
    }
}
