using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class WorkService
    {
        private readonly IConfiguration _configuration;

        public WorkService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>All works; with pending true, only those still to accept (Status 0).</summary>
        public List<Work> GetAllWorks(bool? pending = null)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => pending != true || w.Status == 0).ToList();
        }
    }
}
