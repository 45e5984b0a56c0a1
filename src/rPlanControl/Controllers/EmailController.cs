/*
 * Manages templated notification emails in an MVC controller: listing and editing templates,
 * building emails from them, sending or scheduling them, and keeping their notification records.
 * GenerateEmail is the main path: it loads the active template for an event type, collects To and
 * Cc addresses from contractor and role lists, and fills `[TOKEN]` placeholders via
 * VariableToData. It then either saves the email for immediate composing or sets a reschedule time
 * and stores a notification. SendEmail and RescheduleEmail later settle the same email record and
 * its active notification. Helper services are built from IConfiguration in the constructor and
 * shared by all actions.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using rPlanControl.Models;
using rPlanControl.bll.Authorization;
using rPlanControl.bll;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using Microsoft.Extensions.Logging;
using rPlanControl.Common;
using Microsoft.Extensions.Options;
using rPlanControl.dal.Models;
using static rPlanControl.Common.SyvinorEnums;
using Microsoft.AspNetCore.Hosting;
using Quartz;
using Microsoft.Extensions.Configuration;
using System.Linq;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace rPlanControl.Controllers
{
    public class EmailController : Controller
    {
        /// <summary>
        /// Injected logger, also handed to Util.setLogger in the constructor so the static helpers
        /// log through it.
        /// </summary>
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Read once from the current HttpContext at construction; it is null when there is no
        /// context or no session, which is why GenerateEmail reads it with ?.
        /// </summary>
        private readonly ISession _session;
        private readonly EmailService _emailService;
        private readonly UsuarioService _usuarioService;
        private readonly ContractistesService _contractistesService;
        private readonly DropdownListItems _dropdownListItems;
        private readonly WorkService _workService;
        private readonly WorkerService _workerService;
        private readonly DocumentService _documentService;
        /// <summary>
        /// SMTP settings taken from the bound options; SendEmail and GenerateReportNotesEmail copy
        /// them field by field into a SmtpDetails for each send.
        /// </summary>
        private SmtpConfig _smtp { get; }
        /// <summary>
        /// Supplies ContentRootPath for the attachment folders and is passed to Util.SendEmail.
        /// </summary>
        private IHostingEnvironment _hostingEnv;

        public EmailController(
            IConfiguration configuration,
            ILogger<EmailController> logger,
            IHttpContextAccessor httpContextAccessor,
            IOptions<SmtpConfig> sc,
            IHostingEnvironment env
        )
        {
            _configuration = configuration;
            _logger = logger;
            // The null-conditional chain leaves _session null instead of throwing when the
            // accessor or context is missing.
            _session = httpContextAccessor?.HttpContext?.Session;
            // Each service is created here with the configuration rather than injected, so every
            // controller instance gets its own set.
            _emailService = new EmailService(configuration);
            _usuarioService = new UsuarioService(configuration);
            _contractistesService = new ContractistesService(configuration);
            _dropdownListItems = new DropdownListItems(_configuration);
            _workService = new WorkService(_configuration);
            _workerService = new WorkerService(_configuration);
            _documentService = new DocumentService(_configuration);
            _smtp = sc.Value;
            _hostingEnv = env;
            // Util keeps the logger statically, so the most recently built controller's logger is
            // the one Util uses.
            Util.setLogger(_logger);
        }

        public IActionResult Templates()
        {
            EmailTemplateVM commonModel = new EmailTemplateVM()
            {
                List = _emailService.GetAllEmailTemplate()
            };
            return View(commonModel);
        }

        public IActionResult Template(int id)
        {
            // Variables is rebuilt on every call so the partial view lists only the placeholders
            // that apply to this template's event type.
            EmailTemplate template = _emailService.GetEmailTemplate(id);
            template.Variables = new List<KeyValuePair<string, string>>();
            foreach (EmailVaribles variable in Enum.GetValues(typeof(EmailVaribles)))
            {
                // An enum member is offered only when its GetEventTypes list contains the
                // template's EventType; the key is the member name, which is the text used inside
                // brackets in subjects and bodies.
                if (variable.GetEventTypes().Contains(template.EventType))
                {
                    template.Variables.Add(new KeyValuePair<string, string>(variable.ToString(), variable.GetDescription()));
                }
            }
            // Offers the values 1 to 12 as choices for the template's trigger duration.
            ViewBag.Durations = Enumerable.Range(1, 12).Select(x => new SelectListItem()
            {
                Text = x.ToString(),
                Value = x.ToString(),
            });
            return PartialView("_Template", template);
        }

        public IActionResult TemplatesManager()
        {
            List<SelectListItem> works = _dropdownListItems.GetAllWorks();
            List<SelectListItem> contractors = _dropdownListItems.GetAllSubContractors();
            List<SelectListItem> EmailStates = _dropdownListItems.GetEmailStates();
            List<SelectListItem> EmailEvents = _dropdownListItems.GetEmailEvents();
            ViewBag.WorkItems = works;
            ViewBag.Contractors = contractors;
            ViewBag.EmailStates = EmailStates;
            ViewBag.EmailEvents = EmailEvents;
            var emails = _emailService.GetEmails();
            return View(emails);
        }

        public IActionResult ManualEmailPopup(int type)
        {
            EmailTemplate template = _emailService.GetEmailTemplateByEventType(type);
            ManualEmail manualEmail = new ManualEmail()
            {
                Event = template.Event,
                EventType = (EventType)template.EventType,
                EventTypeNumeric = template.EventType
            };
            // Works are listed for three event types and contractors for three;
            // RETORNO_DOCUMENTACION and EMAIL_AVISO_CONTRATISTA fall in both sets, so their popup
            // gets both lists.
            if (type == (int)EventType.ORDEN_INICIO_OBRA || type == (int)EventType.EMAIL_AVISO_CONTRATISTA || type == (int)SyvinorEnums.EventType.RETORNO_DOCUMENTACION)
            {
                ViewBag.Works = _dropdownListItems.GetAllWorks();
            }
            if (type == (int)EventType.EMAIL_AVISO_CONTRATISTA || type == (int)EventType.SOLICITUD_DOCUMENTACION ||
                type == (int)SyvinorEnums.EventType.RETORNO_DOCUMENTACION)
            {
                ViewBag.Contractors = _dropdownListItems.GetAllSubContractors();
            }
            return PartialView("_ManualEmail", manualEmail);
        }

        [HttpPost]
        public bool UpdateTemplate(EmailTemplate item)
        {
            return _emailService.UpdateEmailTemplate(item);
        }

        [HttpPost]
        public bool ChangeTemplateStatus(int id, bool status)
        {
            return _emailService.ChangeTemplateStatus(id, status);
        }

        /// <summary>
        /// Returns one rendered _ComposeEmail HTML fragment per email: with the "General" type,
        /// either the notification for id or, when id is 0 or less, all notifications. Any other
        /// type renders the single EmailInfo for id.
        /// </summary>
        public async Task<List<string>> ComposeEmail(int id = 0, string emailType = "General")
        {
            var model = new List<string>();

            var notifications = new List<Notifications>();

            if (emailType.Equals("General"))
            {
                if (id > 0)
                {
                    Notifications notification = _emailService.GetNotification(id);
                    notifications.Add(notification);
                }
                else
                {
                    notifications = _emailService.GetNotifications();
                }

                // Notifications with no attached Email are skipped, so the result can hold fewer
                // entries than notifications were loaded.
                foreach (Notifications notification in notifications.Where(m => m.Email != null))
                {
                    // VariableToData is called without any ids, so only FECHA_ACTUAL yields real
                    // data. FECHA_INICIO_PLAN becomes " - ", because both null dates give null
                    // strings, and every other known token becomes empty.
                    notification.Email.Subject = VariableToData(notification.Email.Subject);
                    notification.Email.HtmlBody = VariableToData(notification.Email.HtmlBody);
                    string html = await this.RenderViewAsync("_ComposeEmail", notification.Email, true);
                    model.Add(html);
                }
            }
            else
            {
                EmailInfo email = _emailService.GetEmailInfo(id);
                email.Subject = VariableToData(email.Subject);
                email.HtmlBody = VariableToData(email.HtmlBody);
                string html = await this.RenderViewAsync("_ComposeEmail", email, true);
                model.Add(html);
            }
            return model;
        }

        /// <summary>
        /// Replaces each `[TOKEN]` whose name parses as an EmailVaribles member with data for the
        /// given work, contractor, worker and plan dates. Zero ids load nothing and make the
        /// matching tokens empty. An empty or null template returns "".
        /// </summary>
        private string VariableToData(string template,
                                      int workId = 0,
                                      int contractorId = 0,
                                      int workerId = 0,
                                      DateTime? planStart = null,
                                      DateTime? planEnd = null)
        {
            if (string.IsNullOrEmpty(template))
            {
                return "";
            }

            // The work, contractor and worker are loaded once up front, not once per token, so a
            // template that repeats a token does not repeat the lookups.
            Work? work = null;
            if (workId > 0)
            {
                work = _workService.GetWorkById(workId);
            }

            SubContractor? contractor = null;
            if (contractorId > 0)
            {
                contractor = _contractistesService.GetSubContractorById(contractorId);
            }

            Worker worker = null;
            if (workerId > 0)
            {
                worker = _workerService.GetWorkerById(workerId);
            }
            //Format template
            var pattern = new Regex(@"[[][A-Z_]*[]]");
            var matches = pattern.Matches(template);
            foreach (Match match in matches)
            {
                // Text that matches the pattern but names no enum member, including the empty
                // "[]", is skipped and stays in the output unchanged.
                if (!Enum.TryParse(match.Value.TrimStart('[').TrimEnd(']'), out EmailVaribles key))
                {
                    continue;
                }
                // Starts empty, so a recognised token whose case leaves it unset, or breaks out
                // early, is removed from the text rather than kept.
                string replacedString = string.Empty;
                switch (key)
                {
                    case EmailVaribles.CONTRATISTA:
                        replacedString = contractor == null ? "" : contractor.Name;
                        break;

                    case EmailVaribles.FECHA_ACTUAL:
                        replacedString = DateTime.Today.ToString("dd/MM/yyyy");
                        break;

                    // Each returned document name is followed by "\n ", and the final Trim strips
                    // the trailing one; for the names A and B the result is "A\n B".
                    case EmailVaribles.DOCS_CON_INCIDENCIAS:
                        if (contractorId > 0)
                        {
                            _logger.LogInformation("---> Generando [DOCS_CON_INCIDENCIAS] para Contratista [{contractorId}]", contractorId);
                            var docList = _documentService.GetEventBasedDocumentsList(contractorId);
                            replacedString = "";
                            foreach (string doc in docList)
                            {
                                replacedString += doc + "\n ";
                            }
                            replacedString = replacedString.Trim();
                        }
                        else
                        {
                            replacedString = "";
                        }
                        break;

                    // This list is fetched without the contractor id; contractorId only decides
                    // whether the token is filled at all.
                    case EmailVaribles.DOCS_SUBEMPRESA:
                        if (contractorId > 0)
                        {
                            var docList = _documentService.GetSubContractorDocumentList();
                            replacedString = "";
                            foreach (string doc in docList)
                            {
                                replacedString += doc + "\n ";
                            }
                            replacedString = replacedString.Trim();
                        }
                        else
                        {
                            replacedString = "";
                        }
                        break;

                    case EmailVaribles.DOCS_TIPO_CONTRATISTA:
                        if (contractorId > 0)
                        {
                            var docList = _documentService.GetDocumentListByContractor(contractorId);
                            replacedString = "";
                            foreach (string doc in docList)
                            {
                                replacedString += doc + "\n ";
                            }
                            replacedString = replacedString.Trim();
                        }
                        else
                        {
                            replacedString = "";
                        }
                        break;

                    case EmailVaribles.DOCS_TRAB_ASALARIADO:
                        // Without a positive contractor id, or when that contractor has no
                        // workers, the break leaves replacedString empty and the token is erased.
                        if (contractorId <= 0 ||
                            !_workerService.IsWorkersAvailableForSubContractor(contractorId))
                        {
                            break;
                        }
                        var workDocsSalaried = _documentService.GetDocumentListByWorkerType(WorkerType.Salaried);
                        replacedString = "";
                        foreach (string doc in workDocsSalaried)
                        {
                            replacedString += doc + "\n ";
                        }
                        replacedString = replacedString.Trim();
                        break;

                    case EmailVaribles.DOCS_TRAB_AUTONOMO:
                        if (contractorId <= 0 ||
                           !_workerService.IsWorkersAvailableForSubContractor(contractorId))
                        {
                            break;
                        }
                        var workDocsAutonomous = _documentService.GetDocumentListByWorkerType(WorkerType.Autonomous);
                        replacedString = "";
                        foreach (string doc in workDocsAutonomous)
                        {
                            replacedString += doc + "\n ";
                        }
                        replacedString = replacedString.Trim();
                        break;

                    case EmailVaribles.LOCALIZACION:
                        replacedString = work == null ? "" : work.Location;
                        break;

                    case EmailVaribles.FECHA_INICIO_PLAN:
                        // Each date is formatted dd/MM/yyyy. A null date adds nothing, so a
                        // missing end gives "start - " and two missing dates give " - ".
                        replacedString = planStart?.ToString("dd/MM/yyyy") + " - " + planEnd?.ToString("dd/MM/yyyy");
                        break;

                    case EmailVaribles.OBRA:
                        replacedString = work == null ? "" : work.Alias;
                        break;

                    case EmailVaribles.TRABAJADOR:
                        replacedString = worker == null ? "" : (worker.Names + " " + worker.Surnames);
                        break;

                    default:
                        break;

                }
                // String.Replace swaps every copy of the token at once; a later match on the same
                // token then finds nothing to replace.
                template = template.Replace(match.Value, replacedString);
            }

            return template;
        }



        /// <summary>
        /// Any failure while loading is logged and answered with 204 No Content instead of the
        /// partial view.
        /// </summary>
        public IActionResult ViewEditEmail(int emailId)
        {
            try
            {
                EmailInfo emailInfo = _emailService.GetEmailInfo(emailId);
                return PartialView("_ViewEditEmail", emailInfo);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error editando email");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return NoContent();
            }
        }

        /// <summary>
        /// The email is deleted first and its active notification afterwards if one exists; the
        /// return value reflects only the email deletion.
        /// </summary>
        public bool DeleteEmailInfo(int emailId)
        {
            try
            {
                bool isRemoved = _emailService.DeleteEmailInfo(emailId);
                var notifications = _emailService.GetActiveNotificationsByEmail(emailId);
                if (notifications is not null)
                {
                    _emailService.DeleteNotification(notifications);
                }
                return isRemoved;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error eliminando email");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }

        public bool UpdateEmailInfo(EmailInfo emailInfo)
        {
            try
            {
                return _emailService.UpdateEmailInfo(emailInfo);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error actualizando email");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Sends through Util.SendEmail and, only on success, marks the email SENT and stores it.
        /// The stored state is reported as true or false, and any exception is logged and returns
        /// false.
        /// </summary>
        public bool SendEmail(EmailInfo emailInfo)
        {
            try
            {
                _logger.LogInformation(">>> Intentando enviar email plantilla [{TemplateId}]", emailInfo.TemplateId);
                bool isSaved = false;
                var smtpDetails = new SmtpDetails
                {
                    Server = _smtp.Server,
                    Port = _smtp.Port,
                    User = _smtp.User,
                    Pass = _smtp.Pass
                };
                // A missing TemplateId is looked up as template 0.
                emailInfo.Template = _emailService.GetEmailTemplate(emailInfo.TemplateId ?? 0);
                var model = new EmailDetails
                {
                    Email = emailInfo,
                    Smtp = smtpDetails
                };
                bool isSent = Util.SendEmail(model, _hostingEnv, false);
                if (isSent)
                {
                    // SentDate takes today's date with no time part.
                    emailInfo.SentDate = DateTime.Today;
                    emailInfo.Status = (int)SyvinorEnums.EmailStatus.SENT;
                    Notifications notification = _emailService.GetActiveNotificationsByEmail(emailInfo.EmailId);
                    EmailInfo _email = _emailService.GetEmailInfo(emailInfo.EmailId);
                    // The store step has three branches. An active notification is removed and the
                    // existing record updated; an existing record with no notification is just
                    // updated; otherwise a new record is inserted.
                    if (notification is not null)
                    {
                        _emailService.DeleteNotification(notification);
                        isSaved = _emailService.UpdateEmailInfo(emailInfo);
                    }
                    else if (_email is not null)
                    {
                        isSaved = _emailService.UpdateEmailInfo(emailInfo);
                    }
                    else
                    {
                        isSaved = _emailService.SaveEmailInfo(emailInfo);
                    }
                }
                return isSaved;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error enviando email plantilla");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Marks the email RESCHEDULED, stores it the same three-way way as SendEmail, then adds a
        /// fresh notification carrying the new RescheduleDate for the session user. The result is
        /// false if either save fails or anything throws.
        /// </summary>
        public bool RescheduleEmail(EmailInfo emailInfo)
        {
            try
            {
                bool isSaved = false;
                emailInfo.Status = (int)EmailStatus.RESCHEDULED;

                // The user is read from session key "CurrentUser", and its UserId is stamped on
                // the new notification.
                CurrentUserContext? currentUser = _session.GetSession<CurrentUserContext>("CurrentUser");

                //delete active notification
                var activeNotification = _emailService.GetActiveNotificationsByEmail(emailInfo.EmailId);
                EmailInfo _email = _emailService.GetEmailInfo(emailInfo.EmailId);
                if (activeNotification is not null)
                {
                    _emailService.DeleteNotification(activeNotification);
                    isSaved = _emailService.UpdateEmailInfo(emailInfo);
                }
                else if (_email is not null)
                {
                    isSaved = _emailService.UpdateEmailInfo(emailInfo);
                }
                else
                {
                    isSaved = _emailService.SaveEmailInfo(emailInfo);
                }

                // The new notification is only written when the email save succeeded, so a failed
                // save leaves no notification behind.
                if (isSaved)
                {
                    var notification = new Notifications()
                    {
                        CreatedDate = DateTime.Today,
                        Title = "Correu electrònic reprogramat",
                        Description = emailInfo.Subject,
                        EmailId = emailInfo.EmailId,
                        UserId = currentUser.UserId,
                        Seen = 0,
                        RescheduledDate = emailInfo.RescheduleDate,
                        IsDeleted = 0,
                    };
                    isSaved = _emailService.SaveNotification(notification);
                }
                return isSaved;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error reprogramando email");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Sends a one-off email built from the given subject, body and recipients with the
        /// configured SMTP settings. It stores no record, and the send result is not checked.
        /// </summary>
        public void GenerateReportNotesEmail(string body, string subject, string recipients)
        {
            _logger.LogInformation("---> Generando email reporte de notas");
            var email = new EmailInfo();
            email.Recipients = recipients;
            email.Subject = subject;
            email.HtmlBody = body;
            // Logs server, port and user, leaving out the password.
            _logger.LogInformation(">>> Creando email con datos: Server [" + _smtp.Server + "], Port[" + _smtp.Port.ToString() + "], User[" + _smtp.User + "]");
            var smtpDetails = new SmtpDetails
            {
                Server = _smtp.Server,
                Port = _smtp.Port,
                User = _smtp.User,
                Pass = _smtp.Pass
            };
            var model = new EmailDetails
            {
                Email = email,
                Smtp = smtpDetails
            };
            Util.SendEmail(model, _hostingEnv, true);
        }
        /// <summary>
        /// Redirects to GenerateEmail for the ORDEN_INICIO_OBRA event with this work's id.
        /// </summary>
        public IActionResult GenerateWorkEmail(int id)
        {
            return RedirectToAction("GenerateEmail", new { eventType = (int)SyvinorEnums.EventType.ORDEN_INICIO_OBRA, workId = id });
        }

        /// <summary>
        /// Builds an email from the template for eventType; BadRequest is returned when no template
        /// exists for that event type. An inactive template (IsActive not 1) returns Ok with
        /// nothing saved. An active one either saves the email and returns the composed view when
        /// triggered now, or saves it with a reschedule time plus a notification.
        /// </summary>
        public IActionResult GenerateEmail(int eventType,
                                           int workId = 0,
                                           int contractorId = 0,
                                           int workerId = 0,
                                           DateTime? planStart = null,
                                           DateTime? planEnd = null,
                                           bool isTriggerNow = false)
        {
            _logger.LogInformation("---> Generando email: Evento [{eventType}], Contratista [{contractorId}]", eventType, contractorId);

            var email = new EmailInfo();
            var currentUser = _session?.GetSession<CurrentUserContext>("CurrentUser");
            var emailTemplate = _emailService.GetEmailTemplateByEventType(eventType);
            if (emailTemplate == null)
            {
                return BadRequest();
            }

            email.WorkStartDate = DateTime.Today;
            // The email starts in RESCHEDULED status on both the immediate and the scheduled
            // paths.
            email.Status = (int)SyvinorEnums.EmailStatus.RESCHEDULED;
            email.TemplateId = emailTemplate.TemplateId;
            email.CcRecipientsList = new List<string>();

            if (emailTemplate.IsActive == 1)
            {
                if (workId > 0)
                {
                    email.WorkId = workId;
                }
                // Contractor addresses are added only when the template targets contractors and a
                // contractor id is given. Each address ends with a comma, for example "a@x,b@x,".
                if (emailTemplate.IsContractor && contractorId > 0)
                {
                    email.ContractorId = contractorId;
                    var contractorEmailsList = _contractistesService.GetContractorEmailList(contractorId);
                    foreach (string contractorEmail in contractorEmailsList)
                    {
                        email.Recipients += contractorEmail + ",";
                    }
                }
                if (emailTemplate.IsTechnical)
                {
                    var emailsTecnica = _usuarioService.GetEmailListByUserRole((int)Roles.OFICINA_TECNICA);
                    if (emailsTecnica != null)
                    {
                        email.CcRecipientsList.AddRange(emailsTecnica);
                    }
                }
                if (emailTemplate.IsSecurity)
                {
                    email.CcRecipientsList.AddRange(_usuarioService.GetEmailListByUserRole((int)Roles.SEGURITAT));
                }
               
                // Joins the Cc list with trailing commas and then trims the last one, so ["a","b"]
                // becomes "a,b" and an empty list becomes "".
                email.CcRecipients = "";
                foreach (string ccEmail in email.CcRecipientsList)
                {
                    email.CcRecipients += ccEmail + ",";
                }
                email.CcRecipients = email.CcRecipients.Trim().TrimEnd(',');
                if (emailTemplate.IsOtherEmails)
                {
                    if (String.IsNullOrEmpty(email.Recipients))
                    {
                        email.Recipients = emailTemplate.OtherEmails;
                    }
                    else
                    {
                        // OtherEmails is appended straight after the comma left by the contractor
                        // loop, so the two lists join as "a@x,b@x,other".
                        email.Recipients += emailTemplate.OtherEmails;
                    }
                }
                // Removes the final trailing comma; a null Recipients becomes "".
                email.Recipients = String.IsNullOrEmpty(email.Recipients) ? "" : email.Recipients.Trim().TrimEnd(',');

                email.Subject = VariableToData(emailTemplate.EmailSubject, workId, contractorId, workerId, planStart, planEnd);
                email.HtmlBody = VariableToData(emailTemplate.EmailBody, workId, contractorId, workerId, planStart, planEnd);

                // Either the template flag or the caller's isTriggerNow skips scheduling: the
                // email is saved and rendered, and no notification is created.
                if (emailTemplate.IsTriggerNow || isTriggerNow)
                {
                    _emailService.SaveEmailInfo(email);
                    return PartialView("_ComposeEmail", email);
                }

                //Schedule mail dispatch
                if (emailTemplate.TriggerType?.Equals(EmailTriggerTypes.QUINZENAL) == true)
                {
                    email.RescheduleDate = email.RescheduleDate.AddDays((int)(emailTemplate.TriggerDuration * 15));
                }
                else if (emailTemplate.TriggerType?.Equals(EmailTriggerTypes.DIARIO) == true)
                {
                    email.RescheduleDate = email.RescheduleDate.AddDays((int)emailTemplate.TriggerDuration);
                }
                else if (emailTemplate.TriggerType?.Equals(EmailTriggerTypes.PERIODICO) == true)
                {
                    email.RescheduleDate = email.RescheduleDate.AddHours((int)emailTemplate.TriggerDuration);
                }
                else
                {
                    // Any other trigger type schedules the email for the current moment.
                    email.RescheduleDate = DateTime.Now;
                }
                _emailService.SaveEmailInfo(email);

                // The notification points at email.EmailId as it stands after SaveEmailInfo. Its
                // UserId is null when there is no session or no "CurrentUser" entry.
                Notifications notification = new Notifications()
                {
                    CreatedDate = DateTime.Today,
                    Title = email.Subject,
                    Description = email.Subject,
                    EmailId = email.EmailId,
                    UserId = currentUser?.UserId,
                    Seen = 0,
                    RescheduledDate = email.RescheduleDate,
                    IsDeleted = 0,
                };

                _emailService.SaveNotification(notification);
            }
            return Ok();
        }

        /// <summary>
        /// Stores the uploaded files under a folder named by the email id below ContentRootPath and
        /// returns the file names reported by Util.UploadAttachments. Those names are written to
        /// the email record only when non-empty, and any failure returns "".
        /// </summary>
        public string UploadFiles(IList<IFormFile> MailAttachments, int EmailId)
        {
            try
            {
                var storagePath = _hostingEnv.ContentRootPath + $"/ContentRootFiles/EmailAttachments/{EmailId}";
                string attachmentsFileNames = Util.UploadAttachments(MailAttachments, storagePath, true);
                if (!string.IsNullOrEmpty(attachmentsFileNames))
                {
                    _emailService.UpdateEmailAttachmentInfo(EmailId, attachmentsFileNames);
                }
                return attachmentsFileNames;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error subiendo ficheros");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Same as UploadFiles but in a per-template folder, passing false as the third argument,
        /// and without updating any record.
        /// </summary>
        public string UploadTemplateFiles(IList<IFormFile> MailAttachments, int TemplateId)
        {
            try
            {
                var storagePath = _hostingEnv.ContentRootPath + $"/ContentRootFiles/EmailAttachments/Templates/{TemplateId}";
                return Util.UploadAttachments(MailAttachments, storagePath, false);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error subiendo plantilla email");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Errors are logged at information level and answered with 204 No Content.
        /// </summary>
        public IActionResult FilterEmailHistory(EmailFilterVM emailFilterVM)
        {
            try
            {
                var emails = _emailService.FilterEmails(emailFilterVM);
                return PartialView("_EmailHistoryList", emails);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return NoContent();
            }
        }

        public IActionResult Notifications()
        {
            var notifications = _emailService.GetNotifications();
            return PartialView("_Notifications", notifications);
        }

        /// <summary>
        /// The removal result is returned as a JSON boolean.
        /// </summary>
        public IActionResult RemoveNotification(int id)
        {
            bool isRemoved = _emailService.RemoveNotification(id);
            return Json(isRemoved);
        }

        /// <summary>
        /// Starts the shared scheduler and schedules the EmailSchedular job under the fixed
        /// identity "EmailSchedular". The trigger starts now with no repeat schedule, so Quartz
        /// runs the job once, and Wait blocks until the job is registered.
        /// </summary>
        public void TestSchedular()
        {
            QuartsSchedular.StartScheduler();
            IJobDetail job = JobBuilder.Create<EmailSchedular>().WithIdentity("EmailSchedular").Build();
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("EmailSchedularCron").StartNow().Build();
            QuartsSchedular._scheduler.ScheduleJob(job, trigger).Wait();
        }
    }
}
