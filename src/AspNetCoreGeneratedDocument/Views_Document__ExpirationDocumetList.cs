/*
 * Renders a table of documents, one row per ExpDocument, with a download link and a delete link on
 * each, plus the script those links call. Each row's id attribute is the item's Id. The delete
 * link passes that Id and the item's DocType to DeleteExpireDocument. That function asks for
 * confirmation in a swal dialog, posts both values to /Document/DeleteExpireDocument, and hides
 * the row with the same id once the server answers. The download link passes the item's Document
 * path to DownloadDocument, which opens /Document/DownloadDocument in a new tab. Date cells stay
 * blank when the date is null or DateTime.MinValue.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Document__ExpirationDocumetList), @"mvc.1.0.view", @"/Views/Document/_ExpirationDocumetList.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.Extensions.Localization;
#nullable restore
#line 1 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
using rPlanControl.dal.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
using rPlanControl.MultiLanguageResources;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Document/_ExpirationDocumetList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Document__ExpirationDocumetList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<rPlanControl.ViewModel.ExpDocument>>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = null;
        #pragma warning disable 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        #pragma warning restore 0169
        /// <summary>
        /// Created on first read from the page's writing-scope callbacks and reused afterwards for
        /// this page instance.
        /// </summary>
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
        #pragma warning disable 1998
        /// <summary>
        /// Writes the script first, then the table header, then one row per item. The body has no
        /// await, so it completes synchronously.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // DownloadDocument URL-encodes the path with encodeURIComponent, so slashes, spaces
            // and ampersands arrive as one query value. It then opens the URL with window.open in
            // a new tab, leaving this page in place. DeleteExpireDocument receives id and type as
            // strings, because the onclick attribute quotes both.
            WriteLiteral(@"<script>
    //$(""#DownloadDocument"").click(function () {
    //    var workerDocId = $(this).data('id');

    //});
    $(document).ready(function () {

    });
    function DownloadDocument(Document) {

        //$('#app_mask').fadeIn();
        var url = ""/Document/DownloadDocument?path="" + encodeURIComponent(Document);
        window.open(url, ""_blank"");
        //$('#app_mask').fadeOut();
    };

    function DeleteExpireDocument(documentId, docType) {
        var id = documentId;
        swal(
            {
                title: """);
#nullable restore
#line 26 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                    // Html.Raw writes the resource text without HTML encoding, straight into the
                    // double-quoted title string of the dialog options.
                    Write(Html.Raw(Resource.deleteAttachmentConfirm));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                type: \"warning\",\r\n                showCancelButton: true,\r\n                allowEscapeKey: false,\r\n                cancelButtonClass: \'btn-primary waves-effect waves-light\',\r\n                confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                confirmButtonText: \"");
#nullable restore
#line 31 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                               // The buttons are crossed. The confirm button shows Resource.no
                               // with btn-default, and the cancel button shows Resource.yes with
                               // btn-primary. The callback therefore deletes when isConfirm is
                               // false and does nothing when it is true. Swapping the labels means
                               // swapping the branches as well. Escape, which presses the cancel
                               // button, is turned off so that dismissing the dialog deletes nothing.
                               Write(Html.Raw(Resource.no));

#line default
#line hidden
#nullable disable
            WriteLiteral("\", cancelButtonText: \"");
#nullable restore
#line 31 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                                                                   Write(Html.Raw(Resource.yes));

#line default
#line hidden
#nullable disable
            // Only documentId and docType are sent, as POST form values. With dataType html the
            // response arrives as text, so the row is removed only when the body is exactly the
            // lowercase text true. Any other answer, including True, leaves the table unchanged
            // and shows no message.
            WriteLiteral(@"""

            },
            function (isConfirm) {
                if (isConfirm) {
                }
                else {
                    $.ajax({
                        url: ""/Document/DeleteExpireDocument"",//?documentId="" + documentId + ""&docType="" + docType + ""&path="" +document,
                        type: ""POST"",
                        dataType: ""html"",
                        data: { ""documentId"": documentId, ""docType"": docType},
                        success: function (result) {
                            if (result == 'true') {
                                swal(
                                    {
                                        title: """);
#nullable restore
#line 43 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                                            // Success dialog title. The row is hidden only after
                                            // this dialog is closed, because the hide call sits in
                                            // its callback.
                                            Write(Html.Raw(Resource.deleteSuccess));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                        confirmbuttonclass: \'btn-primary waves-effect waves-light\',\r\n                                        confirmbuttontext: \"");
#nullable restore
#line 45 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                                                       Write(Html.Raw(Resource.okay));

#line default
#line hidden
#nullable disable
            // hide() sets the row's display to none but leaves the tr in the DOM. The selector
            // matches the tr whose id attribute equals documentId, which is the item Id written on
            // each row below.
            WriteLiteral(@"""
                                    }, function () {
                                        $('#tree-table tr[id=' + documentId + ']').hide();
                                       
                                    });

                            }
                        },
                    });
                }
            });
    }
</script>
<table id=""tree-table"" class=""table table-responsive table-hover"">
    <thead>
        <tr>
            <th>");
#nullable restore
#line 61 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           // Header texts come from Resource and are HTML-encoded by Write.
           Write(Resource.firstName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n            <th>");
#nullable restore
#line 62 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           Write(Resource.documentType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n            <th>");
#nullable restore
#line 63 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           Write(Resource.expireDate);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n            <th>");
#nullable restore
#line 64 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           Write(Resource.uploadDate);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\r\n            <th>");
#nullable restore
#line 66 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           Write(Resource.notes);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n            <th>");
#nullable restore
#line 67 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
           Write(Resource.document);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n            <th></th>\r\n            <th></th>\r\n        </tr>\r\n    </thead>\r\n    <tbody>\r\n\r\n\r\n");
#nullable restore
#line 74 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
         // One tr per item. An empty model gives a header-only table, and a null model throws a
         // NullReferenceException when the loop starts.
         foreach (var item in Model)
        {

#line default
#line hidden
#nullable disable
            // Every row gets data-level 2. Its id is item.Id, HTML-encoded, and it is the only
            // link between a row and the hide call in the delete callback.
            WriteLiteral("            <tr data-level=\"2\"");
            BeginWriteAttribute("id", " id=\"", 2748, "\"", 2761, 1);
#nullable restore
#line 75 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
WriteAttributeValue("", 2753, item.Id, 2753, 8, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\r\n                <td>");
#nullable restore
#line 76 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
               Write(item.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                <td>");
#nullable restore
#line 77 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
               Write(item.DocumentTypeName);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</td>

                <td>
");
#nullable restore
#line 79 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                     // The upload date is written only when UploadedDate is not null and differs
                     // from the value Convert.ToDateTime parses from that string, which is
                     // DateTime.MinValue. An unset date therefore leaves the cell empty instead of
                     // showing the minimum date.
                     if (item.UploadedDate != null)
                    {
                        if (item.UploadedDate != Convert.ToDateTime("01/01/0001 0:00:00"))
                        {

#line default
#line hidden
#nullable disable
#nullable restore
#line 82 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                       // dd/MM/yyyy gives a two-digit day, a two-digit month and a four-digit
                       // year. The slash in a custom format is replaced by the current culture's
                       // date separator, so the output changes with the request culture.
                       Write(String.Format("{0:dd/MM/yyyy}",item.UploadedDate));

#line default
#line hidden
#nullable disable
#nullable restore
#line 83 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                        }
                    }

#line default
#line hidden
#nullable disable
            WriteLiteral("                </td>\r\n                <td>\r\n");
#nullable restore
#line 87 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                     // Same rule as the upload date: a null ExpirationDate, or one equal to
                     // DateTime.MinValue, leaves the cell blank.
                     if (item.ExpirationDate != null)
                    {

                        if (item.ExpirationDate != Convert.ToDateTime("01/01/0001 0:00:00"))
                        {

                        


#line default
#line hidden
#nullable disable
#nullable restore
#line 93 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                       Write(String.Format("{0:dd/MM/yyyy}", item.ExpirationDate));

#line default
#line hidden
#nullable disable
#nullable restore
#line 94 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"



                        }
                    }

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                </td>\r\n\r\n                <td>");
#nullable restore
#line 100 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
               // The note is HTML-encoded by Write, so markup in it shows as text.
               Write(item.Note);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                <td>\r\n                    <a");
            // The onclick value has three parts: a fixed prefix, the path, and a fixed closing.
            // JavaScriptStringEncode escapes quotes and backslashes so the path stays one
            // single-quoted JavaScript string. The attribute writer then HTML-encodes it, and the
            // browser decodes the attribute before the handler runs.
            BeginWriteAttribute("onclick", " onclick=\"", 3516, "\"", 3560, 3);
            WriteAttributeValue("", 3526, "DownloadDocument(\'", 3526, 18, true);
#nullable restore
#line 102 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
WriteAttributeValue("", 3544, System.Web.HttpUtility.JavaScriptStringEncode(item.Document), 3544, 14, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 3558, "\')", 3558, 2, true);
            EndWriteAttribute();
            WriteLiteral(@">
                        <i class=""fa fa-download""></i>

                    </a>
                </td>
                <td>
");
#nullable restore
#line 107 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                     // DocType 1 shows a suitcase icon; every other value, including 0, shows a
                     // users icon.
                     if (item.DocType == 1)
                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                        <i class=\"fa fa-suitcase\"></i>\r\n");
#nullable restore
#line 110 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                    }
                    else
                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                        <i class=\"fa fa-users\"></i>\r\n");
#nullable restore
#line 113 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
                    }

#line default
#line hidden
#nullable disable
            WriteLiteral("                </td>\r\n                <td>\r\n                    <a");
            // The delete call is built from five parts. item.Id and item.DocType are HTML-encoded
            // and wrapped in single quotes, so DeleteExpireDocument receives both as strings and
            // posts them unchanged as documentId and docType.
            BeginWriteAttribute("onclick", " onclick=\"", 4032, "\"", 4090, 5);
            WriteAttributeValue("", 4042, "DeleteExpireDocument(\'", 4042, 22, true);
#nullable restore
#line 115 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
WriteAttributeValue("", 4064, item.Id, 4064, 8, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 4072, "\',\'", 4072, 3, true);
#nullable restore
#line 115 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
WriteAttributeValue("", 4075, item.DocType, 4075, 13, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 4088, "\')", 4088, 2, true);
            EndWriteAttribute();
            WriteLiteral(">\r\n                        <i class=\"fa fa-trash-o\"></i>\r\n\r\n                    </a>\r\n                </td>\r\n            </tr>\r\n");
#nullable restore
#line 120 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_ExpirationDocumetList.cshtml"
        }

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n    </tbody>\r\n\r\n</table>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is set when the page is activated, before ExecuteAsync runs.
        /// Html is the helper whose Raw method writes the resource texts into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<IEnumerable<rPlanControl.ViewModel.ExpDocument>> Html { get; private set; }
    }
}
#pragma warning restore 1591
