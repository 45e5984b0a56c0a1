/*
 * Renders the work list page for a sequence of Work entities. It sets the title and layout, reads
 * the current user from session, and emits a client script bound to elements that appear further
 * down or come from the _WorkList partial. Clicking a row posts its data-id to /Common/EncryptId
 * and then navigates to /Work/AddEditWork with the returned value as the s query. The floating add
 * button is written only when the user's permissions contain 202, and without it the script's
 * #addEvent handler binds to nothing. The page ends with a hidden modal form for code, alias,
 * color, start and end dates and notes.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work_Index), @"mvc.1.0.view", @"/Views/Work/Index.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Session;
    using rPlanControl;
    using rPlanControl.Common;
    using rPlanControl.dal;
    using rPlanControl.dal.Entities;
    using rPlanControl.MultiLanguageResources;
#nullable restore
#line 1 "/Views/Work/Index.cshtml"
    using System.Net.Http;

#line default
#line hidden
#nullable disable
    using global::Microsoft.AspNetCore.Mvc.Razor;

#nullable restore
    /// <summary>
    /// The page's model type is IEnumerable&lt;Work&gt;, so Model and the typed Html helper both
    /// work on the whole sequence. The Identifier matches the view path that the assembly-level
    /// attribute registers for this type.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<Work>>
    {
        #line hidden
#line hidden
#pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom, in document order. It awaits nothing, which is why
        /// warning 1998 is suppressed, so it runs synchronously.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line (2, 1) - (6, 3) 1 "/Views/Work/Index.cshtml"

            // The title is stored in ViewData, which the layout page named on the next line shares
            // with this view.
            ViewData["Title"] = Resource.titleWorkIndex;
            Layout = "~/Views/Shared/_SyvinorLayout.cshtml";

            // During a request the accessor returns that request's context. Reading Session then
            // needs the session middleware, or ASP.NET Core throws InvalidOperationException.
            var httpContext = httpContextAccessor.HttpContext;
            var session = httpContext.Session;
            // currentUser may be null when the session holds no such entry. The permission check
            // further down tests for that before using it.
            var currentUser = session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");

#line default
#line hidden
#nullable disable
            // Handlers are attached inside $(function), which runs once the DOM is ready, so the
            // #addEvent button written later in this page already exists by then. The row handler
            // navigates only inside the post callback, so if /Common/EncryptId fails, the click
            // does nothing. The .edit handler puts the raw data-id into the path instead.
            WriteLiteral(@"
<script>

    $(function () {
        $(""#addEvent"").click(function () {
            window.location.href = ""/Work/AddEditWork"";
        });

        $("".workrow"").click(function () {
            var id = $(this).data(""id"");
            var encryptedId;

            $.post(""/Common/EncryptId"", { ""id"": id }, function (result) {
                encryptedId = result;

                var url = ""/Work/AddEditWork?s="" + encryptedId;
                window.location.href = url;
            });
        });

        $("".edit"").click(function () {
            var id = $(this).data(""id"");
            window.location.href = ""/Work/AddEditWork/"" + id;
        });
    });
</script>

<div class=""panel-border panel-primary"">
    <div class=""card card-box"" style=""margin-top: 0px; margin-left:5px; margin-right:5px;padding:0px;padding-bottom:5px;"">
        <div class=""panel-heading"">
            <div style=""padding-top:10px;padding-bottom:10px;"">
                <h4 class=""panel-title"">
                    ");
            // Write HTML-encodes the localized string before it goes into the heading.
            Write(Resource.work);
            WriteLiteral(@"
                </h4>
            </div>
        </div>
        <div class=""panel-body"" id=""divWork"" style=""background-color:white;padding:0px 10px;"">
            ");
            // The rest of this page emits no .workrow or .edit elements, so any rows the script
            // binds must come from this partial's output, which is rendered with the same model.
            Write(Html.Partial("_WorkList", Model));
            WriteLiteral(@"
        </div>
    </div>
</div>

<div id=""modal_dialog"" class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"">
</div>

");
#nullable restore
#line (52, 1) - (57, 2) 1 ""
            // && short-circuits, so Permissions is never read when no user is in session.
            // Permission code 202 alone decides whether the add button appears.
            if (currentUser != null && currentUser.Permissions.Contains(202))
            {

#line default
#line hidden
#nullable disable
            // The id addEvent is what the script's click handler looks up; the button sends the
            // user to /Work/AddEditWork with no id.
            WriteLiteral("    <div class=\"fixed-action-btn \" style=\"bottom: 50px; right: 19px;\">\r\n        <a class=\"btn-floating btn-large gradient-45deg-light-blue-cyan gradient-shadow btnAdd\" id=\"addEvent\">\r\n            <i class=\"ti-plus\"></i>\r\n        </a>\r\n    </div>\r\n");
#nullable restore
#line (57, 2) - (59, 2) 1 ""
            }

#line default
#line hidden
#nullable disable
            // data-backdrop="static" keeps this Bootstrap modal open when the backdrop is clicked;
            // it closes through its close and cancel buttons, which carry data-dismiss.
            WriteLiteral(@"
<div class=""modal ui-front"" tabindex=""-1"" role=""dialog"" aria-hidden=""true"" data-backdrop=""static"" id=""event-modal"">
    <div class=""modal-dialog"">
        <div class=""modal-content"">
            <div class=""modal-header"">
                <button type=""button"" class=""close"" data-dismiss=""modal"" aria-hidden=""true"">&times;</button>
                <h4 class=""modal-title""><strong>");
            // The modal title joins two localized strings with a single space.
            Write(Resource.toCreate);
            WriteLiteral(" ");
            Write(Resource.period);
            // The hidden inputs eventoid and colorid are rendered without a value.
            WriteLiteral("</strong></h4>\r\n                <input type=\"hidden\" id=\"eventoid\">\r\n                <input type=\"hidden\" id=\"colorid\" />\r\n            </div>\r\n            <div class=\"modal-body\">\r\n\r\n                <div class=\'row\'>\r\n                    <div class=\"col-md-6\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\'control-label\'>");
            Write(Resource.code);
            WriteLiteral("</label>\r\n                            <span style=\"color:red\">*</span>\r\n                            ");
#nullable restore
#line (82, 29) - (82, 84) 1 ""
            // Because the value is null, TextBox takes any value from ModelState or ViewData under
            // the key Code. The anonymous object's properties become HTML attributes, @class
            // escaping the keyword.
            Write(Html.TextBox("Code", null, new { @class = "form-control", required = true, change = "change" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                        </div>
                    </div>

                    <div class=""col-md-6"">
                        <div class=""form-group"">
                            <label class='control-label'>");
            Write(Resource.alias);
            WriteLiteral("</label>\r\n                            <span style=\"color:red\">*</span>\r\n                            ");
#nullable restore
#line (90, 29) - (90, 86) 1 ""
            // Same pattern as Code: the value comes from ModelState or ViewData under Alias, and
            // the field is marked required.
            Write(Html.TextBox("Alias", null, new { @class = "form-control", required = true, change = "change" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                        </div>
                    </div>
                </div>
                <br>
                <div class='row'>
                    <div class='col-md-12'>
                        <div class='form-group' id=""divColorPicker"">
                            <label class='control-label'>");
            // Each color button carries a data-id from 1 to 8 and a bg- class name in
            // data-category.
            Write(Resource.color);
            WriteLiteral(@"</label><br>

                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-primary m-b-5"" data-id=""1"" data-category=""bg-primary""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-danger m-b-5"" data-id=""2"" data-category=""bg-danger""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-info m-b-5"" data-id=""3"" data-category=""bg-info""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-success m-b-5"" data-id=""4"" data-category=""bg-success""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-purple m-b-5"" data-id=""5"" data-category=""bg-purple""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon wav");
            // This literal continues the previous one mid-attribute; the two writes together form
            // one button tag.
            WriteLiteral(@"es-effect waves-light btn-pink m-b-5"" data-id=""6"" data-category=""bg-pink""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-inverse m-b-5"" data-id=""7"" data-category=""bg-inverse""> <i class=""fa""></i> </button>&nbsp;
                            <button type=""button"" class=""btn btn-icon waves-effect waves-light btn-warning m-b-5"" data-id=""8"" data-category=""bg-warning""> <i class=""fa""></i> </button>&nbsp;
                        </div>
                    </div>
                </div>
                <br>

                <div class='row'>

                    <div class='col-md-6'>
                        <div class=""form-group"">
                            <label class=""control-label col-sm-4"">");
            Write(Resource.startDate);
            WriteLiteral(@"</label>
                            <div class=""col-sm-8"">
                                <div class=""input-group"">
                                    ");
#nullable restore
#line (129, 37) - (129, 128) 1 ""
            // The explicit @id replaces the id TextBox would derive from the name, so the input is
            // datepicker1, while the field name stays StartDate.
            Write(Html.TextBox("StartDate", null, new { @class = "form-control datepicker", @id = "datepicker1" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                                    <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                                </div>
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

                                    ");
#nullable restore
#line (143, 37) - (143, 124) 1 ""
            // As for StartDate, the field name stays EndDate while the id becomes datepicker2.
            Write(Html.TextBox("EndDate", null, new { @class = "form-control datepicker", @id = "datepicker2" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"

                                    <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class='col-md-12'>
                        <div class=""form-group"">
                            <label class='control-label'>");
            Write(Resource.notes);
            WriteLiteral("</label><br>\r\n                            ");
#nullable restore
#line (158, 29) - (158, 96) 1 ""
            // WorkNote is a five-row text area, filled the same way from ModelState or ViewData.
            Write(Html.TextArea("WorkNote", null, new { @class = "form-control", rows = 5 }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
                        </div>
                    </div>

                </div>
            </div>

            <div class=""modal-footer"">
                <button type=""button"" id=""btnSave"" class=""btn btn-success save-event waves-effect waves-light"">");
            // The script on this page binds no handler to the ids btnSave or btnDelete.
            Write(Resource.accept);
            WriteLiteral("</button>\r\n                <button type=\"button\" class=\"btn btn-white waves-effect\" data-dismiss=\"modal\">");
            Write(Resource.cancel);
            WriteLiteral("</button>\r\n                <button type=\"button\" id=\"btnDelete\" class=\"btn btn-danger delete-event waves-effect waves-light\" data-dismiss=\"modal\" data-id=\"");
#nullable restore
#line (169, 137) - (169, 143) 1 "false"
            // Model is the whole Work sequence, so data-id receives that object's ToString text,
            // HTML-encoded. The next write appends a literal dot.
            Write(Model);

#line default
#line hidden
#nullable disable
            WriteLiteral(@".""><i class=""glyphicon glyphicon-trash""></i></button>
            </div>

        </div>
    </div>
</div>");
        }
        #pragma warning restore 1998
        #nullable disable
        /// <summary>
        /// Filled by the view activator from dependency injection; IHttpContextAccessor must be
        /// registered, and null! only covers the time before activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor { get; private set; } = null!;
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; } = null!;
        /// <summary>
        /// Typed to IEnumerable&lt;Work&gt;, so expression-based helpers would resolve against the
        /// sequence rather than a single Work.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<IEnumerable<Work>> Html { get; private set; } = null!;
    }
}
#pragma warning restore 1591
