/*
 * Plain holder for the signed-in user's identity, role and permission ids, with no logic; MedicoId
 * is its only nullable number.
 */
using System.Collections.Generic;

namespace rPlanControl.bll.Authorization
{
    public class CurrentUserContext
    {
        public int UserId { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public int? MedicoId { get; set; }
        public string Coordinador { get; set; }
        public int RoleId { get; set; }
        public List<int> Permissions { get; set; }
    }
}
