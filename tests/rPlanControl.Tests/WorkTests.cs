/*
 * Drives the Work pages and endpoints over HTTP with a client signed in through the shared
 * SiteFactory fixture, then checks the returned markup, JSON or plain text. Rows are seeded
 * straight into the database through short-lived contexts, and results are re-read through fresh
 * contexts. Each test makes its own works and contractors with distinct codes. Only the plan note
 * in the last test relies on a row the test does not create.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    /// <summary>
    /// Joining the "site" collection stops xUnit from running these tests in parallel with other
    /// classes in that collection, which all write through the same SiteFactory.
    /// </summary>
    [Collection("site")]
    public class WorkTests
    {
        private readonly SiteFactory _site;

        public WorkTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// The abbreviation is the code's first three characters, so "WL-PENDING" gives "WL-", and
        /// a code shorter than three characters throws in Substring. SaveChanges fills in the
        /// generated WorkId, which is returned so later requests can address the row.
        /// </summary>
        private int AddWork(string code, int status = 0)
        {
            using var context = _site.Context();
            var work = new Work { Code = code, Alias = code + " alias", Abbreviation = code.Substring(0, 3), Status = status };
            context.Work.Add(work);
            context.SaveChanges();
            return work.WorkId;
        }

        /// <summary>
        /// The same three-character rule applies here, so "Top builder" is abbreviated "Top".
        /// </summary>
        private int AddSubContractor(string name)
        {
            using var context = _site.Context();
            var sub = new SubContractor { Name = name, Abbreviation = name.Substring(0, 3) };
            context.SubContractor.Add(sub);
            context.SaveChanges();
            return sub.SubContractorId;
        }

        [Fact]
        public async Task WorksListFilterSearchAndToggle()
        {
            // A status 0 work and a status 1 work are seeded, but only the status 0 one is checked
            // against the list.
            AddWork("WL-PENDING");
            AddWork("WL-RUNNING", 1);
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"divWork\"", await admin.GetStringAsync("/Work/Index"));
            string list = await admin.GetStringAsync("/Work/WorkList");
            Assert.Contains("WL-PENDING", list);
            Assert.Contains("id=\"WorkSearchInput\"", list);
            // %23 is the URL-encoded '#', so the stored index state reads back as "#InContact".
            // State type 2 is never set, so it reads back as an empty string.
            Assert.Equal(200, (int)(await admin.GetAsync("/Work/SetWorkIndexState?type=1&value=%23InContact")).StatusCode);
            Assert.Equal("#InContact", await admin.GetStringAsync("/Work/GetWorkIndexState?type=1"));
            Assert.Equal("", await admin.GetStringAsync("/Work/GetWorkIndexState?type=2"));
            Assert.Contains("\"chout\":0", await admin.GetStringAsync("/Work/SessionChecker"));
        }

        [Fact]
        public async Task NewWorkIsCreatedSavedWithItsNoteAndDeleted()
        {
            HttpClient admin = await _site.SignIn();
            string page = await admin.GetStringAsync("/Work/AddEditWork");
            // The new-work page already carries a numeric WorkId in its hidden field before any
            // save, and every later call in this test reuses that id.
            string id = System.Text.RegularExpressions.Regex.Match(page, "id=\"WorkId\" name=\"WorkId\" value=\"(\\d+)\"").Groups[1].Value;
            // Dates are posted as day/month/year, so "01/03/2026" must come back as 2026-03-01 and
            // not as 3 January.
            var saved = JsonDocument.Parse(await (await SiteFactory.Post(admin, "/Work/SaveWork", ("WorkId", id), ("InitialAdd", "false"), ("Code", "NW-1"), ("Alias", "New work"), ("StartDate", "01/03/2026"), ("EndDate", "30/09/2026"), ("ColorId", "3"), ("Status", "0"), ("NoteId", ""), ("Notes", "Roof first"))).Content.ReadAsStringAsync()).RootElement;
            Assert.Equal("2026-03-01T00:00:00", saved.GetProperty("startDate").GetString());
            // Edit links take the id encrypted with Util.Encrypt in the s parameter, not the raw
            // number.
            string edit = await admin.GetStringAsync("/Work/AddEditWork?s=" + Util.Encrypt(id));
            Assert.Contains("value=\"New work\"", edit);
            Assert.Contains("Roof first</textarea>", edit);
            Assert.Contains("bg-info active", edit);
            Assert.Contains("value=\"New work\"", await admin.GetStringAsync("/Work/AddEditWorkersToWork?s=" + Util.Encrypt(id) + "&c=0"));

            // No worker was attached, so the existence check is "false" before the work is
            // deleted.
            Assert.Equal("false", await admin.GetStringAsync("/Work/WorkWorkerExist?Id=" + id));
            await admin.GetAsync("/Work/DeleteWork?Id=" + id);
            using var context = _site.Context();
            // A fresh context is used so Find queries the database rather than returning an entity
            // cached before the delete.
            Assert.Null(context.Work.Find(int.Parse(id)));
        }

        [Fact]
        public async Task BlankWorksAreCleanedWhenTheListOpens()
        {
            using (var context = _site.Context())
            {
                // A draft row with InitialAdd set and fields holding a single space stands for an
                // abandoned new work, which opening Index is expected to remove.
                context.Work.Add(new Work { InitialAdd = true, Alias = " ", Abbreviation = " ", DisplayName = " " });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            await admin.GetAsync("/Work/Index");
            using var check = _site.Context();
            Assert.False(check.Work.Any(w => w.InitialAdd && w.Alias == " "));
        }

        [Fact]
        public async Task WorkStateChanges()
        {
            int id = AddWork("ST-1");
            HttpClient admin = await _site.SignIn();
            // Moving a work to execution sets status 1 and takes the expiration date from exp,
            // which the context below confirms as (1, 2026-12-31).
            Assert.Equal("true", await admin.GetStringAsync($"/Work/WorkToExecution?workId={id}&exp=2026-12-31"));
            using (var context = _site.Context())
            {
                Work work = context.Work.Find(id);
                Assert.Equal((1, new DateTime(2026, 12, 31)), (work.Status.Value, work.ExpirationDate.Value));
            }
            Assert.Equal("true", await admin.GetStringAsync($"/Work/WorkToStatus?workId={id}&status=3"));
            // An unknown work id returns "false" instead of an error.
            Assert.Equal("false", await admin.GetStringAsync("/Work/WorkToExecution?workId=999999"));
            using var after = _site.Context();
            // Status 3 here comes from the WorkToStatus call, read after both requests.
            Assert.Equal(3, after.Work.Find(id).Status);
        }

        [Fact]
        public async Task ContractorUnderAnotherIsRemovedWithWhatHangsUnderIt()
        {
            int work = AddWork("CT-1");
            int top = AddSubContractor("Top builder");
            int middle = AddSubContractor("Middle builder");
            int bottom = AddSubContractor("Bottom builder");
            HttpClient admin = await _site.SignIn();
            Assert.Contains($"value=\"{top}\"", await admin.GetStringAsync("/Work/AddWorkContractorPartial?workId=" + work));
            // The first contractor is added at top level through the plural contractorIds
            // parameter with no parent.
            Assert.Equal("true", await admin.GetStringAsync($"/Work/SaveWorkContractorNew?workId={work}&contractorIds={top}"));
            // Middle is nested under top through parentid, and bottom is then nested under middle
            // through the separate SaveWorkContractor endpoint.
            await admin.GetAsync($"/Work/SaveWorkContractorNew?workId={work}&contractorId={middle}&parentid={top}");
            await admin.GetAsync($"/Work/SaveWorkContractor?workId={work}&contractorId={bottom}&parentid={middle}");
            string tree = await admin.GetStringAsync("/Work/GetContractorsTreePartialView?workId=" + work);
            // The tree JSON reports each node as an id/parent pair of strings, which yields the
            // chain top → middle → bottom.
            Assert.Contains($"\"id\":\"{middle}\",\"parent\":\"{top}\"", tree);
            Assert.Contains($"\"id\":\"{bottom}\",\"parent\":\"{middle}\"", tree);
            Assert.Contains("Top builder", await admin.GetStringAsync("/Work/DeleteWorkContractorPartial?workId=" + work));
            // An empty Tree array still renders the tree container.
            Assert.Contains("contractorsTree", await admin.GetStringAsync("/Work/ContractorsTreeView?Tree=[]"));

            // Only middle is deleted, yet the assertion below expects exactly [top], so bottom,
            // which hangs under middle, must go with it.
            Assert.Equal("true", await admin.GetStringAsync($"/Work/DeleteWorkContractor?workId={work}&contractorIds={middle}"));
            using var context = _site.Context();
            Assert.Equal(new[] { top }, context.WorkContractor.Where(w => w.WorkId == work).Select(w => w.ContractorId).ToArray());
        }

        [Fact]
        public async Task ForemanPage()
        {
            int work = AddWork("FM-1");
            HttpClient admin = await _site.SignIn();
            Assert.Contains("workDetailsArea", await admin.GetStringAsync("/Work/WorkIndex"));
            Assert.Contains("FM-1", await admin.GetStringAsync("/Work/WorkIndexWorkList"));
            Assert.Contains("value=\"FM-1\"", await admin.GetStringAsync("/Work/WorkIndexWorkDetails?s=" + Util.Encrypt(work.ToString())));
            Assert.Contains("btnSaveWork", await admin.GetStringAsync("/Work/WorkIndexScripts"));
        }

        [Fact]
        public async Task NotesOfAWork()
        {
            int work = AddWork("NT-1");
            using (var context = _site.Context())
            {
                // The note is stamped 09:00 on 1 April. The lookup by date 2026-04-01 still finds
                // it, so matching ignores the time, and 2 April returns an empty string.
                context.Note.Add(new Note { KeyId = work, TypeId = 5, NoteDate = new DateTime(2026, 4, 1, 9, 0, 0), Notes = "Day note" });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            Assert.Equal("Day note", await admin.GetStringAsync($"/Work/GetNoteByKeyIdDate?keyid={work}&typeid=5&date=2026-04-01"));
            Assert.Equal("", await admin.GetStringAsync($"/Work/GetNoteByKeyIdDate?keyid={work}&typeid=5&date=2026-04-02"));
            // This test seeds no plan, so the "Sample" note for plan 1 must already be in the
            // database.
            Assert.Equal("Sample", await admin.GetStringAsync("/Work/GetWorkPlanNote?planid=1"));
        }
    }
}
