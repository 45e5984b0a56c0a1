#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;

#line 1 "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DaysPlan.cshtml"
using rPlanControl.BLL.Models;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DaysPlan.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DaysPlan : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<style>\r\n   td,th {\r\n        text-align: center;\r\n    }\r\n</style>\r\n\r\n<div class=\"col-lg-12\">\r\n\r\n    <table class=\"table table-responsive table-hover\">\r\n        <thead>\r\n            <tr>\r\n                <th></th>\r\n                <th>");
            Write(rPlanControl.MultiLanguageResources.Resource.plan);
            WriteLiteral("</th>\r\n                <th>");
            Write(rPlanControl.MultiLanguageResources.Resource.assigned);
            WriteLiteral("</th>\r\n                <th>");
            Write(rPlanControl.MultiLanguageResources.Resource.authorized);
            WriteLiteral("</th>\r\n            </tr>\r\n        </thead>\r\n        <tbody>\r\n            <tr>\r\n                <td>L 1/4</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n            </tr>\r\n            <tr>\r\n                <td>M 2/4</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n            </tr>\r\n            <tr>\r\n                <td>X 3/4</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n            </tr>\r\n            <tr>\r\n                <td>L 4/4</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n                <td>x</td>\r\n            </tr>\r\n        </tbody>\r\n\r\n    </table>\r\n\r\n</div>\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
