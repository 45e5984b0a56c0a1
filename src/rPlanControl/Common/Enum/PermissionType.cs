/*
 * Declares a single permission kind, EditRole, with no explicit value.
 */
namespace rPlanControl.Common.Enum
{
    public enum PermissionType
    {
        EditRole
    }
}
