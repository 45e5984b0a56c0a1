/*
 * One row of the workers list; SubContractorId is nullable, so a worker may have no subcontractor,
 * and SubContractorName sits beside it.
 */
namespace rPlanControl.dal.Models
{
    /// <summary>A row of the workers page.</summary>
    public class WorkerFilterVM
    {
        public int WorkerId { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
        public string Dninumber { get; set; }
        public int? SubContractorId { get; set; }
        public string SubContractorName { get; set; }
    }
}
