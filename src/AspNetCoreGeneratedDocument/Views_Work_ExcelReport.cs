/*
 * Registers /Views/Work/ExcelReport.cshtml as a view with a dynamic model whose ExecuteAsync
 * writes nothing, so rendering it yields no content from this page itself.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work_ExcelReport), @"mvc.1.0.view", @"/Views/Work/ExcelReport.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
using rPlanControl;
#nullable disable
#nullable restore
#nullable disable
#nullable restore
using rPlanControl.Models;
#nullable disable
#nullable restore
using rPlanControl.MultiLanguageResources;
#nullable disable
#nullable restore
#nullable disable
#nullable restore
#nullable disable
#nullable restore
#nullable disable
#nullable restore
using rPlanControl.dal.Models;
#nullable disable
#nullable restore
using Microsoft.Extensions.Localization;
#nullable disable
#nullable restore
using Microsoft.AspNetCore.Mvc.Localization;
#nullable disable
#nullable restore
using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable disable
    /// <summary>
    /// Page typed to dynamic, so any model object can be passed to it. Nothing in this class reads
    /// the model.
    /// </summary>
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/ExcelReport.cshtml")]
    internal sealed class Views_Work_ExcelReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Has an empty body, so it completes at once and writes no output.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// The injected helpers are set by the page activator before ExecuteAsync, and none of them
        /// are used here.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        #nullable restore
        /// <summary>
        /// Html is typed to dynamic to match the page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
