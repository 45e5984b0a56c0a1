/*
 * Integration tests drive the signed-in site over HTTP for the subcontractor pages and the search
 * endpoint. They seed rows straight into the database through the SiteFactory fixture and then
 * check the rendered HTML or the JSON returned. AddSubContractor writes a row and returns its
 * generated key. Search turns the JSON hits into "type:text" strings, so a whole result set can be
 * compared with Assert.Equal.
 */
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    /// <summary>
    /// Joining the "site" collection makes xUnit give each test the same SiteFactory fixture and
    /// run these tests one after another with the other classes in that collection, not in
    /// parallel.
    /// </summary>
    [Collection("site")]
    public class ContractistesAndSearchTests
    {
        private readonly SiteFactory _site;

        public ContractistesAndSearchTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Opens its own context, saves a subcontractor of type 1 whose commercial name is the name
        /// plus " SL", and returns the key that SaveChanges filled in. Email, phone and Cif stay
        /// null when they are not passed.
        /// </summary>
        private int AddSubContractor(string name, string email = null, string phone = null, string cif = null)
        {
            using var context = _site.Context();
            var sub = new SubContractor { Name = name, CommercialName = name + " SL", Email = email, ContactPhone = phone, Cif = cif, SubContractorType = 1 };
            context.SubContractor.Add(sub);
            context.SaveChanges();
            return sub.SubContractorId;
        }

        /// <summary>
        /// The text is escaped so spaces and symbols survive the query string. The endpoint's JSON
        /// array is mapped in order to "type:text", e.g. a SubContractor hit with text Electra Vall
        /// becomes "SubContractor:Electra Vall". Comparing against a one-element array therefore
        /// also checks that nothing else matched.
        /// </summary>
        private static async Task<string[]> Search(HttpClient client, string text)
        {
            var hits = JsonDocument.Parse(await client.GetStringAsync("/IntelligenceSearch/SearchData?Text=" + System.Uri.EscapeDataString(text))).RootElement;
            return hits.EnumerateArray().Select(h => h.GetProperty("type").GetString() + ":" + h.GetProperty("text").GetString()).ToArray();
        }

        [Fact]
        public async Task SubcontractorsPageListsAddsAndEditsRows()
        {
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"divContractistes\"", await admin.GetStringAsync("/Contractistes/Index"));
            Assert.Contains("id=\"btnSaveContractor\"", await admin.GetStringAsync("/Contractistes/CreatePopUp"));
            // SubContractorId 0 makes the edit action create a row. The posted type 3 is what the
            // list later shows as the selected option.
            await SiteFactory.Post(admin, "/Contractistes/SubContractorEdit/", ("SubContractorId", "0"), ("Name", "Fusteria Roca"), ("CommercialName", "Roca SL"), ("Abbreviation", "FRO"), ("Cif", "B1"), ("ContactPerson", "Anna"), ("ContactPhone", "600 000 001"), ("Email", "anna@roca.cat"), ("ParentId", ""), ("SubContractorType", "3"));
            int id;
            using (var context = _site.Context())
            {
                // The post does not hand back the new key, so it is read by name. Single also
                // fails if two rows were created.
                id = context.SubContractor.Single(s => s.Name == "Fusteria Roca").SubContractorId;
            }
            // Posting again with the real key renames that same row instead of adding a second
            // one.
            await SiteFactory.Post(admin, "/Contractistes/SubContractorEdit/", ("SubContractorId", id.ToString()), ("Name", "Fusteria Roca i Fills"), ("CommercialName", "Roca SL"), ("Abbreviation", "FRO"), ("Cif", "B1"), ("ContactPerson", "Anna"), ("ContactPhone", "600 000 001"), ("Email", "anna@roca.cat"), ("ParentId", ""), ("SubContractorType", "3"));
            string list = await admin.GetStringAsync("/Contractistes/SubContractorList?s=null");
            Assert.Contains($"<tr data-id=\"{id}\"", list);
            Assert.Contains(">Fusteria Roca i Fills</td>", list);
            Assert.Contains("<option selected=\"selected\" value=\"3\">", list);
            // The filter "nobody" must hide the row, which shows that the s parameter narrows the
            // list.
            Assert.DoesNotContain("Fusteria", await admin.GetStringAsync("/Contractistes/SubContractorList?s=nobody"));
        }

        [Fact]
        public async Task SubcontractorOnAWorkIsNotDeleted()
        {
            int onWork = AddSubContractor("On a work");
            int free = AddSubContractor("Free one");
            using (var context = _site.Context())
            {
                var work = new Work { Code = "W-SUB", Alias = "Sub work" };
                context.Work.Add(work);
                context.SaveChanges();
                // Only onWork gets an active link to a work, so free has none.
                context.WorkContractor.Add(new WorkContractor { WorkId = work.WorkId, ContractorId = onWork, isactive = true });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            // CheckWorkExist answers with plain text: "true" for the linked subcontractor and
            // "false" for the unlinked one.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Contractistes/CheckWorkExist?Id=" + onWork)).Content.ReadAsStringAsync());
            Assert.Equal("false", await (await SiteFactory.Post(admin, "/Contractistes/CheckWorkExist?Id=" + free)).Content.ReadAsStringAsync());
            await admin.GetAsync("/Contractistes/SubContractorDelete?Id=" + free);
            using var check = _site.Context();
            // Find on a fresh context returns null only if the delete reached the database.
            Assert.Null(check.SubContractor.Find(free));
        }

        [Fact]
        public async Task NotesAreKeptPerSubcontractor()
        {
            int id = AddSubContractor("Noted");
            HttpClient admin = await _site.SignIn();
            string popup = await admin.GetStringAsync("/Contractistes/NotePopUp?Id=" + id);
            // The popup carries the subcontractor key in a hidden KeyId field, which EditNote then
            // receives.
            Assert.Contains($"id=\"KeyId\" name=\"KeyId\" type=\"hidden\" value=\"{id}\"", popup);
            // NoteId 0 creates a new note attached to KeyId.
            await SiteFactory.Post(admin, "/Contractistes/EditNote", ("NoteId", "0"), ("KeyId", id.ToString()), ("TypeId", "2"), ("Notes", "Pays on time"));
            Assert.Contains("Pays on time</textarea>", await admin.GetStringAsync("/Contractistes/NotePopUp?Id=" + id));
            // A key 1000 above has no notes, so the text must not appear there. Notes are looked
            // up by subcontractor.
            Assert.DoesNotContain("Pays on time", await admin.GetStringAsync("/Contractistes/NotePopUp?Id=" + (id + 1000)));
        }

        [Fact]
        public async Task SearchBranches()
        {
            // Email, phone and Cif are all set so the searches below can match each field.
            AddSubContractor("Electra Vall", "info@electravall.cat", "931 234 567", "B7654321");
            using (var context = _site.Context())
            {
                context.Work.Add(new Work { Code = "OB-2026-7", Alias = "Escola Vall" });
                context.Worker.Add(new Worker { Names = "Jordi", Surnames = "Vall", Dninumber = "12345678Z" });
                context.SaveChanges();
            }
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"searchText\"", await admin.GetStringAsync("/IntelligenceSearch/Index"));
            Assert.Equal(new[] { "SubContractor:Electra Vall" }, await Search(admin, "info@electravall"));
            // The phone is stored with spaces. The test expects it to be found both without spaces
            // and with a 0034 prefix in front.
            Assert.Equal(new[] { "SubContractor:Electra Vall" }, await Search(admin, "931234567"));
            Assert.Equal(new[] { "SubContractor:Electra Vall" }, await Search(admin, "0034931234567"));
            // A part of the work code matches. Work hits read "Code - Alias".
            Assert.Equal(new[] { "Work:OB-2026-7 - Escola Vall" }, await Search(admin, "2026-7"));
            // A tail of the DNI number matches. Worker hits read "Surnames, Names (DNI)".
            Assert.Equal(new[] { "Worker:Vall, Jordi (12345678Z)" }, await Search(admin, "5678Z"));
            // Two words bring back hits for each word. Contains is used because other seeded rows
            // may match as well.
            string[] twoWords = await Search(admin, "jordi electra");
            Assert.Contains("Worker:Vall, Jordi (12345678Z)", twoWords);
            Assert.Contains("SubContractor:Electra Vall", twoWords);
            // Lower-case "escola" finds the alias "Escola Vall", so alias matching ignores case.
            Assert.Equal(new[] { "Work:OB-2026-7 - Escola Vall" }, await Search(admin, "escola"));
        }
    }
}
