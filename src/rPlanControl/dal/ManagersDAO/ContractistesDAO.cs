using System.Linq;
using Microsoft.Extensions.Configuration;

namespace rPlanControl.dal.ManagersDAO
{
    public class ContractistesDAO
    {
        private readonly IConfiguration _configuration;

        public ContractistesDAO(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>Id of the company's own entry among the subcontractors, 0 when there is none.</summary>
        public int GetSyvinorID()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.Where(s => s.Name == "Syvinor").Select(s => s.SubContractorId).FirstOrDefault();
        }
    }
}
