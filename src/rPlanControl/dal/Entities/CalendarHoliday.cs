/*
 * Stores one holiday of a calendar, linked by CalendarId and the Calendar navigation, with an
 * optional date.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class CalendarHoliday
    {
        public int HolidayId { get; set; }
        public int CalendarId { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }

        public virtual Calendar Calendar { get; set; }
    }
}
