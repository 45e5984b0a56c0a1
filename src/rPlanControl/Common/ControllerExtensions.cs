/*
 * Renders a Razor view to a string instead of to the response. It finds the view through the
 * request's composite view engine, renders it into a StringWriter and returns the text, for
 * example to embed in JSON or an e-mail.
 */
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;

namespace rPlanControl.Common
{
    public static class ControllerExtensions
    {
        /// <summary>Renders a view of the controller to a string.</summary>
        public static async Task<string> RenderViewAsync<TModel>(this Controller controller, string viewName, TModel model, bool partial = false)
        {
            // This replaces the controller's own ViewData.Model, and the ViewContext below shares
            // that ViewData.
            controller.ViewData.Model = model;
            var engine = controller.HttpContext.RequestServices.GetRequiredService<ICompositeViewEngine>();
            // isMainPage is !partial, so by default the view renders as a main page with its
            // layout, and partial = true renders it bare.
            ViewEngineResult result = engine.FindView(controller.ControllerContext, viewName, !partial);
            using var writer = new StringWriter();
            var viewContext = new ViewContext(controller.ControllerContext, result.View, controller.ViewData, controller.TempData, writer, new HtmlHelperOptions());
            // Everything the view writes goes into the StringWriter, which is read after rendering
            // ends.
            await result.View.RenderAsync(viewContext);
            return writer.ToString();
        }
    }
}
