/*
 * Bundles one work, a list of works, a note and a Tree string.
 */
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    public class WorkViewModel
    {
        public Work Work { get; set; }
        public List<Work> Works { get; set; }
        public Note Note { get; set; }
        public string Tree { get; set; }
    }
}
