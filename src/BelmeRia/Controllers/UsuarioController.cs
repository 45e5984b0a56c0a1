/*
 * Handles user administration and the password lifecycle for an MVC site. It covers listing,
 * creating and editing users, the role-permission screens, and the email-plus-token flows that let
 * a user set, reset or change a password. Actions pass data straight to UsuarioService or
 * UsuarioDAO, both built from the configuration in the constructor, and return views, partial
 * views, JSON or bare booleans. A new user or a forgot-password request gets a fresh GUID token
 * and an email whose link carries the encrypted address. CreatePassword later decrypts that
 * address and submits the hashed password together with the token. Many actions log the exception
 * message and stack trace at information level and redirect to Home/PageError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using rPlanControl.bll;
using rPlanControl.bll.Authorization;
using rPlanControl.Common.Enum;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;
using rPlanControl.ViewModel;
using rPlanControl.Common;
using rPlanControl.dal.ManagersDAO;
using Microsoft.Extensions.Options;

namespace BelmeRia.Controllers
{
    /// <summary>
    /// Each request gets its own controller instance, so the session captured in the constructor
    /// and the service objects belong to that one request.
    /// </summary>
    public class UsuarioController : Controller
    {

        #region Fields
        private readonly IConfiguration _configuration;
        private readonly ILogger _logger;
        private readonly UsuarioService _usuarioService;
        private readonly IStringLocalizer<UsuarioController> _localizer;
        /// <summary>
        /// Captured once at construction and shared by UpdatePassword for reading CurrentUser and
        /// clearing PasswordExpired.
        /// </summary>
        private readonly ISession _session;
        /// <summary>
        /// Used directly for reads and writes that bypass UsuarioService: loading a user for
        /// AddEditUsuario, creating users, duplicate checks and password updates.
        /// </summary>
        private UsuarioDAO _usuarioDAO;

        /// <summary>
        /// Supplies ApplicationOwner for email subjects and greetings, and URLApplication as the
        /// base of every emailed link.
        /// </summary>
        private ConfigSettings ConfigSettings { get; set; }

        /// <summary>
        /// Sender account, password, server and port passed to Util.SendEmail2 by both
        /// email-sending actions.
        /// </summary>
        public SmtpConfig SmtpConfig { get; }

        #endregion

        #region Ctor
        public UsuarioController(IConfiguration configuration,
            IStringLocalizer<UsuarioController> localizer,
            ILogger<UsuarioController> logger, 
            IHttpContextAccessor httpContextAccessor,
            IOptions<ConfigSettings> settings,
            IOptions<SmtpConfig> smtpConfig)
        {

            _configuration = configuration;
            _logger = logger;
            // Reading Session here requires session middleware to be configured and an active
            // HttpContext; otherwise construction itself throws and no action runs.
            _session = httpContextAccessor.HttpContext.Session;
            // Service and DAO are created with the raw IConfiguration rather than injected, so
            // each controller instance owns its own pair.
            _usuarioService = new UsuarioService(_configuration);
            _localizer = localizer;
            _usuarioDAO = new UsuarioDAO(_configuration);
            // Unwrapped once so later actions read plain property values.
            ConfigSettings = settings.Value;
            SmtpConfig = smtpConfig.Value;
        }


        #endregion ctor

        #region Actions



        /// <summary>
        /// The catch only sees exceptions raised while building the result; rendering a ViewResult
        /// happens after the action returns, so view errors bypass this handler.
        /// </summary>
        public IActionResult Index()
        {
            try
            {
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }


        public IActionResult GetUsers()
        {
            try
            {
                // Loads every user with no paging or filter and hands the whole list to the
                // partial.
                List<User> users = _usuarioService.GetAllUsuario();

                return PartialView("_UsuarioListPartial", users);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }


        /// <summary>
        /// Create or assigning role to user
        /// </summary>
        /// <returns></returns>
        public ActionResult AddEditUsuario(int? id)
        {
            try
            {
                // Starts from an empty User so the form renders blank when id is null; with an id,
                // the stored record from UsuarioDAO replaces it.
                User usuario = new User();
                if (id.HasValue)
                {
                    usuario = _usuarioDAO.GetUserById(id.Value);
                }

                // Dropdown sources for the form: all roles and all subcontractors, placed in
                // ViewBag under Roles and Contractor.
                DropdownListItems ddlItems = new DropdownListItems(_configuration);
                ViewBag.Roles = ddlItems.GetAllRoles();
                ViewBag.Contractor = ddlItems.GetAllSubContractors(); 
                // Label text for the reset-password control in the partial.
                ViewBag.ResetPwd = "Restaurar contraseña";

                return PartialView("_AddEditUser", usuario);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                // Unlike most actions, this one rethrows, so the caller receives the error instead
                // of a redirect.
                throw e;
            }
        }

         
        #region add/update user functions
        //Nuevo usuario
        public JsonResult SaveUsuario(User usuario)
        {
            string Token;
            try
            {
                // A token is generated on every call, but only the new-user branch stores and
                // emails it.
                Token = Guid.NewGuid().ToString();

                // A UserId of 0 marks a new user; any other value is treated as an edit of an
                // existing record.
                if(usuario.UserId == 0) //Nuevo
                {
                    usuario.Token = Token; //Se crea el token para validar el correo.
                    // Any password posted with a new user is discarded, so the account starts
                    // without one and the user must set it through the emailed link.
                    usuario.Password = null;
                    bool Ok = _usuarioDAO.SaveUsuario(usuario);

                    // Stays false when the save fails, so the JSON tells the client whether the
                    // welcome mail went out.
                    bool EmailSent = false;
                    //Siempre manda el email para que puedan crear su contraseña.
                    if (Ok && string.IsNullOrEmpty(usuario.Password)) 
                    {
                        StringBuilder msgCuerpo = new StringBuilder();
                        msgCuerpo.Append("<p>Hola " + usuario.Name + ",");
                        msgCuerpo.Append("<br> Bievenido a la aplicación " + ConfigSettings.ApplicationOwner);
                        msgCuerpo.Append("<br><br>");
                        // URLApplication is concatenated directly before "Usuario/ResetPassword",
                        // so it must end with a slash. The email is encrypted with Util.Encrypt so
                        // that CreatePassword and ActiveAccount can decrypt it back.
                        msgCuerpo.Append("<a href='" + ConfigSettings.URLApplication.ToString() + "Usuario/ResetPassword?email=" + Util.Encrypt(usuario.Email) + "'> Haz clic en este enlace para crear tu contraseña </a>");
                        msgCuerpo.Append("<br><br> Tu nombre de usuario es: " + usuario.Code);
                        msgCuerpo.Append("<br>");
                        // The same token stored on the user is shown as the verification code the
                        // user types when creating the password.
                        msgCuerpo.Append(" y tu código de verificación: " + Token + " </p>");
                        msgCuerpo.Append(" Introduce este código al momento de crear tu contraseña.");
                        msgCuerpo.Append("<br><br>");
                        msgCuerpo.Append(" Recibe un cordial saludo.");
                        // Argument order is recipient, sender account, subject, HTML body, sender
                        // password, server, port.
                        EmailSent = Util.SendEmail2(usuario.Email, SmtpConfig.User, ConfigSettings.ApplicationOwner + " - Alta de Usuario", msgCuerpo.ToString(), SmtpConfig.Pass, SmtpConfig.Server, SmtpConfig.Port);
                    }
                    // userId is read from the object after saving, so it reflects whatever the DAO
                    // left in it.
                    return Json(new { userId = usuario.UserId, emailSent = EmailSent, emailAddress = usuario.Email });
                }
                else //Editar
                {
                    // On an existing user, a non-empty password means a reset. The password is
                    // hashed and sent with the email and token posted from the form.
                    if (!string.IsNullOrEmpty(usuario.Password))
                    {
                        //Reset password
                        PasswordReset password = new PasswordReset()
                        {
                            Password = Util.ComputeHash(usuario.Password),
                            Email = usuario.Email,
                            Token = usuario.Token
                        };

                        // The result is treated as success only when it is greater than zero.
                        int providerKey = _usuarioService.ResetPassword(password);
                       
                        return Json(new { userId = usuario.UserId, updated = (providerKey > 0) });

                    }
                    else
                    {
                        // Loads the stored record and copies only code, name, email, role and
                        // contractor onto it, so fields the form does not post, such as the
                        // password, keep their stored values. If no user is found, the assignment
                        // throws and the catch returns ok = false.
                        User usr = _usuarioService.GetUserById(usuario.UserId);
                        usr.Code = usuario.Code;
                        usr.Name = usuario.Name;
                        usr.Email = usuario.Email;
                        usr.RoleId = usuario.RoleId;
                        usr.ContractorId = usuario.ContractorId;
                        bool ok = _usuarioService.SaveUsuario(usr);

                        return Json(new { updated = ok });
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                // The failure JSON uses the key ok, while the success shapes use userId,
                // emailSent, emailAddress or updated, so callers must handle each shape.
                return Json(new { ok = false });
            }
        }



        /// <summary>
        /// Returns a bare boolean that MVC formats as the response body. Exceptions are rethrown to
        /// the pipeline rather than logged here.
        /// </summary>
        public bool CheckCodigoExistence(string codigo)
        {
            try
            {
                return _usuarioDAO.CheckCodigoExistence(codigo);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same pattern as CheckCodigoExistence, keyed on email instead of user code.
        /// </summary>
        public bool CheckUserEmailExistence(string email)
        {
            try
            {
                return _usuarioDAO.CheckUserEmailExistence(email);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion



        /// <summary>
        /// User Forgot password
        /// </summary>
        /// <returns></returns>
        public ActionResult ForgotPassword()
        {
            try
            {
                // Only shows the form; the request itself is sent to SendEmail.
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        ///  reset password with verification
        /// </summary>
        /// <returns></returns>
        public ActionResult ResetPassword(string email)
        {
            try
            {
                // The email query value is bound but not used by the action itself.
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }


        public bool SendEmail(string Email)
        {
            // Stays false when the token update fails, when sending fails, or when an exception is
            // caught, so the caller gets one boolean for all failure paths.
            bool result = false;
            try
            {
                string token = Guid.NewGuid().ToString();
                // The new token is stored against the address first. The email is sent only when
                // that update reports success, so the code in the mail always matches the stored
                // token.
                if (_usuarioService.UpdateToken(token, Email))
                {
                    StringBuilder msgCuerpo = new StringBuilder();
                    // Uses the same encrypted-email link format as the welcome mail, in English
                    // rather than Spanish.
                    msgCuerpo.Append("<a href='" + ConfigSettings.URLApplication.ToString() + "Usuario/ResetPassword?email=" + Util.Encrypt(Email) + "'>Click on this link to reset the password.</a>");
                    msgCuerpo.Append("<p>Your verification code is " + token + "</p>");
                    result = Util.SendEmail2(Email, SmtpConfig.User, "Reset Password", msgCuerpo.ToString(), SmtpConfig.Pass, SmtpConfig.Server, SmtpConfig.Port);
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message; 
            }
            return result;
        }

        /// <summary>
        /// Receives the ResetPassword form, whose Email field still holds the encrypted value from
        /// the link.
        /// </summary>
        [HttpPost]
        public ActionResult CreatePassword(PasswordReset reset)
        {
            try
            {
                // The plain password is replaced by its hash before anything reaches the service,
                // so only the hash travels onward.
                reset.Password = Util.ComputeHash(reset.Password);
                // Decrypting turns the link value back into the address that ResetPassword matches
                // together with the token. A tampered value makes Decrypt throw, which lands in
                // the catch.
                reset.Email = Util.Decrypt(reset.Email);

                // Success again means a result greater than zero; both outcomes redirect home and
                // report through TempData, which survives the redirect.
                int providerKey = _usuarioService.ResetPassword(reset);
                if (providerKey > 0)
                {
                    TempData["message"] = "Contraseña cambiada. Ya puedes iniciar sesión";
                }
                else 
                {
                    TempData["message"] = "NO se ha podido establecer la contraseña. Vuelve a intentarlo.";                    
                }
                return RedirectToAction("Index", "Home");
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message; 
                TempData["message"] = "Ha ocurrido un error. Prueba otra vez.";
                return RedirectToAction("Index", "Home");
            }
        }

        public ActionResult ChangePassword(string passwordExpired)
        {
            try
            {
                // With no passwordExpired value, the page is shown only to a signed-in user,
                // judged by the presence of any claim. Any non-null value, for example "1", shows
                // the view with the expired flag and skips that check.
                if (passwordExpired == null)
                {
                    if (this.HttpContext.User.Claims.Any())
                    {
                        return View();
                    }
                    else
                    { return RedirectToAction("Index", "Home"); }
                }
                ViewBag.PasswordExpired = "Expired";
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        [HttpPost]
        public JsonResult UpdatePassword(string codigo, string OldPassword, string NewPassword)
        {
            bool result = false;

            bool sessionExpired = false;
            try
            {
                // Proceeds when either a session user exists or a user code was posted. With
                // neither, nothing is changed and the JSON reports sessionexpired = true.
                if (_session.Keys.Contains("CurrentUser") || !string.IsNullOrEmpty(codigo))
                {
                    // Both passwords are hashed so the DAO can compare the old hash with the
                    // stored one and write the new hash.
                    string hashedNew = Util.ComputeHash(NewPassword);
                    string hashedOld = Util.ComputeHash(OldPassword);

                    // Any single quote in either hash string is doubled before the values go to
                    // the DAO.
                    PasswordUpdate passwordUpdate = new PasswordUpdate()
                    {
                        OldPassword = hashedOld.Replace("'", "''"),
                        NewPassword = hashedNew.Replace("'", "''")
                    };

                    // When both are present, the session user wins over the posted codigo.
                    if (_session.Keys.Contains("CurrentUser"))
                    {
                        CurrentUserContext context = _session.GetSession<CurrentUserContext>("CurrentUser");
                        passwordUpdate.Codigo = context.Codigo;
                    }
                    else if (!string.IsNullOrEmpty(codigo))
                    {
                        passwordUpdate.Codigo = codigo;
                    }

                    // Returns true only when the DAO reports that the update succeeded.
                    result = _usuarioDAO.UpdatePassword(passwordUpdate);

                    if (result)
                    {
                        TempData["message"] = "Contraseña actualizada. Ya puedes iniciar sesión";
                    }
                    // The PasswordExpired session flag is cleared whether or not the update
                    // succeeded.
                    _session.SetSession("PasswordExpired", null);

                }
                else
                {
                    sessionExpired = true;
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                result = false;
            }
            // Exceptions also end here with success = false, while sessionexpired keeps whatever
            // value it had before the failure.
            return Json(new { success = result, sessionexpired = sessionExpired });
        }



        /// <summary>
        /// ConfirmEmail address for registered user
        /// </summary>
        /// <returns></returns>
        public ActionResult ConfirmEmail()
        {
            try
            {
                // Only renders the confirmation page; activation itself happens in ActiveAccount.
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Active the selected user account
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult ActiveAccount(string id)
        {
            bool activated = false;
            try
            {
                // id carries an address encrypted with Util.Encrypt, the same form used in the
                // emailed links.
                string decryptedEmail = Util.Decrypt(id);
                // The outcome only changes the TempData text; both outcomes redirect to
                // Home/Index.
                activated = _usuarioService.UnLockAccount(decryptedEmail);
                TempData["message"] = activated ? "La cuenta está activada. Ya puedes iniciar sesión" : "NO se ha podido activar la cuenta. Vuelve a intentarlo.";
                return RedirectToAction("Index", "Home");
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Edit user name and role
        /// </summary>
        /// <returns></returns>
        [RoleGroupFilter(GroupName = "User")]
        public ActionResult EditUsuario(int? id)
        {
            try
            {
                // A missing id makes id.Value throw InvalidOperationException, which is caught and
                // redirects to PageError.
                User usr = _usuarioService.GetUserById(id.Value);
                DropdownListItems ddlItems = new DropdownListItems(_configuration);
                // Only roles are loaded here, unlike AddEditUsuario, which also fills the
                // contractor list.
                ViewBag.Roles = ddlItems.GetAllRoles();
                return View(usr);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Save user profile (update user name and role)
        /// </summary>
        /// <param name="user"></param>
        /// <param name="AddPass"></param>
        /// <returns></returns>
        [RoleGroupFilter(GroupName = "User")]
        public ActionResult SaveUser(User user, string AddPass)
        {
            try
            {
                // The password is hashed only when the AddPass field is posted. Otherwise the
                // bound Password value is saved as received.
                if (AddPass != null)
                {
                    user.Password = Util.ComputeHash(user.Password);
                }
                // The boolean result is ignored; the action redirects to the list either way.
                _usuarioService.SaveUsuario(user);
                return RedirectToAction("Index", "Usuario");
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Show the Roles and groups
        /// </summary>
        /// <returns></returns>
        public ActionResult Roles()
        {
            try
            {
                // Records this page in the session as the current page.
                HttpContext.Session.SetString("CurrentPage", "/Usuario/Roles");
                DropdownListItems ddlItems = new DropdownListItems(_configuration);
                ViewBag.Roles = ddlItems.GetAllRoles();
                ViewBag.Groups = ddlItems.GetAllUserGroups();

                //hide functions in roles div according to the role permissions
                string role = ClaimConfig.GetClaim(HttpContext, ClaimProperty.Role);
                // The role claim must hold an integer. A missing or non-numeric claim makes
                // int.Parse throw, which leads to PageError. The result decides whether the view
                // shows edit controls.
                bool hasEditPermission = _usuarioService.CheckPermissionForRoleIdAndPermitName(int.Parse(role), PermissionType.EditRole.ToString());
                ViewBag.CanEdit = hasEditPermission;
                return View();
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }
        /// <summary>
        /// Get the permissions according to the roleId
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public ActionResult GetPermissions(int roleId, string groupName)
        {
            try
            {
                // Two lists drive the partial: every permission in the group, and the subset
                // already granted to roleId, which the view can mark as selected.
                List<Permission> permissions = _usuarioService.GetPermissionsForGroup(groupName);
                List<RolePermision> selectedPermissions = _usuarioService.GetPermissionsForGroupByRoleId(roleId,groupName);

                PermissionsViewModel model = new PermissionsViewModel
                {
                    RoleId = roleId,
                    Permissions = permissions,
                    SelectedPermissions = selectedPermissions
                };
                // Repeats the EditRole check from Roles so the partial hides editing for users
                // without that permission.
                string roleid = ClaimConfig.GetClaim(HttpContext, ClaimProperty.Role);
                bool allow = _usuarioService.CheckPermissionForRoleIdAndPermitName(int.Parse(roleid), PermissionType.EditRole.ToString());
                ViewBag.CanEdit = allow;
                return PartialView("_RolePermissions", model);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message; 
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Save the permission accordig to the Role
        /// </summary>
        /// <param name="roleid"></param>
        /// <param name="arr"></param>
        /// <returns></returns>
        [RoleGroupFilter(GroupName = "EditRole")]
        public ActionResult SaveRolePermissions(int roleid, string[] arr, string groupName)
        {
            try
            {
                // A null arr makes ToList throw ArgumentNullException, which ends in a PageError
                // redirect instead of a JSON result.
                bool success = _usuarioService.SaveGroupRolePermissions(roleid, arr.ToList(), groupName);
                // Success is returned as a bare JSON true or false.
                return Json(success);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }


        }
        /// <summary>
        /// Load the details of selected user
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [RoleGroupFilter(GroupName = "AddEditUser")]
        public PartialViewResult AddEditUserPartial(int? id)
        {
            try
            {
                DropdownListItems ddlItems = new DropdownListItems(_configuration);
                // Unlike AddEditUsuario, no contractor list is loaded for this form.
                ViewBag.Roles = ddlItems.GetAllRoles(); 

                User user = new User();
                // The comparison is false when id is null, 0 or negative, so all those cases fall
                // into Add mode with an empty User.
                if (id > 0)
                {
                    user = _usuarioService.GetUserById(id.Value);
                    // ViewBag.AddEdit tells the shared _AddEditUser partial whether it is editing
                    // or adding.
                    ViewBag.AddEdit = "Edit";
                }
                else
                {
                    user = new User();
                    ViewBag.AddEdit = "Add";
                }
                return PartialView("_AddEditUser", user);
            }
            catch (Exception e)
            {
                // Exceptions are rethrown without logging.
                throw e;
            }
        }


        [RoleGroupFilter(GroupName = "User")]
        public bool DeleteUser(int Id)
        {
            try
            {
                // Returns the service's boolean directly as the response. Errors are logged and
                // then rethrown.
                return _usuarioService.DeleteUsuario(Id);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                throw e;
            }
        }

        public bool CheckCurrentUser(int Id)
        {
            try
            {
                // Returns the service's verdict on the given Id as a bare boolean. Errors are
                // logged and then rethrown, as in DeleteUser.
                return _usuarioService.CheckCurrentUser(Id);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                throw e;
            }
        }
        #endregion Actions
    }
}
