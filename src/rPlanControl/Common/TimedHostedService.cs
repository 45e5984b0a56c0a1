/*
 * Runs a timer for the life of the host that calls EmailService.SendDueEmails at start and then
 * every minute. StartAsync creates the timer, StopAsync halts it and Dispose frees it. Each round
 * builds a fresh EmailService and swallows any exception, so the timer keeps running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using rPlanControl.bll;

namespace rPlanControl.Common
{
    /// <summary>While the site is up, sends every minute the e-mails whose date has come.</summary>
    public class TimedHostedService : IHostedService, IDisposable
    {
        private readonly IConfiguration _configuration;
        private Timer _timer;

        public TimedHostedService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            // A due time of zero fires the first round immediately. The callbacks are not
            // serialised, so a round that lasts over a minute can overlap the next one.
            _timer = new Timer(DoWork, null, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            return Task.CompletedTask;
        }

        private void DoWork(object state)
        {
            try
            {
                new EmailService(_configuration).SendDueEmails();
            }
            catch (Exception)
            {
                // The next round tries again.
            }
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            // This only stops further rounds; the timer is released in Dispose.
            _timer?.Change(Timeout.Infinite, 0);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
