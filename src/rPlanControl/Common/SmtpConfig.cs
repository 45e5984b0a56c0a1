/*
 * Plain holder for an SMTP login, server and port.
 */
namespace rPlanControl.Common
{
    public class SmtpConfig
    {
        public string User { get; set; }
        public string Pass { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
    }
}
