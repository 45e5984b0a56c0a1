/*
 * Exercises user administration and account recovery through the site. It covers listing,
 * creating, editing and deleting users, the password mails and their token links, password change,
 * account unlock, role permissions and the role-group filter. Users are seeded straight into the
 * database with AddUser, which hashes the password with the site's own Util.ComputeHash so they
 * can sign in, and read back with Find. Mails come from the fixture's SMTP server through
 * LastMailTo, and JSON answers are parsed with Json.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    [Collection("site")]
    public class UsuarioTests
    {
        private readonly SiteFactory _site;

        public UsuarioTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// The email is the lower-cased code at localhost, so tests can reach a user's mail and
        /// lookups through its code.
        /// </summary>
        private int AddUser(string code, int roleId, string password = "secret", bool locked = false)
        {
            using var context = _site.Context();
            var user = new User { Code = code, Name = code, Email = code.ToLower() + "@localhost", RoleId = roleId, Password = Util.ComputeHash(password), IsLocked = locked };
            context.User.Add(user);
            context.SaveChanges();
            return user.UserId;
        }

        private User Find(int id)
        {
            using var context = _site.Context();
            // Returns null once the row is gone, which the delete test relies on.
            return context.User.Find(id);
        }

        private string LastMailTo(string address)
        {
            // Takes the latest mail to the address, so earlier mails from other tests do not
            // matter; Last throws if none arrived.
            var mail = _site.Smtp.ReceivedEmail.Last(m => m.ToAddresses.Any(a => a.Address == address));
            return mail.MessageParts[0].BodyData;
        }

        private static async Task<JsonElement> Json(HttpResponseMessage response)
        {
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }

        [Fact]
        public async Task UsersPageAndListShowTheUsers()
        {
            AddUser("LISTED", 2);
            HttpClient admin = await _site.SignIn();
            Assert.Contains("usuarioListDiv", await admin.GetStringAsync("/Usuario/Index"));
            string list = await admin.GetStringAsync("/Usuario/GetUsers");
            Assert.Contains("id=\"example\"", list);
            Assert.Contains(">LISTED<", list);
            Assert.Contains("Oficina t", list);
        }

        [Fact]
        public async Task NewUserGetsTheLinkToCreateAPassword()
        {
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"btnSave\"", await admin.GetStringAsync("/Usuario/AddEditUsuario"));
            // No userId is posted, so the save creates a user and answers with its id and whether
            // the invitation mail went out.
            var saved = await Json(await SiteFactory.Post(admin, "/Usuario/SaveUsuario/", ("name", "New One"), ("code", "NEWONE"), ("email", "newone@localhost"), ("roleid", "3")));
            Assert.True(saved.GetProperty("emailSent").GetBoolean());
            Assert.Equal("newone@localhost", saved.GetProperty("emailAddress").GetString());
            int id = saved.GetProperty("userId").GetInt32();
            Assert.Equal("NEWONE", Find(id).Code);

            string body = LastMailTo("newone@localhost");
            // The link is the text after href=' (6 characters) up to the next single quote.
            string link = body.Substring(body.IndexOf("href='") + 6).Split('\'')[0];
            Assert.StartsWith("http://localhost:5000/Usuario/ResetPassword?email=", link);
            string token = Find(id).Token;
            // The token stored on the user is the one the mail carries.
            Assert.Contains(token, body);

            // A fresh client without cookies stands for the invited person, who is not signed in.
            HttpClient visitor = _site.Browser();
            // Only the path and query are requested, since the test client has its own base
            // address.
            string page = await visitor.GetStringAsync(link.Substring("http://localhost:5000".Length));
            string email = link.Substring(link.IndexOf("email=") + 6);
            Assert.Contains("value=\"" + email + "\"", page);
            var created = await SiteFactory.Post(visitor, "/Usuario/CreatePassword", ("Email", email), ("Token", token), ("Password", "chosen"));
            // A successful creation redirects to the home page, which then shows the confirmation
            // text.
            Assert.Equal("/", created.Headers.Location.OriginalString);
            Assert.Contains("Ya puedes iniciar", await visitor.GetStringAsync("/"));
            // SignIn throws unless the new password works.
            await _site.SignIn("NEWONE", "chosen");
        }

        [Fact]
        public async Task EditSavesTheFieldsAndTheResetBranchNeedsTheToken()
        {
            int id = AddUser("EDITME", 2);
            HttpClient admin = await _site.SignIn();
            Assert.Contains("value=\"EDITME\"", await admin.GetStringAsync("/Usuario/AddEditUsuario?id=" + id));
            Assert.Contains("value=\"EDITME\"", await admin.GetStringAsync("/Usuario/AddEditUserPartial?id=" + id));
            // With a userId the same endpoint updates instead of creating, and the JSON reports
            // updated.
            var edited = await Json(await SiteFactory.Post(admin, "/Usuario/SaveUsuario/", ("userId", id.ToString()), ("name", "Edited"), ("code", "EDITME"), ("email", "editme@localhost"), ("roleid", "5"), ("ContractorId", "9")));
            Assert.True(edited.GetProperty("updated").GetBoolean());
            User user = Find(id);
            Assert.Equal(("Edited", 5, 9), (user.Name, user.RoleId, user.ContractorId));

            // A password posted with a token that does not match the stored one answers updated
            // false.
            var badToken = await Json(await SiteFactory.Post(admin, "/Usuario/SaveUsuario/", ("userId", id.ToString()), ("password", "p"), ("token", "nope"), ("email", "editme@localhost")));
            Assert.False(badToken.GetProperty("updated").GetBoolean());
        }

        [Fact]
        public async Task CodeAndEmailInUseAreReported()
        {
            AddUser("TAKEN", 2);
            HttpClient admin = await _site.SignIn();
            Assert.Equal("true", await admin.GetStringAsync("/Usuario/CheckCodigoExistence?codigo=TAKEN"));
            Assert.Equal("false", await admin.GetStringAsync("/Usuario/CheckCodigoExistence?codigo=FREE"));
            Assert.Equal("true", await admin.GetStringAsync("/Usuario/CheckUserEmailExistence?email=taken@localhost"));
            Assert.Equal("false", await admin.GetStringAsync("/Usuario/CheckUserEmailExistence?email=free@localhost"));
        }

        [Fact]
        public async Task DeleteRemovesTheUser()
        {
            int id = AddUser("GONE", 2);
            HttpClient admin = await _site.SignIn();
            // CheckCurrentUser answers true while the user exists and false after the delete.
            Assert.Equal("true", await admin.GetStringAsync("/Usuario/CheckCurrentUser?Id=" + id));
            Assert.Equal("true", await admin.GetStringAsync("/Usuario/DeleteUser?Id=" + id));
            Assert.Null(Find(id));
            Assert.Equal("false", await admin.GetStringAsync("/Usuario/CheckCurrentUser?Id=" + id));
        }

        [Fact]
        public async Task ForgottenPasswordMailsAResetLinkThatNeedsTheRightToken()
        {
            int id = AddUser("FORGOT", 2);
            HttpClient visitor = _site.Browser();
            Assert.Contains("id=\"btnSend\"", await visitor.GetStringAsync("/Usuario/ForgotPassword"));
            Assert.Equal("false", await visitor.GetStringAsync("/Usuario/SendEmail?Email=nobody@localhost"));
            Assert.Equal("true", await visitor.GetStringAsync("/Usuario/SendEmail?Email=forgot@localhost"));
            string body = LastMailTo("forgot@localhost");
            Assert.Contains("http://localhost:5000/Usuario/ResetPassword?email=", body);
            // The reset form takes the address encrypted with Util.Encrypt.
            string email = Util.Encrypt("forgot@localhost");

            // A wrong token fails, and the home page then shows the failure message.
            await SiteFactory.Post(visitor, "/Usuario/CreatePassword", ("Email", email), ("Token", "wrong"), ("Password", "x"));
            Assert.Contains("NO se ha podido", await visitor.GetStringAsync("/"));
            // The right token is read from the user's row after the mail request.
            await SiteFactory.Post(visitor, "/Usuario/CreatePassword", ("Email", email), ("Token", Find(id).Token), ("Password", "again"));
            await _site.SignIn("FORGOT", "again");
        }

        [Fact]
        public async Task ChangePasswordChecksTheOldOne()
        {
            AddUser("CHANGER", 2, "old");
            HttpClient client = await _site.SignIn("CHANGER", "old");
            Assert.Contains("id=\"OldPassword\"", await client.GetStringAsync("/Usuario/ChangePassword"));
            // A wrong old password is refused with success false before the right one is accepted.
            var wrong = await Json(await SiteFactory.Post(client, "/Usuario/UpdatePassword", ("OldPassword", "bad"), ("NewPassword", "new")));
            Assert.False(wrong.GetProperty("success").GetBoolean());
            var right = await Json(await SiteFactory.Post(client, "/Usuario/UpdatePassword", ("OldPassword", "old"), ("NewPassword", "new")));
            Assert.True(right.GetProperty("success").GetBoolean());
            await _site.SignIn("CHANGER", "new");
        }

        [Fact]
        public async Task UnlockLinkActivatesTheAccount()
        {
            int id = AddUser("UNLOCK", 2, locked: true);
            HttpClient visitor = _site.Browser();
            // The account is identified by its code encrypted with Util.Encrypt, and the visitor
            // need not be signed in.
            await visitor.GetAsync("/Usuario/ActiveAccount?id=" + Util.Encrypt("UNLOCK"));
            Assert.False(Find(id).IsLocked);
            Assert.Contains("activada", await visitor.GetStringAsync("/"));
            Assert.Contains("Confirm Email", await visitor.GetStringAsync("/Usuario/ConfirmEmail"));
        }

        [Fact]
        public async Task EditUserPageSavesTheUserAndANewPassword()
        {
            int id = AddUser("OWNPAGE", 2);
            HttpClient admin = await _site.SignIn();
            Assert.Contains("value=\"OWNPAGE\"", await admin.GetStringAsync("/Usuario/EditUsuario/" + id));
            // AddPass 1 makes the save also set the posted password, which the sign-in below
            // proves.
            var response = await SiteFactory.Post(admin, "/Usuario/SaveUser", ("UserId", id.ToString()), ("Name", "Own page"), ("Code", "OWNPAGE"), ("Email", "ownpage@localhost"), ("RoleId", "2"), ("AddPass", "1"), ("Password", "fresh"));
            Assert.Equal("/Usuario", response.Headers.Location.OriginalString);
            Assert.Equal("Own page", Find(id).Name);
            await _site.SignIn("OWNPAGE", "fresh");
        }

        [Fact]
        public async Task RolePermissionsAreShownAndSaved()
        {
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"btnSavePermissions\"", await admin.GetStringAsync("/Usuario/Roles"));
            // Saving permission 101 for role 5 in group User answers true.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Usuario/SaveRolePermissions", ("roleid", "5"), ("arr", "101"), ("groupName", "User"))).Content.ReadAsStringAsync());
            string permissions = await admin.GetStringAsync("/Usuario/GetPermissions?roleId=5&groupName=User");
            // Carriage returns are removed so that matching the line break and indentation between
            // value and checked does not depend on line endings.
            Assert.Contains("value=\"101\"\n                   checked", permissions.Replace("\r", ""));
            // Posting without arr clears the role's permissions in that group, so none is shown
            // checked.
            await SiteFactory.Post(admin, "/Usuario/SaveRolePermissions", ("roleid", "5"), ("groupName", "User"));
            Assert.DoesNotContain("checked", await admin.GetStringAsync("/Usuario/GetPermissions?roleId=5&groupName=User"));
        }

        [Fact]
        public async Task RoleGroupFilterTurnsAwayARoleWithoutTheGroup()
        {
            AddUser("NOGROUP", 4);
            // Role 4 lacks the needed permission group, so each protected endpoint below answers
            // 403.
            HttpClient client = await _site.SignIn("NOGROUP", "secret");
            Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync("/Usuario/EditUsuario/1")).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await SiteFactory.Post(client, "/Usuario/SaveRolePermissions", ("roleid", "4"), ("arr", "103"), ("groupName", "EditRole"))).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync("/Usuario/AddEditUserPartial")).StatusCode);
            int other = AddUser("OTHER", 2);
            Assert.Equal(HttpStatusCode.Forbidden, (await SiteFactory.Post(client, "/Usuario/SaveUser", ("UserId", other.ToString()), ("Name", "OTHER"), ("Code", "OTHER"), ("Email", "other@localhost"), ("RoleId", "1"), ("AddPass", "1"), ("Password", "taken"))).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync("/Usuario/DeleteUser?Id=" + other)).StatusCode);
            // The refused SaveUser left the other user's role at 2.
            Assert.Equal(2, Find(other).RoleId);
        }
    }
}
