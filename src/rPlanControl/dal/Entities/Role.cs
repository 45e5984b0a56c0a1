/*
 * Stores a role name; GetAllRoles lists roles in RoleId order.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Role
    {
        public int RoleId { get; set; }
        public string Name { get; set; }
    }
}
