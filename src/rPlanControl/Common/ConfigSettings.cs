/*
 * Plain settings object with an application URL, an attempt count and an owner name.
 */
namespace rPlanControl.Common
{
    public class ConfigSettings
    {
        public string URLApplication { get; set; }
        public int UnsuccessfullyAttempts { get; set; }
        public string ApplicationOwner { get; set; }
    }
}
