using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Work
    {
        public int WorkId { get; set; }
        public string Code { get; set; }
        public string Alias { get; set; }
        public int? ColorId { get; set; }
        public int? Status { get; set; }
    }
}
