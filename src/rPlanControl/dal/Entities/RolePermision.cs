/*
 * Links a RoleId to a PermissionId, one row for each pair.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class RolePermision
    {
        public int RolePermisionId { get; set; }
        public int RoleId { get; set; }
        public int PermissionId { get; set; }
    }
}
