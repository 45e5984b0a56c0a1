using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace rPlanControl.dal.Entities
{
    /// <summary>A worker on a work: its authorisation status and its categories (comma-separated ids).</summary>
    public partial class WorkWorker
    {
        public int WorkWorkerId { get; set; }
        public int? WorkerId { get; set; }
        public int? WorkId { get; set; }
        public int? Status { get; set; }
        public string CategoryName { get; set; }

        public virtual Worker Worker { get; set; }

        [NotMapped]
        public List<SelectListItem> CategoryItemList { get; set; }
    }
}
