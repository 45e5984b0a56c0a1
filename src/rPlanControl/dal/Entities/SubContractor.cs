using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class SubContractor
    {
        public int SubContractorId { get; set; }
        public string Name { get; set; }
    }
}
