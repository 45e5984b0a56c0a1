/*
 * Renders the daily work page for a DayWorksVM model. It writes styles, an inline script, a header
 * card with a date paginator and save button, the _DayWorksPanel partial inside #dayWorksPanel,
 * and empty modal containers. The script keeps the model's WorkId and a dirty flag,
 * WorkWorkersList2Changed. When the date changes, the script asks about unsaved changes while the
 * flag is set, then refetches only #dayWorksPanel from GET /Work/DayWorks. Adding contractors
 * loads a partial into a modal, posts the checked ids, and then refreshes the panel in the same
 * way.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work_DayWorks), @"mvc.1.0.view", @"/Views/Work/DayWorks.cshtml")]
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
    /// Razor page typed to DayWorksVM, so Model and the Html helper's lambdas are checked against
    /// that type. The metadata attribute ties the class to the same .cshtml path that the
    /// assembly-level attribute registers. CreateNewOnMetadataUpdate makes the runtime create a new
    /// type, rather than patch this one, when code is updated in a running process.
    /// </summary>
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/DayWorks.cshtml")]
    internal sealed class Views_Work_DayWorks : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Models.DayWorksVM>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page top to bottom in one pass, with no awaits. WriteLiteral emits
        /// fixed text as is. Write HTML-encodes its value unless the value is already HTML content,
        /// such as the result of Html.Raw, Html.HiddenFor or Html.Partial.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

  
    // Stores the localized page title in ViewData under "Title" before any markup is written, so
    // any view or layout that reads that key afterwards sees it.
    ViewData["Title"] = Resource.titleDailyWork;

// pushState puts /Work/DayWorks in the address bar and history with no query string, so any date
// or workId parameters are dropped from the visible URL. The dirty flag starts false on every full
// render. The assignment to selectedWork_fix is completed by the following Write.
WriteLiteral(@"
<style>
    .panel-inverse > .panel-heading {
        background-color: #dbcaae;
    }

    .topBtn {
        float: right;
    }

    #divAddEditWorker {
        height: 250px;
        overflow-y: scroll;
    }

    .flexRow {
        width: 100%;
        display: flex;
        align-items: center;
        justify-content: flex-start;
    }

        .flexRow > * {
            margin-right: 10px;
        }
</style>

<script>
    window.history.pushState("""", """", ""/Work/DayWorks"");
    var WorkWorkersList2Changed = false;
    var selectedWork_fix = ");

                     // Emitted without quotes, so the work id becomes a bare JavaScript
                     // expression. changeDate sends this value as workId on every date change, so
                     // the panel keeps showing the same work.
                     Write(Model.WorkId);

WriteLiteral(";\r\n\r\n    $(function () {\r\n\r\n        $(\"#addEvent\").click(function () {\r\n            $(\'#" +
"event-modal\').modal(\'show\');\r\n            swal({\r\n                title: \"");
                  // Html.Raw skips HTML encoding, so translated text keeps its characters inside
                  // the double-quoted JavaScript string. The resource text must therefore contain
                  // no double quote or line break.
                  Write(Html.Raw(Resource.pleaseFillFields));

WriteLiteral("\",\r\n                type: \"primary\",\r\n                confirmButtonClass: \'btn-prim" +
"ary waves-effect waves-light\',\r\n                confirmButtonText: \"");
                               Write(Html.Raw(Resource.okay));

// The paginator starts on the date in the hidden DateStr field, read in MM-DD-YYYY form. firstDay
// 1 makes calendar weeks start on Monday. A changed date goes straight to changeDate unless the
// dirty flag is set; in that case a confirm dialog comes first.
WriteLiteral(@"""
            });

            $.post(""/Work/SaveWork"", {
                ""workId"": workId, ""SubContractorId"": SubContractorId, ""startDate"": startDate, ""endDate"": endDate
            });
        });

        var d = $('#DateStr').val();

        var options = {
            selectedDate: d,
            selectedDateFormat: 'MM-DD-YYYY',
            text: 'MM-DD',
            textSelected: 'DD/MM/YYYY',
            size: 'small',
            selectedItemWidth: 100,
            width: 180,
            navItemWidth: 40,
            showCalendar: true,
            language: 'ca',
            firstDay: 1,

            onSelectedDateChanged: function (event, date) {
                if (WorkWorkersList2Changed) {
                    swal({
                        title: """);
                          Write(Html.Raw(Resource.unsavedChanges));

WriteLiteral("\",\r\n                        text: \"");
                          Write(Html.Raw(Resource.saveChangeConfirmation));

WriteLiteral("\",\r\n                        type: \"warning\",\r\n                        showCancel" +
"Button: true,\r\n                        confirmButtonClass: \"btn-primary\",\r\n            " +
"            confirmButtonText: \"");
                                       Write(Html.Raw(Resource.save));

WriteLiteral("\",\r\n                        cancelButtonText: \"");
                                      Write(Html.Raw(Resource.cancel));

// Only the cancel branch clears the dirty flag; the confirm branch clicks #btnSaveDayWork and
// leaves the flag to that handler. changeDate runs in both branches once the user answers.
// Handlers bound on document are delegated, so they still fire for matching elements that arrive
// later in HTML inserted into the page. The work link posts its id to /Common/EncryptId and
// navigates only inside the success callback, using the returned value as the s parameter.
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
                            }

                            changeDate(event, date.format('MM-DD-YYYY'));
                        });
                }
                else {
                    changeDate(event, date.format('MM-DD-YYYY'));
                }
            }
        };

        $('#datepaginator').datepaginator(options).on('changeDate', function (date) {
            $("".dp-item"").attr(""data-moment"", date.format('mm-dd-yyyy'));
            $(""." +
"dp-item\").click();\r\n            changeDate(event, date.format(\'mm-dd-yyyy\'));\r\n        })" +
";\r\n\r\n        $(document).on(\"click\", \"#workAlias\", function () {\r\n            var id = $(" +
"this).data(\"id\");\r\n            var encryptedId;\r\n\r\n            $.post(\"/Common/Encry" +
"ptId\", { \"id\": id }, function (result) {\r\n                encryptedId = result;\r\n\r\n  " +
@"              var url = ""/Work/AddEditWork?s="" + encryptedId;
                window.location.href = url;
            });
        });

        $(document).on(""click"", ""#btnAddWorkContractor"", function () {

            var WorkId = $('#WorkId').val();

            $.get(""/Work/AddWorkContractorPartial?workId="" + WorkId, function (res) {
                $(""#modal_dialog_add_contractor"").html(res);

                $('#modal_dialog_add_contractor').modal('show');

                $(""#modal_dialog_add_contractor"").find(""#btnSaveContractor"").click(function () {

                    var arr = new Array();
                    $('.verlicalList .contractor').each(function () {

                        if ($(this).is("":checked"")) {

                            var id = $(this).val();
          ");
// Collects the values of the checked .contractor boxes and joins them with commas, for example ids
// 4 and 9 become "4,9". arr is always an array here, so the join branch is the one taken, and an
// empty selection yields "". Only a non-empty list is posted. The #app_mask overlay is shown while
// the post runs, and on success the panel is refetched for the current DateStr with
// assigned=false.
WriteLiteral(@"                  arr.push(id);
                        }
                    });

                    var parents = (arr != null) ? arr.join(',') : '';

                    $('.ContractorsDD').css(""visibility"", ""hidden"");

                    var contractors = $('.ContractorsDD').val();

                    if (parents != """") {
                        $('#app_mask').fadeIn();
                        $.post(""/Work/SaveWorkContractorNew/"", { ""workId"": WorkId, ""contractorIds"": parents }, function () {


                            $('#modal_dialog_add_contractor').modal('hide');

                            var pd = $('#DateStr').val();

                            $.get(""/Work/DayWorks?date="" + pd + ""&workId="" + WorkId + ""&assigned=false"", function (view) {
                                window.history.pushState("""", """", ""/Work/DayWorks"");

                                $('#dayWorksPanel').html(view);
                                $("".wf"").c");
// After the refetch, the .wf items lose their inline color and #todas is colored and underlined
// while #assign loses its underline, matching the assigned=false request. The mask is hidden as
// soon as the save post returns, without waiting for the panel refetch.
WriteLiteral("ss(\"color\", \"\");\r\n                                $(\"#todas\").css(\"color\", \"#f" +
"faa00\");\r\n\r\n                                $(\'#todas\').css(\'text-decoration\', \'underl" +
"ine\');\r\n                                $(\'#assign\').css(\'text-decoration\', \'none\');\r\n     " +
"                       });\r\n\r\n                            $(\'#app_mask\').fadeOut();\r\n      " +
"                  });\r\n                    } else {\r\n                        $(\"#SpanSuperP" +
"arent\").html(\"");
                // Unlike the Html.Raw values above, this resource string goes through Write, so it
                // is HTML-encoded before being placed in the script string shown in
                // #SpanSuperParent.
                Write(rPlanControl.MultiLanguageResources.Resource.dataRequired);
// The new-contractor form from /Contractistes/CreatePopUp is loaded into #modal_dialog before that
// modal is shown. changeDate stores the MM-DD-YYYY date in DateStr and converts it with moment to
// YYYY-MM-DD for the request. JSON.parse(JSON.stringify(d1)) hands back the same string. The work
// id comes from selectedWork_fix, not from a field in the panel, so it survives panel replacement.
WriteLiteral(@""");
                    }
                });
                $("".cancel"").click(function () {
                    $(""#modal_dialog"").fadeOut();
                });
            });
        });

        $(document).on('click', ""#btnAddContractor"", function () {

            $.get(""/Contractistes/CreatePopUp"", null, function (result) {
                $('#modal_dialog').html(result);
                $('#modal_dialog').modal('show');
            });
        });

        function changeDate(event, d) {
            $('#DateStr').val(d);
            var d1 = moment(d, 'MM-DD-YYYY').format(""YYYY-MM-DD"");

            $.get(""/Work/DayWorks?date="" + JSON.parse(JSON.stringify(d1)) + ""&workId="" + selectedWork_fix, function (view) {
                    window.history.pushState("""", """", ""/Work/DayWorks"");
                    $('#dayWorksPanel').html(view);
                });
        }
    });

    window.onbeforeunload = function (event) {
        if (WorkWorkersList2Changed) {
            event.preventDefault()");
// Returning false while the dirty flag is set makes the browser ask before leaving the page.
// setToday zero-pads day and month and adds 1 to getMonth, which counts from 0, giving the
// MM-DD-YYYY form the paginator was configured with. callCopy forwards the top save button to the
// click handler of #btnSaveDayWork, so both buttons share one save path.
WriteLiteral(@";
            return false;
        }
    };

    function setToday() {
        var today = new Date();
        var dd = String(today.getDate()).padStart(2, '0');
        var mm = String(today.getMonth() + 1).padStart(2, '0'); //January is 0!
        var yyyy = today.getFullYear();

        today = mm + '-' + dd + '-' + yyyy;
        $('#datepaginator').datepaginator('setSelectedDate', today);
    }

    function callCopy() {
        $('#btnSaveDayWork').trigger('click');
    }
</script>

<div class=""row"" style=""margin-top:0px !important;margin-left: 5px !important;margin-right: 5px !important;"">

    ");
// HiddenFor names and ids the input after the expression, giving id Date here and DateStr below;
// the script reads and rewrites the DateStr field by that id.
Write(Html.HiddenFor(m => m.Date));

WriteLiteral("\r\n    ");
// DateStr is read once at startup for the paginator's first date. It is then overwritten by every
// changeDate and read again when the contractor save refetches the panel.
Write(Html.HiddenFor(m => m.DateStr));

WriteLiteral(@"

    <div class=""card card-box m-l-0 m-r-0 p-t-3"" style=""margin-top:0px;padding-left: 10px;"">
        <div class=""row"" style=""margin:0px !important"">
            <div class=""col-lg-1"">
                <h4 class=""text-dark"">");
                                 Write(Resource.date);

WriteLiteral(@"</h4>
            </div>
            <div class=""col-lg-5"" style=""padding: 0;"">
                <div class=""flexRow"">
                    <div id=""datepaginator""></div>
                    <button type=""button"" class=""btn btn-sm btn-primary btn-custom w-md waves-effect waves-light btn-login-submit"" onclick=""setToday()"" id=""todayBtn"">");
                                                                                                                                                                                                  // Calls setToday, which moves the paginator to the
                                                                                                                                                                                                  // client's current date through setSelectedDate.
                                                                                                                                                                                                  Write(Resource.today);

WriteLiteral(@"</button>
                </div>
            </div>
            <div class=""col-lg-6"">
                <button id=""btnSaveDayWorkCopy"" class=""btn btn-primary waves-effect waves-light fa-pull-right btn-login-submit topBtn"" onclick=""callCopy()""><span class=""fa fa-save""></span> ");
                                                                                                                                                                                      // Copy of the save button in the header card; its
                                                                                                                                                                                      // onclick only triggers #btnSaveDayWork through
                                                                                                                                                                                      // callCopy.
                                                                                                                                                                                      Write(Resource.save);

WriteLiteral(@"</button>
            </div>

        </div>
        <div class=""clearfix""></div>

    </div>
    <!--Work Section-->
    <div class=""panel-inverse"" id=""dayWorksPanel"">

        ");
    // Renders _DayWorksPanel with the same model as the initial panel content. changeDate and the
    // contractor save later replace this inner HTML with the view returned by GET /Work/DayWorks.
    Write(Html.Partial("_DayWorksPanel", Model));

// Markup for #event-modal, which the #addEvent handler opens. The title is the plan and period
// resources joined by one space.
WriteLiteral("\r\n\r\n    </div>\r\n\r\n</div>  <!-- end row -->\r\n<!--Popup-->\r\n<div class=\"modal fad" +
"e\" id=\"event-modal\">\r\n    <div class=\"modal-dialog\">\r\n        <div class=\"modal-content" +
"\">\r\n            <div class=\"modal-header\">\r\n                <button type=\"butt" +
"on\" class=\"close\" data-dismiss=\"modal\" aria-hidden=\"true\">&times;</button>\r\n          " +
"      <h4 class=\"modal-title\"><strong>");
                                   Write(Resource.plan);

WriteLiteral(" ");
                                           Write(Resource.period);

WriteLiteral(@"</strong></h4>
                <input type=""hidden"" id=""eventoid"">
                <input type=""hidden"" id=""colorid"" />
            </div>

            <div class=""modal-body"">

                <div class='row'>
                    <div class=""col-md-6"">
                        <div class=""form-group"">
                            <label class='control-label'>");
                                                   Write(Resource.aWork);

WriteLiteral(@"</label>
                            <span style=""color:red"">*</span>
                        </div>
                    </div>
                    <div class=""col-md-6"">
                        <div class=""form-group"">
                            <label class='control-label'>");
                                                   Write(Resource.subcontractorCompany);

WriteLiteral(@"</label>
                            <span style=""color:red"">*</span>
                        </div>
                    </div>
                </div>
                <br>
                <br>
                <div class='row'>
                    <div class='col-md-6'>
                        <div class=""form-group"">
                            <label class=""control-label col-sm-4"">");
                                                            Write(Resource.startDate);

WriteLiteral(@"</label>
                            <div class=""col-sm-8"">
                                <div class=""input-group"">
                                    <input type=""text"" class=""form-control datepicker"" id=""datepicker1"">
                                    <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                                </div><!-- input-group -->
                            </div>
                        </div>
                    </div>

                    <div class='col-md-6'>
                        <div class=""form-group"">
                            <label class=""control-label col-sm-4"">");
                                                            Write(Resource.endDate);

WriteLiteral(@"</label>
                            <div class=""col-sm-8"">
                                <div class=""input-group"">
                                    <input type=""text"" class=""form-control datepicker"" id=""datepicker2"">
                                    <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                                </div><!-- input-group -->
                            </div>
                        </div>
                    </div>
                </div>

                <div class='row'>
                    <div class='col-md-12'>
                        <div class=""form-group"">
                            <label class='control-label'>");
                                                   Write(Resource.notes);

WriteLiteral("</label><br>\r\n                            ");
                       // Text area named WorkNote with no initial value, styled as a five-row form
                       // control.
                       Write(Html.TextArea("WorkNote", null, new { @class = "form-control", rows = 5 }));

WriteLiteral(@"
                        </div>
                    </div>
                </div>
            </div>

            <div class=""modal-footer"">
                <button type=""button"" id=""btnSave"" class=""btn btn-primary save-event waves-effect waves-light"">");
                                                                                                      Write(Resource.okay);

// data-dismiss on the cancel button lets Bootstrap close #event-modal without any script in this
// page.
WriteLiteral("</button>\r\n                <button type=\"button\" class=\"btn btn-default waves-effect" +
"\" data-dismiss=\"modal\">");
                                                                                                Write(Resource.cancel);

// #modal_dialog starts empty and receives the new-contractor form. A static backdrop keeps the
// modal open when the user clicks outside it. The second style block restyles the paginator's
// selected item and the general row margins.
WriteLiteral(@"</button>
            </div>

        </div>
    </div>
</div>

<div id=""modal_dialog"" class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"">
</div>

<style>
    .work-btn {
        width: 100%;
    }

    .work-btn-selected {
        color: black;
        font-weight: bold;
        opacity: 0.4;
        cursor: default;
        background-color: whitesmoke !important;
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
        justify-content: left;
        background-color: white !important;
        color: #797979 !important;
        font-size: 17px;
        font-weight: bold;
        width: 130px !important;
    }

    #dp-calendar {
        align-items: center !important;
        margin-top: 6px !important;
    }
</style>

<div class=""fixed-action-btn "" style=""bottom: 50px; right: 19px;"">
    <a href=""/P");
// Floating action button linking to /Plan/WorkPlan. The empty #modal_dialog_add_contractor
// receives the HTML from /Work/AddWorkContractorPartial before it is shown.
WriteLiteral(@"lan/WorkPlan"" class=""btn-floating btn-large gradient-45deg-light-blue-cyan gradient-shadow"">
        <i class=""ti-plus""></i>
    </a>
</div>

<div id=""modal_dialog_add_contractor"" class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"">
</div>");
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// The injected properties are set by the page activator, which reads RazorInject, before
        /// ExecuteAsync runs; none of them are assigned in this class.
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
        /// Html is typed to DayWorksVM, which lets HiddenFor take lambdas such as m =&gt;
        /// m.DateStr.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Models.DayWorksVM> Html { get; private set; }
    }
}
#pragma warning restore 1591
