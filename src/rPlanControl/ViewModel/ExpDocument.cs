using System;

namespace rPlanControl.ViewModel
{
    /// <summary>A row of the expiring-documents list; DocType 1 is a worker's document, 2 a contractor's.</summary>
    public class ExpDocument
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DocumentTypeName { get; set; }
        public DateTime? UploadedDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Note { get; set; }
        public string Document { get; set; }
        public int DocType { get; set; }
        public int? Approved { get; set; }
    }
}
