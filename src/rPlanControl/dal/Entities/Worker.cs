/*
 * Stores a worker's names, DNI number, type and photo file names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using rPlanControl.dal.Models;

namespace rPlanControl.dal.Entities
{
    public partial class Worker
    {
        public int WorkerId { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
        public string Dninumber { get; set; }
        /// <summary>
        /// Links the worker to a subcontractor; GetAllWorkers filters on this value and shows the
        /// text "Surnames, Names".
        /// </summary>
        public int? SubContractorId { get; set; }
        public int? WorkerType { get; set; }
        public string FrontPhotoName { get; set; }
        public string BackPhotoName { get; set; }

        /// <summary>
        /// These lists are not columns; they must be filled after loading and are null until then.
        /// </summary>
        [NotMapped]
        public List<DocumentModel> DocumentModelList { get; set; }
        [NotMapped]
        public List<WorkerDocument> WorkerDocumentList { get; set; }
    }
}
