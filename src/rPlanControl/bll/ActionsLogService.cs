/*
 * Adds one ActionsLog row in a context of its own and reports whether the insert saved.
 */
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class ActionsLogService
    {
        private readonly IConfiguration _configuration;

        public ActionsLogService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public bool SaveActionsLog(ActionsLog actionsLog)
        {
            using var context = new RPlanControlContext(_configuration);
            context.ActionsLog.Add(actionsLog);
            // SaveChanges returns the number of rows written, so the result is true when the row
            // was inserted.
            return context.SaveChanges() > 0;
        }
    }
}
