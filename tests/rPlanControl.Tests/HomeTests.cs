/*
 * Checks sign-in and the general pages: the login form, redirects by role, account locking after
 * repeated failures, the guard on signed-in pages, the home and about lists, session state,
 * language switching, error pages and log downloads. Users are seeded directly into the database
 * with a password hashed by Util.ComputeHash. Each Browser() call acts as a new client that is not
 * signed in, while SignIn() gives a client that is already signed in.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    [Collection("site")]
    public class HomeTests
    {
        private readonly SiteFactory _site;

        public HomeTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Each seeded user's name equals its code, and its email is the code at localhost. The
        /// password is stored as the hash of "secret", so login posts send that plain word. The
        /// account starts unlocked.
        /// </summary>
        private void AddUser(string code, int roleId, int? contractorId = null)
        {
            using var context = _site.Context();
            context.User.Add(new User { Code = code, Name = code, Email = code + "@localhost", RoleId = roleId, ContractorId = contractorId, Password = Util.ComputeHash("secret"), IsLocked = false });
            context.SaveChanges();
        }

        [Fact]
        public async Task LoginPageShowsTheForm()
        {
            string html = await _site.Browser().GetStringAsync("/");
            Assert.Contains("name=\"UserName\"", html);
            Assert.Contains("name=\"Password\"", html);
        }

        /// <summary>
        /// Role 3 is expected to land on WorkIndex. Role 4 with contractor 7 lands on /Document
        /// with an encrypted s value that must decrypt back to "7". The pre-existing ADMIN account
        /// lands on MonthlyPlan.
        /// </summary>
        [Fact]
        public async Task LoginRedirectsByRole()
        {
            AddUser("FOREMAN", 3);
            AddUser("SUBCON", 4, 7);
            var admin = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "ADMIN"), ("Password", "admin"));
            var foreman = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "FOREMAN"), ("Password", "secret"));
            var subcontractor = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "SUBCON"), ("Password", "secret"));
            Assert.Equal("/Work/MonthlyPlan", admin.Headers.Location.OriginalString);
            Assert.Equal("/Work/WorkIndex", foreman.Headers.Location.OriginalString);
            string location = subcontractor.Headers.Location.OriginalString;
            Assert.StartsWith("/Document?s=", location);
            Assert.Equal("7", Util.Decrypt(location.Substring("/Document?s=".Length)));
        }

        /// <summary>
        /// An empty password fails model validation and shows the summary. An unknown user gets the
        /// authentication message, which is compared in its HTML-encoded form because Razor encodes
        /// non-ASCII characters.
        /// </summary>
        [Fact]
        public async Task EmptyFieldOrWrongPasswordStaysOnTheLoginPage()
        {
            var empty = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "ADMIN"), ("Password", ""));
            var wrong = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "NOBODY"), ("Password", "x"));
            Assert.Equal(HttpStatusCode.OK, empty.StatusCode);
            Assert.Contains("validation-summary-errors", await empty.Content.ReadAsStringAsync());
            Assert.Contains("Autenticaci&#xF3;n err&#xF3;nea!", await wrong.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Three wrong passwords, each sent from a new client, must lock the account, so the
        /// failure count is tied to the user rather than to the session.
        /// </summary>
        [Fact]
        public async Task RepeatedFailuresLockTheAccountAndMailTheUnlockLink()
        {
            AddUser("LOCKME", 2);
            string html = "";
            for (int i = 0; i < 3; i++)
            {
                // Each attempt comes from a new session.
                var response = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "LOCKME"), ("Password", "wrong"));
                html = await response.Content.ReadAsStringAsync();
            }
            Assert.Contains("Your account has been locked!", html);
            var mail = _site.Smtp.ReceivedEmail.Single(m => m.ToAddresses.Any(a => a.Address == "LOCKME@localhost"));
            string body = mail.MessageParts[0].BodyData;
            // Takes the text after "Usuario/ActiveAccount?id=" up to the next single quote; that
            // value must decrypt to the user's code.
            string id = body.Substring(body.IndexOf("Usuario/ActiveAccount?id=") + "Usuario/ActiveAccount?id=".Length).Split('\'')[0];
            Assert.Equal("LOCKME", Util.Decrypt(id));

            // Once locked, even the correct password stays on the login page with the locked
            // message.
            var refused = await SiteFactory.Post(_site.Browser(), "/Home/Index", ("UserName", "LOCKME"), ("Password", "secret"));
            Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
            Assert.Contains("bloqueada", await refused.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task PagesNeedASignedInUser()
        {
            // Without a session, a GET redirects to the login page, and the unsigned POST below
            // must not create the category.
            var response = await _site.Browser().GetAsync("/Home/Home");
            Assert.Equal("/", response.Headers.Location.OriginalString);
            await SiteFactory.Post(_site.Browser(), "/TablasAuxiliares/CategoryEdit", ("CategoryId", "0"), ("Name", "Unsigned"));
            using var context = _site.Context();
            Assert.False(context.Category.Any(c => c.Name == "Unsigned"));
        }

        [Fact]
        public async Task HomeListsWorksAndSubcontractors()
        {
            using (var context = _site.Context())
            {
                // The page is expected to list the seeded work and contractor as option elements.
                context.Work.Add(new Work { Code = "W-HOME", Alias = "Home work", Status = 1 });
                context.SubContractor.Add(new SubContractor { Name = "Home builders" });
                context.SaveChanges();
            }
            string html = await (await _site.SignIn()).GetStringAsync("/Home/Home");
            Assert.Contains(">Home work</option>", html);
            Assert.Contains(">Home builders</option>", html);
        }

        [Fact]
        public async Task AboutShowsTheContractorTreeOfTheFirstWork()
        {
            using (var context = _site.Context())
            {
                // About reads work 1, so the row is reused if it exists or created otherwise.
                var work = context.Work.Find(1) ?? context.Work.Add(new Work { WorkId = 1, Code = "W1", Alias = "First" }).Entity;
                var top = new SubContractor { Name = "Top contractor" };
                var below = new SubContractor { Name = "Below contractor" };
                context.SubContractor.AddRange(top, below);
                context.SaveChanges();
                // The top contractor has no ParentId and must render with parent "#"; the second
                // names the top one as its ParentId.
                context.WorkContractor.Add(new WorkContractor { WorkId = 1, ContractorId = top.SubContractorId, isactive = true });
                context.WorkContractor.Add(new WorkContractor { WorkId = 1, ContractorId = below.SubContractorId, ParentId = top.SubContractorId, isactive = true });
                context.SaveChanges();
            }
            string html = await (await _site.SignIn()).GetStringAsync("/Home/About");
            Assert.Contains("\"text\":\"Top contractor\"", html);
            Assert.Contains("\"parent\":\"#\"", html);
            Assert.Contains("\"text\":\"Below contractor\"", html);
        }

        [Fact]
        public async Task SessionCheckerAndLogout()
        {
            HttpClient client = await _site.SignIn();
            // State 0 is expected while signed in and state 1 after logout, after which pages
            // redirect again.
            Assert.Contains("\"state\":0", await client.GetStringAsync("/Home/SessionChecker"));
            var logout = await client.GetAsync("/Home/Logout");
            Assert.Equal("/", logout.Headers.Location.OriginalString);
            Assert.Contains("\"state\":1", await client.GetStringAsync("/Home/SessionChecker"));
            Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/Home/Home")).StatusCode);
        }

        [Fact]
        public async Task SetLanguageReturnsToTheCurrentPage()
        {
            HttpClient client = await _site.SignIn();
            // With no page visited, the redirect goes to the root. After the home page has been
            // visited, it goes back there, and each switch sets the culture cookie.
            Assert.Equal("/", (await client.GetAsync("/Home/SetLanguage?culture=ca-ES")).Headers.Location.OriginalString);
            var loginPage = await _site.Browser().GetAsync("/Home/SetLanguage?culture=ca-ES&isIndex=true");
            Assert.Contains(loginPage.Headers.GetValues("Set-Cookie"), c => c.StartsWith(".AspNetCore.Culture="));
            await client.GetAsync("/Home/Home");
            var response = await client.GetAsync("/Home/SetLanguage?culture=ca-ES");
            Assert.Equal("/Home/Home", response.Headers.Location.OriginalString);
            Assert.Contains(response.Headers.GetValues("Set-Cookie"), c => c.StartsWith(".AspNetCore.Culture="));
        }

        [Fact]
        public async Task ErrorPagesRender()
        {
            HttpClient client = await _site.SignIn();
            Assert.Contains("An Error Occured", await client.GetStringAsync("/Home/Error"));
            Assert.Contains("An Error Occured", await client.GetStringAsync("/Home/PageError"));
            Assert.Contains("Documentation is missing", await client.GetStringAsync("/Home/DocumentNotfound"));
            Assert.Contains("An application that allows for remote control", await client.GetStringAsync("/Home/AboutSyvinor"));
        }

        [Fact]
        public async Task LogFilesDownloadOrShowNotFound()
        {
            HttpClient client = await _site.SignIn();
            // Log files are read from a Logs folder under the working directory, named
            // rpcweb-<date>.txt. An unknown date, or a date containing parent-directory segments,
            // redirects to FileNotFound.
            Directory.CreateDirectory("Logs");
            File.WriteAllText(Path.Combine("Logs", "rpcweb-01-02-2026.txt"), "a logged error");
            Assert.Equal("a logged error", await client.GetStringAsync("/Home/ErrorLog?date=01-02-2026"));
            Assert.Equal("/Home/FileNotFound", (await client.GetAsync("/Home/ErrorLog?date=01-01-1999")).Headers.Location.OriginalString);
            Assert.Equal("/Home/FileNotFound", (await client.GetAsync("/Home/ErrorLog?date=../../x")).Headers.Location.OriginalString);
            // The files are deleted afterwards so later runs start without them.
            File.Delete(Path.Combine("Logs", "rpcweb-01-02-2026.txt"));
            File.WriteAllText(Path.Combine("Logs", "WriteLines.txt"), "written lines");
            Assert.Equal("written lines", await client.GetStringAsync("/Home/WriteLinesLog"));
            File.Delete(Path.Combine("Logs", "WriteLines.txt"));
        }

        [Fact]
        public async Task TopBarColourComesFromTheConfigurationFile()
        {
            string json = await (await _site.SignIn()).GetStringAsync("/Home/GetTopBarColur");
            // Only checks that the returned JSON contains the TopBar key.
            Assert.Contains("TopBar", json);
        }
    }
}
