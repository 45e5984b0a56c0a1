#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Identity

    #line default
    #line hidden
    ;
    #line 2 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl

    #line default
    #line hidden
    ;
    #line 3 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.MultiLanguageResources

    #line default
    #line hidden
    ;
    #line 4 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.dal.Models

    #line default
    #line hidden
    ;
    #line 5 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.dal.Entities

    #line default
    #line hidden
    ;
    #line 6 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.dal

    #line default
    #line hidden
    ;
    #line 7 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.bll

    #line default
    #line hidden
    ;
    #line 8 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.Common

    #line default
    #line hidden
    ;
    #line 9 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia

    #line default
    #line hidden
    ;
    #line 10 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.Common.SyvinorEnums

    #line default
    #line hidden
    ;
    #line 11 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Options

    #line default
    #line hidden
    ;
    #line 12 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using System.Collections

    #line default
    #line hidden
    ;
    #line 13 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Machines

    #line default
    #line hidden
    ;
    #line 14 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Mixes

    #line default
    #line hidden
    ;
    #line 15 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Charts

    #line default
    #line hidden
    ;
    #line 16 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Plan

    #line default
    #line hidden
    ;
    #line 17 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Projects

    #line default
    #line hidden
    ;
    #line 18 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Project

    #line default
    #line hidden
    ;
    #line 19 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.dal.Models.Machines

    #line default
    #line hidden
    ;
    #line 20 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rpcweb.bridetia.Models.Trucks

    #line default
    #line hidden
    ;
    #line 21 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
    using rPlanControl.bll.Logic

    #line default
    #line hidden
    ;
#line default
#line hidden
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_PartialTest.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__PartialTest : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");

#nullable restore
#line 2 "/home/bravifen/Workspace/RpaperApp/Views/Work/_PartialTest.cshtml"
   ViewData["Title"] = "_PartialTest"; 

#line default
#line hidden
#nullable restore
            WriteLiteral("\r\n<h2>_PartialTest</h2>\r\ndfgdfug\r\nsdfdkf\r\nwehuegh\r\nwteer9y\r\n\r\n\r\n");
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
