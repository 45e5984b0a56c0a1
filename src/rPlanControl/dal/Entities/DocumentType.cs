using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>A kind of document that contractors or workers must hand in.</summary>
    public partial class DocumentType
    {
        public int DocumentTypeId { get; set; }
        public string Name { get; set; }
        public string Abreviation { get; set; }
        public string Note { get; set; }
        public int General { get; set; }
        public int Specific { get; set; }
        public int Freelancer { get; set; }
        public int AuthWork { get; set; }
        public int AuthPay { get; set; }
        public int Subsanable { get; set; }
        public int NeverExpired { get; set; }
        public string Attachments { get; set; }

        /// <summary>The same flag as Freelancer, under the name the controller reads.</summary>
        [NotMapped]
        public int Autonoma { get => Freelancer; set => Freelancer = value; }
    }
}
