/*
 * Stores a named calendar with a Type string and an optional ParentId.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Calendar
    {
        public int CalendarId { get; set; }
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public string Type { get; set; }
    }
}
