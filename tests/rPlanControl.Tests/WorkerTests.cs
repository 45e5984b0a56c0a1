/*
 * Exercises the Worker endpoints over HTTP with a client from the shared SiteFactory fixture:
 * filtered worker lists, per-subcontractor pages, worker creation and reassignment by DNI,
 * attaching workers to works, day and week planning lists, identity photos, and notes. Rows are
 * seeded directly through short-lived contexts so they are committed before each request. Results
 * are checked in the responses, on disk or in a fresh context. One test also signs in as a user
 * bound to a subcontractor, to show that such a user sees only that subcontractor's workers.
 */
using System;
using System.IO;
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
    /// Joining the "site" collection keeps these tests from running in parallel with other classes
    /// in that collection that share the SiteFactory.
    /// </summary>
    [Collection("site")]
    public class WorkerTests
    {
        private readonly SiteFactory _site;

        public WorkerTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// The abbreviation is the upper-cased first three characters, so "Listing" becomes "LIS"
        /// and "Daily" becomes "DAI", the values asserted in headings later. The type defaults to
        /// 1, and only the single-worker test passes 3.
        /// </summary>
        private int AddSubContractor(string name, int type = 1)
        {
            using var context = _site.Context();
            var sub = new SubContractor { Name = name, Abbreviation = name.Substring(0, 3).ToUpper(), SubContractorType = type };
            context.SubContractor.Add(sub);
            context.SaveChanges();
            return sub.SubContractorId;
        }

        /// <summary>
        /// Every seeded worker gets the surname "Test" and type 1, so name-formatted lists show
        /// entries like "Test, Free".
        /// </summary>
        private int AddWorker(int subContractorId, string names, string dni)
        {
            using var context = _site.Context();
            var worker = new Worker { Names = names, Surnames = "Test", Dninumber = dni, SubContractorId = subContractorId, WorkerType = 1 };
            context.Worker.Add(worker);
            context.SaveChanges();
            return worker.WorkerId;
        }

        /// <summary>
        /// Unlike the work helper in the work tests, this one sets only Code and Alias.
        /// </summary>
        private int AddWork(string code)
        {
            using var context = _site.Context();
            var work = new Work { Code = code, Alias = code };
            context.Work.Add(work);
            context.SaveChanges();
            return work.WorkId;
        }

        [Fact]
        public async Task WorkersPageFiltersByWorkAndSubcontractor()
        {
            int sub = AddSubContractor("Filtered");
            int onWork = AddWorker(sub, "OnWork", "F1");
            AddWorker(sub, "OffWork", "F2");
            int work = AddWork("W-FILTER");
            HttpClient admin = await _site.SignIn();
            // Only onWork is attached to the work, so the two filtered lists below differ by
            // exactly the OffWork worker.
            await admin.GetAsync($"/Worker/AddWorkWorker?WorkerId={onWork}&WorkId={work}");
            Assert.Contains("id=\"workerListDiv\"", await admin.GetStringAsync("/Worker/Index"));
            // WorkId=0 applies no work filter, so both of the subcontractor's workers appear.
            string bySub = await admin.GetStringAsync($"/Worker/WorkerList?WorkId=0&Sub={sub}");
            Assert.Contains("OnWork", bySub);
            Assert.Contains("OffWork", bySub);
            string byWork = await admin.GetStringAsync($"/Worker/WorkerList?WorkId={work}&Sub={sub}");
            Assert.Contains("OnWork", byWork);
            Assert.DoesNotContain("OffWork", byWork);
        }

        [Fact]
        public async Task SubcontractorWorkersPages()
        {
            int sub = AddSubContractor("Listing");
            int other = AddSubContractor("Elsewhere");
            int worker = AddWorker(sub, "Listed", "L1");
            HttpClient admin = await _site.SignIn();
            // Opening by plain Id shows the abbreviation in the heading. Opening by the encrypted
            // workerS/subContrS pair below shows the full name instead.
            string page = await admin.GetStringAsync("/Worker/GetAllWorkers?Id=" + sub);
            Assert.Contains(": LIS</h3>", page);
            Assert.Contains("value=\"Listed\"", page);
            string single = await admin.GetStringAsync($"/Worker/GetAllWorkers?workerS={Util.Encrypt(worker.ToString())}&subContrS={Util.Encrypt(sub.ToString())}");
            Assert.Contains(": Listing</h3>", single);
            Assert.Contains("value=\"Listed\"", await admin.GetStringAsync("/Worker/GetWorkerList2?id=" + sub));

            using (var context = _site.Context())
            {
                // A role 4 user is bound to the Listing subcontractor through ContractorId, and
                // its password is stored as Util.ComputeHash of "secret" so SignIn can match it.
                context.User.Add(new User { Code = "SUBUSER", Name = "Sub user", Email = "subuser@localhost", RoleId = 4, ContractorId = sub, Password = Util.ComputeHash("secret") });
                context.SaveChanges();
            }
            HttpClient subUser = await _site.SignIn("SUBUSER", "secret");
            // This user asks for the other subcontractor but gets the notice text together with
            // its own worker "Listed", so the page falls back to the user's own subcontractor.
            string forced = await subUser.GetStringAsync("/Worker/GetAllWorkers?Id=" + other);
            Assert.Contains("no podeu accedir", forced);
            Assert.Contains("value=\"Listed\"", forced);
            int outsider = AddWorker(other, "Outsider", "O1");
            // Even an encrypted link straight to another subcontractor's worker renders the
            // Listing page and leaves the outsider out.
            string link = await subUser.GetStringAsync($"/Worker/GetAllWorkers?workerS={Util.Encrypt(outsider.ToString())}&subContrS={Util.Encrypt(other.ToString())}");
            Assert.Contains(": Listing</h3>", link);
            Assert.DoesNotContain("Outsider", link);
        }

        [Fact]
        public async Task SubcontractorWithoutWorkersTakesOneWorkerOnly()
        {
            int single = AddSubContractor("Single", 3);
            HttpClient admin = await _site.SignIn();
            string popup = await admin.GetStringAsync("/Worker/CreatePopUp?SubId=" + single);
            Assert.Contains("id=\"btnSaveWorker\"", popup);
            // Only the markup from the WorkerType field onward is searched, so it must offer no
            // value "1" option for a type 3 subcontractor. If the field is absent, IndexOf returns
            // -1 and Substring throws, which fails the test.
            Assert.DoesNotContain("value=\"1\"", popup.Substring(popup.IndexOf("name=\"WorkerType\"")));
            AddWorker(single, "Owner", "S1");
            string refused = await admin.GetStringAsync("/Worker/CreatePopUp?SubId=" + single);
            // Once the subcontractor has a worker, the popup returns JSON with status 205 instead
            // of the form.
            Assert.Contains("\"status\":205", refused);
            Assert.Contains("value=\"0\"", await admin.GetStringAsync("/Worker/EditPopUp?Id=1&Status=0"));
        }

        [Fact]
        public async Task WorkerEditNifChecksReassignAndDelete()
        {
            int first = AddSubContractor("First");
            int second = AddSubContractor("Second");
            HttpClient admin = await _site.SignIn();
            // WorkerId 0 creates a new worker, and the response body is the new id as text.
            string id = await (await SiteFactory.Post(admin, "/Worker/WorkerEdit", ("WorkerId", "0"), ("SubContractorId", first.ToString()), ("Names", "Rosa"), ("Surnames", "Serra"), ("Dninumber", "NIF-ROSA"), ("WorkerType", "1"))).Content.ReadAsStringAsync();
            Assert.True(int.Parse(id) > 0);
            Assert.Equal("true", await admin.GetStringAsync("/Worker/CheckNifExist?Dni=NIF-ROSA"));
            Assert.Equal("false", await admin.GetStringAsync("/Worker/CheckNifExist?Dni=NIF-NONE"));
            // This variant returns the name of the subcontractor that owns the DNI, not a boolean.
            Assert.Equal("First", await admin.GetStringAsync("/Worker/CheckNifExistSubc?Dni=NIF-ROSA"));

            // The post again sends WorkerId 0, but with the same DNI. The same id comes back and
            // the row's SubContractorId changes to second, so the existing worker is found by DNI
            // and moved rather than duplicated.
            string moved = await (await SiteFactory.Post(admin, "/Worker/WorkerReAssign", ("WorkerId", "0"), ("SubContractorId", second.ToString()), ("Names", "Rosa"), ("Surnames", "Serra"), ("Dninumber", "NIF-ROSA"), ("WorkerType", "2"))).Content.ReadAsStringAsync();
            Assert.Equal(id, moved);
            using (var context = _site.Context())
            {
                Assert.Equal(second, context.Worker.Find(int.Parse(id)).SubContractorId);
            }
            // The change options are a JSON array of objects with a text property, and they leave
            // out the worker's current subcontractor.
            var options = JsonDocument.Parse(await admin.GetStringAsync("/Worker/GetSubContractoChange?id=" + second)).RootElement.EnumerateArray().Select(o => o.GetProperty("text").GetString()).ToList();
            Assert.Contains("First", options);
            Assert.DoesNotContain("Second", options);
            // Dropdown entries are formatted "Surnames, Names".
            Assert.Contains("Serra, Rosa", await admin.GetStringAsync("/Worker/GetWorkersDropdown?ContractorId=" + second));

            await admin.GetAsync("/Worker/WorkerDelete?Id=" + id);
            // After the delete, the DNI is no longer found.
            Assert.Equal("false", await admin.GetStringAsync("/Worker/CheckNifExist?Dni=NIF-ROSA"));
        }

        [Fact]
        public async Task WorkerOnAWork()
        {
            int sub = AddSubContractor("Crew");
            int worker = AddWorker(sub, "Crewman", "C1");
            int second = AddWorker(sub, "Second", "C2");
            int work = AddWork("W-CREW");
            int category;
            using (var context = _site.Context())
            {
                var c = new Category { Name = "Welder" };
                context.Category.Add(c);
                context.SaveChanges();
                category = c.CategoryId;
            }
            HttpClient admin = await _site.SignIn();
            Assert.Equal("false", await admin.GetStringAsync("/Worker/WorkWorkerExist?Id=" + worker));
            Assert.Equal("true", await admin.GetStringAsync($"/Worker/AddWorkWorker?WorkerId={worker}&WorkId={work}"));
            // Adding the same worker to the same work a second time returns "false".
            Assert.Equal("false", await admin.GetStringAsync($"/Worker/AddWorkWorker?WorkerId={worker}&WorkId={work}"));
            Assert.Equal("true", await admin.GetStringAsync("/Worker/WorkWorkerExist?Id=" + worker));
            Assert.Equal("true", await admin.GetStringAsync($"/Worker/AddWorkWorkerCategory?WorkerId={second}&WorkId={work}&CategoryId={category}"));

            // At this point Crewman has no category, so the Welder option rendered as selected
            // comes from the category given to second just above.
            string pending = await admin.GetStringAsync($"/Worker/GetWorkersBySubContractorAndWorkId?c={sub}&w={work}&f=2");
            Assert.Contains("Crewman", pending);
            Assert.Contains($"<option selected=\"selected\" value=\"{category}\">Welder</option>", pending);
            int workWorker;
            using (var context = _site.Context())
            {
                workWorker = context.WorkWorker.Single(w => w.WorkerId == worker).WorkWorkerId;
            }
            // Authorisation is addressed by the WorkWorker row id read above, not by the worker
            // id.
            await admin.GetAsync($"/Worker/ChangeAutorizats?Id={workWorker}&Status=1");
            await admin.GetAsync($"/Worker/WorkerCategory?WorkId={work}&WorkerId={worker}&CategoryId={category}");
            // With f=1, only the authorised Crewman is listed, now with the category set through
            // WorkerCategory. Second is left out.
            string authorised = await admin.GetStringAsync($"/Worker/GetWorkersBySubContractorAndWorkId?c={sub}&w={work}&f=1");
            Assert.Contains("Crewman", authorised);
            Assert.DoesNotContain("Second", authorised);
            Assert.Contains("selected=\"selected\" value=\"" + category, authorised);

            Assert.Equal("true", await admin.GetStringAsync($"/Worker/DeleteWorkWorker?WorkerId={second}&WorkId={work}"));
            // Rejoining with change=1 returns the subcontractor id as text, and the existence
            // check then reports second on a work again.
            Assert.Equal(sub.ToString(), await admin.GetStringAsync($"/Worker/JoinTerminateWorker?workerId={second}&workId={work}&change=1"));
            Assert.Equal("true", await admin.GetStringAsync("/Worker/WorkWorkerExist?Id=" + second));
        }

        [Fact]
        public async Task DayAndWeekWorkerLists()
        {
            int sub = AddSubContractor("Daily");
            int planned = AddWorker(sub, "Planned", "D1");
            int free = AddWorker(sub, "Free", "D2");
            int work = AddWork("W-DAY");
            int otherWork = AddWork("W-OTHER");
            var day = new DateTime(2026, 5, 4);
            HttpClient admin = await _site.SignIn();
            await admin.GetAsync($"/Worker/AddWorkWorker?WorkerId={planned}&WorkId={work}");
            using (var context = _site.Context())
            {
                int ww = context.WorkWorker.Single(w => w.WorkerId == planned).WorkWorkerId;
                // The planned day row is inserted directly, linked to the WorkWork row created by
                // AddWorkWorker, with Planned true and AssistStatus false.
                context.DayWorkWorker.Add(new DayWorkWorker { WorkId = work, WorkWorkerId = ww, WorkerId = planned, PlanDate = day, Planned = true, AssistStatus = false });
                context.SaveChanges();
            }
            string rows = await admin.GetStringAsync($"/Worker/GetDayWorkWorkerForContractor?cid={sub}&wid={work}&plantype=0&f=1&date=2026-05-04");
            Assert.Contains("class=\"day-workworker-row", rows);
            Assert.Contains($"data-worker=\"{planned}\"", rows);
            // With f=0, the planned worker still appears on the following day, which has no day
            // row.
            Assert.Contains($"data-worker=\"{planned}\"", await admin.GetStringAsync($"/Worker/GetDayWorkWorkerForContractor?cid={sub}&wid={work}&plantype=0&f=0&date=2026-05-05"));
            Assert.Contains("id=\"dww-planned\" checked=\"checked\"", rows);
            Assert.Contains(">DAI</h4>", rows);
            Assert.DoesNotContain("Free", rows);
            // With f=3, the free worker appears with data-id 0, meaning no day row exists for that
            // worker.
            Assert.Contains($"data-worker=\"{free}\" data-id=\"0\"", await admin.GetStringAsync($"/Worker/GetDayWorkWorkerForContractor?cid={sub}&wid={work}&plantype=0&f=3&date=2026-05-04"));

            Assert.Equal("true", await admin.GetStringAsync($"/Worker/CheckAvailable?WorkerId={planned}&WorkId={work}&date=2026-05-04"));
            // A worker planned on one work that day is reported unavailable for another work on
            // the same date.
            Assert.Equal("false", await admin.GetStringAsync($"/Worker/CheckAvailable?WorkerId={planned}&WorkId={otherWork}&date=2026-05-04"));

            string week = await admin.GetStringAsync($"/Worker/GetWorkersForWeekView?cid={sub}&wid={work}&assigned=true&date=2026-05-04");
            Assert.Contains("Planned", week);
            Assert.DoesNotContain("Free", week);
            // With assigned=false, the unattached worker is listed, formatted with the seeded
            // surname.
            Assert.Contains("Test, Free", await admin.GetStringAsync($"/Worker/GetWorkersForWeekView?cid={sub}&wid={work}&assigned=false&date=2026-05-04"));
        }

        [Fact]
        public async Task IdentityPhotoIsSavedReadBackAndDeleted()
        {
            int sub = AddSubContractor("Photo");
            int worker = AddWorker(sub, "Pictured", "P1");
            HttpClient admin = await _site.SignIn();
            // The popup for type F carries the photo-type label that the upload form posts back as
            // fotoType.
            Assert.Contains("value=\"Foto DNI davant\"", await admin.GetStringAsync($"/Worker/AddFoto?Id={worker}&type=F"));
            // An arbitrary short byte array, which the download must later return byte for byte.
            byte[] image = { 137, 80, 78, 71, 1, 2, 3 };
            var form = new MultipartFormDataContent
            {
                { new StringContent(worker.ToString()), "WorkerId" },
                { new StringContent("Foto DNI davant"), "fotoType" },
                { new ByteArrayContent(image), "file", "front.png" }
            };
            Assert.Equal(worker.ToString(), await (await admin.PostAsync("/Worker/WorkerFotoSave", form)).Content.ReadAsStringAsync());
            // The upload is expected under ContentRootFiles/UploadedFile/DNIPhotos/{workerId}/,
            // keeping the original file name, relative to the test's working directory.
            string stored = Path.Combine("ContentRootFiles", "UploadedFile", "DNIPhotos", worker.ToString(), "front.png");
            Assert.True(File.Exists(stored));

            string id = Util.Encrypt(worker.ToString());
            var download = await admin.GetAsync($"/Worker/DownloadImage?s={id}&text=F");
            Assert.Equal("image/png", download.Content.Headers.ContentType.MediaType);
            Assert.Equal(image, await download.Content.ReadAsByteArrayAsync());
            // The photo endpoint returns a data URI labelled image/jpg, holding the base64 of the
            // same bytes, whatever the uploaded name was.
            Assert.Contains("data:image/jpg;base64," + Convert.ToBase64String(image), await admin.GetStringAsync($"/Worker/GetWorkWorkerPhoto?workerId={worker}&workId=0"));
            // The update popup links to DownloadImage with an encrypted id and text=F.
            Assert.Matches("DownloadImage\\?s=[^&]+&text=F", await admin.GetStringAsync("/Worker/fotoUpdatePopUp?Id=" + worker));

            // After deletion the file is gone, the download returns a "No results found" page, and
            // the photo endpoint returns "-1".
            Assert.Equal("true", await admin.GetStringAsync($"/Worker/WorkerPhotoDelete?Id={worker}&fotoType=F"));
            Assert.False(File.Exists(stored));
            Assert.Contains("No results found", await admin.GetStringAsync($"/Worker/DownloadImage?s={id}&text=F"));
            Assert.Equal("-1", await admin.GetStringAsync($"/Worker/GetWorkWorkerPhoto?workerId={worker}&workId=0"));
        }

        [Fact]
        public async Task WorkerNotes()
        {
            int worker = AddWorker(AddSubContractor("Notes"), "Noted", "N1");
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"btnSaveWorkerNote\"", await admin.GetStringAsync("/Worker/NotePopUp?Id=" + worker));
            // NoteId 0 creates a type 3 note for the worker, which the popup then shows in its
            // textarea.
            await SiteFactory.Post(admin, "/Worker/EditNote", ("NoteId", "0"), ("KeyId", worker.ToString()), ("TypeId", "3"), ("Notes", "First aid"));
            Assert.Contains("First aid</textarea>", await admin.GetStringAsync("/Worker/NotePopUp?Id=" + worker));
            // A note whose row is gone is not reported as saved.
            Assert.False((await SiteFactory.Post(admin, "/Worker/EditNote", ("NoteId", "999999"), ("KeyId", worker.ToString()), ("TypeId", "3"), ("Notes", "Lost"))).IsSuccessStatusCode);
        }
    }
}
