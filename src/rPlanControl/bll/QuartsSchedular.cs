/*
 * Holds one Quartz scheduler for the whole process, built by the default factory and started on
 * the first StartScheduler call. Later calls do nothing.
 */
using Quartz;
using Quartz.Impl;

namespace rPlanControl.bll
{
    /// <summary>The process's Quartz scheduler, started on first use.</summary>
    public static class QuartsSchedular
    {
        public static IScheduler _scheduler;

        public static void StartScheduler()
        {
            if (_scheduler == null)
            {
                _scheduler = new StdSchedulerFactory().GetScheduler().Result;
                _scheduler.Start().Wait();
            }
        }
    }
}
