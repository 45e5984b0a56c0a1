/*
 * Stores a permission by Name within a GroupName; GetAllUserGroups lists the distinct GroupName
 * values.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Permission
    {
        public int PermissionId { get; set; }
        public string Name { get; set; }
        public string GroupName { get; set; }
    }
}
