/*
 * Serves the calendar screens: it lists calendars and their holidays as JSON, builds a three-level
 * calendar tree, saves and deletes calendars and holidays, and works out working days. Every
 * action goes through the CalendarService that the constructor builds from configuration. Save and
 * delete actions return 1 on success and 0 after logging the exception. Tree and list reads
 * redirect to Home/PageError on failure, and the other reads let exceptions escape. Working-day
 * logic drops Saturdays and Sundays unless told otherwise, then removes dates that match the
 * calendar's holidays.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using rPlanControl.dal.Models;
using rPlanControl.bll;

namespace rPlanControl.Controllers
{
    public class CalendarController : Controller
    {
        #region Constructor
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        private readonly IStringLocalizer<CalendarController> _localizer;
        /// <summary>
        /// The session is read from the accessor once, so it belongs to the request being served
        /// when the controller is built.
        /// </summary>
        private readonly ISession _session;
        private IHostingEnvironment _env;
        private readonly CalendarService _calendarService;

        private ConfigSettings ConfigSettings { get; set; }
        public SmtpConfig SmtpConfig { get; }

        public CalendarController(IConfiguration configuration,
            IStringLocalizer<CalendarController> localizer, ILogger<CalendarController> logger,
            IHttpContextAccessor httpContextAccessor, IOptions<ConfigSettings> settings,
            IOptions<SmtpConfig> smtpConfig, IHostingEnvironment env)
        {
            _configuration = configuration;
            _logger = logger;
            _localizer = localizer;
            _env = env;
            ConfigSettings = settings.Value;
            SmtpConfig = smtpConfig.Value;
            _session = httpContextAccessor.HttpContext.Session;
            // The service is created here rather than injected, so each controller instance gets
            // its own service on the same configuration.
            this._calendarService = new CalendarService(configuration);
        }
        #endregion

        public IActionResult Index()
        {
            var list = _calendarService.GetAllCalendars();
            // The view starts on the id of the first calendar returned, or 0 when there are no
            // calendars.
            ViewBag.Calendar = list.FirstOrDefault()?.CalendarId ?? 0;
            return View();
        }
        public ActionResult GetCalendarHolidays(int calendarId)
        {
            var holidaysList = _calendarService.GetRelatedCalendarHolidays(calendarId);
            var toSend = new List<CalendarHolidayJsonVM>();

            foreach(var holiday in holidaysList)
            {
                // Each holiday is flattened to id, description, date text and the type of its
                // owning calendar; a null Date becomes an empty string through ToString.
                var toAdd = new CalendarHolidayJsonVM(holiday.HolidayId, holiday.Description, holiday.Date.ToString(), holiday.Calendar.Type);
                toSend.Add(toAdd);
            }
            return Json(toSend);
        }

        public ActionResult GetCalendarTree(int id)
        {
            try
            {
                var list = _calendarService.GetAllCalendars();

                var toSend = new List<CalendarJsonVM>();
                // Roots are calendars whose ParentId is 0, which is what SaveCalendar stores for
                // calendars saved without a parent.
                foreach (var item in list.Where(u => u.ParentId == 0))
                {
                    var toAdd = new CalendarJsonVM(item.Name, item.CalendarId.ToString(), item.Type);
                    // Only three levels are built, and each level rescans the whole list. For ids
                    // 1→2→3→4, calendar 4 sits under grandchild 3 and is left out of the tree.
                    foreach(var child in list.Where(u => u.ParentId == item.CalendarId))
                    {
                        var toAddChild = new CalendarJsonVM(child.Name, child.CalendarId.ToString(), child.Type);
                        foreach (var child2 in list.Where(u => u.ParentId == child.CalendarId))
                        {
                            var toAddChild2 = new CalendarJsonVM(child2.Name, child2.CalendarId.ToString(), child2.Type);
                            toAddChild.nodes.Add(toAddChild2);
                        }
                        toAdd.nodes.Add(toAddChild);
                    }
                    toSend.Add(toAdd);
                }

                return Json(toSend);
            }
            catch (Exception err)
            {
                _logger.LogInformation(err.Message);
                _logger.LogInformation(err.StackTrace);
                ViewBag.Error = err.InnerException?.ToString() + " " + err.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        public ActionResult GetAllCalendarsJson()
        {
            try
            {
                var list = _calendarService.GetAllCalendars();

                var toSend = new List<CalendarJsonVM>();
                // This is a flat list in service order, with no parent information.
                foreach (var item in list)
                {
                    var toAdd = new CalendarJsonVM(item.Name, item.CalendarId.ToString(), item.Type);
                    toSend.Add(toAdd);
                }

                return Json(toSend);
            }
            catch (Exception err)
            {
                _logger.LogInformation(err.Message);
                _logger.LogInformation(err.StackTrace);
                ViewBag.Error = err.InnerException?.ToString() + " " + err.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        public ActionResult AddCalendarPopup()
        {
            return PartialView("_AddCalendarPopup");
        }
        public ActionResult SaveCalendar(Calendar Calendar)
        {
            try
            {
                // A missing parent becomes 0 so the calendar shows up as a root in
                // GetCalendarTree.
                Calendar.ParentId = Calendar.ParentId ?? 0;
                // Every calendar saved here is typed City, whatever the client sent.
                Calendar.Type = "City";
                _calendarService.SaveCalendar(Calendar);
                return Json(1);
            }
            catch (Exception err)
            {
                _logger.LogInformation(err.Message);
                _logger.LogInformation(err.StackTrace);
                return Json(0);
            }
        }

        public ActionResult SaveHoliday(CalendarHoliday holiday)
        {
            try
            {
                _calendarService.SaveHoliday(holiday);
                return Json(1);
            }
            catch (Exception err)
            {
                _logger.LogInformation(err.Message);
                _logger.LogInformation(err.StackTrace);
                var list = _calendarService.GetAllCalendars();

                return Json(0);
            }
        }

        public ActionResult DeleteCalendar(int calendarId)
        {
            try
            {
                // Holidays are deleted first so none is left referring to the removed calendar. If
                // a later step throws, the client gets 0 and the earlier steps are not undone
                // here.
                _calendarService.DeleteAllHolidayByCalendar(calendarId);
                var calendar = _calendarService.GetCalendarById(calendarId);
                _calendarService.DeleteCalendar(calendar);
                return Json(1);
            }
            catch (Exception err)
            {
                _logger.LogInformation(err.Message);
                _logger.LogInformation(err.StackTrace);
                return Json(0);
            }
        }

        /// <summary>
        /// Returns every date from start to end inclusive, minus weekends when skipWeekend is true
        /// and minus the calendar's holidays. Days are compared by date, so the end date counts
        /// whatever its time, and each returned date keeps start's time of day. For example, Friday
        /// to Monday with Monday a holiday yields only Friday. A start after end yields an empty
        /// list.
        /// </summary>
        public ActionResult GetWorkingDays(DateTime start, DateTime end, int calendarId, bool skipWeekend = true)
        {
            var range = new List<DateTime>();
            var holidays = _calendarService.GetRelatedCalendarHolidays(calendarId);

            // Start from the first date in range
            for (var date = start; date.Date <= end.Date; date = date.AddDays(1))
            {
                // Skip saturdays and sundays when asked to
                if (skipWeekend && (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday))
                    continue;

                range.Add(date);
            }

            foreach(var holiday in holidays)
            {
                // Dates are matched through their short date text, so times of day are ignored. At
                // most one entry is removed per holiday, which is enough because the range holds
                // one entry per day.
                var matches = range.Where(d => d.ToShortDateString().Equals(holiday.Date.Value.ToShortDateString())).ToList();
                if (matches.Count > 0)
                    range.Remove(matches.First());
            }

            return Json(range);
        }

        /// <summary>
        /// Check if the date is a working day
        /// </summary>
        /// <param name="dateToCheck"></param>
        /// <returns></returns>
        public bool IsWorkingDay(DateTime dateToCheck, int calendarId, bool calendarHolidayOnly = false)
        {
            // Check whether date is weekend
            if(!calendarHolidayOnly && (dateToCheck.DayOfWeek == DayOfWeek.Saturday || dateToCheck.DayOfWeek == DayOfWeek.Sunday))
            {
                return false;
            }

            // Holidays are fetched only when the weekend check has not already decided the result.
            // With calendarHolidayOnly true, weekends count as working days and only holidays are
            // checked.
            var holidays = this._calendarService.GetRelatedCalendarHolidays(calendarId);

            // Check whether date is a calendar holiday
            foreach (var holiday in holidays)
            {
                // This uses the same short-date text comparison as GetWorkingDays, so only the day
                // matters.
                if(holiday.Date.Value.ToShortDateString().Equals(dateToCheck.ToShortDateString()))
                {
                    return false;
                }
            }

            // Returns true when the date is neither a skipped weekend day nor a holiday of this
            // calendar.
            return true;
        }
    }
}
