/*
 * Drives the email screens of the running site over HTTP and checks the results in the database
 * and in the SMTP messages the factory captures. Each test signs in a client, seeds rows through a
 * new database context, then calls the controller endpoints in the order the screens would. The
 * Template helper saves and activates an event's template; generating that event's mail depends on
 * it running first. Because every class in the "site" collection shares one SiteFactory, the
 * assertions find their own rows and messages by unique codes, subjects or recipients rather than
 * by counting totals.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using Xunit;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.Tests
{
    /// <summary>
    /// Joining the "site" collection makes xUnit pass the same SiteFactory instance to the
    /// constructor and keeps these tests from running in parallel with the other classes in that
    /// collection.
    /// </summary>
    [Collection("site")]
    public class EmailTests
    {
        private readonly SiteFactory _site;

        public EmailTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>Saves the event's template through the page's form and returns its id.</summary>
        private async Task<int> Template(HttpClient admin, EventType type, string subject, string body, params (string, string)[] fields)
        {
            // Fails the test if the templates page does not render its panel, before any template
            // is changed.
            Assert.Contains("template-panel", await admin.GetStringAsync("/Email/Templates"));
            int id;
            using (var context = _site.Context())
            {
                // Single throws unless exactly one template row exists for the event type, so one
                // seeded template per event is a precondition.
                id = context.EmailTemplate.Single(t => t.EventType == (int)type).TemplateId;
            }
            Assert.Contains("form-template", await admin.GetStringAsync("/Email/Template?id=" + id));
            // The stored id and the numeric event type come first, then the subject and body; any
            // extra pairs, such as IsContractor or TriggerType, are appended after these four
            // fixed fields.
            var form = new[] { ("TemplateId", id.ToString()), ("EventType", ((int)type).ToString()), ("EmailSubject", subject), ("EmailBody", body) }.Concat(fields).ToArray();
            // On success the update action answers with the literal text true.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/UpdateTemplate", form)).Content.ReadAsStringAsync());
            // Activation is a separate call made after the fields are saved.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/ChangeTemplateStatus", ("id", id.ToString()), ("status", "true"))).Content.ReadAsStringAsync());
            return id;
        }

        /// <summary>
        /// Inserts one Work and one SubContractor whose text is derived from name, so composed mail
        /// can be matched to them. For "EXEC" the contractor is named "EXEC SL", the work alias is
        /// "EXEC work", and the contractor address uses the lower-cased code.
        /// </summary>
        private (int work, int contractor) Setup(string name)
        {
            using var context = _site.Context();
            var work = new Work { Code = name, Alias = name + " work", Location = "Girona", StartDate = new DateTime(2026, 3, 1), EndDate = new DateTime(2026, 9, 30) };
            var sub = new SubContractor { Name = name + " SL", Email = name.ToLower() + "@contractor.cat", SubContractorType = 1 };
            context.AddRange(work, sub);
            context.SaveChanges();
            // The ids are read after SaveChanges because EF Core fills in database-generated keys
            // when it saves.
            return (work.WorkId, sub.SubContractorId);
        }

        /// <summary>
        /// Follows one event from start to finish: a template attachment is uploaded, the template
        /// is saved, a draft is composed with its variables filled from the work and contractor, a
        /// per-mail file is uploaded, and the mail is sent.
        /// </summary>
        [Fact]
        public async Task ExecutingAnEventComposesTheMailWithItsVariablesAndSendsItWithAttachments()
        {
            HttpClient admin = await _site.SignIn();
            var (work, contractor) = Setup("EXEC");
            int template;
            using (var context = _site.Context())
            {
                template = context.EmailTemplate.Single(t => t.EventType == (int)EventType.RETORNO_DOCUMENTACION).TemplateId;
            }
            // Posts a two-byte file under the MailAttachments field together with the template id;
            // for template files the endpoint is expected to return the file name unchanged.
            var files = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2 }), "MailAttachments", "rules.pdf" }, { new StringContent(template.ToString()), "TemplateId" } };
            Assert.Equal("rules.pdf", await (await admin.PostAsync("/Email/UploadTemplateFiles", files)).Content.ReadAsStringAsync());
            // The subject and body use bracketed variables. IsContractor is expected to add the
            // contractor's address as a recipient, and the uploaded file name is listed under
            // Attachments.
            await Template(admin, EventType.RETORNO_DOCUMENTACION, "[CONTRATISTA] at [OBRA]", "From [FECHA_INICIO_PLAN] in [LOCALIZACION] [NOTE]",
                ("IsContractor", "true"), ("IsTriggerNow", "true"), ("Attachments", "rules.pdf"));
            // The query strings give the event as the number 5, and the compose step expects the
            // text of the RETORNO_DOCUMENTACION template. The two must stay in step if the enum
            // changes.
            Assert.Contains("form-manual-email", await admin.GetStringAsync("/Email/ManualEmailPopup?type=5"));

            // GenerateEmail both renders the draft and stores an EmailInfo row for the work. The
            // ISO plan dates in the query come back in day/month/year order, joined by " - ", in
            // place of [FECHA_INICIO_PLAN].
            string compose = await admin.GetStringAsync($"/Email/GenerateEmail?eventType=5&workId={work}&contractorId={contractor}&planStart=2026-03-02&planEnd=2026-03-06&isTriggerNow=true");
            Assert.Contains("EXEC SL at EXEC work", compose);
            // [NOTE] is expected to stay literal in the body, while [LOCALIZACION] becomes the
            // work's Location.
            Assert.Contains("From 02/03/2026 - 06/03/2026 in Girona [NOTE]", compose);
            Assert.Contains("exec@contractor.cat", compose);
            EmailInfo email;
            using (var context = _site.Context())
            {
                // Single relies on GenerateEmail having stored exactly one mail for this newly
                // created work.
                email = context.EmailInfo.Single(e => e.WorkId == work);
            }
            var upload = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 3 }), "MailAttachments", "plan.txt" }, { new StringContent(email.EmailId.ToString()), "EmailId" } };
            string uploaded = await (await admin.PostAsync("/Email/UploadFiles", upload)).Content.ReadAsStringAsync();
            // Per-mail uploads get a generated prefix, so only the suffix is checked. The full
            // returned name is then passed as the Attachments value when sending.
            Assert.EndsWith("_plan.txt", uploaded);

            // Sends with the recipients, subject and body that were stored. The captured message
            // must carry both the template's file and the uploaded file, which are checked by name
            // in its raw data.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/SendEmail", ("EmailId", email.EmailId.ToString()), ("TemplateId", template.ToString()),
                ("Recipients", email.Recipients), ("Subject", email.Subject), ("HtmlBody", email.HtmlBody), ("Attachments", uploaded))).Content.ReadAsStringAsync());
            var mail = _site.Smtp.ReceivedEmail.Single(m => m.ToAddresses.Any(a => a.Address == "exec@contractor.cat"));
            Assert.Contains("rules.pdf", mail.Data);
            Assert.Contains("_plan.txt", mail.Data);
            using (var context = _site.Context())
            {
                Assert.Equal((int)EmailStatus.SENT, context.EmailInfo.Find(email.EmailId).Status);
            }
        }

        /// <summary>
        /// Each row is a trigger type, the duration saved in the template, and the expected delay
        /// in hours. QUINZENAL with 2 is expected 30 * 24 = 720 hours ahead, DIARIO with 2 gives 2
        /// * 24 = 48 hours, and PERIODICO with 2 gives 2 hours.
        /// </summary>
        [Theory]
        [InlineData(EmailTriggerTypes.QUINZENAL, 2, 30 * 24)]
        [InlineData(EmailTriggerTypes.DIARIO, 2, 2 * 24)]
        [InlineData(EmailTriggerTypes.PERIODICO, 2, 2)]
        public async Task AScheduledMailWaitsItsTriggerWithANotification(EmailTriggerTypes trigger, int duration, int hours)
        {
            HttpClient admin = await _site.SignIn();
            // Adding the trigger to the code gives each data row its own work, so the Single
            // lookups below find one mail per row.
            var (work, _) = Setup("SCH" + trigger);
            // With IsTriggerNow false the mail is scheduled rather than sent. IsOtherEmails makes
            // the listed address the only expected recipient.
            await Template(admin, EventType.ORDEN_INICIO_OBRA, "Work [OBRA] " + trigger, "Today [FECHA_ACTUAL]", ("IsTriggerNow", "false"),
                ("TriggerType", ((int)trigger).ToString()), ("TriggerDuration", duration.ToString()), ("IsOtherEmails", "true"), ("OtherEmails", "safety@site.cat"));
            // Taken before the request so that the window for the expected reschedule time has a
            // lower bound.
            DateTime before = DateTime.Now;
            HttpResponseMessage redirect = await admin.GetAsync("/Email/GenerateWorkEmail?id=" + work);
            // GenerateWorkEmail answers with a redirect, and the page it points to is expected to
            // return an empty body.
            Assert.Equal("", await admin.GetStringAsync(redirect.Headers.Location));
            using var context = _site.Context();
            EmailInfo email = context.EmailInfo.Single(e => e.WorkId == work);
            Assert.Equal("safety@site.cat", email.Recipients);
            Assert.Equal($"Work SCH{trigger} work {trigger}", email.Subject);
            // The time must fall between before + hours - 1 minute and now + hours + 1 minute. For
            // DIARIO, a request made at 10:00 must land between 09:59 and 10:01 two days later,
            // plus the time the request took.
            Assert.InRange(email.RescheduleDate, before.AddHours(hours).AddMinutes(-1), DateTime.Now.AddHours(hours).AddMinutes(1));
            // The notification created with the mail must carry exactly the same reschedule time.
            Assert.Equal(email.RescheduleDate, context.Notifications.Single(n => n.EmailId == email.EmailId).RescheduledDate);
        }

        [Fact]
        public async Task HistoryNotificationsEditRescheduleAndDelete()
        {
            HttpClient admin = await _site.SignIn();
            var (work, _) = Setup("HIST");
            int id, notification;
            using (var context = _site.Context())
            {
                // Status is left unset, so the mail keeps the int default of 0. The filter below
                // expects it under Status=0 and not under 1.
                var email = new EmailInfo { WorkId = work, Recipients = "hist@site.cat", Subject = "History mail", HtmlBody = "Body", RescheduleDate = DateTime.Now.AddDays(3) };
                context.EmailInfo.Add(email);
                context.SaveChanges();
                var note = new Notifications { EmailId = email.EmailId, Title = "History mail", RescheduledDate = email.RescheduleDate };
                context.Notifications.Add(note);
                context.SaveChanges();
                (id, notification) = (email.EmailId, note.NotificationsId);
            }
            Assert.Contains("History mail", await admin.GetStringAsync("/Email/TemplatesManager"));
            Assert.Contains("History mail", await admin.GetStringAsync($"/Email/FilterEmailHistory?WorkId={work}&Status=0"));
            Assert.DoesNotContain("History mail", await admin.GetStringAsync($"/Email/FilterEmailHistory?WorkId={work}&Status=1"));
            Assert.Contains("History mail", await admin.GetStringAsync("/Email/Notifications"));
            Assert.Contains("History mail", await admin.GetStringAsync("/Email/ComposeEmail?id=" + notification));
            Assert.Contains("hist@site.cat", await admin.GetStringAsync("/Email/ViewEditEmail?emailId=" + id));

            // The result of this edit is not checked; the subject change is verified later from
            // the database.
            await SiteFactory.Post(admin, "/Email/UpdateEmailInfo", ("EmailId", id.ToString()), ("Subject", "Edited mail"), ("RescheduleDate", "2027-02-01T10:00"));
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/RescheduleEmail", ("EmailId", id.ToString()), ("Subject", "Edited mail"), ("RescheduleDate", "2027-03-01T10:00"))).Content.ReadAsStringAsync());
            using (var context = _site.Context())
            {
                Assert.Equal("Edited mail", context.EmailInfo.Find(id).Subject);
                // Rescheduling is expected to replace the notification with a new row that has a
                // different id and the new date.
                var renewed = context.Notifications.Single(n => n.EmailId == id);
                Assert.NotEqual(notification, renewed.NotificationsId);
                Assert.Equal(new DateTime(2027, 3, 1, 10, 0, 0), renewed.RescheduledDate);
                // The id is updated so that the removal below targets the replacement notification
                // rather than the deleted one.
                notification = renewed.NotificationsId;
            }
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/RemoveNotification", ("id", notification.ToString()))).Content.ReadAsStringAsync());
            Assert.DoesNotContain("Edited mail", await admin.GetStringAsync("/Email/Notifications"));
            // Deleting the mail must also remove its notifications, which the next block checks.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Email/DeleteEmailInfo", ("emailId", id.ToString()))).Content.ReadAsStringAsync());
            using (var context = _site.Context())
            {
                Assert.Null(context.EmailInfo.Find(id));
                Assert.False(context.Notifications.Any(n => n.EmailId == id));
            }
            // Sends straight from the query values; the outcome is checked only through the
            // captured SMTP messages.
            await admin.GetAsync("/Email/GenerateReportNotesEmail?body=Notes&subject=Report%20notes&recipients=boss@site.cat");
            Assert.Contains(_site.Smtp.ReceivedEmail, m => m.Subject == "Report notes" && m.ToAddresses.Any(a => a.Address == "boss@site.cat"));
        }

        /// <summary>
        /// The template saved here has no trigger fields, and its generated draft must never be
        /// sent by either background path.
        /// </summary>
        [Fact]
        public async Task DueMailsAreSentOnceByTheTimedServiceAndTheQuartzJobButAPopUpDraftWaitsForSend()
        {
            HttpClient admin = await _site.SignIn();
            await Template(admin, EventType.SOLICITUD_DOCUMENTACION, "Draft", "x", ("IsOtherEmails", "true"), ("OtherEmails", "draft@site.cat"));
            Assert.Contains("draft@site.cat", await admin.GetStringAsync("/Email/GenerateEmail?eventType=3&isTriggerNow=true"));
            int timed, quartz;
            using (var context = _site.Context())
            {
                // One mail has been due for a minute and the other is due tomorrow, so a single
                // run of the service should send only the first.
                var a = new EmailInfo { Recipients = "timed@site.cat", Subject = "Due", HtmlBody = "x", RescheduleDate = DateTime.Now.AddMinutes(-1) };
                var b = new EmailInfo { Recipients = "later@site.cat", Subject = "Not yet", HtmlBody = "x", RescheduleDate = DateTime.Now.AddDays(1) };
                context.AddRange(a, b);
                context.SaveChanges();
                // The due mail gets a notification, which must be gone once the mail is sent.
                context.Notifications.Add(new Notifications { EmailId = a.EmailId, Title = "Due" });
                context.SaveChanges();
                timed = a.EmailId;
            }
            // The hosted service is built directly from the site configuration and started and
            // stopped by hand.
            var service = new TimedHostedService(_site.Configuration());
            await service.StartAsync(CancellationToken.None);
            await Until(() => Status(timed) == (int)EmailStatus.SENT);
            await service.StopAsync(CancellationToken.None);
            // A second start and stop, with a one-second wait, lets the service run again.
            // Assert.Single then requires that the already sent mail was not sent twice.
            await service.StartAsync(CancellationToken.None);
            await Task.Delay(1000);
            await service.StopAsync(CancellationToken.None);
            Assert.Single(_site.Smtp.ReceivedEmail, m => m.ToAddresses.Any(a => a.Address == "timed@site.cat"));
            Assert.DoesNotContain(_site.Smtp.ReceivedEmail, m => m.ToAddresses.Any(a => a.Address == "later@site.cat" || a.Address == "draft@site.cat"));
            using (var context = _site.Context())
            {
                Assert.False(context.Notifications.Any(n => n.EmailId == timed));
            }
            // Formats a time one minute in the past, to the minute, as the form's date-time field
            // would send it.
            string past = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm");
            await SiteFactory.Post(admin, "/Common/SendEmailLater", ("Recipients", "quartz@site.cat"), ("Subject", "Due later"), ("HtmlBody", "x"), ("RescheduleDate", past));
            using (var context = _site.Context())
            {
                quartz = context.EmailInfo.Single(e => e.Subject == "Due later").EmailId;
            }
            // This request starts the scheduler path for the mail stored by SendEmailLater; the
            // test then polls until that mail's status becomes SENT.
            await admin.GetAsync("/Email/TestSchedular");
            await Until(() => Status(quartz) == (int)EmailStatus.SENT);
            Assert.DoesNotContain(_site.Smtp.ReceivedEmail, m => m.ToAddresses.Any(a => a.Address == "draft@site.cat"));
        }

        /// <summary>
        /// A new context on each call makes polling read the status written by the service instead
        /// of an entity already tracked here.
        /// </summary>
        private int Status(int id)
        {
            using var context = _site.Context();
            return context.EmailInfo.Find(id).Status;
        }

        /// <summary>
        /// Checks the condition up to 50 times, 200 ms apart, for about 10 seconds in all. It then
        /// asserts once more, so a timeout fails the test instead of returning quietly.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                await Task.Delay(200);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Covers the Common pages: managing the list of office addresses, the new-work popup built
        /// from the work, and sending now or later.
        /// </summary>
        [Fact]
        public async Task CommonPagesConfigureAndSendTheNewWorkMail()
        {
            HttpClient admin = await _site.SignIn();
            var (work, _) = Setup("NEWW");
            Assert.Contains("/Common/ConfigureEmail", await admin.GetStringAsync("/Common/Index"));
            Assert.Contains("NEWW", await admin.GetStringAsync("/Common/ComposeEmail"));
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Common/AddUserEmail", ("email", "office@site.cat"))).Content.ReadAsStringAsync());
            // Adding the same address a second time must return false.
            Assert.Equal("false", await (await SiteFactory.Post(admin, "/Common/AddUserEmail", ("email", "office@site.cat"))).Content.ReadAsStringAsync());
            await SiteFactory.Post(admin, "/Common/AddUserEmail", ("email", "off@site.cat"));
            int off;
            using (var context = _site.Context())
            {
                off = context.UserEmail.Single(e => e.Email == "off@site.cat").UserEmailId;
            }
            // Unassigning this address is expected to keep it out of the popup's recipients, while
            // the address left assigned still appears.
            await SiteFactory.Post(admin, "/Common/SaveUserEmail", ("emailid", off.ToString()), ("assigned", "false"));
            Assert.Contains("office@site.cat", await admin.GetStringAsync("/Common/ConfigureEmail"));

            string popup = await admin.GetStringAsync("/Common/SendEmailPop?workId=" + work);
            // The subject is built from the work alias, and the start date appears in
            // day/month/year order after the label and two spaces.
            Assert.Contains("Nova obra creada - NEWW work", popup);
            Assert.Contains("Data inici:  01/03/2026", popup);
            Assert.Contains("office@site.cat", popup);
            Assert.DoesNotContain("off@site.cat", popup);

            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Common/SendEmail", ("WorkId", work.ToString()), ("Recipients", "office@site.cat"), ("Subject", "Nova obra creada - NEWW work"), ("HtmlBody", "b"))).Content.ReadAsStringAsync());
            // Sending without a WorkId must also succeed and reach SMTP.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Common/SendEmail", ("Recipients", "office@site.cat"), ("Subject", "Without a work"), ("HtmlBody", "b"))).Content.ReadAsStringAsync());
            Assert.Contains(_site.Smtp.ReceivedEmail, m => m.Subject == "Without a work");
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Common/SendEmailLater", ("WorkId", work.ToString()), ("Recipients", "office@site.cat"), ("Subject", "Later"), ("RescheduleDate", "2027-01-10T09:00"))).Content.ReadAsStringAsync());
            using var check = _site.Context();
            // After these calls the work is expected to be flagged EmailConfigured, and the mail
            // sent later is stored as RESCHEDULED.
            Assert.True(check.Work.Find(work).EmailConfigured);
            Assert.Equal((int)EmailStatus.RESCHEDULED, check.EmailInfo.Single(e => e.Subject == "Later").Status);
        }
    }
}
