/*
 * Handles shared actions: composing and sending work emails, managing the list of recipient
 * addresses, reading notes and encrypting ids. SMTP settings come from options, and the
 * constructor builds CommonService and NoteService from configuration. SendEmailPop fills the
 * compose partial with a body, subject and the assigned recipients. SendEmail then delivers that
 * email, or SendEmailLater hands it to the service instead of sending it now.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using rPlanControl.bll;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.Controllers
{
    public class CommonController : Controller
    {
        private ILogger _logger;
        private IConfiguration _configuration;
        private CommonService _commonService;
        private readonly NoteService _noteService;
        private SmtpConfig _smtp { get; }

        public CommonController(IConfiguration c, ILogger<CommonController> l, IOptions<SmtpConfig> sc)
        {
            _configuration = c;
            _logger = l;
            _smtp = sc.Value;

            // Both services are built here from configuration; WorkService is only created inside
            // SendEmailPop.
            _commonService = new CommonService(_configuration);
            _noteService = new NoteService(_configuration);
        }

        public IActionResult Index()
        {
            return View();
        }

        public IActionResult ConfigureEmail()
        {
            List<UserEmail> emails = _commonService.GetAllEmails();
            return View("ConfigureEmail", emails);
        }

        public IActionResult SendEmail(EmailInfo emailinfo)
        {
            try
            {
                // Connection details are copied from the SmtpConfig options on each send.
                var smtpDetails = new SmtpDetails { Server = _smtp.Server, Port = _smtp.Port, User = _smtp.User, Pass = _smtp.Pass };
                var emailDetails = new EmailDetails { Email = emailinfo, Smtp = smtpDetails };
                bool sentOk = Util.SendEmail(emailDetails, null, false);
                if (sentOk)
                {
                    // Only a successful send marks the work as emailed, and a missing WorkId is
                    // passed as 0.
                    _commonService.SetEmailSent(emailinfo.WorkId ?? 0);
                }

                return Json(sentOk);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        [HttpPost]
        public string EncryptId(int id)
        {
            // This action is reachable only by POST, and the id is turned into text before
            // encryption.
            return Util.Encrypt(id.ToString());
        }

        public string GetNoteByKeyId(int keyid, int typeid)
        {
            try
            {
                // The third argument is passed as null. An absent note yields an empty string
                // rather than null.
                var note = _noteService.GetNoteByKeyType(keyid, typeid, null);
                if (note != null)
                {
                    return note.Notes;
                }
                return "";
            }
            catch(System.Exception ex)
            {
                throw ex;
            }
        }

        public string GetNoteByKeyIdDate(int keyid, int typeid, System.DateTime date)
        {
            try
            {
                // Works like GetNoteByKeyId, but looks the note up for a specific date.
                var note = _noteService.GetNoteByKeyTypeDate(keyid, typeid, date);
                if (note != null)
                {
                    return note.Notes;
                }
                return "";
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public void SaveUserEmail(int emailid, bool assigned)
        {
            try
            {
                // Sets or clears the Assigned flag that SendEmailPop uses to pick recipients.
                _commonService.AssignUserEmail(emailid, assigned);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public IActionResult ComposeEmail()
        {
            return View();
        }

        public IActionResult SendEmailPop(int workId)
        {
            try
            {
                var workService = new WorkService(_configuration);
                var work = workService.GetWorkById(workId);
                var contractors = workService.GetContractorsForWork(workId);
                // Only addresses whose Assigned flag is true are used; a null flag counts as
                // false.
                var assignedEmails = _commonService.GetAllEmails().Where(m => m.Assigned.GetValueOrDefault()).ToList();
                var emailAddresses = assignedEmails.Select(m => m.Email).ToList();

                // Both StartDate and EndDate must have values, since .Value on an empty nullable
                // throws. Both dates are written as dd/MM/yyyy.
                ViewBag.HtmlBody = "Srs. Departament de Seguretat:\r\n " +
                    $"S'ha creat una nova obra i està pendent de la seva aprovació. Els detalls són: Nom de l'obra: {work.Alias}, " +
                    $"Contractistes: {contractors}, Data inici:  {work.StartDate.Value.ToString("dd/MM/yyyy")}, Data final: {work.EndDate.Value.ToString("dd/MM/yyyy")}";

                ViewBag.Subject = "Nova obra creada - " + work.Alias;
                ViewBag.WorkId = work.WorkId;
                // Recipients reach the view as one comma-separated string.
                ViewBag.AssignedEmails = string.Join(", ", emailAddresses);
                return PartialView("_SendEmail");
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public bool AddUserEmail(string email)
        {
            try
            {
                // Returns the service's answer unchanged.
                return _commonService.AddUserEmail(email);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public IActionResult SendEmailLater(EmailInfo emailinfo)
        {
            try
            {
                // Hands the email to the service instead of sending it now, and returns the
                // service's success flag as JSON.
                bool sentOk = _commonService.SendEmailLater(emailinfo);
                return Json(sentOk);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
