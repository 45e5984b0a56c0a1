/*
 * Stores a work with its code, names, location, dates, creator, colour and flags.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Work
    {
        public int WorkId { get; set; }
        public string Code { get; set; }
        public string Alias { get; set; }
        public string Abbreviation { get; set; }
        public string DisplayName { get; set; }
        public string Location { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int CreatedBy { get; set; }
        public bool InitialAdd { get; set; }
        public bool EmailConfigured { get; set; }
        public int? ColorId { get; set; }
        /// <summary>
        /// Holds a WorkStates value as an int; GetWorkList compares it to WorkStates.Finished to
        /// drop finished works.
        /// </summary>
        public int? Status { get; set; }
    }
}
