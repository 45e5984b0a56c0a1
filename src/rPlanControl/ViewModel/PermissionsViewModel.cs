/*
 * Carries a role id, a list of permissions and the role's selected RolePermision rows.
 */
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.ViewModel
{
    public class PermissionsViewModel
    {
        public int RoleId { get; set; }
        public List<Permission> Permissions { get; set; }
        public List<RolePermision> SelectedPermissions { get; set; }
    }
}
