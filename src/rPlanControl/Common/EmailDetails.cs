/*
 * Pairs an e-mail record with the SMTP settings Util.SendEmail sends it through.
 */
using rPlanControl.dal.Entities;

namespace rPlanControl.Common
{
    public class EmailDetails
    {
        public EmailInfo Email { get; set; }
        public SmtpDetails Smtp { get; set; }
    }
}
