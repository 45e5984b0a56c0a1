/*
 * Renders the work plan page for a Plan model as one HTML response: an inline jQuery script, a
 * breadcrumb header with a save button, a form with a work dropdown and two date fields, the
 * day-work details partial, two empty modal containers and a style block. ExecuteAsync writes the
 * markup in document order and fills in localized strings from Resource, model values and action
 * URLs. The form section is captured in a tag-helper scope and run through the form tag helpers
 * before it is written. In the browser, the script checks the date range, asks /Plan/CheckValidity
 * whether the period is free, posts the plan with its worker rows and contractors to
 * /Plan/SaveWorkPlan, shows email notification modals for contractors added in this session, and
 * then returns to the monthly plan.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Plan_WorkPlan), @"mvc.1.0.view", @"/Views/Plan/WorkPlan.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Builder;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Routing;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
#nullable restore
#line 5 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Configuration;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using rPlanControl;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
    using Microsoft.Extensions.Localization;
#nullable restore
#line 12 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using rPlanControl.MultiLanguageResources;

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using rPlanControl.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 19 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 20 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.SignalR;

#line default
#line hidden
#nullable disable
#nullable restore
#line 21 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 22 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 23 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Authentication.Cookies;

#line default
#line hidden
#nullable disable
#nullable restore
#line 24 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Authentication;

#line default
#line hidden
#nullable disable
#nullable restore
#line 25 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    // Razor page typed to rPlanControl.dal.Entities.Plan; the Identifier metadata ties it to the
    // same view path named in the assembly-level attribute, so the view engine resolves that path
    // to this class.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Plan/WorkPlan.cshtml")]
    [System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Plan_WorkPlan : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Entities.Plan>
    #nullable disable
    {
        /// <summary>
        /// Constant id attribute for the form element; it is added to the form's execution context
        /// so the rendered form carries id="work-details-form".
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("work-details-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Context of the form tag currently being rendered; it is set by the scope manager's Begin
        /// call and restored by its End call.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Runs every tag helper added to an execution context, in the order they were added.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use, so the page's writing-scope callbacks are only bound once
        /// rendering has begun.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    // Start/EndTagHelperWritingScope redirect output into a buffer, so the form
                    // body becomes the tag helper's child content instead of going straight to the
                    // response.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Tag helper instances for the single form on the page; they are created and attached
        /// during each render.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Builds the page top to bottom; every Write and WriteLiteral call appends to the response
        /// in order, so the script block ends up ahead of the elements it binds to, and that is why
        /// its code runs inside $(function(){}).
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 2 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
  
    // Set before any output is written, so anything that reads ViewBag.Title later in this request
    // sees the localized page title.
    ViewBag.Title = Resource.titleWorkPlan;

#line default
#line hidden
#nullable disable
            // The script opens here; newContractors is replaced by the add-contractor dialog and
            // read after a save to decide which contractors get an email. When the start date
            // changes to a day after a chosen end date, a warning is shown; unlike the end-date
            // handler below, the start field is not cleared.
            WriteLiteral(@"
<script>
    $(function () {

        let newContractors = new Array();

        $(""#datepicker1"").datepicker(datePickerOptions).on(""changeDate"", function (ev) {

            var begD = $('#datepicker1').datepicker('getDate');
            var endD = $('#datepicker2').datepicker('getDate');

            if (endD!=null && begD > endD) {
                swal({
                    title: """);
#nullable restore
#line 16 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                       // The resource text is inserted raw inside a double-quoted JavaScript
                       // string, so it must not contain double quotes, backslashes or line breaks.
                       Write(Html.Raw(Resource.startTieEndTimeNotValid));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""",
                    type: ""warning"",
                    confirmButtonClass: 'btn-warning waves-effect waves-light',
                    confirmButtonText: """);
#nullable restore
#line 18 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                   Write(Html.Raw(Resource.okay));

#line default
#line hidden
#nullable disable
            // When the end date changes and a start date is set, an end date earlier than the
            // start is wiped before the warning is shown. For example, with a start of 10/05 and
            // an end of 03/05, the end field is emptied.
            WriteLiteral(@"""
                });
                return false;
            }
        });

        $(""#datepicker2"").datepicker(datePickerOptions).on(""changeDate"", function (ev) {
            var begD = $('#datepicker1').datepicker('getDate');
            var endD = $('#datepicker2').datepicker('getDate');

            if (begD != null && begD > endD) {

                $(""#datepicker2"").val("""");
                    swal({
                        title: """);
#nullable restore
#line 30 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                           Write(Html.Raw(Resource.startTieEndTimeNotValid));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""",
                        type: ""warning"",
                        confirmButtonClass: 'btn-warning waves-effect waves-light',
                        confirmButtonText: """);
#nullable restore
#line 32 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                       Write(Html.Raw(Resource.okay));

#line default
#line hidden
#nullable disable
            // On save, the two DD/MM/YYYY field values are reparsed with moment and reformatted to
            // YYYY-MM-DD for the server, so that "05/03/…" becomes "…-03-05". The empty-field
            // check runs on the raw values before the contractor check.
            WriteLiteral(@"""
                    });
                    return false;
                }
        });

        $('#btnSaveDayWork').click(function () {

            var workId = $('#WorkId').val();
            var st = $('#datepicker1').val();
            var end = $('#datepicker2').val();

            var startDate = moment(st, 'DD/MM/YYYY').format(""YYYY-MM-DD"");
            var endDate = moment(end, 'DD/MM/YYYY').format(""YYYY-MM-DD"");

            if (workId == """" || st == """" || end == """" ){
                swal(""");
#nullable restore
#line 49 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                 // Shown when the work, the start date or the end date is empty.
                 Write(Html.Raw(Resource.pleaseFillFields));

#line default
#line hidden
#nullable disable
            // After the fields pass, the contractor hidden field #contraId must be non-empty. Only
            // then is the period sent to CheckValidity.
            WriteLiteral(@""");
                return false;
            }
            else {

                if ($(""#contraId"").val() == """")
                {
                    swal(""");
#nullable restore
#line 56 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                     Write(Html.Raw(Resource.addAtleastOneContractor));

#line default
#line hidden
#nullable disable
            // CheckValidity answers with a falsy result when the period can be planned. In that
            // case the mask is shown and one object is built per tr.day-workworker-row, taking its
            // data-dwpid, its data-id, the #dww-planned checkbox, the notes, and the category and
            // machine multi-selects joined with commas (an empty string when nothing is selected).
            // The rows, the contractor list, the plan dates and #PlanNote are posted together to
            // SaveWorkPlan. On success, jQuery ajax is switched to synchronous so that each
            // GenerateEmail request finishes inside the loop, and isEmailLoaded is reliable once
            // the loop ends.
            WriteLiteral(@""");
                    return false;
                }

                var obj = { ""workId"": workId, ""start"": startDate, ""end"": endDate };

                $.ajax({
                    method: 'POST',
                    url: '/Plan/CheckValidity',
                    data: JSON.parse(JSON.stringify(obj)),
                    success: function (result) {

                        if (!result) {

                            $('#app_mask').fadeIn();
                            var workers = [];

                            $('tr.day-workworker-row').each(function (index) {
                                var worker = {};
                                worker.workId = $('#WorkId').val();
                                worker.dayWorkPlanId = $(this).data('dwpid');
                                worker.workWorkerId = $(this).data('id');
                                worker.planned = $(this).find('#dww-planned').is(':checked');
                                worker.workerNote = $(this).find('.dww-notes').val();
                                var cats = $(this).find" +
                    "('.CategoryDD').val();\r\n                                worker.categories = (cats != null) ? cats.join(\',\') : \'\';\r\n                                var machines = $(this).find(\'.MachineDD\').val();\r\n                                worker.machines = (machines != null) ? machines.join(\',\') : \'\';\r\n\r\n                                workers.push(worker);\r\n                            });\r\n\r\n                            var con = $(\"#contraId\").val();\r\n\r\n                            var data = {};\r\n                            data.workers = workers;\r\n                            data.contractors = con;\r\n\r\n                            var plan = { \"workId\": workId, \"startDate\": startDate, \"endDate\": endDate  };\r\n\r\n                            $.post(\"/Plan/SaveWorkPlan\", { \"plan\": JSON.parse(JSON.stringify(plan)), \"notes\": $(\'#PlanNote\').val(), \"data\": data }, function () {\r\n\r\n                                let conArray = con.split(\",\");\r\n                                let isEmailLoaded = false;\r\n\r\n     " +
                    @"                           jQuery.ajaxSetup({ async: false });

                                var top = 100;
                                var left = 400;
                                var popUpCounter = 0;

                                for (let i = 0; i < conArray.length; i++) {

                                    var isNewContractor = newContractors.indexOf(conArray[i]);

                                    if (isNewContractor >= 0) {
                                        $.get(""/Email/GenerateEmail?eventType=2&workId="" + workId + ""&contractorId="" + conArray[i] + ""&planStart="" + startDate + ""&planEnd="" + endDate, function (view) {

                                            if (view == """") {
                                                return;
                                            }

                                            isEmailLoaded = true;

                                            var container = '<div id=""notify-modal-' + popUpCounter + '"" class=""modal fade notify-modal"" tabindex=""-1"" role=""dialog"" aria-hidden=""true""></div>';
                                            $(""body"").a" +
                    "ppend(container);\r\n                                            var modal = $(\'#notify-modal-\' + popUpCounter);\r\n                                            modal.html(view);\r\n                                            modal.modal(\'show\');\r\n\r\n                                            var popup = modal.find(\'.modal-dialog\');\r\n                                            popup.css(\'margin-top\', top + \'px\');\r\n                                            popup.css(\'margin-left\', left + \'px\');\r\n                                            top += 10;\r\n                                            left += 10;\r\n\r\n                                            $(\'#app_mask\').fadeOut();\r\n                                            popUpCounter++;\r\n                                        });\r\n                                    }\r\n\r\n                                    $(\'#notify-modal-0\').on(\'hidden.bs.modal\', function () {\r\n                                        window.location.href = \'");
#nullable restore
#line 148 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                           // Only contractors found in newContractors get a
                                                           // GenerateEmail request (eventType=2); an empty
                                                           // reply is skipped. Each reply becomes its own
                                                           // notify-modal-N dialog, moved 10px down and right
                                                           // from the one before (100/400, then 110/410…).
                                                           // Closing the first dialog, notify-modal-0, sends
                                                           // the browser to this monthly plan URL.
                                                           Write(Url.Action("MonthlyPlan","Work"));

#line default
#line hidden
#nullable disable
            // Synchronous ajax is switched off again right after the loop, so later requests on
            // the page stay asynchronous.
            WriteLiteral(@"';
                                    });

                                }

                                jQuery.ajaxSetup({ async: true });

                                if (!isEmailLoaded) {
                                    $('#app_mask').fadeOut();
                                    window.location.href = '");
#nullable restore
#line 156 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                       // When no notification dialog was shown, the mask is
                                                       // hidden and the page goes straight to the monthly
                                                       // plan.
                                                       Write(Url.Action("MonthlyPlan","Work"));

#line default
#line hidden
#nullable disable
            // When SaveWorkPlan fails, the mask is hidden and an error toast is shown. A failed
            // CheckValidity request only hides the mask.
            WriteLiteral(@"';
                                }
                            }).fail(function () {
                                $('#app_mask').fadeOut();
                                UIService.ErrorToast();
                            });

                        } else {
                            swal(""");
#nullable restore
#line 161 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                             // Shown when CheckValidity returns a truthy result, meaning the
                             // chosen period is already planned. In that case nothing is saved.
                             Write(Html.Raw(Resource.dayeAlreadyPlannedForWeek));

#line default
#line hidden
#nullable disable
            // Changing the work clears the workers list, then reloads the contractor tree and the
            // add-contractor modal for that work; the two posts are independent and may finish in
            // either order. The add-work-contractor click is bound through document, so it also
            // fires for a button inserted later by these html() replacements. Its save handler
            // collects the checked .contractor boxes, for example ids 4 and 9 give "4,9", and
            // replaces newContractors with that array instead of appending to it.
            WriteLiteral(@""");

                        }
                    },
                    error: function () {
                        $('#app_mask').fadeOut();
                    }
                });
            }
        });

        $(""#WorkId"").change(function () {
            var workid = $(this).val();

            $.post(""/Plan/ContractorsTreeView?workid="" + workid, null, function (result) {
                $(""#divAddEditWorker"").find("".workerslist"").empty();
                $(""#divContractorTree"").html(result);
            });

            $.post(""/Plan/AddContractorModal?workId="" + workid, null, function (result2) {
                $(""#modal_dialog_add_contractor"").html(result2);
            });
        });

        $(document).on(""click"", ""#btnAddWorkContractor"", function () {

            if ($('#WorkId').val() != """") {
                var WorkId = $('#WorkId').val();

                $.get(""/Work/AddWorkContractorPartial?workId="" + WorkId, function (res) {
                    $(""#modal_dialog_add_contractor"").html(res);

                    $('#modal_dialog_add_contractor').modal('show');

                    $(""#modal_dialog_add_contractor"").find(""#bt" +
                "nSaveContractor\").click(function () {\r\n\r\n                        var arr = new Array();\r\n\r\n                        $(\'.verlicalList .contractor\').each(function () {\r\n                            if ($(this).is(\":checked\")) {\r\n                                var id = $(this).val();\r\n                                arr.push(id);\r\n                            }\r\n                        });\r\n\r\n                        var parents = (arr != null) ? arr.join(\',\') : \'\';\r\n                        newContractors = arr;\r\n\r\n                        $(\'.ContractorsDD\').css(\"visibility\", \"hidden\");\r\n\r\n                        var contractors = $(\'.ContractorsDD\').val();\r\n\r\n                        if (parents != \"\") {\r\n                            $(\'#app_mask\').fadeIn();\r\n                            $(\"#modal_dialog_add_contractor\").modal(\'hide\');\r\n                            $.post(\"/Work/SaveWorkContractorNew/\", { \"workId\": $(\'#WorkId\').val(), \"contractorIds\": parents },");
            // Once SaveWorkContractorNew succeeds, the contractor tree and the modal are reloaded
            // the same way as on a work change, so newly linked contractors appear, and then the
            // mask is hidden.
            WriteLiteral(" function () {\r\n\r\n                                var workid = $(\'#WorkId\').val();\r\n\r\n                                $.post(\"/Plan/ContractorsTreeView?workid=\" + workid, null, function (result) {\r\n                                    $(\"#divAddEditWorker\").find(\".workerslist\").empty();\r\n                                    $(\"#divContractorTree\").html(result);\r\n                                });\r\n\r\n                                $.post(\"/Plan/AddContractorModal?workId=\" + workid, null, function (result2) {\r\n                                    $(\"#modal_dialog_add_contractor\").html(result2);\r\n                                });\r\n\r\n                                var st = $(\'#datepicker1\').val();\r\n                                var end = $(\'#datepicker2\').val();\r\n\r\n                                var startDate = moment(st, \'DD/MM/YYYY\').format(\"YYYY-MM-DD\");\r\n                                var endDate = moment(end, \'DD/MM/YYYY\').format(\"YYYY-MM-DD\");\r\n\r\n           ");
            WriteLiteral(@"                     $('#app_mask').fadeOut();
                            });

                        } else {
                            $(""#SpanSuperParent"").html(""");
#nullable restore
#line 213 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                   // When no contractor is checked, this message goes
                                                   // into #SpanSuperParent. It is written without
                                                   // Html.Raw, so it is HTML-encoded, unlike the swal
                                                   // texts.
                                                   Write(Resource.dataRequired);

#line default
#line hidden
#nullable disable
            // The cancel handler fades #modal_dialog and not the add-contractor modal.
            WriteLiteral(@""");
                        }

                    });
                    $("".cancel"").click(function () {
                        $(""#modal_dialog"").fadeOut();
                    });
                });
            }
            else {
                swal(""");
#nullable restore
#line 222 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                 // Shown when the add-work-contractor button is pressed before a work is chosen.
                 Write(Html.Raw(Resource.selectWork));

#line default
#line hidden
#nullable disable
            // The add-contractor button loads the contractor creation popup into #modal_dialog and
            // shows it. The page header markup follows, with the breadcrumb linking back to
            // /Work/MonthlyPlan.
            WriteLiteral(@""");
            }
        });

        $(""#btnAddContractor"").click(function () {

            $.get(""/Contractistes/CreatePopUp"", null, function (result) {
                $('#modal_dialog').html(result);
                $('#modal_dialog').modal('show');
            });
        });
    });

</script>

<div class=""page-title-box-new card m-t--0 m-l--5 m-r-5"" style=""padding:0px"">
    <div class=""row breadcrumbs-top"" style=""margin-top:0px !important"">
        <div class=""breadcrumb-wrapper col-xs-11"">
            <ol class=""breadcrumb m-b-5"" style=""padding:5px;"">
                <li class=""breadcrumb-item"">
                    <a class=""headerlink"" href=""/Work/MonthlyPlan"">");
#nullable restore
#line 243 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                              // Label for the breadcrumb link back to the monthly
                                                              // plan.
                                                              Write(Resource.openPlan);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a>\r\n                </li>\r\n\r\n                <li class=\"breadcrumb-item active headerlinkActive\">\r\n");
#nullable restore
#line 246 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                      
                        // The breadcrumb shows the work's alias when the plan has a Work, and the
                        // "to create" label otherwise; Model itself must be non-null here, since
                        // Model.Work is read directly.
                        if (Model.Work != null)
                        {
                            Write(Model.Work.Alias);
                        }
                        else
                        {
                            // Html.Label renders a label element built from the resource text.
                            Write(Html.Label(Resource.toCreate));
                        }
                    

#line default
#line hidden
#nullable disable
            // The save button's id is the target of the script's btnSaveDayWork click handler,
            // which does the whole check-and-save sequence.
            WriteLiteral("                </li>\r\n            </ol>\r\n        </div>\r\n        <div class=\"col-xs-1\" style=\"padding-right:10px\">\r\n            <button id=\"btnSaveDayWork\" class=\"btn btn-primary waves-effect waves-light fa-pull-right btn-login-submit\" style=\"width: 100%; min-width: 100px;\"><span class=\"fa fa-save\"></span> ");
#nullable restore
#line 259 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                                                                                                                                                           Write(Resource.save);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button>\r\n\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n<div class=\"row\" style=\"margin-top: 0px !important\">\r\n\r\n    ");
#nullable restore
#line 268 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
// Puts the plan id into the page as a hidden input named after the PlanId property.
Write(Html.HiddenFor(m => m.PlanId));

#line default
#line hidden
#nullable disable
            // The form body that follows is wrapped in a tag helper scope: its lambda is what
            // produces the child content, and the hex string is the unique id of this tag
            // occurrence.
            WriteLiteral(@"

    <div class=""col-md-12"">
        <div class=""card card-box m-l-0 m-r-0 m-b-5 m-t-5"">

            ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "66c0739db523135b23ce75ecfff31565ca41fcc91ed584bbddc1c18b7c7bebfc21035", async() => {
                WriteLiteral(@"
                <div class=""row"">

                    <div class=""col-lg-3"">
                        <div class=""form-group"">
                            <label class='control-label'>");
#nullable restore
#line 278 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                    Write(Resource.aWork);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                            <span style=\"color:red\">*</span>\r\n");
#nullable restore
#line 280 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                             // For an existing plan (PlanId above 0), the work dropdown is
                             // rendered disabled, so the user cannot change the work and its
                             // change handler cannot fire; the script still reads the value with
                             // val().
                             if (Model != null && Model.PlanId > 0)
                            {
                                

#line default
#line hidden
#nullable disable
#nullable restore
#line 282 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                           // ViewBag.workdrop must hold items with Value and Text properties,
                           // since SelectList binds its options to those two names; the item equal
                           // to Model.WorkId is selected.
                           Write(Html.DropDownListFor(m => m.WorkId, new SelectList(ViewBag.workdrop, "Value", "Text"), new { @class = "form-control", @disabled = true }));

#line default
#line hidden
#nullable disable
#nullable restore
#line 282 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                                                                                                                                                                              
                            }
                            else
                            {
                                

#line default
#line hidden
#nullable disable
#nullable restore
#line 286 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                           // Enabled variant for a new plan; picking a work here triggers the
                           // script's reload of the contractor tree and the modal.
                           Write(Html.DropDownListFor(m => m.WorkId, new SelectList(ViewBag.workdrop, "Value", "Text"), new { @class = "form-control" }));

#line default
#line hidden
#nullable disable
#nullable restore
#line 286 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                                                                                                                                                            
                            }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                        </div>
                    </div>

                    <div class='col-lg-1'></div>

                    <div class='col-lg-3'>
                        <div class=""form-group"">
                            <label class=""control-label"">");
#nullable restore
#line 293 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                    Write(Resource.startDate);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                            <span style=\"color:red\">*</span>\r\n                            <div class=\"input-group\">\r\n                                ");
#nullable restore
#line 295 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                           // The dd/MM/yyyy format matches the script's moment parse pattern
                           // DD/MM/YYYY; the explicit id datepicker1 replaces the default id
                           // derived from the property, so the script's selectors find this field.
                           Write(Html.TextBoxFor(m => m.StartDate, "{0:dd/MM/yyyy}", new { @class = "form-control datepicker", id = "datepicker1", autocomplete = "off" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                            </div><!-- input-group -->
                        </div>
                    </div>

                    <div class='col-lg-1'></div>

                    <div class='col-lg-3'>
                        <div class=""form-group"">
                            <label class=""control-label"">");
#nullable restore
#line 305 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                                                    Write(Resource.endDate);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                            <span style=\"color:red\">*</span>\r\n                            <div class=\"input-group\">\r\n                                ");
#nullable restore
#line 307 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
                           // Same format and pattern pairing for the end date, under the id
                           // datepicker2 that the script's range checks use.
                           Write(Html.TextBoxFor(m => m.EndDate, "{0:dd/MM/yyyy}", new { @class = "form-control datepicker", id = "datepicker2", autocomplete = "off" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                            </div><!-- input-group -->
                        </div>
                    </div>

                </div>
            ");
            }
            );
            // Both form tag helpers are created and attached after the body lambda is registered;
            // the runner runs them in the order they were added.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Adds the constant id attribute, so the rendered element becomes <form
            // id="work-details-form">.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no tag helper has set the content, the captured body is run here, so the form's
            // inner markup is produced exactly once.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form element, with its start tag, attributes, content and
            // anything the helpers added at the end, to the page.
            Write(__tagHelperExecutionContext.Output);
            // Closes the form's scope and restores the previous execution context, which leaves no
            // tag on the page open.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral(@"
            <div class=""clearfix""></div>
            <!--Work Section-->

        </div>
    </div> <!-- end col -->

</div>  <!-- end row -->

<div class=""panel-inverse"" id=""dayWorksPanel"">

    ");
#nullable restore
#line 323 "C:\RENDAREN_Repository\New\rplanControl\rPlanControl.Web\rPlanControl.Web.Pages\Views\Plan\WorkPlan.cshtml"
Write(Html.Partial("_DayWorkDetails", Model));

#line default
#line hidden
#nullable disable
            // Empty modal containers that the script fills with html() before showing them;
            // data-backdrop="static" keeps a click outside a dialog from closing it. The style
            // block that follows gives .row a 10px vertical margin with !important.
            WriteLiteral(@"

</div>

<div id=""modal_dialog_add_contractor"" class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"">
</div>

<div id=""modal_dialog"" class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"">
</div>

<style>
    .work-btn {
        width: 100%;
    }

    .row1 {
        margin: 0;
    }

    .row {
        margin: 10px 0 !important;
    }

    .dp-selected {
        display: flex;
        align-items: center;
        justify-content: center;
    }

    .panel-inverse > .panel-heading {
        background-color: #dbcaae;
    }

    .breadcrumb-item {
        font-size: 18px
    }
</style>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected when the page is activated, before ExecuteAsync runs; the private setters mean
        /// only activation assigns them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Builds the MonthlyPlan URLs that the script redirects to after a save.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html helper typed to Plan, so the lambdas m =&gt; m.PlanId, m.WorkId, m.StartDate and
        /// m.EndDate are checked against the entity's properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Entities.Plan> Html { get; private set; }
    }
}
#pragma warning restore 1591
