/*
 * Stores a login account with its Code, Email, Password, Token and RoleId, which the Role
 * navigation loads. ContractorId is optional.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class User
    {
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
        public int RoleId { get; set; }
        public int? ContractorId { get; set; }
        /// <summary>
        /// SaveUsuario does not copy IsLocked or PasswordExpiryDate, so an update keeps their
        /// stored values.
        /// </summary>
        public bool? IsLocked { get; set; }
        public DateTime? PasswordExpiryDate { get; set; }

        public virtual Role Role { get; set; }
    }
}
