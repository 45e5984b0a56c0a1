/*
 * Action filter that reads the user's Role claim, asks UsuarioService for that role's permissions
 * in GroupName, and answers 403 when the claim is missing or the query returns none. Otherwise the
 * action runs.
 */
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using rPlanControl.Common.Enum;

namespace rPlanControl.bll.Authorization
{
    /// <summary>Lets through a user whose role holds a permission of the group; turns the others away.</summary>
    public class RoleGroupFilter : ActionFilterAttribute
    {
        public string GroupName { get; set; }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            string role = ClaimConfig.GetClaim(context.HttpContext, ClaimProperty.Role);
            // The service is built per request from the configuration in the request's services.
            var service = new UsuarioService(context.HttpContext.RequestServices.GetRequiredService<IConfiguration>());
            // A role claim that is not an integer makes int.Parse throw FormatException instead of
            // giving 403.
            if (role == null || !service.GetPermissionsForGroupByRoleId(int.Parse(role), GroupName).Any())
            {
                // Setting Result skips the action and sends this response.
                context.Result = new StatusCodeResult(StatusCodes.Status403Forbidden);
            }
        }
    }
}
