/*
 * Reads one claim of the current user by the name of a ClaimProperty member.
 */
using System.Linq;
using Microsoft.AspNetCore.Http;
using rPlanControl.Common.Enum;

namespace rPlanControl.bll.Authorization
{
    public static class ClaimConfig
    {
        public static string GetClaim(HttpContext context, ClaimProperty property)
        {
            // For example, ClaimProperty.Role looks for the claim type "Role". A missing claim
            // gives null, and when there are several the first one is used.
            return context.User.Claims.FirstOrDefault(c => c.Type == property.ToString())?.Value;
        }
    }
}
