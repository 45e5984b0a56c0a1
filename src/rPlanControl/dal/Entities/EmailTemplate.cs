using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class EmailTemplate
    {
        public int TemplateId { get; set; }
    }
}
