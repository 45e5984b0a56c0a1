/*
 * Claim type names; ClaimConfig.GetClaim matches claims by each member's name.
 */
namespace rPlanControl.Common.Enum
{
    public enum ClaimProperty
    {
        UserName,
        UserId,
        Code,
        Role,
        PermissionList,
        ContractorId
    }
}
