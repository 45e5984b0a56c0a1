/*
 * Handles sign-in, sign-out, language choice and a few utility pages for the MVC site, keeping
 * per-user state in the ASP.NET Core session and identity in a cookie authentication ticket. The
 * POST Index action checks the hashed password, builds claims and a CurrentUserContext, and routes
 * the user by role; on a failed check, LockUserByUnsuccesfullyAttempts counts failures in a
 * process-wide dictionary and locks the account by email once a configured limit is reached. Home
 * and About build dropdown and tree data from the contractor and work services. ErrorLog and
 * WriteLinesLog stream temporary copies of log files, and SessionChecker lets the client poll
 * whether a user is still in session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using rPlanControl.bll;
using rPlanControl.bll.Authorization;
using rPlanControl.Common;
using rPlanControl.Common.Enum;
using rPlanControl.dal.Entities;
using rPlanControl.dal.ManagersDAO;
using rPlanControl.dal.Models;
using rPlanControl.ViewModel;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using System.IO;
using System.Net.Http;
using System.Text;

namespace rPlanControl.Controllers
{
    public class HomeController : Controller
    {
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        private readonly IStringLocalizer<HomeController> _localizer;
        private readonly ISession _session;
        private IHostingEnvironment _env;
        private readonly UsuarioService _usuarioService;

        private ContractistesService contractistesService;
        private WorkService workService;
        private ConfigSettings ConfigSettings { get; set; }
        private CustomColors CustomColors { get; set; }

        public SmtpConfig SmtpConfig { get; }

        private string FilePath;

        // Failed logins per account, kept on the server so that a new session does not restart them.
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, int> UnsuccessfullyAttemptCount = new System.Collections.Concurrent.ConcurrentDictionary<string, int>();

        public HomeController(IConfiguration configuration,
                            IStringLocalizer<HomeController> localizer,
                            ILogger<HomeController> logger,
                            IHttpContextAccessor httpContextAccessor,
                            IOptions<ConfigSettings> settings,
                            IOptions<CustomColors> customColors,
                            IOptions<SmtpConfig> smtpConfig,
                            IHostingEnvironment env)
        {
            _configuration = configuration;
            _logger = logger;
            _localizer = localizer;
            _env = env;

            ConfigSettings = settings.Value;

            CustomColors = customColors.Value;

            SmtpConfig = smtpConfig.Value;

            // The session is captured once, from the current request, when the controller is
            // built. Since a controller is created per request, _session is that request's
            // session.
            _session = httpContextAccessor.HttpContext.Session;
            _usuarioService = new UsuarioService(_configuration);

            contractistesService = new ContractistesService(_configuration);
            workService = new WorkService(_configuration);

            string UserFilePath = System.IO.Path.Combine(settings.Value.URLApplication);
        }

        public IActionResult SetLanguage(string culture, bool isIndex)
        {
            try
            {
                // The culture cookie lives for one year, so the choice outlasts the session. The
                // session copy set next is what the rest of the code can read during this visit.
                Response.Cookies.Append(
                CookieRequestCultureProvider.DefaultCookieName,
                CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(culture)),
                new CookieOptions { Expires = DateTimeOffset.UtcNow.AddYears(1) }
                );

                HttpContext.Session.SetString("currentculture", culture);
                // Returns to the page last recorded in the "CurrentPage" session key, or to Index
                // if none is recorded. LocalRedirect throws for a non-local URL, which the catch
                // below turns into a redirect to Error.
                return LocalRedirect(HttpContext.Session.GetString("CurrentPage") ?? Url.Action("Index", "Home"));
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }

        }

        public IActionResult Index()
        {
            return View();
        }

        public IActionResult Home()
        {
            // Records this page so that SetLanguage can return here after a language change.
            HttpContext.Session.SetString("CurrentPage", "/Home/Home");

            List<SubContractor> result = contractistesService.GetAll();

            List<SelectListItem> drop = new List<SelectListItem>();
            // The first entry is empty and pre-selected, so each dropdown starts with no choice.
            // Subcontractors are listed by Name and Id, and works by Alias and Id.
            drop.Add(new SelectListItem()
            {
                Selected = true,
                Text = "",
                Value = ""
            });
            foreach (SubContractor c in result)
            {
                drop.Add(new SelectListItem()
                {
                    Text = c.Name,
                    Value = c.SubContractorId.ToString()
                });
            }

            List<Work> works = workService.GetAllWorks(null);

            List<SelectListItem> worksdrop = new List<SelectListItem>();
            worksdrop.Add(new SelectListItem()
            {
                Selected = true,
                Text = "",
                Value = ""
            });
            foreach (Work w in works)
            {
                worksdrop.Add(new SelectListItem()
                {
                    Text = w.Alias,
                    Value = w.WorkId.ToString()
                });
            }

            ViewBag.workdrop = worksdrop;
            ViewBag.subdrop = drop;
            return View();
        }

        [HttpPost]
        [Obsolete]
        public async Task<ActionResult> Index(UsuarioViewModel model)
        {
            try
            {

                if (ModelState.IsValid)
                {
                    // The typed password is hashed before lookup, so CheckUser compares hashes and
                    // not plain text.
                    var pass = Util.ComputeHash(model.Password);
                    User usuario = _usuarioService.CheckUser(model.UserName, pass);

                    if (usuario != null)
                    {
                        int idSyvinor = new ContractistesDAO(_configuration).GetSyvinorID();
                        // SyvinorID goes into the session before the lock check, so it is set even
                        // when the account turns out to be locked.
                        SessionExtension.SetSession(_session, "SyvinorID", idSyvinor);

                        // A locked account with the right password only gets an error. The failure
                        // counter is neither raised nor cleared on this path.
                        if (usuario.IsLocked == true)
                        {
                            ModelState.AddModelError("", "Tu cuenta ha sido bloqueada!. Comprueba tu email para desbloquearla.");
                        }
                        else
                        {
                            List<int> permissions = _usuarioService.GetPermissionsByRoleId(usuario.RoleId);
                            // Permission ids become one comma-separated claim value, e.g. [1, 4,
                            // 7] gives "1,4,7".
                            var permissionsString = string.Join(",", permissions);

                            // Claim types are the ClaimProperty enum names, so any code that reads
                            // these claims must use the same names.
                            var claims = new List<Claim>();
                            claims.Add(new Claim(ClaimProperty.UserName.ToString(), usuario.Name));
                            claims.Add(new Claim(ClaimProperty.UserId.ToString(), usuario.UserId.ToString()));
                            claims.Add(new Claim(ClaimProperty.Code.ToString(), usuario.Code));
                            claims.Add(new Claim(ClaimProperty.Role.ToString(), usuario.RoleId.ToString()));
                            claims.Add(new Claim(ClaimProperty.PermissionList.ToString(), permissionsString));
                            claims.Add(new Claim(ClaimProperty.ContractorId.ToString(), usuario.ContractorId.ToString()));

                            var claimIdentity = new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme);
                            await HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme, new ClaimsPrincipal(claimIdentity));

                            CurrentUserContext currentUser = new CurrentUserContext()
                            {
                                UserId = usuario.UserId,
                                UserName = usuario.Name,
                                Codigo = usuario.Code,
                                RoleId = usuario.RoleId,
                                Email = usuario.Email,
                                Permissions = permissions
                            };

                            // The session copy holds the user's email and permission list for
                            // later requests. The cookie ticket only carries the claims above.
                            SessionExtension.SetSession(_session, "CurrentUser", currentUser);
                            SessionExtension.SetSession(_session, "CustomColors", CustomColors);

                            // Passwords expire only when an expiry date exists and is past.
                            // Accounts whose Code is "ADMIN", in any letter case since it is
                            // upper-cased, are exempt.
                            if (usuario.PasswordExpiryDate != null && usuario.PasswordExpiryDate < DateTime.Now && usuario.Code.ToUpper() != "ADMIN")
                            {
                                SessionExtension.SetSession(HttpContext.Session, "PasswordExpired", true);
                            }
                            else
                            {
                                // The flag is reset explicitly so that a value left from an
                                // earlier login in this session does not linger.
                                SessionExtension.SetSession(HttpContext.Session, "PasswordExpired", null);
                            }
                            // A successful login clears the failure count, so earlier misses do
                            // not add up toward a later lock.
                            UnsuccessfullyAttemptCount.TryRemove(usuario.Code, out _);


                            _logger.LogInformation(string.Format("--->>> Usuario [{0}] ha iniciado sesión", currentUser.UserName));

                            // Role 3 goes to WorkIndex, contractors go to their documents, and
                            // every other role goes to MonthlyPlan.
                            if (usuario.RoleId == 3) //Role Encarregat
                            {
                                return RedirectToAction("WorkIndex", "Work");
                            }
                            else if (usuario.RoleId == (int)Enums.UserTypes.Contratista)
                            {
                                // The contractor id is encrypted before it is put in the query
                                // string. The same value is kept in the session.
                                var encriptedContractorId = Util.Encrypt(usuario.ContractorId.ToString());

                                HttpContext.Session.SetString("EncriptedContractorId", encriptedContractorId);

                                return RedirectToAction("Index", "Document", new { s = encriptedContractorId });
                            }
                            else //El resto van a MonthlyPlan
                            {
                                return RedirectToAction("MonthlyPlan", "Work");
                            }
                        }
                    }
                    else
                    {
                        // Reached when the name and password hash match no user. The counter below
                        // is raised only if the user name alone finds an account.
                        if (LockUserByUnsuccesfullyAttempts(model.UserName))
                        {
                            ModelState.AddModelError("", "Your account has been locked! Please check your email to unlock the account.");
                        }
                        else
                        {
                            ModelState.AddModelError("", "Autenticación errónea!");
                        }
                    }
                }

                return View(model);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }
        }

        public IActionResult Error()
        {
            return View();
        }

        public IActionResult DocumentNotfound()
        {
            return View();
        }

        public IActionResult PageError()
        {
            return View("Error");
        }

        public IActionResult FileNotFound()
        {
            return View("DocumentNotfound");
        }

        /// <summary>
        /// Clears the session before removing the authentication cookie, so no session data or
        /// sign-in ticket is left behind.
        /// </summary>
        public async Task<IActionResult> Logout()
        {
            try
            {
                HttpContext.Session.Clear();
                await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);
                return RedirectToAction("Index", "Home");
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }
        }

        /// <summary>
        /// Returns true only on the call that reaches the limit and locks the account. With a limit
        /// of 3, failures count 1, 2, 3, and the third one locks the account, removes its counter
        /// and sends the unlock email. A limit of 0 or 1 locks on the first failure. Unknown user
        /// names and any exception return false.
        /// </summary>
        private bool LockUserByUnsuccesfullyAttempts(string UserName)
        {
            try
            {
                User usuario = _usuarioService.SelectUser(UserName);

                if (usuario != null)
                {
                    // AddOrUpdate starts a missing count at 1 and adds one to an existing count,
                    // without races between concurrent requests.
                    int unsuccesfullyAttempts = UnsuccessfullyAttemptCount.AddOrUpdate(usuario.Code, 1, (code, attempts) => attempts + 1);
                    int maxUnsuccessfullyAttempts = ConfigSettings.UnsuccessfullyAttempts;

                    if (unsuccesfullyAttempts >= maxUnsuccessfullyAttempts)
                    {
                        // The counter is removed when the account locks, so after unlocking, the
                        // user again gets the full number of attempts.
                        UnsuccessfullyAttemptCount.TryRemove(usuario.Code, out _);
                        _usuarioService.LockedAccount(usuario.Code);
                        string subject = "Tu cuenta ha sido bloqueada.";
                        // The account code is encrypted into the activation link's id parameter.
                        // The link is built by appending "Usuario/ActiveAccount" to
                        // URLApplication, so that setting needs a trailing slash.
                        string code = Util.Encrypt(usuario.Code);
                        string address = ConfigSettings.URLApplication.ToString();
                        string body = "Puedes activar tu cuenta accediento a este enlace: " +
                            "<br/><a href='" + address + "Usuario/ActiveAccount?id=" + code + "'>Activar mi cuenta</a>  ";
                        Util.SendEmail2(usuario.Email, SmtpConfig.User, subject, body, SmtpConfig.Pass, SmtpConfig.Server, SmtpConfig.Port);
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns state 0 while the session holds a "CurrentUser" entry and 1 otherwise, so 0
        /// means the user is still signed in.
        /// </summary>
        public JsonResult SessionChecker()
        {
            int sessionstate = 1;
            if (_session != null && _session.Keys.Contains("CurrentUser"))
            {
                sessionstate = 0;
            }
            else
            {
                sessionstate = 1;
            }
            return Json(new { state = sessionstate });
        }

        public IActionResult About()
        {
            Work work = new Work();
            WorkViewModel viewmodel = new ViewModel.WorkViewModel()
            {
                Work = new Work()
            };
            viewmodel.Work = work;

            List<TreeDropDown> hierarchy = new ContractistesService(_configuration).GetContractorWorkHierarchy(1);

            // Flattens the hierarchy into jsTree node objects. A parent id of 0 becomes "#",
            // jsTree's marker for a root node, and every other parent id is kept as text.
            List<JSTreeNode> items = hierarchy.Select(m => new JSTreeNode()
            {
                id = m.id.ToString(),
                parent = m.pid == 0 ? "#" : m.pid.ToString(),
                text = m.name,
                icon = "fa fa-user"
            }).ToList();

            viewmodel.Tree = JsonConvert.SerializeObject(items);

            return View(viewmodel);
        }

        public IActionResult AboutSyvinor()
        {
            try
            {

                return View();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IActionResult ErrorLog(string date)
        {
            try
            {
                // GetFullPath resolves any ".." segments in the date before the check below. For
                // example, a date of "x" resolves to Logs/rpcweb-x.txt and passes, while a date
                // that climbs out of Logs fails the prefix test and is answered with FileNotFound.
                string logsFolder = System.IO.Path.GetFullPath(System.IO.Path.Combine(_env.ContentRootPath, "Logs"));
                string errorLogPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(logsFolder, "rpcweb-" + date + ".txt"));
                // The separator is appended so that a sibling folder whose name only starts with
                // "Logs" cannot pass the prefix test.
                if (!errorLogPath.StartsWith(logsFolder + System.IO.Path.DirectorySeparatorChar, StringComparison.Ordinal))
                {
                    return RedirectToAction("FileNotFound", "Home");
                }
                // The log is copied to a uniquely named file, so the file being written is not
                // held by the download and parallel requests do not share a copy.
                string InputFile = System.IO.Path.Combine(_env.ContentRootPath, "ErrorCopy" + Guid.NewGuid().ToString("N") + ".txt");
                System.IO.File.Copy(errorLogPath, InputFile, true);

                // DeleteOnClose removes the copy once the response has finished with the stream.
                FileStream fileStream = new FileStream(InputFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
                return File(fileStream, "text/plain", "Errors.txt");
            }
            catch (FileNotFoundException)
            {
                return RedirectToAction("FileNotFound", "Home");
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }
        }

        /// <summary>
        /// Uses the same copy-then-stream steps as ErrorLog, but for one fixed file, so no path
        /// check is needed.
        /// </summary>
        public IActionResult WriteLinesLog()
        {
            try
            {
                string errorLogPath = System.IO.Path.Combine(_env.ContentRootPath, "Logs", "WriteLines.txt");
                string InputFile = System.IO.Path.Combine(_env.ContentRootPath, "ErrorCopy2" + Guid.NewGuid().ToString("N") + ".txt");
                System.IO.File.Copy(errorLogPath, InputFile, true);

                FileStream fileStream = new FileStream(InputFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
                return File(fileStream, "text/plain", "WriteLines2.txt");
            }
            catch (FileNotFoundException)
            {
                return RedirectToAction("FileNotFound", "Home");
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = (ex.InnerException == null ? "" : ex.InnerException.ToString()) + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }
        }


        /// <summary>
        /// Sends the raw JSON text back as a JSON string value, not as a parsed object, so the
        /// client must parse it itself. Any read error returns the number 0 instead.
        /// </summary>
        public IActionResult GetTopBarColur()
        {
            try
            {
                string str = System.IO.File.ReadAllText(FilePath + "wwwroot/OtherConfiguration.json");
                return Json(str);
            }
            catch (Exception)
            {
                return Json(0);
            }

        }
    }
}
