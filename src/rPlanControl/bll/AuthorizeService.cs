/*
 * Reads a worker's authorisation status on a work from the WorkWorker link table.
 */
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;

namespace rPlanControl.bll
{
    public class AuthorizeService
    {
        private readonly IConfiguration _configuration;

        public AuthorizeService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>The worker's authorisation on the work: 0 not authorised, 1 authorised, 2 authorised with incidences.</summary>
        public int AuthorizeWorker(int workerId, int subContractorId, int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            // The row must match the worker, the work and the worker's subcontractor together.
            // With no matching row, or a null Status, the result is 0, so "not authorised" and
            // "not linked" look the same.
            return context.WorkWorker.Where(w => w.WorkerId == workerId && w.WorkId == workId && w.Worker.SubContractorId == subContractorId)
                .Select(w => w.Status).FirstOrDefault() ?? 0;
        }
    }
}
