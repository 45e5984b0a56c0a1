/*
 * Data holder for a manually triggered email: an event type given both as enum and as number, plus
 * work, contractor, worker and plan date.
 */
using rPlanControl.Common;

namespace rPlanControl.Models
{
    public class ManualEmail
    {
        public SyvinorEnums.EventType EventType { get; set; }
        public int EventTypeNumeric { get; set; }
        public string Event {get; set;}
        public int WorkId { get; set; }
        public int ContractorId { get; set; }
        public System.DateTime PlanDate { get; set; }
        public int WorkerId { get; set; }
    }
}
