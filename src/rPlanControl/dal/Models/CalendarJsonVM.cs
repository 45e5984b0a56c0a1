/*
 * Represents one tree node with a text, an href, a type and its child nodes.
 */
using System.Collections.Generic;

namespace rPlanControl.dal.Models
{
    /// <summary>A calendar as a bootstrap-treeview node.</summary>
    public class CalendarJsonVM
    {
        public string text { get; set; }
        public string href { get; set; }
        public string type { get; set; }
        /// <summary>
        /// Starts empty so children can be added at once, and a leaf node still serialises with an
        /// empty nodes array.
        /// </summary>
        public List<CalendarJsonVM> nodes { get; set; } = new List<CalendarJsonVM>();

        public CalendarJsonVM(string text, string href, string type)
        {
            this.text = text;
            this.href = href;
            this.type = type;
        }
    }
}
