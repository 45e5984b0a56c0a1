/*
 * Drives the machine, category and calendar pages through a signed-in admin client, checking both
 * the HTTP answers and the rows behind them. When a response does not carry the new id, the test
 * reads it from a fresh context. Use of a machine or category is simulated by inserting a
 * DayWorkWorker row that lists its id. Calendars are followed from creation through holidays to
 * deletion and the working-day count. A test that removes shared rows puts them back, because
 * every test in the collection sees the same fixture.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection share one SiteFactory and do not run in parallel, which
    /// the restore in CalendarPageOpensOnTheNationalCalendar counts on.
    /// </summary>
    [Collection("site")]
    public class AuxiliaryTablesAndCalendarTests
    {
        private readonly SiteFactory _site;

        public AuxiliaryTablesAndCalendarTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Inserts a bare day row whose Machines and Categories hold comma-separated ids; the
        /// in-use checks below turn true after this insert.
        /// </summary>
        private void PlanDayWith(string machines, string categories)
        {
            using var context = _site.Context();
            context.DayWorkWorker.Add(new DayWorkWorker { Machines = machines, Categories = categories });
            context.SaveChanges();
        }

        [Fact]
        public async Task PageAndPopUps()
        {
            HttpClient admin = await _site.SignIn();
            string page = await admin.GetStringAsync("/TablasAuxiliares/Index");
            Assert.Contains("id=\"machineListDiv\"", page);
            Assert.Contains("id=\"categoryListDiv\"", page);
            Assert.Contains("id=\"Alias\"", await admin.GetStringAsync("/TablasAuxiliares/CreatePopUp?Type=M"));
            Assert.Contains("id=\"Name\"", await admin.GetStringAsync("/TablasAuxiliares/CreatePopUp?Type=C"));
            // An unknown type gets a redirect, which is read from its Location header rather than
            // followed.
            Assert.Equal("/Home/PageError", (await admin.GetAsync("/TablasAuxiliares/CreatePopUp?Type=X")).Headers.Location.OriginalString);
        }

        [Fact]
        public async Task MachineInUseCannotBeDeleted()
        {
            HttpClient admin = await _site.SignIn();
            // MachineId 0 creates a machine, and the new id is read from the database because the
            // post's answer is not used; posting with that id afterwards edits the same row.
            await SiteFactory.Post(admin, "/TablasAuxiliares/MachineEdit", ("MachineId", "0"), ("Alias", "Crane"));
            int id;
            using (var context = _site.Context())
            {
                id = context.Machine.Single(m => m.Alias == "Crane").MachineId;
            }
            await SiteFactory.Post(admin, "/TablasAuxiliares/MachineEdit", ("MachineId", id.ToString()), ("Alias", "Tower crane"));
            Assert.Contains("value=\"Tower crane\"", await admin.GetStringAsync("/TablasAuxiliares/MachineList"));

            Assert.Equal("false", await admin.GetStringAsync("/TablasAuxiliares/CheckMachineUse?Id=" + id));
            // The id is listed second, after 99, so the check must find it inside the list; asking
            // for the id with a 0 appended (5 becomes 50) must still give false.
            PlanDayWith("99," + id, null);
            Assert.Equal("true", await admin.GetStringAsync("/TablasAuxiliares/CheckMachineUse?Id=" + id));
            Assert.Equal("false", await admin.GetStringAsync("/TablasAuxiliares/CheckMachineUse?Id=" + id + "0"));

            await SiteFactory.Post(admin, "/TablasAuxiliares/MachineDelete", ("Id", id.ToString()));
            Assert.DoesNotContain("Tower crane", await admin.GetStringAsync("/TablasAuxiliares/MachineList"));
            // Saving the row that is gone reports the failure.
            Assert.False((await SiteFactory.Post(admin, "/TablasAuxiliares/MachineEdit", ("MachineId", id.ToString()), ("Alias", "Crane"))).IsSuccessStatusCode);
        }

        [Fact]
        public async Task CategoryInUseCannotBeDeleted()
        {
            HttpClient admin = await _site.SignIn();
            await SiteFactory.Post(admin, "/TablasAuxiliares/CategoryEdit", ("CategoryId", "0"), ("Name", "Plumber"));
            int id;
            using (var context = _site.Context())
            {
                id = context.Category.Single(c => c.Name == "Plumber").CategoryId;
            }
            Assert.Contains("value=\"Plumber\"", await admin.GetStringAsync("/TablasAuxiliares/CategoryList"));
            Assert.Equal("false", await admin.GetStringAsync("/TablasAuxiliares/CheckCategoryUse?Id=" + id));
            // A category alone in Categories, with Machines left null, also counts as in use.
            PlanDayWith(null, id.ToString());
            Assert.Equal("true", await admin.GetStringAsync("/TablasAuxiliares/CheckCategoryUse?Id=" + id));
            await SiteFactory.Post(admin, "/TablasAuxiliares/CategoryDelete", ("Id", id.ToString()));
            Assert.DoesNotContain("Plumber", await admin.GetStringAsync("/TablasAuxiliares/CategoryList"));
            Assert.False((await SiteFactory.Post(admin, "/TablasAuxiliares/CategoryEdit", ("CategoryId", id.ToString()), ("Name", "Plumber"))).IsSuccessStatusCode);
        }

        [Fact]
        public async Task CalendarPageOpensOnTheNationalCalendar()
        {
            HttpClient admin = await _site.SignIn();
            Assert.Contains("var selectedCalendarId = 1;", await admin.GetStringAsync("/Calendar/Index"));
            Assert.Contains("id=\"calendarName\"", await admin.GetStringAsync("/Calendar/AddCalendarPopup"));

            // With no calendar at all the page still opens.
            using var context = _site.Context();
            // The rows are copied untracked before the bulk deletes, which bypass the context, so
            // the finally block can add them back with their ids, including national calendar 1.
            var calendars = context.Calendar.AsNoTracking().ToList();
            var holidays = context.CalendarHoliday.AsNoTracking().ToList();
            // Holidays, which point at a calendar, are deleted before the calendars.
            context.CalendarHoliday.ExecuteDelete();
            context.Calendar.ExecuteDelete();
            try
            {
                Assert.Contains("var selectedCalendarId = 0;", await admin.GetStringAsync("/Calendar/Index"));
            }
            finally
            {
                context.Calendar.AddRange(calendars);
                context.CalendarHoliday.AddRange(holidays);
                context.SaveChanges();
            }
        }

        [Fact]
        public async Task CalendarsHolidaysAndDeletion()
        {
            HttpClient admin = await _site.SignIn();
            // SaveCalendar answers 1 on success, and the new calendar's id comes back as the href
            // of its GetAllCalendarsJson item.
            Assert.Equal("1", await (await SiteFactory.Post(admin, "/Calendar/SaveCalendar", ("Name", "Girona"))).Content.ReadAsStringAsync());
            var all = JsonDocument.Parse(await admin.GetStringAsync("/Calendar/GetAllCalendarsJson")).RootElement.EnumerateArray().ToList();
            string id = all.Single(c => c.GetProperty("text").GetString() == "Girona").GetProperty("href").GetString();
            // A calendar saved with only a name gets type City and appears in the tree with an
            // empty nodes array.
            Assert.Equal("City", all.Single(c => c.GetProperty("href").GetString() == id).GetProperty("type").GetString());
            string tree = await admin.GetStringAsync("/Calendar/GetCalendarTree");
            Assert.Contains("\"text\":\"Girona\"", tree);
            Assert.Contains("\"nodes\":[]", tree);

            await SiteFactory.Post(admin, "/Calendar/SaveHoliday", ("description", "Holiday"), ("calendarId", id), ("date", "2026-09-11T00:00:00.000Z"));
            // Saving the same date twice still leaves one holiday, and the date sent as UTC
            // midnight comes back as 11 September.
            await SiteFactory.Post(admin, "/Calendar/SaveHoliday", ("description", "Holiday"), ("calendarId", id), ("date", "2026-09-11T00:00:00.000Z"));
            var holidays = JsonDocument.Parse(await admin.GetStringAsync("/Calendar/GetCalendarHolidays?calendarId=" + id)).RootElement;
            var holiday = Assert.Single(holidays.EnumerateArray());
            Assert.Equal((2026, 9, 11), (holiday.GetProperty("year").GetInt32(), holiday.GetProperty("month").GetInt32(), holiday.GetProperty("day").GetInt32()));

            // DeleteCalendar answers 1 and removes the calendar's holidays too, as the context
            // check below shows.
            Assert.Equal("1", await admin.GetStringAsync("/Calendar/DeleteCalendar?calendarId=" + id));
            Assert.DoesNotContain("Girona", await admin.GetStringAsync("/Calendar/GetAllCalendarsJson"));
            using var context = _site.Context();
            Assert.False(context.CalendarHoliday.Any(h => h.CalendarId == int.Parse(id)));
        }

        [Fact]
        public async Task WorkingDaysSkipWeekendsAndHolidays()
        {
            int city;
            using (var context = _site.Context())
            {
                // A city calendar under calendar 1, so the national holiday on the 3rd applies to
                // it as well as its own on the 4th.
                var calendar = new Calendar { Name = "Working", ParentId = 1, Type = "City" };
                context.Calendar.Add(calendar);
                context.SaveChanges();
                city = calendar.CalendarId;
                context.CalendarHoliday.Add(new CalendarHoliday { CalendarId = 1, Description = "National", Date = new System.DateTime(2026, 3, 3) });
                context.CalendarHoliday.Add(new CalendarHoliday { CalendarId = city, Description = "Local", Date = new System.DateTime(2026, 3, 4) });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            // Monday 2 March to Monday 9 March 2026: the 3rd and 4th are holidays, the 7th and 8th a weekend.
            string days = await admin.GetStringAsync($"/Calendar/GetWorkingDays?start=2026-03-02&end=2026-03-09&calendarId={city}");
            // Of the eight days, only the 2nd, 5th, 6th and 9th remain, returned as midnight
            // dates.
            Assert.Equal("[\"2026-03-02T00:00:00\",\"2026-03-05T00:00:00\",\"2026-03-06T00:00:00\",\"2026-03-09T00:00:00\"]", days);
            // With skipWeekend=false, Saturday the 7th is counted again.
            Assert.Contains("2026-03-07", await admin.GetStringAsync($"/Calendar/GetWorkingDays?start=2026-03-02&end=2026-03-09&calendarId={city}&skipWeekend=false"));
            Assert.Equal("false", await admin.GetStringAsync($"/Calendar/IsWorkingDay?dateToCheck=2026-03-03&calendarId={city}"));
            Assert.Equal("false", await admin.GetStringAsync($"/Calendar/IsWorkingDay?dateToCheck=2026-03-07&calendarId={city}"));
            Assert.Equal("true", await admin.GetStringAsync($"/Calendar/IsWorkingDay?dateToCheck=2026-03-05&calendarId={city}"));
            var service = new rPlanControl.bll.CalendarService(_site.Configuration());
            // Called directly with an end of 18:00 on the 9th, the service still counts that day,
            // giving the same 4 days.
            Assert.Equal(4, service.GetWorkingDays(new System.DateTime(2026, 3, 2), new System.DateTime(2026, 3, 9, 18, 0, 0), city, true).Count);
        }
    }
}
