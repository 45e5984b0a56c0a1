/*
 * Plain holder for SMTP server, port and login, carried by EmailDetails.
 */
namespace rPlanControl.Common
{
    public class SmtpDetails
    {
        public string Server { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
    }
}
