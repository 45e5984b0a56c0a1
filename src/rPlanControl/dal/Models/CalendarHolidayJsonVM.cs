using System;

namespace rPlanControl.dal.Models
{
    /// <summary>A holiday for the year calendar, its date split into year, month (1-12) and day.</summary>
    public class CalendarHolidayJsonVM
    {
        public int id { get; set; }
        public string description { get; set; }
        public string type { get; set; }
        public int year { get; set; }
        public int month { get; set; }
        public int day { get; set; }

        /// <param name="date">The date as DateTime.ToString() writes it in the current culture.</param>
        public CalendarHolidayJsonVM(int id, string description, string date, string type)
        {
            this.id = id;
            this.description = description;
            this.type = type;
            DateTime parsed = DateTime.Parse(date);
            year = parsed.Year;
            month = parsed.Month;
            day = parsed.Day;
        }
    }
}
