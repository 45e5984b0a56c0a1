/*
 * Reads and writes calendars and their holidays, opening a new RPlanControlContext in each method,
 * so no entity stays tracked between calls. Calendars form a tree through ParentId.
 * GetRelatedCalendarHolidays walks from one calendar up to its root and collects the holidays
 * along that path. GetWorkingDays uses that collection to list the days of a range that are
 * neither such holidays nor, on request, weekend days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class CalendarService
    {
        private readonly IConfiguration _configuration;

        public CalendarService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>All calendars, the first (oldest) root first.</summary>
        public List<Calendar> GetAllCalendars()
        {
            using var context = new RPlanControlContext(_configuration);
            // Calendars sharing a parent come out together, in id order.
            return context.Calendar.OrderBy(c => c.ParentId).ThenBy(c => c.CalendarId).ToList();
        }

        public Calendar GetCalendarById(int calendarId)
        {
            using var context = new RPlanControlContext(_configuration);
            // Find gives null when no calendar has that id.
            return context.Calendar.Find(calendarId);
        }

        /// <summary>The holidays of the calendar and of the calendars above it, each with its calendar.</summary>
        public List<CalendarHoliday> GetRelatedCalendarHolidays(int calendarId)
        {
            using var context = new RPlanControlContext(_configuration);
            var ids = new List<int>();
            // The loop climbs from the calendar through its parents. A null ParentId looks up id
            // 0, which ends the climb when no calendar has that id, and an id seen twice stops a
            // parent cycle. For example, calendar 7 with parent 3, whose parent is null, gives ids
            // 7 and 3.
            for (Calendar calendar = context.Calendar.Find(calendarId); calendar != null && !ids.Contains(calendar.CalendarId); calendar = context.Calendar.Find(calendar.ParentId ?? 0))
            {
                ids.Add(calendar.CalendarId);
            }
            // Include loads each holiday's calendar so callers can tell which level it came from;
            // the result is sorted by date.
            return context.CalendarHoliday.Include(h => h.Calendar).Where(h => ids.Contains(h.CalendarId)).OrderBy(h => h.Date).ToList();
        }

        public void SaveCalendar(Calendar calendar)
        {
            using var context = new RPlanControlContext(_configuration);
            // Update adds the calendar when its generated key is still unset and updates the
            // existing row otherwise.
            context.Calendar.Update(calendar);
            context.SaveChanges();
        }

        /// <summary>Adds the holiday unless the calendar already has one that day.</summary>
        public void SaveHoliday(CalendarHoliday holiday)
        {
            using var context = new RPlanControlContext(_configuration);
            // A holiday without a date throws here, and any time of day is dropped.
            DateTime day = holiday.Date.Value.Date;
            // A second holiday on the same day of the same calendar is ignored without notice,
            // whatever its time or other fields.
            if (!context.CalendarHoliday.Any(h => h.CalendarId == holiday.CalendarId && h.Date.Value.Date == day))
            {
                // The holiday is stored at midnight, so the lookups by date match exactly.
                holiday.Date = day;
                context.CalendarHoliday.Add(holiday);
                context.SaveChanges();
            }
        }

        public void DeleteAllHolidayByCalendar(int calendarId)
        {
            using var context = new RPlanControlContext(_configuration);
            // ExecuteDelete sends one DELETE at once without loading rows, and needs no
            // SaveChanges.
            context.CalendarHoliday.Where(h => h.CalendarId == calendarId).ExecuteDelete();
        }

        public void DeleteCalendar(Calendar calendar)
        {
            using var context = new RPlanControlContext(_configuration);
            // Remove attaches a calendar not yet tracked and marks it deleted, so only its key
            // needs to be set.
            context.Calendar.Remove(calendar);
            context.SaveChanges();
        }

        /// <summary>The days from start to end that are not holidays of the calendar, nor weekend days when skipWeekend.</summary>
        public List<DateTime> GetWorkingDays(DateTime start, DateTime end, int calendarId, bool skipWeekend)
        {
            // The holidays include those of every ancestor calendar, with their times dropped for
            // day comparison.
            var holidays = GetRelatedCalendarHolidays(calendarId).Select(h => h.Date.Value.Date).ToHashSet();
            var days = new List<DateTime>();
            // Both ends are inclusive and their times are ignored; a start after the end gives an
            // empty list. For example, Monday to Sunday with a Wednesday holiday and skipWeekend
            // gives Monday, Tuesday, Thursday and Friday.
            for (DateTime date = start.Date; date <= end.Date; date = date.AddDays(1))
            {
                // Only Saturday and Sunday count as weekend days, and only when skipWeekend is
                // set.
                bool weekend = date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
                if (!(skipWeekend && weekend) && !holidays.Contains(date))
                {
                    days.Add(date);
                }
            }
            return days;
        }
    }
}
