/*
 * Stores a subcontractor's company and contact details, with optional type and ParentId values.
 * The two [NotMapped] lists, holding its workers and its documents, are not loaded with the row;
 * code must fill them each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    public partial class SubContractor
    {
        public int SubContractorId { get; set; }
        public string Name { get; set; }
        public string CommercialName { get; set; }
        public string Abbreviation { get; set; }
        public string Cif { get; set; }
        public string ContactPerson { get; set; }
        public string ContactPhone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// GetWorkerTypes uses this value: a value of 3 leaves out the salaried worker option.
        /// </summary>
        public int? SubContractorType { get; set; }
        public int? ParentId { get; set; }

        [NotMapped]
        public List<Worker> Worker { get; set; }
        [NotMapped]
        public List<SubContractorDocument> SubContractorDocumentList { get; set; }
    }
}
