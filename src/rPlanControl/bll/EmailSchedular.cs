using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Quartz;

namespace rPlanControl.bll
{
    /// <summary>The Quartz job that sends the e-mails whose date has come, with the site's settings.</summary>
    public class EmailSchedular : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            IConfiguration configuration = new ConfigurationBuilder().AddJsonFile("appsettings.json", true).AddEnvironmentVariables().Build();
            new EmailService(configuration).SendDueEmails();
            return Task.CompletedTask;
        }
    }
}
