#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work__DayWorkDetails), @"mvc.1.0.view", @"/Views/Work/_DayWorkDetails.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
#nullable restore
#line (1,2)-(2,34) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DayWorkDetails.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DayWorkDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Models.DayWorksVM>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null!;
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null!;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null!;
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
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("\r\n");
#nullable restore
#line (7,52)-(7,73) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
 Write(Html.HiddenFor(m => m.Work.WorkId, new { Id = "WorkId" }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n<style>\r\n    .button:hover {\r\n        color: #FFAA00;\r\n    }\r\n</style>\r\n\r\n<script>\r\n    $(function () {\r\n\r\n        var contractors = [];\r\n\r\n        $(\'#btnEditWork\').click(function () {\r\n            var wid = $(\'#WorkId\').val();\r\n\r\n            $.post(\"/Common/EncryptId\", { \"id\": wid }, function (encId) {\r\n                window.location.href = \'");
#nullable restore
#line (27,40)-(27,73) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                 Write(Url.Action("AddEditWork", "Work"));

#line default
#line hidden
#nullable disable
            WriteLiteral("' + '?s=' + encId;\r\n            });\r\n        });\r\n\r\n       \r\n\r\n        $('#btnSaveDayWork').click(function () {\r\n\r\n            $('#app_mask').fadeIn();\r\n            var workers = [];\r\n            var workId = $('#WorkId').val();\r\n            var pd = $('#DateStr').val();\r\n            \r\n            $('tr.day-workworker-row').each(function (index) {\r\n                var worker = {};\r\n                worker.workId = workId;\r\n                \r\n                //worker.planDate = moment(pd, 'MM-DD-YYYY').format('DD-MM-YYYY'); //to convert to C#\r\n\r\n                worker.planDate = moment($(\"#DateStr\").val(), 'MM-DD-YYYY').format(\"YYYY-MM-DD\");                     //moment(pd, 'MM-DD-YYYY');\r\n                worker.dayWorkPlanId = $(this).data('dwpid');\r\n                worker.workerId = $(this).data('worker');\r\n                worker.workWorkerId = $(this).data('id');\r\n                worker.planned = $(this).find('#dww-planned').is(':checked');\r\n                worker.assistStatus = $(this).find('#dww-assist').is" +
                "(':checked');\r\n                worker.workerNote = $(this).find('.dww-notes').val();\r\n                var cats = $(this).find('.CategoryDD').val();\r\n                worker.categories = (cats != null) ? cats.join(',') : '';\r\n                var machines = $(this).find('.MachineDD').val();\r\n                worker.machines = (machines != null) ? machines.join(',') : '';\r\n                worker.assistedBy = $(this).find(\"#dww-assistby\").val();\r\n\r\n                workers.push(worker);\r\n            });\r\n\r\n            var con = $(\"#contraId\").val();\r\n            var note = {};\r\n            note.noteId = $(\"#Note_NoteId\").val();\r\n\r\n            var data = {};\r\n            data.workers = workers;\r\n            data.workId = workId;\r\n            data.contractors = con;\r\n            data.unplanContractors = $(\"#unPlanContractors\").val();\r\n            data.newContractors = $(\"#newContractors\").val();\r\n           // data.dateStr = moment(pd, 'MM-DD-YYYY').format('DD-MM-YYYY');\r\n\r\n            var dd = moment($(\"#DateStr\").va" +
                "l(), 'MM-DD-YYYY').format(\"YYYY-MM-DD\"); // moment(pd, 'MM-DD-YYYY');\r\n            data.dateStr = dd;\r\n            data.note = note;\r\n            data.notes = $(\"#dayNote\").val();\r\n\r\n            $.ajax({\r\n                method: 'POST',\r\n                url: '/Work/SaveDayWork/',\r\n                data: JSON.parse(JSON.stringify(data)),\r\n                success: function (result) {\r\n                    $('#app_mask').fadeOut();                \r\n                    WorkWorkersList2Changed = false;\r\n                },\r\n                error: function () {\r\n                    $('#app_mask').fadeOut();\r\n                    swal(\r\n                        {\r\n                            title: \"");
#nullable restore
#line (93,36)-(93,85) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                              Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.error));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                            text: \"");
#nullable restore
#line (94,38)-(94,91) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                              Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.unsavedData));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                            type: \'error\',\r\n                            confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                            confirmButtonText: \"");
#nullable restore
#line (97,49)-(97,97) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                          Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.okay));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                        }\r\n                    );\r\n                    \r\n                    WorkWorkersList2Changed = true;\r\n                }\r\n            });\r\n        });\r\n\r\n\r\n        $(\"#assign\").click(function () {\r\n\r\n            $(\'#app_mask\').fadeIn();\r\n            var workid = $(\"#WorkId\").val();\r\n            var pd = $(\'#DateStr\').val();\r\n            var d = moment($(\"#DateStr\").val(), \'MM-DD-YYYY\').format(\"YYYY-MM-DD\");                         // moment(pd, \'MM-DD-YYYY\').format(\'DD-MM-YYYY\');\r\n            //var x = $(\'#SelectedCID\').val();\r\n\r\n\r\n\r\n            $.post(\"/Work/DayWorksContractorsFilter?dateStr=\" + d + \"&workId=\" + workid + \"&assigned=true\", function (result) {\r\n                \r\n                $(\"#divContractorTree\").html(result);\r\n                $(\".cf\").css(\"color\", \"\");\r\n                $(\"#assign\").css(\"color\", \"#ffaa00\");\r\n                $(\'#app_mask\').fadeOut();\r\n            });\r\n            $(\'#assign\').css(\'text-decoration\', \'underline\');\r\n            $(\'#todas\').css(\'text-decoration\', \'none\');\r\n        });\r\n\r\n        $(\"#todas\").click(function ()" +
                " {\r\n\r\n            $(\'#app_mask\').fadeIn();\r\n\r\n            var pd = $(\'#DateStr\').val();\r\n            //var d = moment(pd, \'MM-DD-YYYY\').format(\'DD-MM-YYYY\');\r\n\r\n            var d = moment($(\"#DateStr\").val(), \'MM-DD-YYYY\').format(\"YYYY-MM-DD\");   \r\n\r\n            $.get(\"/Work/DayWorks?date=\" + d + \"&workId=\" + $(\"#WorkId\").val() + \"&assigned=false\", function (view) {\r\n\r\n                window.history.pushState(\"\", \"\", \"/Work/DayWorks\");\r\n\r\n                $(\'#dayWorksPanel\').html(view);\r\n                $(\".cf\").css(\"color\", \"\");\r\n                $(\"#todas\").css(\"color\", \"#ffaa00\");              \r\n                $(\'#app_mask\').fadeOut();\r\n            });\r\n\r\n            $(\'#todas\').css(\'text-decoration\', \'underline\');\r\n            $(\'#assign\').css(\'text-decoration\', \'none\');\r\n        });\r\n\r\n\r\n\r\n        $(\'#btnUnplanDayWork\').click(function () {\r\n\r\n            $(\'#app_mask\').fadeIn();\r\n           \r\n            var workId = $(\'#WorkId\').val();\r\n            var pd = $(\'#DateStr\').va" +
                "l();\r\n            var planDate = moment($(\"#DateStr\").val(), 'MM-DD-YYYY').format(\"YYYY-MM-DD\");    \r\n\r\n            $.post(\"/Work/DeleteDayPlan\", { \"workId\": workId, \"planDate\": planDate }, function (result) {\r\n                $('#app_mask').fadeOut();\r\n                swal(\"");
#nullable restore
#line (154,22)-(154,81) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                 Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.notPlannedCorrectly));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n\r\n                var d1 = moment($(\"#DateStr\").val(), 'MM-DD-YYYY').format(\"YYYY-MM-DD\");\r\n\r\n                $.get(\"/Work/DayWorks?date=\" + JSON.parse(JSON.stringify(d1)), function (view) {\r\n\r\n                    window.history.pushState(\"\", \"\", \"/Work/DayWorks\");\r\n\r\n                    $('#dayWorksPanel').html(view);\r\n                    $('#app_mask').fadeOut();\r\n                });\r\n            });\r\n            \r\n        });\r\n\r\n    });\r\n</script>\r\n\r\n\r\n\r\n\r\n\r\n");
#nullable restore
#line (181,1)-(181,101) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
Write(Html.HiddenFor(m =>m.Note.NoteId));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "b55b7a810bb447d4a0411cdb381885f676ad9dea285b269e47a8057616b2db5912162", async() => {
                WriteLiteral("\r\n\r\n    <div class=\"row\" style=\"margin-bottom: 5px !important;margin-top: 5px !important;\">\r\n        <!--Contractors-->\r\n        <div class=\"col-md-3 p-l-0\">\r\n            <div class=\"card card-box m-l-0 m-r-0\">\r\n                <div class=\"panel-border panel-warning\">\r\n\r\n                    <div class=\"panel-heading \">\r\n                        <div>\r\n\r\n\r\n");
#nullable restore
#line (199,32)-(199,48) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                             if (Model.Work != null)
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                            <ol class=\"breadcrumbNew pull-right\">\r\n                                <li class=\"icon-list-demo\">\r\n                                    <a id=\"btnAddWorkContractor\" class=\"button iconAnimation btnAdd\" style=\"line-height:25px;\" data-type=\"M\"><i class=\"fa fa-plus\"></i></a>\r\n                                </li>\r\n                            </ol>\r\n");
#nullable restore
#line (205,32)-(205,33) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                            <h4 class=\"panel-title\">\r\n                                ");
#nullable restore
#line (207,33)-(207,83) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                           Write(rPlanControl.MultiLanguageResources.Resource.contractor);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                &nbsp; &nbsp; &nbsp; <button type=\"button\" id=\"assign\" class=\"button cf\" style=\"color:#ffaa00\">");
#nullable restore
#line (208,148)-(208,200) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                                                                                       Write(rPlanControl.MultiLanguageResources.Resource.lblPlanned);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button> / <button type=\"button\" class=\"button cf\"");
            BeginWriteAttribute("href", " href=\"", 8111, "\"", 8118, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"todas\">");
#nullable restore
#line (208,261)-(208,311) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                                                       Write(rPlanControl.MultiLanguageResources.Resource.lblAll);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button> &nbsp; &nbsp; &nbsp;\r\n                            </h4>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"panel-body\" id=\"divContractorTree\" style=\"height:210px;overflow-y:auto;\">\r\n                        ");
#nullable restore
#line (212,25)-(212,86) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                   Write(Html.Partial("_ContractorsTreeView2"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                        <input type=\"hidden\" id=\"workersFiltertype\" value=\"1\" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"card card-box m-r-0 m-l-0\" style=\"margin-top:15px;\">\r\n                <div class=\"panel panel-border panel-warning\">\r\n                    <div class=\"panel-heading\">\r\n                        <h2 class=\"panel-title\">");
#nullable restore
#line (219,51)-(219,95) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                          Write(rPlanControl.MultiLanguageResources.Resource.notes);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\r\n                    </div>\r\n                    <div class=\"panel-body\" style=\"height:200px;overflow-y:auto;\">\r\n                        ");
#nullable restore
#line (221,25)-(221,128) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                   Write(Html.TextAreaFor(m => m.Note.Notes, new{@class = "form-control",rows = 9,Id="dayNote"}));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n            <!--Workers-->\r\n        <div class=\"col-md-9 p-r-0\">\r\n            <div class=\"card card-box m-r-0 m-l--5\">\r\n                <div class=\"panel-border panel-warning\">\r\n                    <div class=\"panel-heading\">\r\n                        <h2 class=\"panel-title\">\r\n                            ");
#nullable restore
#line (231,29)-(231,70) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                       Write(rPlanControl.MultiLanguageResources.Resource.employee);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                            &nbsp; &nbsp; &nbsp; <button type=\"button\" id=\"planedWorkers\" class=\"button wf\" style=\"color:#ffaa00\">");
#nullable restore
#line (232,143)-(232,195) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                                                                                      Write(rPlanControl.MultiLanguageResources.Resource.lblPlanned);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button> / <button type=\"button\" id=\"assignedWorkers\" class=\"button wf\">");
#nullable restore
#line (232,258)-(232,310) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                                                                              Write(rPlanControl.MultiLanguageResources.Resource.lblAssisted);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button> / <button type=\"button\" class=\"button wf\" id=\"allWorkers\">");
#nullable restore
#line (232,372)-(232,422) "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DayWorkDetails.cshtml"
                                                                                   Write(rPlanControl.MultiLanguageResources.Resource.lblAll);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button> &nbsp; &nbsp; &nbsp;\r\n                        </h2>\r\n                    </div>\r\n                    <div class=\"panel-body\" id=\"divAddEditWorker\" style=\"height:465px;overflow-y:scroll;\">\r\n");
            WriteLiteral("                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <!--Notes-->\r\n");
            WriteLiteral("\r\n");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n\r\n");
            WriteLiteral("\r\n");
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
        #nullable disable
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #nullable restore
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("work-details-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
