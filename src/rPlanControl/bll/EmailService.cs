/*
 * Stores e-mail templates, e-mails and their notifications in the database, and sends the e-mails
 * that have come due. Templates are looked up by event type and switched on or off. E-mails are
 * filtered, added, partly updated, deleted and given attachments. SendDueEmails links them: it
 * takes rescheduled e-mails whose date has passed and that still have a notification row, sends
 * each through Util.SendEmail with the "Smtp" settings, and on success marks the e-mail sent and
 * deletes its notifications. Each method opens its own context and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.Common;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.bll
{
    /// <summary>E-mail templates (one per event type), the e-mails built from them and their notifications.</summary>
    public class EmailService
    {
        /// <summary>
        /// Passed to each new context, and read for the "Smtp" section when e-mails are sent.
        /// </summary>
        private readonly IConfiguration _configuration;

        public EmailService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Each method gets a new context, so no tracked entity carries over from one call to the
        /// next.
        /// </summary>
        private RPlanControlContext Context()
        {
            return new RPlanControlContext(_configuration);
        }

        #region Templates

        /// <summary>The template of every event type (seeded with the database).</summary>
        public List<EmailTemplate> GetAllEmailTemplate()
        {
            using var context = Context();
            return context.EmailTemplate.OrderBy(t => t.EventType).ToList();
        }

        public EmailTemplate GetEmailTemplate(int id)
        {
            using var context = Context();
            // Looks up the primary key and returns null when there is no template with that id.
            return context.EmailTemplate.Find(id);
        }

        public EmailTemplate GetEmailTemplateByEventType(int eventType)
        {
            using var context = Context();
            // Returns null when no template has the event type, and only one template when several
            // share it.
            return context.EmailTemplate.FirstOrDefault(t => t.EventType == eventType);
        }

        public bool UpdateEmailTemplate(EmailTemplate template)
        {
            using var context = Context();
            // Update marks all of the template's properties as modified, so every value on the
            // posted object is written, including unset ones.
            context.EmailTemplate.Update(template);
            return context.SaveChanges() > 0;
        }

        public bool ChangeTemplateStatus(int id, bool status)
        {
            using var context = Context();
            // One SQL UPDATE that loads nothing and stores the flag as 1 or 0; returns false when
            // no template has the id.
            return context.EmailTemplate.Where(t => t.TemplateId == id).ExecuteUpdate(u => u.SetProperty(t => t.IsActive, status ? 1 : 0)) > 0;
        }

        #endregion

        #region E-mails

        public List<EmailInfo> GetEmails()
        {
            // A new filter with its default values; any criterion left null is skipped by
            // FilterEmails.
            return FilterEmails(new EmailFilterVM());
        }

        public List<EmailInfo> FilterEmails(EmailFilterVM filter)
        {
            using var context = Context();
            // Each null criterion is skipped. ToDate includes its whole day: for a ToDate of the
            // 10th, anything before midnight at the start of the 11th is kept. Newest ids come
            // first.
            return context.EmailInfo.Include(e => e.Template)
                .Where(e => (filter.WorkId == null || e.WorkId == filter.WorkId) && (filter.ContractorId == null || e.ContractorId == filter.ContractorId)
                    && (filter.Status == null || e.Status == filter.Status) && (filter.EventType == null || e.Template.EventType == filter.EventType)
                    && (filter.FromDate == null || e.RescheduleDate >= filter.FromDate) && (filter.ToDate == null || e.RescheduleDate < filter.ToDate.Value.AddDays(1)))
                .OrderByDescending(e => e.EmailId).ToList();
        }

        public EmailInfo GetEmailInfo(int id)
        {
            using var context = Context();
            return context.EmailInfo.Include(e => e.Template).FirstOrDefault(e => e.EmailId == id);
        }

        /// <summary>Adds the e-mail; its EmailId is filled in.</summary>
        public bool SaveEmailInfo(EmailInfo email)
        {
            using var context = Context();
            // The key is reset so the database assigns a new one, and the template object is
            // detached so Add does not also track it.
            email.EmailId = 0;
            email.Template = null;
            context.EmailInfo.Add(email);
            return context.SaveChanges() > 0;
        }

        /// <summary>Updates the fields the e-mail pages post, keeping the rest as stored.</summary>
        public bool UpdateEmailInfo(EmailInfo email)
        {
            using var context = Context();
            // An unknown id returns false and saves nothing.
            EmailInfo stored = context.EmailInfo.Find(email.EmailId);
            if (stored == null)
            {
                return false;
            }
            // A null field in the post keeps the stored value. Status and RescheduleDate are
            // always copied as posted.
            stored.Recipients = email.Recipients ?? stored.Recipients;
            stored.CcRecipients = email.CcRecipients ?? stored.CcRecipients;
            stored.Subject = email.Subject ?? stored.Subject;
            stored.HtmlBody = email.HtmlBody ?? stored.HtmlBody;
            stored.Status = email.Status;
            stored.SentDate = email.SentDate ?? stored.SentDate;
            stored.RescheduleDate = email.RescheduleDate;
            // Returns false when every posted value already matches the stored row, because
            // nothing changes.
            return context.SaveChanges() > 0;
        }

        public bool DeleteEmailInfo(int id)
        {
            using var context = Context();
            return context.EmailInfo.Where(e => e.EmailId == id).ExecuteDelete() > 0;
        }

        public void UpdateEmailAttachmentInfo(int id, string attachments)
        {
            using var context = Context();
            EmailInfo email = context.EmailInfo.Find(id);
            // Joins the stored list and the new one with a comma and skips empty parts: "a.pdf"
            // plus "b.pdf" gives "a.pdf,b.pdf", and a null stored list plus "b.pdf" gives "b.pdf".
            email.Attachments = string.Join(",", new[] { email.Attachments, attachments }.Where(a => !string.IsNullOrEmpty(a)));
            context.SaveChanges();
        }

        /// <summary>Sends the scheduled e-mails (rescheduled, with a notification) whose date has come, marks them sent and drops their notifications; how many went.
        /// A compose pop-up's draft has no notification and waits for its Send button.</summary>
        public int SendDueEmails()
        {
            SmtpConfig smtp = _configuration.GetSection("Smtp").Get<SmtpConfig>();
            using var context = Context();
            int sent = 0;
            // ToList loads every due e-mail before the loop, so the SaveChanges calls inside it
            // never run while the query is still being read. The Notifications check counts
            // dismissed rows too.
            foreach (EmailInfo email in context.EmailInfo.Include(e => e.Template).Where(e => e.Status == (int)EmailStatus.RESCHEDULED && e.RescheduleDate <= DateTime.Now
                && context.Notifications.Any(n => n.EmailId == e.EmailId)).ToList())
            {
                var details = new EmailDetails { Email = email, Smtp = new SmtpDetails { Server = smtp.Server, Port = smtp.Port, User = smtp.User, Pass = smtp.Pass } };
                // A failed send leaves the e-mail unchanged, so it stays due and the next run
                // tries it again.
                if (Util.SendEmail(details, null, false))
                {
                    email.Status = (int)EmailStatus.SENT;
                    // SentDate is set to today at midnight, not to the time of sending.
                    email.SentDate = DateTime.Today;
                    context.Notifications.RemoveRange(context.Notifications.Where(n => n.EmailId == email.EmailId));
                    // Changes are saved after each e-mail, so sends that succeed are kept even if
                    // a later one throws.
                    context.SaveChanges();
                    sent++;
                }
            }
            return sent;
        }

        #endregion

        #region Notifications

        public List<Notifications> GetNotifications()
        {
            using var context = Context();
            // Hides dismissed notifications, loads each one's e-mail and lists the earliest
            // rescheduled date first.
            return context.Notifications.Include(n => n.Email).Where(n => n.IsDeleted == 0).OrderBy(n => n.RescheduledDate).ToList();
        }

        public Notifications GetNotification(int id)
        {
            using var context = Context();
            // Dismissed notifications are returned too.
            return context.Notifications.Include(n => n.Email).FirstOrDefault(n => n.NotificationsId == id);
        }

        public Notifications GetActiveNotificationsByEmail(int emailId)
        {
            using var context = Context();
            return context.Notifications.FirstOrDefault(n => n.EmailId == emailId && n.IsDeleted == 0);
        }

        public bool SaveNotification(Notifications notification)
        {
            using var context = Context();
            context.Notifications.Add(notification);
            return context.SaveChanges() > 0;
        }

        public void DeleteNotification(Notifications notification)
        {
            using var context = Context();
            // Only the argument's NotificationsId is read. The row is deleted outright.
            context.Notifications.Where(n => n.NotificationsId == notification.NotificationsId).ExecuteDelete();
        }

        /// <summary>Dismisses the notification.</summary>
        public bool RemoveNotification(int id)
        {
            using var context = Context();
            // The row is kept with IsDeleted set to 1. GetNotifications then hides it, but
            // SendDueEmails still counts it as the e-mail's notification.
            return context.Notifications.Where(n => n.NotificationsId == id).ExecuteUpdate(u => u.SetProperty(n => n.IsDeleted, (byte)1)) > 0;
        }

        #endregion
    }
}
