#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work__WeeklyWorkPlanPopup), @"mvc.1.0.view", @"/Views/Work/_WeeklyWorkPlanPopup.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Identity;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.MultiLanguageResources;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.dal.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.dal.Entities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.dal;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.bll;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using rPlanControl.Common;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"
using Microsoft.Extensions.Options;

#line default
#line hidden
#nullable disable
#nullable restore
#line 12 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 19 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 20 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 21 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_WeeklyWorkPlanPopup.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__WeeklyWorkPlanPopup : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<rPlanControl.dal.Entities.Work>>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"
<style>
    .dateList {
        padding: 0;
        display: flex;
        align-items: flex-end;
        justify-content: space-between; /*flex-start;*/
    }

    .dateList div {
        margin-right: 10px;
        padding-left: 21px;
    }

    .workList {
        display: flex;
        flex-direction: column;
        align-items: flex-start;
        justify-content: flex-start;
        width: 100%;
        height: 300px;
        overflow-y: scroll;
        padding: 5px 0px;
        /*padding: 7px;
        border-radius: 5px;
        border: 1px solid #fa0;*/
    }

    .workList div {
        padding: 5px;
        padding-left: 21px;
    }

    .workcolums {
        columns: 4;
        width: 100%;
        -webkit-columns: 4;
        -moz-columns: 4;
    }

    .workcheckbox {
        margin-bottom: 15px;
        /*margin-top: 0;
        list-style-type:none;*/
    }

</style>

");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "3feef060e0d03ddb86be3f6b693da3d06a1fa8d0ef9fb471f965b84dbd2cf3274373", async() => {
                WriteLiteral(@"
    <div class=""modal-content"" style=""padding:10px;"">
        <div class=""modal-header"" style=""margin: 0 0 5px 0 !important;"">
            <button type=""button"" class=""close cancel"" data-dismiss=""modal"">&times;</button>
            <h4 class=""modal-title"">");
#nullable restore
#line 73 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                               Write(rPlanControl.MultiLanguageResources.Resource.frmAddWorkToWeek);

#line default
#line hidden
#nullable restore
                WriteLiteral("</h4>\r\n        </div>\r\n        <div class=\"modal-body\">\r\n            <div class=\"row\">\r\n                <div class=\"col-md-12\">\r\n                    <div class=\"form-group\">\r\n                        <div class=\"dateList\">\r\n");
#nullable restore
#line 79 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                             int count = 0;
                             foreach (var item in ViewBag.DateList)
                                {

#line default
#line hidden
#nullable restore
                WriteLiteral(@"                                    <div class=""checkbox checkbox-warning"" width=""13%"">
                                        <input type=""checkbox"" name=""Status""");
                BeginWriteAttribute("value", " value=\"", 1826, "\"", 1836, 1);
#nullable restore
#line 83 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
WriteAttributeValue("", 1834, count, 1834, 2, false);

#line default
#line hidden
#nullable restore
                EndWriteAttribute();
                WriteLiteral(@" data-parsley-multiple=""Status"" data-parsley-id=""5"">
                                        <label>
                                            ");
#nullable restore
#line 85 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                       Write(item);

#line default
#line hidden
#nullable restore
                WriteLiteral(@"
                                        </label>
                                    </div>
");
#nullable restore
#line 88 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                    count++;
                                }

#line default
#line hidden
#nullable restore
                WriteLiteral(@"                        </div>
                    </div>
                </div>
            </div>
            <div class=""row"">
                <div class=""col-md-12"">

                </div>
            </div>
            <div class=""row"">
                <div class=""col-md-12"">
                    <div class=""form-group"">
                        <div class=""workList"">
                            <ul class=""workcolums"">
");
#nullable restore
#line 103 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                 foreach (var item in Model)
                                {

#line default
#line hidden
#nullable restore
                WriteLiteral(@"                                        <li class=""checkbox checkbox-warning workcheckbox"">
                                            <input type=""checkbox"" name=""Status""");
                BeginWriteAttribute("value", " value=\"", 2918, "\"", 2942, 1);
#nullable restore
#line 106 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
WriteAttributeValue("", 2926, item.WorkId, 2926, 16, false);

#line default
#line hidden
#nullable restore
                EndWriteAttribute();
                WriteLiteral(@" data-parsley-multiple=""Status"" data-parsley-id=""5"">
                                            <label>
                                                ");
#nullable restore
#line 108 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                           Write(item.Code);

#line default
#line hidden
#nullable restore
                WriteLiteral("  -   ");
#nullable restore
#line 108 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                                             Write(item.DisplayName);

#line default
#line hidden
#nullable restore
                WriteLiteral("\r\n                                            </label>\r\n                                        </li>\r\n");
#nullable restore
#line 111 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
                                }

#line default
#line hidden
#nullable restore
                WriteLiteral(@"                            </ul>
                            </div>
                    </div>
                </div>
            </div>

        </div>
        <div class=""modal-footer"">
            <button type=""button"" id=""calendarSaveBtn"" onclick=""SavePlanWorkFromWeekView()"" class=""btn btn-primary save-event waves-effect waves-light"">
            ");
#nullable restore
#line 120 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
       Write(rPlanControl.MultiLanguageResources.Resource.okay);

#line default
#line hidden
#nullable restore
                WriteLiteral(@"
            </button>
            <button type=""button"" class=""btn btn-default waves-effect cancel"" data-dismiss=""modal"">
            ");
#nullable restore
#line 122 "/home/bravifen/Workspace/RpaperApp/Views/Work/_WeeklyWorkPlanPopup.cshtml"
       Write(rPlanControl.MultiLanguageResources.Resource.cancel);

#line default
#line hidden
#nullable restore
                WriteLiteral("\r\n            </button>\r\n        </div>\r\n    </div>\r\n");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<List<rPlanControl.dal.Entities.Work>> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
