/*
 * Checks the report pages and their Excel downloads against a small data set whose contents are
 * fully known. Setup seeds, under a unique code, one work with three workers from two contractors
 * in different authorisation states. It adds their March 2026 days, one day outside March and a
 * work note, so each test can predict exact counts. Workbooks are read back with ClosedXML through
 * Workbook. Most reports take the March range in day-first form, and several embed a downloadFile
 * name in the page that a second request turns into the workbook.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ClosedXML.Excel;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    [Collection("site")]
    public class ReportTests
    {
        /// <summary>
        /// URL-encoded form of 01/03/2026 - 31/03/2026, day first, covering all of March.
        /// </summary>
        private const string March = "daterange=01%2F03%2F2026%20-%2031%2F03%2F2026";
        private readonly SiteFactory _site;

        public ReportTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>A work with three workers of two contractors, authorised, with incidences and not; their March days and a day note.</summary>
        private int Setup(string code)
        {
            // The code becomes part of every name, so tests sharing the database can tell their
            // rows apart in pages that list names.
            using var context = _site.Context();
            var category = new Category { Name = code + " crane" };
            var work = new Work { Code = code, Alias = code, Abbreviation = code.Substring(0, 3), DisplayName = code + " site" };
            var steel = new SubContractor { Name = code + " Steel" };
            var glass = new SubContractor { Name = code + " Glass" };
            context.AddRange(category, work, steel, glass);
            context.SaveChanges();
            // Worker statuses 1, 2 and 0 give two steel workers in different states and one glass
            // worker in state 0. Each worker is saved on its own because its WorkWorker row needs
            // the generated WorkerId, and ToArray forces the lazy Select to run these saves here.
            var workers = new[] { ("Anna", steel, 1), ("Joan", steel, 2), ("Pere", glass, 0) }.Select(w =>
            {
                var worker = new Worker { Names = w.Item1, Surnames = code, SubContractorId = w.Item2.SubContractorId };
                context.Worker.Add(worker);
                context.SaveChanges();
                var ww = new WorkWorker { WorkId = work.WorkId, WorkerId = worker.WorkerId, Status = w.Item3 };
                context.WorkWorker.Add(ww);
                context.SaveChanges();
                return ww;
            }).ToArray();
            // Builds one March 2026 day for a work-worker, with Categories as a comma-terminated
            // list holding the seeded category id.
            DayWorkWorker Day(WorkWorker ww, int day, bool planned, bool came, string by, string note = "") => new DayWorkWorker
            {
                WorkId = work.WorkId, WorkWorkerId = ww.WorkWorkerId, WorkerId = ww.WorkerId, PlanDate = new DateTime(2026, 3, day),
                Planned = planned, AssistStatus = came, AssistedBy = by, WorkerNote = note, Categories = category.CategoryId + ",", Machines = ""
            };
            // In March, the attended days are workers[0] on the 2nd and 20th, workers[1] on the
            // 2nd and workers[2] on the 7th; workers[2] was planned on the 3rd but absent. Only
            // workers[1] on the 2nd and workers[2] on the 7th were unplanned. CAP took attendance
            // on three of the attended days and ADMIN on one.
            context.DayWorkWorker.AddRange(Day(workers[0], 2, true, true, "CAP", "Roof done"), Day(workers[1], 2, false, true, "CAP"),
                Day(workers[2], 3, true, false, null), Day(workers[2], 7, false, true, "ADMIN"), Day(workers[0], 20, true, true, "CAP"));
            // Lies outside March, so it counts only when no date range is given.
            context.DayWorkWorker.Add(new DayWorkWorker { WorkId = work.WorkId, WorkWorkerId = workers[0].WorkWorkerId, WorkerId = workers[0].WorkerId, PlanDate = new DateTime(2026, 4, 1), Planned = true, AssistStatus = true, AssistedBy = "CAP" });
            // A note of type 5 on the work itself, dated inside March.
            context.Note.Add(new Note { KeyId = work.WorkId, TypeId = 5, NoteDate = new DateTime(2026, 3, 3), Notes = "Rain" });
            context.SaveChanges();
            return work.WorkId;
        }

        private static async Task<IXLWorksheet> Workbook(HttpResponseMessage response)
        {
            // Checked before parsing, so an error page fails here rather than as an unreadable
            // workbook.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return new XLWorkbook(new MemoryStream(await response.Content.ReadAsByteArrayAsync())).Worksheet(1);
        }

        [Fact]
        public async Task WorkersAttendanceListsTheUnplannedWorkersByDayAndItsWorkbook()
        {
            HttpClient admin = await _site.SignIn();
            int work = Setup("ASSIST");
            Assert.Contains("id=\"Fecha\"", await admin.GetStringAsync("/Report/WorkersAssistance"));
            Assert.Contains("report-search", await admin.GetStringAsync("/Report/WorkersAssistanceSearchCriteria"));
            Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Report/WorkersAssistanceListViewPartial")).StatusCode);
            string list = await admin.GetStringAsync($"/Report/GetWorkersAssitanceReport?workId={work}&{March}");
            Assert.Contains("Joan ASSIST", list);
            Assert.Contains("ASSIST crane", list);
            // workers[0] was planned on each of its days, so the unplanned-attendance list leaves
            // it out.
            Assert.DoesNotContain("Anna ASSIST", list);

            IXLWorksheet sheet = await Workbook(await admin.GetAsync($"/Report/ExcelDownLoad?workId={work}&{March}"));
            // A4 holds the first day heading, followed by the contractor in B5, its worker in B6
            // and the category in D6.
            Assert.Equal("02/03/2026", sheet.Cell("A4").GetString());
            Assert.Equal("ASSIST Steel", sheet.Cell("B5").GetString());
            Assert.Equal("Joan ASSIST", sheet.Cell("B6").GetString());
            Assert.Equal("ASSIST crane", sheet.Cell("D6").GetString());
            Assert.Contains(Enumerable.Range(1, 20).Select(r => sheet.Cell(r, 1).GetString()), v => v == "03/03/2026");
            // The 20th holds only a planned, attended day, so no heading for it appears in column
            // A.
            Assert.DoesNotContain(Enumerable.Range(1, 30).Select(r => sheet.Cell(r, 1).GetString()), v => v == "20/03/2026");
        }

        [Fact]
        public async Task AuthorizationReportsCountTheAttendedDaysPerStateWithTheirWorkbook()
        {
            HttpClient admin = await _site.SignIn();
            int work = Setup("AUTH");
            // A second work seeded the same way makes the multi-work report below double every
            // count.
            int other = Setup("AUTX");
            Assert.Contains("id=\"Fecha\"", await admin.GetStringAsync("/Report/WorkersAuthorization"));
            Assert.Contains("report-search", await admin.GetStringAsync("/Report/WorkersAuthorizationSearchCriteria"));
            Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Report/WorkersAuthorizationListViewPartial")).StatusCode);
            string days = await admin.GetStringAsync($"/Report/GetWorkersAuthorizationReport?workId={work}&{March}");
            // workers[1], in state 2, attended unplanned on the 2nd and is listed with that
            // state's label.
            Assert.Matches("02/03/2026</td><td>AUTH Steel</td><td>Joan AUTH</td><td>Authorized employee incident", days);
            Assert.DoesNotContain("01/04/2026", days);

            Assert.Contains("AUTX", await admin.GetStringAsync("/Report/WorkersAuthorization2"));
            string report = await admin.GetStringAsync($"/Report/GetWorkersAuthorizationReport2?workId={work}&{March}");
            // The columns count attended days in state 1, state 2 and state 0, then the total. For
            // steel, workers[0] on the 2nd and 20th gives 2 and workers[1] on the 2nd gives 1,
            // with none in state 0, for a total of 3. The Total row adds workers[2] on the 7th for
            // 4; its absent 3rd is not counted.
            Assert.Contains("<td>AUTH Steel</td><td>2</td><td>1</td><td>0</td><td>3</td>", report);
            Assert.Contains("<td>Total</td><td>2</td><td>1</td><td>1</td><td>4</td>", report);
            // The report page names the generated file in a downloadFile link, and the regex
            // captures that name up to the first non-word character.
            string file = Regex.Match(report, "downloadFile=([\\w_]+)").Groups[1].Value;
            HttpResponseMessage download = await admin.GetAsync("/Report/GetWorkersAuthorizationReportExcel?downloadFile=" + file);
            // FileNameStar carries the encoded name, including its non-ASCII character.
            Assert.Equal("Informe d'autorització.xlsx", download.Content.Headers.ContentDisposition.FileNameStar);
            IXLWorksheet sheet = await Workbook(download);
            // Column B of the workbook repeats the totals row: states 1, 2 and 0, then the total.
            Assert.Equal(new object[] { 2.0, 1.0, 1.0, 4.0 }, new[] { "B5", "B6", "B7", "B8" }.Select(c => (object)sheet.Cell(c).GetDouble()));
            Assert.Equal("AUTH site", sheet.Cell("B4").GetString());
            Assert.Equal(new[] { "AUTH Steel", "AUTH Glass" }, new[] { "A11", "A12" }.Select(c => sheet.Cell(c).GetString()));
            // A file name the report did not produce gets 204 No Content rather than a workbook.
            Assert.Equal(HttpStatusCode.NoContent, (await admin.GetAsync("/Report/GetWorkersAuthorizationReportExcel?downloadFile=.._x")).StatusCode);

            string undated = await admin.GetStringAsync($"/Report/GetWorkersAuthorizationReport2?workId={work}&daterange=");
            // With an empty range the April day of workers[0] also counts, raising the total from
            // 4 to 5.
            Assert.Equal(5.0, (await Workbook(await admin.GetAsync("/Report/GetWorkersAuthorizationReportExcel?downloadFile=" + Regex.Match(undated, "downloadFile=([\\w_]+)").Groups[1].Value))).Cell("B8").GetDouble());
            // workId 0 with repeated workIds selects both seeded works, so every March count
            // doubles.
            string both = await admin.GetStringAsync($"/Report/GetWorkersAuthorizationReport2?workId=0&workIds={work}&workIds={other}&{March}");
            Assert.Contains("<td>Total</td><td>4</td><td>2</td><td>2</td><td>8</td>", both);
            Assert.Contains("AUT-AUTX-AUTX site", both);
        }

        [Fact]
        public async Task ContractorAuthorizationToPayByCurrentStateOrDates()
        {
            HttpClient admin = await _site.SignIn();
            int work = Setup("PAY");
            Assert.Contains("auth-pay", await admin.GetStringAsync("/Report/ContractorAuthToPay"));
            // hdnChecked=1 with no range reports the contractors' current worker states. Glass has
            // its single worker in state 0, and steel has one worker in each of states 1 and 2,
            // matching the columns after the name.
            string current = await admin.GetStringAsync($"/Report/GetContractorAuthToPayReport?workId={work}&daterange=&hdnChecked=1");
            Assert.Contains("<td>PAY Glass</td><td>1</td><td>0</td><td>0</td><td>1</td><td>Not autorized</td>", current);
            Assert.Contains("<td>PAY Steel</td><td>2</td><td>1</td><td>1</td><td>0</td><td>Authorized</td>", current);
            // With hdnChecked=0 and the range 1 to 5 March, only attended days in range count. The
            // glass worker was absent on the 3rd and its attended 7th lies outside the range, so
            // glass drops out.
            string early = await admin.GetStringAsync($"/Report/GetContractorAuthToPayReport?workId={work}&daterange=01%2F03%2F2026%20-%2005%2F03%2F2026&hdnChecked=0");
            Assert.Contains("id=\"auth-pay-tbl\"", early);
            Assert.DoesNotContain("PAY Glass", early);
        }

        [Fact]
        public async Task NotesReportAndItsWorkbook()
        {
            HttpClient admin = await _site.SignIn();
            int work = Setup("NOTE");
            Assert.Contains("id=\"Fecha\"", await admin.GetStringAsync("/Report/NotesReport"));
            string list = await admin.GetStringAsync($"/Report/ReportForNote?workId={work}&{March}");
            // Both the worker note on the 2nd and the work note on the 3rd appear.
            Assert.Contains("Roof done", list);
            Assert.Contains("Rain", list);
            IXLWorksheet sheet = await Workbook(await admin.GetAsync($"/Report/NoteRepotExcelDownLoad?workId={work}&{March}"));
            Assert.Equal("02/03/2026", sheet.Cell("A4").GetString());
            Assert.Contains(Enumerable.Range(4, 10).Select(r => sheet.Cell(r, 3).GetString()), v => v == "Roof done");
            Assert.Contains(Enumerable.Range(4, 10).Select(r => sheet.Cell(r, 3).GetString()), v => v == "Rain");
        }

        [Fact]
        public async Task AttendanceTakenByUserWithItsWorkbook()
        {
            HttpClient admin = await _site.SignIn();
            int work = Setup("ATTN");
            Assert.Contains("workIds", await admin.GetStringAsync("/Report/AttendanceReport"));
            string report = await admin.GetStringAsync($"/Report/ReportForAttendance?workIds={work}&{March}");
            Assert.Contains("<td>4 / 3</td>", report);
            // CAP took three of the four attended March rows.
            Assert.Contains("<tr><td>CAP</td><td>3</td></tr>", report);
            string file = Regex.Match(report, "downloadFile=([\\w_]+)").Groups[1].Value;
            // The same endpoint returns the workbook when isExcel is true and the saved file name
            // is given.
            IXLWorksheet sheet = await Workbook(await admin.GetAsync("/Report/ReportForAttendance?isExcel=true&downloadFile=" + file));
            // B4 equals the 31 days of the March range.
            Assert.Equal(31, sheet.Cell("B4").GetDouble());
            Assert.Equal(3, sheet.Cell("B5").GetDouble());
            Assert.Equal(4, sheet.Cell("B6").GetDouble());
        }

        [Fact]
        public async Task PlanningWorkbookHasTheDaysWeekendsWorkersAndContractors()
        {
            int work;
            using (var context = _site.Context())
            {
                // The subcontractor is added only when missing, because the database is shared by
                // the whole collection and Single below needs exactly one row with that name.
                if (!context.SubContractor.Any(s => s.Name == "Syvinor"))
                {
                    context.SubContractor.Add(new SubContractor { Name = "Syvinor" });
                    context.SaveChanges();
                }
                int syvinor = context.SubContractor.Single(s => s.Name == "Syvinor").SubContractorId;
                var w = new Work { Code = "PLANW", Abbreviation = "PLW" };
                var ownWorker = new Worker { Names = "Own", Surnames = "Worker", SubContractorId = syvinor };
                var sub = new SubContractor { Name = "Planned Roofs" };
                context.AddRange(w, ownWorker, sub);
                context.SaveChanges();
                // One planned day for the worker of that named subcontractor on 3 February 2027,
                // and one contractor day on 5 February 2027.
                context.DayWorkWorker.Add(new DayWorkWorker { WorkId = w.WorkId, WorkerId = ownWorker.WorkerId, PlanDate = new DateTime(2027, 2, 3), Planned = true });
                context.DayWorkContractor.Add(new DayWorkContractor { WorkId = w.WorkId, ContractorId = sub.SubContractorId, PlanDate = new DateTime(2027, 2, 5) });
                context.SaveChanges();
                work = w.WorkId;
            }
            HttpClient admin = await _site.SignIn();
            // The query dates are day first, while the response file name gives the range in ISO
            // form.
            HttpResponseMessage response = await admin.GetAsync("/Report/ReportGen?st=01/02/2027&end=28/02/2027");
            Assert.Equal("planning_syvinor_2027-02-01_2027-02-28.xlsx", response.Content.Headers.ContentDisposition.FileName);
            IXLWorksheet sheet = await Workbook(response);
            // Row 5 holds the day numbers, with day d in column d + 1, so 1 is in column 2 and 28
            // in column 29.
            Assert.Equal("1", sheet.Cell(5, 2).GetString());
            Assert.Equal("28", sheet.Cell(5, 29).GetString());
            Assert.Equal(XLColor.FromArgb(255, 255, 0), sheet.Cell(10, 7).Style.Fill.BackgroundColor); // Saturday 6 February
            // Friday the 5th, in column 6, must not carry the weekend fill.
            Assert.NotEqual(XLColor.FromArgb(255, 255, 0), sheet.Cell(10, 6).Style.Fill.BackgroundColor);
            // The worker's planned day, the 3rd, shows the work abbreviation in column 4.
            int own = Enumerable.Range(7, 20).First(r => sheet.Cell(r, 1).GetString() == "Own Worker");
            Assert.Equal("PLW", sheet.Cell(own, 4).GetString());
            // Contractors are listed after a label row, so the search for the contractor starts at
            // that row; its day, the 5th, is in column 6.
            int label = Enumerable.Range(7, 30).First(r => sheet.Cell(r, 1).GetString() == "CONTRATISTAS:");
            int roofs = Enumerable.Range(label, 30).First(r => sheet.Cell(r, 1).GetString() == "Planned Roofs");
            Assert.Equal("PLW", sheet.Cell(roofs, 6).GetString());
            Assert.Contains($"\"value\":\"{work}\"", await admin.GetStringAsync("/Report/GetAllANEXO"));
        }
    }
}
