using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    public class ContractistesService
    {
        private readonly IConfiguration _configuration;

        public ContractistesService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<SubContractor> GetAll()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.OrderBy(s => s.Name).ToList();
        }

        /// <summary>The contractors of a work as a tree: pid is the contractor above, 0 at the top.</summary>
        public List<TreeDropDown> GetContractorWorkHierarchy(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkContractor.Where(w => w.WorkId == workId)
                .Select(w => new TreeDropDown { id = w.ContractorId, pid = w.ParentId ?? 0, name = w.Contractor.Name })
                .ToList();
        }
    }
}
