using System;
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.dal.Models
{
    /// <summary>A day of planning: the works that day, the chosen work, its contractor tree, note and workers.</summary>
    public class DayWorksVM
    {
        public List<Work> Works { get; set; }
        public Work Work { get; set; }
        public int WorkId { get; set; }
        public DateTime Date { get; set; }
        public string DateStr { get; set; }
        public string Tree { get; set; }
        public Note Note { get; set; }
        public string Notes { get; set; }
        public List<DayWorkWorker> Workers { get; set; }
        public string Contractors { get; set; }
        public string UnplanContractors { get; set; }
        public string NewContractors { get; set; }
    }
}
