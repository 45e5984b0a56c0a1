namespace rPlanControl.dal.Models
{
    /// <summary>A document type with what a work asks of it (from contractors, from workers) and the states handed in.</summary>
    public class ContracatorDocumentModel
    {
        public int DocTypeId { get; set; }
        public string DocTypeName { get; set; }
        public string Abreviation { get; set; }
        public int? SubContractorDocId { get; set; }
        public int? SubContractorId { get; set; }
        public int? SubContDocState { get; set; }
        public int? SdWorkId { get; set; }
        public int InSubContract { get; set; }
        public int InWorker { get; set; }
        public int? WorkerDocState { get; set; }
    }
}
