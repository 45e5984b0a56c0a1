#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work__DayWorksPanel), @"mvc.1.0.view", @"/Views/Work/_DayWorksPanel.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Collections.Generic;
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

    #line default
    #line hidden
    #line 10 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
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

    #line default
    #line hidden
    #line 14 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 15 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 16 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 17 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 18 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 19 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 20 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 21 "/home/bravifen/Workspace/RpaperApp/Views/_ViewImports.cshtml"

    #line default
    #line hidden

#line default
#line hidden
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DayWorksPanel.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DayWorksPanel : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Models.DayWorksVM>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");

            WriteLiteral("\r\n");

            
            #line 5 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
  
    var firstWorkId = 0;
    var firstWorkDisName = "";
    if(Model.Work != null && Model.Work.WorkId > 0) {
        firstWorkId = Model.Work.WorkId;
        firstWorkDisName = Model.Work.Alias;
    }

#line default
#line hidden
#nullable restore
            WriteLiteral(@"
<script>

    $(function () {

        if (selectedWork_fix > 0)
        {
            $('button[data-id=""'+selectedWork_fix+'""]').addClass(""work-btn-selected"");
        }
        else {
            $('button[data-id=""");
#nullable restore
#line 20 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                          Write(firstWorkId);

#line default
#line hidden
#nullable restore
            WriteLiteral("\"]\').addClass(\"work-btn-selected\");\r\n        }\r\n\r\n        $(\'.work-btn\').click(function () {\r\n            var el = this;\r\n            selectedWork_fix = $(el).data(\'id\');\r\n            if (WorkWorkersList2Changed) {\r\n                //Save prompt\r\n                swal({\r\n                    title: \"");
#nullable restore
#line 29 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.unsavedChanges));

#line default
#line hidden
#nullable restore
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 30 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.saveChangeConfirmation));

#line default
#line hidden
#nullable restore
            WriteLiteral("\",\r\n                    type: \"warning\",\r\n                    showCancelButton: true,\r\n                    confirmButtonClass: \"btn-primary\",\r\n                    confirmButtonText: \"");
#nullable restore
#line 34 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.save));

#line default
#line hidden
#nullable restore
            WriteLiteral("\",\r\n                    cancelButtonText: \"");
#nullable restore
#line 35 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.cancel));

#line default
#line hidden
#nullable restore
            WriteLiteral(@""",
                    closeOnConfirm: true,
                    closeOnCancel: true
                },
                function (isConfirm) {
                    if (isConfirm) {
                        $('#btnSaveDayWork').click();
                    }
                    else {
                        WorkWorkersList2Changed = false;
                        changeWork(el);
                    }
                });
            }
            else {
                changeWork(this);
            }
        });

        $(""#workName"").click(function () {

        });

        function changeWork(el) {
            $('.work-btn').removeClass(""work-btn-selected"");
            $(el).addClass(""work-btn-selected"");

            $('#app_mask').fadeIn();
            var wid = $(el).data('id');

            var date = $(""#DateStr"").val();
            var d = new Date(date).toDateString(""MM-DD-yyyy"");
            var d1 = moment($(""#DateStr"").val(), 'MM-DD-YYYY').format(""YYYY-MM-DD"");

 ");
            WriteLiteral(@"           $.get(""/Work/DayWorks?date="" + JSON.parse(JSON.stringify(d1)) + ""&workId="" + wid, function (view) {
                window.history.pushState("""", """", ""/Work/DayWorks"");
                $('#dayWorksPanel').html(view);
                $('#app_mask').fadeOut();
            });
        }
    });

</script>

<!--Work List-->
<div class=""card card-box m-l-0 m-r-0 day-work-card-join m-b-5"">
    <div class=""panel-heading"" style=""padding: 0;"">
        <div class=""dayworkobra"">
            <div class=""row breadcrumbs-top"" style=""margin: 5px 0px 0px !important;"">
");
#nullable restore
#line 76 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                 if (Model.Work != null && !string.IsNullOrEmpty(Model.Work.Alias))
                {

#line default
#line hidden
#nullable restore
            WriteLiteral("                    <div class=\"breadcrumb-wrapper col-xs-10\">\r\n                        <ol class=\"breadcrumb m-b-10\" style=\"margin: 0px !important;padding: 0;\">\r\n\r\n                            <li class=\"breadcrumb-item active headerlinkActive\" style=\"cursor:pointer\">\r\n                                <a class=\"panel-title\" id=\"workAlias\" data-id=\"");
#nullable restore
#line 81 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                                                          Write(Model.Work.WorkId);

#line default
#line hidden
#nullable restore
            WriteLiteral("\">");
#nullable restore
#line 81 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                                                                        Write(Model.Work.Abbreviation);

#line default
#line hidden
#nullable restore
            WriteLiteral(" - ");
#nullable restore
#line 81 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                                                                                                     Write(Model.Work.Code);

#line default
#line hidden
#nullable restore
            WriteLiteral(" - ");
#nullable restore
#line 81 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                                                                                                                           Write(Model.Work.DisplayName);

#line default
#line hidden
#nullable restore
            WriteLiteral("</a>\r\n                            </li>\r\n                        </ol>\r\n                    </div>\r\n");
#nullable restore
#line 85 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                }

#line default
#line hidden
#nullable restore
            WriteLiteral("\r\n                <div class=\"p-r-0\" style=\"margin-bottom:0px !important\">\r\n                    <div class=\"col-lg-1\">\r\n                        <button id=\"btnUnplanDayWork\" class=\"btn btn-default waves-effect waves-light fa-pull-right btn-login-submit\" style=\"width: 100%;display:none\"><span class=\"fa fa-times\"></span> ");
#nullable restore
#line 88 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                    Write(rPlanControl.MultiLanguageResources.Resource.unplan);

#line default
#line hidden
#nullable restore
            WriteLiteral("</button>\r\n                    </div>\r\n                    <div class=\"col-lg-1 pull-right\">\r\n                        <button id=\"btnSaveDayWork\" class=\"btn btn-primary waves-effect waves-light fa-pull-right btn-login-submit hidden\" style=\"width: 100%\"><span class=\"fa fa-save\"></span> ");
#nullable restore
#line 91 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                               Write(rPlanControl.MultiLanguageResources.Resource.save);

#line default
#line hidden
#nullable restore
            WriteLiteral("</button>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"row breadcrumb-top\" style=\"margin-top: 0 !important;\">\r\n                <div class=\"panel-title\" style=\"overflow: overlay; padding: 5px 0;\">\r\n");
#nullable restore
#line 96 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                     foreach (var work in Model.Works)
                    {
                        string backgroundColor = "bg-" + ((rPlanControl.Common.SyvinorEnums.BackgroundColor)work.ColorId.GetValueOrDefault());

#line default
#line hidden
#nullable restore
            WriteLiteral("                        <div class=\"col-md-1 week-weekly-col\">\r\n                            <button");
            BeginWriteAttribute("class", " class=\"", 4670, "\"", 4766, 9);
            WriteAttributeValue("", 4678, "btn", 4678, 3, true);
            WriteAttributeValue(" ", 4681, "btn-sm", 4682, 7, true);
            WriteAttributeValue(" ", 4688, "btn-rounded", 4689, 12, true);
            WriteAttributeValue(" ", 4700, "waves-effect", 4701, 13, true);
            WriteAttributeValue(" ", 4713, "m-b-5", 4714, 6, true);
            WriteAttributeValue(" ", 4719, "work-btn", 4720, 9, true);
#nullable restore
#line 98 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
WriteAttributeValue(" ", 4728, backgroundColor, 4729, 6, false);

#line default
#line hidden
#nullable restore
            WriteAttributeValue(" ", 4735, "btn-login-submit", 4736, 17, true);
            WriteAttributeValue(" ", 4752, "rounded-label", 4753, 14, true);
            EndWriteAttribute();
            WriteLiteral(" data-id=\"");
#nullable restore
#line 99 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                                       Write(work.WorkId);

#line default
#line hidden
#nullable restore
            WriteLiteral("\" data-toggle=\"tooltip\" data-placement=\"top\"");
            BeginWriteAttribute("title", " title=\"", 4833, "\"", 4858, 1);
#nullable restore
#line 99 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
WriteAttributeValue("", 4841, work.DisplayName, 4841, 17, false);

#line default
#line hidden
#nullable restore
            EndWriteAttribute();
            WriteLiteral(">\r\n                                ");
#nullable restore
#line 100 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                           Write(work.Abbreviation);

#line default
#line hidden
#nullable restore
            WriteLiteral("\r\n                            </button>\r\n                        </div>\r\n");
#nullable restore
#line 102 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
                    }

#line default
#line hidden
#nullable restore
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!--Selected Work Details-->\r\n<div class=\"panel-body p-l-0 p-r-0 p-t-0\" id=\"dayWorkDetails\">\r\n    ");
#nullable restore
#line 111 "/home/bravifen/Workspace/RpaperApp/Views/Work/_DayWorksPanel.cshtml"
Write(Html.Partial("_DayWorkDetails", Model));

#line default
#line hidden
#nullable restore
            WriteLiteral("\r\n</div>");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Models.DayWorksVM> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
