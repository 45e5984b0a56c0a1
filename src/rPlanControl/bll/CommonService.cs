/*
 * Each method opens and disposes its own RPlanControlContext, so calls share nothing but the
 * injected configuration. The class lists and adds user e-mail addresses, switches an address's
 * Assigned flag, and flags a work's new-work e-mail as sent. SendEmailLater passes an e-mail to
 * EmailService, which stores it with a matching notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.bll
{
    public class CommonService
    {
        private readonly IConfiguration _configuration;

        public CommonService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<UserEmail> GetAllEmails()
        {
            using var context = new RPlanControlContext(_configuration);
            // The list is read in full before the context is disposed, so callers can use it after
            // this method returns.
            return context.UserEmail.OrderBy(e => e.Email).ToList();
        }

        /// <summary>Adds the address; false when it is there already.</summary>
        public bool AddUserEmail(string email)
        {
            using var context = new RPlanControlContext(_configuration);
            // The duplicate check runs in the database, so whether case counts depends on the
            // column's collation. The check and the insert are separate round trips.
            if (context.UserEmail.Any(e => e.Email == email))
            {
                return false;
            }
            // New addresses start as assigned. SaveChanges returns the number of rows written, so
            // true means the row was stored.
            context.UserEmail.Add(new UserEmail { Email = email, Assigned = true });
            return context.SaveChanges() > 0;
        }

        public void AssignUserEmail(int emailId, bool assigned)
        {
            using var context = new RPlanControlContext(_configuration);
            // ExecuteUpdate sends one UPDATE straight to the database, without loading or tracking
            // the row. An unknown id changes nothing and raises no error.
            context.UserEmail.Where(e => e.UserEmailId == emailId).ExecuteUpdate(u => u.SetProperty(e => e.Assigned, assigned));
        }

        /// <summary>Marks that the work's new-work e-mail has gone.</summary>
        public void SetEmailSent(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            context.Work.Where(w => w.WorkId == workId).ExecuteUpdate(u => u.SetProperty(w => w.EmailConfigured, true));
        }

        /// <summary>Keeps the e-mail to be sent on its RescheduleDate, with its notification as the e-mail pages schedule it.</summary>
        public bool SendEmailLater(EmailInfo email)
        {
            // The status is set on the caller's object before anything is saved, so it reads
            // RESCHEDULED even when a save returns false.
            email.Status = (int)EmailStatus.RESCHEDULED;
            var emailService = new EmailService(_configuration);
            // && short-circuits: the notification is saved only when SaveEmailInfo returns true. A
            // false from either call gives false, and an e-mail already stored is not undone.
            return emailService.SaveEmailInfo(email) && emailService.SaveNotification(new Notifications
            {
                CreatedDate = DateTime.Today, Title = email.Subject, Description = email.Subject, EmailId = email.EmailId, RescheduledDate = email.RescheduleDate
            });
        }
    }
}
