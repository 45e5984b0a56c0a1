/*
 * Drives the planning screens of the running site over HTTP as the signed-in admin, then checks
 * the results in the returned pages and JSON and directly in the database. Each test first seeds
 * its own work, subcontractor and worker through AddWorkWithCrew. It uses a distinct code so that
 * rows from other tests sharing the same database do not match. It then plans days through the
 * site's endpoints and reads them back through the monthly, daily and weekly views. Database
 * checks open a fresh context after the requests, so they see what the site committed.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    [Collection("site")]
    public class PlanningTests
    {
        private readonly SiteFactory _site;

        public PlanningTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Seeds a work with one active contractor and one worker of that contractor assigned to
        /// it, and returns the generated ids that the tests put in URLs and form fields. The code
        /// needs at least three characters, because its first three become the abbreviation that
        /// the calendar later shows as the event title.
        /// </summary>
        private (int work, int contractor, int workWorker, int worker) AddWorkWithCrew(string code)
        {
            using var context = _site.Context();
            var work = new Work { Code = code, Alias = code, Abbreviation = code.Substring(0, 3), ColorId = 2, Status = 1 };
            var sub = new SubContractor { Name = code + " crew", Abbreviation = "CRW" };
            context.AddRange(work, sub);
            // The work and subcontractor are saved before the worker and links are built, because
            // those foreign keys need the ids the database assigns.
            context.SaveChanges();
            var worker = new Worker { Names = code + " worker", Surnames = "S", SubContractorId = sub.SubContractorId };
            context.Worker.Add(worker);
            context.WorkContractor.Add(new WorkContractor { WorkId = work.WorkId, ContractorId = sub.SubContractorId, isactive = true });
            context.SaveChanges();
            var ww = new WorkWorker { WorkId = work.WorkId, WorkerId = worker.WorkerId, Status = 1 };
            context.WorkWorker.Add(ww);
            // A third save is needed because the work-worker row needs the WorkerId generated by
            // the previous save.
            context.SaveChanges();
            return (work.WorkId, sub.SubContractorId, ww.WorkWorkerId, worker.WorkerId);
        }

        [Fact]
        public async Task DayIsPlannedSavedAndShownInTheMonth()
        {
            var (work, contractor, workWorker, worker) = AddWorkWithCrew("DAY-1");
            HttpClient admin = await _site.SignIn();
            Assert.Equal("true", await admin.GetStringAsync($"/Work/SaveWorkForWeek?datestr=2026-06-01&workId={work}"));
            // Planning the same work on the same date again answers false, so this second call
            // tests the duplicate case.
            Assert.Equal("false", await admin.GetStringAsync($"/Work/SaveWorkForWeek?datestr=2026-06-01&workId={work}"));

            Assert.Contains("fc-external-drag2", await admin.GetStringAsync("/Work/MonthlyPlan"));
            string page = await admin.GetStringAsync($"/Work/DayWorks?date=2026-06-01&workId={work}&assigned=false");
            // Carriage returns are stripped so the check holds whatever line endings the view was
            // saved with.
            Assert.Contains($"selectedWork_fix = {work}", page.Replace("\r", ""));
            Assert.Contains($"\"id\":\"{contractor}\"", page);

            // Mirrors the form the day page posts: a single worker entry at index 0 with plan id
            // 0, marked planned and attended. The check below finds exactly one day-worker row
            // created for it.
            await SiteFactory.Post(admin, "/Work/SaveDayWork", ("workId", work.ToString()), ("dateStr", "2026-06-01"), ("newContractors", contractor.ToString()), ("notes", "Crane at 8"), ("note.noteId", "0"),
                ("workers[0].workId", work.ToString()), ("workers[0].planDate", "2026-06-01"), ("workers[0].dayWorkPlanId", "0"), ("workers[0].workerId", worker.ToString()), ("workers[0].workWorkerId", workWorker.ToString()),
                ("workers[0].planned", "true"), ("workers[0].assistStatus", "true"), ("workers[0].categories", ""), ("workers[0].machines", ""));
            using (var context = _site.Context())
            {
                var row = context.DayWorkWorker.Single(d => d.WorkWorkerId == workWorker);
                // AssistedBy holds the code of the signed-in user, here the default ADMIN login
                // used by SignIn.
                Assert.Equal(("ADMIN", true), (row.AssistedBy, row.Planned.Value));
            }
            var events = JsonDocument.Parse(await admin.GetStringAsync("/Work/GetMonthlyWorkCalendar")).RootElement.EnumerateArray().ToList();
            var ev = events.Single(e => e.GetProperty("workId").GetInt32() == work);
            // The event title equals the abbreviation AddWorkWithCrew built from the first three
            // characters of DAY-1.
            Assert.Equal(("2026-06-01", "bg-danger", "DAY"), (ev.GetProperty("date").GetString(), ev.GetProperty("className").GetString(), ev.GetProperty("title").GetString()));

            string details = await admin.GetStringAsync($"/Work/DayWorkDetails?workId={work}&date=2026-06-01");
            Assert.Contains("Crane at 8", details);
            Assert.Contains($"\"id\":\"{contractor}\"", await admin.GetStringAsync($"/Work/DayWorksContractorsFilter?dateStr=2026-06-01&workId={work}&assigned=true"));
            // Saves that fail are reported, not answered as done.
            Assert.False((await SiteFactory.Post(admin, "/Work/SaveDayWork", ("workId", work.ToString()), ("dateStr", "nope"))).IsSuccessStatusCode);
            Assert.False((await SiteFactory.Post(admin, "/Work/SaveWorkPlan", ("PlanId", "999999"), ("WorkId", work.ToString()))).IsSuccessStatusCode);
        }

        [Fact]
        public async Task DayPlanIsDeletedWithItsContractorsAndWorkers()
        {
            var (work, contractor, workWorker, worker) = AddWorkWithCrew("DEL-1");
            HttpClient admin = await _site.SignIn();
            // These requests only arrange state and their answers are not checked; the database
            // reads below confirm the result.
            await admin.GetAsync($"/Work/SaveWorkForWeek?datestr=2026-06-02&workId={work}");
            await admin.GetAsync($"/Work/SaveDayWorkContractor?dwc.WorkId={work}&dwc.ContractorId={contractor}&dwc.PlanDate=2026-06-02&isChecked=true");
            await admin.GetAsync($"/Work/SaveDayPlanWorkWorkerFix?dwpid=0&planned=true&workid={work}&workworkerid={workWorker}&plandate=2026-06-02&worker={worker}");
            int dwpid;
            using (var context = _site.Context())
            {
                // The row created by the call with dwpid=0 carries the id that the next request
                // needs in order to update it.
                dwpid = context.DayWorkWorker.Single(d => d.WorkId == work).DayWorkPlanId;
            }
            // Unplanning a worker keeps the row with Planned false and leaves the day's contractor
            // in place; only DeleteDayPlan removes them.
            await admin.GetAsync($"/Work/SaveDayPlanWorkWorker?dwpid={dwpid}&planned=false");
            using (var context = _site.Context())
            {
                Assert.False(context.DayWorkWorker.Find(dwpid).Planned);
                Assert.Equal(1, context.DayWorkContractor.Count(d => d.WorkId == work));
            }
            // CheckDatePlan answers true while the work has a plan between 1 and 3 June, so the
            // two calls around the delete show that the plan for the 2nd is gone.
            Assert.Equal("true", await admin.GetStringAsync($"/Work/CheckDatePlan?workId={work}&startDate=2026-06-01&endDate=2026-06-03"));
            Assert.Equal("true", await admin.GetStringAsync($"/Work/DeleteDayPlan?workId={work}&planDate=2026-06-02"));
            Assert.Equal("false", await admin.GetStringAsync($"/Work/CheckDatePlan?workId={work}&startDate=2026-06-01&endDate=2026-06-03"));
            using var check = _site.Context();
            Assert.False(check.DayWorkContractor.Any(d => d.WorkId == work) || check.DayWorkWorker.Any(d => d.WorkId == work));
        }

        [Fact]
        public async Task WeekShowsItsDatesWorksAndTrees()
        {
            var (work, contractor, _, _) = AddWorkWithCrew("WK-1");
            HttpClient admin = await _site.SignIn();
            // dateList 0,6 picks the first and seventh day of the week starting Monday 8 June
            // 2026, that is the 8th and the 14th, which is why the contractor is added on the
            // 14th.
            Assert.Equal("true", await admin.GetStringAsync($"/Work/SaveWorkForWeek?datestr=2026-06-08&workList={work}&dateList=0,6"));
            await admin.GetAsync($"/Work/SaveDayWorkContractor?dwc.WorkId={work}&dwc.ContractorId={contractor}&dwc.PlanDate=2026-06-14&isChecked=true");
            string week = await admin.GetStringAsync($"/Work/WeeklyView?date=2026-06-08&workId={work}");
            // The hidden date field is rendered month first, 06-08-2026, while the day headers
            // below are day first.
            Assert.Contains("id=\"DateStr\" value=\"06-08-2026\"", week);
            Assert.Contains($"data-id=\"{work}\">WK-1 - WK-1</button>", week);
            Assert.Contains("<strong>Mon 08/06</strong>", week);
            Assert.Contains("<strong>Sun 14/06</strong>", week);
            string detail = await admin.GetStringAsync($"/Work/WeekWorkDetailsNew?workId={work}&date=2026-06-08");
            // Two day trees are expected, one for each of the two planned days.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(detail, "class=\"weekDayTree\"").Count);
            Assert.Contains("WK-1 crew", System.Net.WebUtility.HtmlDecode(detail));
            Assert.Contains("work-btn", await admin.GetStringAsync($"/Work/WeekWorkDetails?workId={work}&date=2026-06-08"));
            var dates = JsonDocument.Parse(await admin.GetStringAsync("/Work/AssignWeekDates?Date=2026-06-08")).RootElement;
            // firstDayDate comes back in ISO form, and seventhDay as the Sunday header text six
            // days later.
            Assert.Equal(("2026-06-08", "Sun 14/06"), (dates.GetProperty("firstDayDate").GetString(), dates.GetProperty("seventhDay").GetString()));
            Assert.Contains("dateList", await admin.GetStringAsync("/Work/PlanWorkFromWeekView?planDate=2026-06-08"));
            Assert.Contains("addWorkDay", await admin.GetStringAsync($"/Work/WeekViewAddWorkPopup?datestr=2026-06-08&work={work}"));
            Assert.Contains("gen", await admin.GetStringAsync("/Work/WorkersExcelReportPopUp"));
        }
    }
}
