using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class DayWorkWorker
    {
        public int DayWorkWorkerId { get; set; }
        public string Categories { get; set; }
        public string Machines { get; set; }
    }
}
