/*
 * Bundles lists of works, subcontractors and categories with one selected subcontractor.
 */
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    public class WorkerViewModel
    {
        public List<Work> WorkList { get; set; }
        public List<SubContractor> SubContractorList { get; set; }
        public List<Category> CategoryList { get; set; }
        public SubContractor SubContractor { get; set; }
    }
}
