using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace rPlanControl.dal.Entities
{
    /// <summary>An address that receives the new-work e-mail while Assigned.</summary>
    public partial class UserEmail
    {
        public int UserEmailId { get; set; }
        public string Email { get; set; }
        public bool? Assigned { get; set; }
    }
}
