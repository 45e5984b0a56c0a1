/*
 * Builds search results from a work, a worker or a subcontractor. Each constructor sets the kind,
 * a display text and a relative URL for the page that opens the item.
 */
using rPlanControl.Common;
using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    /// <summary>One search hit: what it is, its text and the page that opens it.</summary>
    public class IntelligenceSearchViewModel
    {
        public string Type { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }

        public IntelligenceSearchViewModel(Work work)
        {
            Type = "Work";
            // The text is Code, " - " and Alias; for example Code A12 and Alias Roof give "A12 -
            // Roof".
            Text = work.Code + " - " + work.Alias;
            // The id goes through Util.Encrypt, so its random IV makes each link different. The
            // Base64url text needs no further escaping in the query string.
            Url = "/Work/AddEditWork?s=" + Util.Encrypt(work.WorkId.ToString());
        }

        public IntelligenceSearchViewModel(Worker worker)
        {
            Type = "Worker";
            Text = worker.Surnames + ", " + worker.Names + " (" + worker.Dninumber + ")";
            // Unlike the other two links, this one carries the subcontractor id as a plain number
            // and points at that subcontractor's workers.
            Url = "/Worker/GetAllWorkers?Id=" + worker.SubContractorId;
        }

        public IntelligenceSearchViewModel(SubContractor subContractor)
        {
            Type = "SubContractor";
            Text = subContractor.Name;
            // The subcontractor id is encrypted, and freelancer carries the SubContractorType
            // value unchanged.
            Url = "/Document/Index?s=" + Util.Encrypt(subContractor.SubContractorId.ToString()) + "&freelancer=" + subContractor.SubContractorType;
        }
    }
}
