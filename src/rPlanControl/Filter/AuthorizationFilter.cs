/*
 * Action filter that sends users without a UserId claim back to Home/Index. Unless the action is
 * on a fixed list of public Home and Usuario actions, such a request gets a redirect instead of
 * running the action.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Linq;

namespace rPlanControl.Filter
{
    public class AuthorizationFilter : IActionFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            // The public actions are the login page, session check, error page and language switch
            // on Home, and the password and account activation flow on Usuario. Names are compared
            // with case-sensitive string equality.
            if (!((context.ActionDescriptor.RouteValues["controller"] == "Home" && context.ActionDescriptor.RouteValues["action"] == "Index")
                || (context.ActionDescriptor.RouteValues["controller"] == "Home" && context.ActionDescriptor.RouteValues["action"] == "SessionChecker")
                || (context.ActionDescriptor.RouteValues["controller"] == "Home" && context.ActionDescriptor.RouteValues["action"] == "Error")
                || (context.ActionDescriptor.RouteValues["controller"] == "Home" && context.ActionDescriptor.RouteValues["action"] == "SetLanguage")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "ForgotPassword")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "SendEmail")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "ConfirmEmail")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "ResetPassword")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "CreatePassword")
                || (context.ActionDescriptor.RouteValues["controller"] == "Usuario" && context.ActionDescriptor.RouteValues["action"] == "ActiveAccount")))
            {
                // A user counts as signed in only when a claim exists whose type is the name of
                // ClaimProperty.UserId; the claim's value is not checked.
                if (context.HttpContext.User.Claims.FirstOrDefault(item => item.Type == rPlanControl.Common.Enum.ClaimProperty.UserId.ToString()) == null)
                {
                    // Setting Result short-circuits the pipeline, so the requested action never
                    // runs.
                    context.Result = new RedirectToRouteResult(new
                    {
                        controller = "Home",
                        action = "Index"
                    });
                }
            }
        }

        /// <summary>
        /// Nothing happens after the action.
        /// </summary>
        public void OnActionExecuted(ActionExecutedContext context)
        {
        }
    }
}
