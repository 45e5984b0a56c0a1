/*
 * Tests the planning screens: the contractor tree and modal partials, the filters on the worker
 * list, and plan saving. Saving is expected to turn a date range into one row per working day for
 * the work, its contractor, each planned worker and the note. AddWorkWithCrew seeds a work with
 * one active contractor and two of that contractor's workers. Only one of them is linked to the
 * work through WorkWorker, and the filter checks rely on that split.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    [Collection("site")]
    public class PlanTests
    {
        private readonly SiteFactory _site;

        public PlanTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Calls SaveChanges three times because each step needs keys generated by the one before.
        /// The workers and the WorkContractor link need the contractor and work ids, and the
        /// WorkWorker link needs the first worker's id.
        /// </summary>
        private (int work, int contractor, int onWork, int offWork) AddWorkWithCrew(string code)
        {
            using var context = _site.Context();
            var work = new Work { Code = code, Alias = code, Abbreviation = "PLN", DisplayName = code + " name", Status = 1 };
            var sub = new SubContractor { Name = code + " crew" };
            context.AddRange(work, sub);
            context.SaveChanges();
            var on = new Worker { Names = "OnWork", Surnames = code, SubContractorId = sub.SubContractorId };
            var off = new Worker { Names = "OffWork", Surnames = code, SubContractorId = sub.SubContractorId };
            context.AddRange(on, off);
            context.WorkContractor.Add(new WorkContractor { WorkId = work.WorkId, ContractorId = sub.SubContractorId, isactive = true });
            context.SaveChanges();
            context.WorkWorker.Add(new WorkWorker { WorkId = work.WorkId, WorkerId = on.WorkerId, Status = 1, CategoryName = "" });
            context.SaveChanges();
            return (work.WorkId, sub.SubContractorId, on.WorkerId, off.WorkerId);
        }

        [Fact]
        public async Task PlanningPagesAndPartials()
        {
            var (work, contractor, _, _) = AddWorkWithCrew("PP-1");
            HttpClient admin = await _site.SignIn();
            Assert.Contains("/Plan/WorkPlan", await admin.GetStringAsync("/Plan/Index"));
            string page = await admin.GetStringAsync("/Plan/WorkPlan");
            // The work label is expected as abbreviation, code and display name joined by " - ".
            Assert.Contains("PLN - PP-1 - PP-1 name", page);
            Assert.Contains("id=\"PlanNote\"", page);
            Assert.Contains("fc-external-drag2", await admin.GetStringAsync("/Plan/MonthlyPlan"));
            // Posted with no body; the tree JSON must carry the contractor id as a quoted string.
            Assert.Contains($"\"id\":\"{contractor}\"", await (await admin.PostAsync($"/Plan/ContractorsTreeView?workid={work}", null)).Content.ReadAsStringAsync());
            Assert.Contains("PP-1 crew", await (await admin.PostAsync($"/Plan/AddContractorModal?workId={work}", null)).Content.ReadAsStringAsync());
            using (var context = _site.Context())
            {
                // A note of type 1 keyed by the work id is expected to show in the day-details
                // textarea.
                context.Note.Add(new Note { KeyId = work, TypeId = 1, NoteDate = DateTime.Now, Notes = "Work note" });
                context.SaveChanges();
            }
            string details = await admin.GetStringAsync($"/Plan/DayWorkDetails?workId={work}");
            Assert.Contains("Work note</textarea>", details);
            Assert.Contains("planContractorsTree", details);
        }

        [Fact]
        public async Task WorkersOfAContractorForThePlan()
        {
            var (work, contractor, _, _) = AddWorkWithCrew("PW-1");
            HttpClient admin = await _site.SignIn();
            string all = await admin.GetStringAsync($"/Plan/GetWorkersBySubContractorAndWorkId?c={contractor}&w={work}&f=0&cname=Crew");
            Assert.Contains("OnWork", all);
            Assert.Contains("OffWork", all);
            // With f=0 both workers are listed, but only the worker linked to the work gets a
            // day-workworker-row; f=1 and f=2 must leave out the unlinked worker.
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(all, "class=\"day-workworker-row\"").Count);
            Assert.DoesNotContain("OffWork", await admin.GetStringAsync($"/Plan/GetWorkersBySubContractorAndWorkId?c={contractor}&w={work}&f=1&cname=Crew"));
            Assert.DoesNotContain("OffWork", await admin.GetStringAsync($"/Plan/GetWorkersBySubContractorAndWorkId?c={contractor}&w={work}&f=2&cname=Crew"));
        }

        [Fact]
        public async Task PlanCoversTheWorkingDaysOnlyAndRefusesClashingDates()
        {
            var (work, contractor, onWork, _) = AddWorkWithCrew("PR-1");
            int workWorker;
            using (var context = _site.Context())
            {
                workWorker = context.WorkWorker.Single(w => w.WorkerId == onWork).WorkWorkerId;
                // Adds a holiday on the third day of the range to calendar 1; the range must then
                // lose that day.
                context.CalendarHoliday.Add(new CalendarHoliday { CalendarId = 1, Description = "Holiday", Date = new DateTime(2027, 2, 3) });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            // No plan exists yet, so the range is expected to have no clash. The second check
            // below returns true because days 5 to 10 overlap day 5, which is already planned.
            Assert.Equal("false", await (await SiteFactory.Post(admin, "/Plan/CheckValidity", ("workId", work.ToString()), ("start", "2027-02-01"), ("end", "2027-02-07"))).Content.ReadAsStringAsync());
            Assert.Equal("true", await admin.GetStringAsync($"/Plan/IsFirstPlan?workId={work}&contractorId={contractor}"));

            // Field names use bracket notation for the plan, the contractor list and the indexed
            // worker list. dayWorkPlanId 0 marks a worker day that has not been saved before.
            await SiteFactory.Post(admin, "/Plan/SaveWorkPlan", ("plan[workId]", work.ToString()), ("plan[startDate]", "2027-02-01"), ("plan[endDate]", "2027-02-07"), ("notes", "February"),
                ("data[contractors]", contractor.ToString()), ("data[workers][0][workId]", work.ToString()), ("data[workers][0][dayWorkPlanId]", "0"),
                ("data[workers][0][workWorkerId]", workWorker.ToString()), ("data[workers][0][planned]", "true"), ("data[workers][0][categories]", ""), ("data[workers][0][machines]", ""));
            using (var context = _site.Context())
            {
                // 1-7 February 2027 is Monday to Sunday; the 3rd is a holiday.
                var days = context.DayPlan.Where(d => d.WorkId == work).Select(d => d.PlanDate.Day).OrderBy(d => d).ToArray();
                // Of days 1 to 7, the weekend days 6 and 7 and the holiday on day 3 are dropped,
                // which leaves 1, 2, 4 and 5.
                Assert.Equal(new[] { 1, 2, 4, 5 }, days);
                // Each of the four working days must get one contractor row, one planned worker
                // row and one copy of the note, while only one Plan row exists.
                Assert.Equal(4, context.DayWorkContractor.Count(d => d.WorkId == work));
                Assert.Equal(4, context.DayWorkWorker.Count(d => d.WorkWorkerId == workWorker && d.Planned == true));
                Assert.Equal(4, context.Note.Count(n => n.KeyId == work && n.TypeId == 5 && n.Notes == "February"));
                Assert.Equal(1, context.Plan.Count(p => p.WorkId == work));
            }
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Plan/CheckValidity", ("workId", work.ToString()), ("start", "2027-02-05"), ("end", "2027-02-10"))).Content.ReadAsStringAsync());
            Assert.Equal("false", await admin.GetStringAsync($"/Plan/IsFirstPlan?workId={work}&contractorId={contractor}"));

            // The indexed Workers[0] fields bind to a list, and this call must mark the worker as
            // not planned on day 1 only.
            await SiteFactory.Post(admin, "/Plan/SaveDayWork", ("Workers[0].WorkId", work.ToString()), ("Workers[0].WorkWorkerId", workWorker.ToString()), ("Workers[0].PlanDate", "2027-02-01"), ("Workers[0].Planned", "false"));
            using var check = _site.Context();
            Assert.False(check.DayWorkWorker.Single(d => d.WorkWorkerId == workWorker && d.PlanDate == new DateTime(2027, 2, 1)).Planned);
            // A plan posted without start and end dates must get a non-success status.
            Assert.False((await SiteFactory.Post(admin, "/Plan/SaveWorkPlan", ("plan[workId]", work.ToString()), ("notes", "No dates"))).IsSuccessStatusCode);
        }
    }
}
