/*
 * Renders the body of a modal dialog that lists document types, one table row per model item, each
 * row holding an Insubcontract and an Inworker checkbox for one work. ExecuteAsync writes a style
 * block, then a script, then a form wrapping the table. The script's two change handlers read the
 * clicked row's hidden inputs and send the whole row state to
 * /Document/SaveContractorDocumentConfig/. They then reload this same partial into
 * #configure_document_modal_dialog. The script reads workId from ViewBag and the rows come from
 * the model, so both must be set before rendering. A checkbox whose document state is above zero
 * is written checked and disabled, so it can never start a save.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Document__DocumentTypeConfigurationPartial), @"mvc.1.0.view", @"/Views/Document/_DocumentTypeConfigurationPartial.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.Extensions.Localization;
#nullable restore
#line 1 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
using rPlanControl.MultiLanguageResources;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
using rPlanControl.dal.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Document/_DocumentTypeConfigurationPartial.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Document__DocumentTypeConfigurationPartial : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<ContracatorDocumentModel>>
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
        /// Built on first read from the page's own StartTagHelperWritingScope and
        /// EndTagHelperWritingScope callbacks, then reused for the rest of this page instance's
        /// life.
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
        /// Writes the partial in one pass: style, script, then the form with its rows. The body has
        /// no await, so it runs to the end synchronously and returns an already completed task.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The handlers are bound inside $(function ...). When this partial is later injected
            // with .html(), jQuery runs the script and the ready callback fires at once, so
            // handlers are bound again on the fresh rows. subContractorId stays 0 and is sent as 0
            // with every save.
            WriteLiteral("\r\n<style type=\"text/css\">\r\n    .checkbox label::before {\r\n        margin-left: -19px !important;\r\n        margin-top: 3px;\r\n    }\r\n\r\n    .checkbox label::after {\r\n        padding-top: 4px;\r\n    }\r\n\r\n    .modal .modal-dialog .modal-content .modal-body {\r\n        padding: 0px;\r\n    }\r\n\r\n    .modal .modal-dialog .modal-content {\r\n        padding: 20px;\r\n        padding-bottom: 5px !important;\r\n    }\r\n\r\n        .modal .modal-dialog .modal-content .modal-footer {\r\n            padding-top: 5px;\r\n        }\r\n</style>\r\n\r\n<script>\r\n\r\n    $(function () {\r\n        var subContractorId = 0;\r\n        var workId = ");
#nullable restore
#line 36 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                // Write HTML-encodes the value and places it in the script as a bare expression.
                // When ViewBag.workId is null nothing is written, the statement becomes var workId
                // = ; and the script does not parse, so neither change handler is bound.
                Write(ViewBag.workId);

#line default
#line hidden
#nullable disable
            // Contractor-column handler. Three parent() hops climb from the checkbox through its
            // div and td to the tr, whose data-id holds DocTypeId. The four hidden inputs are
            // looked up in the checkbox's own div. The worker flag is read from the Inworker
            // checkbox's value attribute, not from its checked state, so it carries the 1 or 0 the
            // server wrote. On check, val(1) sets this box's value to 1 as well, so the other
            // handler reads 1 from it.
            WriteLiteral(@";

        $('.Insubcontract').change(function () {
            var docTypeId = $(this).parent().parent().parent().data('id');
            var subContrDocId = $(this).parent().find('input.subContrDocId').val();
            var inSubContract = 0;
            var inWorker = $(this).parent().parent().parent().find('td input.Inworker').val();
            var subContrIdRow = $(this).parent().find('input.subContrIdRow').val();
            var subContractDocStateRow = $(this).parent().find('input.subContractDocStateRow').val();
            var workIdRow = $(this).parent().find('input.workIdRow').val();

            if (this.checked) {
                $(this).val(1);
                inSubContract = 1;
                $(this).attr('checked', true);
            }
            else {
                inSubContract = 0;
            }

            $.ajax({
                url: '/Document/SaveContractorDocumentConfig/',
                data: ({
                    documentTypeId: docTypeId,");
            // $.ajax with no type uses GET, so all nine fields travel in the query string. The
            // response body is ignored. Success only triggers a reload of this partial for the
            // same workId, which redraws every checkbox from server data and shows the modal
            // again. On an error response nothing is reloaded, and the checkbox keeps the state
            // the user gave it.
            WriteLiteral(@" subContractorId: subContractorId, inSubContract: inSubContract, inWorker: inWorker,
                    subContractorDocumentId: subContrDocId, subContractorIdRow: subContrIdRow, subContractorDocStateRow: subContractDocStateRow,
                    workIdRow: workIdRow, workId: workId
                }),
                dataType: ""html"",
                success: function (data) {
                    $.get(""/Document/LoadDocumentTypeConfigurationPartial?workId="" + workId, function (result) {
                        $('#configure_document_modal_dialog').html(result);
                        $('#configure_document_modal_dialog').modal('show');
                    });
                }
            });
        });

        $('.Inworker').change(function () {
            var docTypeId = $(this).parent().parent().parent().data('id');
            var subContrDocId = $(this).parent().find('input.subContrDocId').val();
            var inSubContract = $(this).parent().parent().parent().find('td input.Insubcontract').val();
            var inWorker = 0;
            var subContrIdRow = $(this).parent().find('input.subContrIdRow').val();
            var ");
            // Worker-column handler, the mirror of the contractor one: inWorker comes from this
            // checkbox's checked state and inSubContract from the Insubcontract value attribute in
            // the same row. The hidden inputs are searched in this checkbox's div, which has them
            // only when the row's SdWorkId is not null. Otherwise find matches nothing and those
            // four values are undefined.
            WriteLiteral(@"subContractDocStateRow = $(this).parent().find('input.subContractDocStateRow').val();
            var workIdRow = $(this).parent().find('input.workIdRow').val();

            if (this.checked) {
                $(this).val(1);
                inWorker = 1;
                $(this).attr('checked', true);
            }
            else {
                inWorker = 0;
            }

            $.ajax({
                url: '/Document/SaveContractorDocumentConfig/',
                data: ({
                    documentTypeId: docTypeId, subContractorId: subContractorId, inSubContract: inSubContract, inWorker: inWorker,
                    subContractorDocumentId: subContrDocId, subContractorIdRow: subContrIdRow, subContractorDocStateRow: subContractDocStateRow,
                    workIdRow: workIdRow, workId: workId
                }),
                dataType: ""html"",
                success: function (data) {
                    $.get(""/Document/LoadDocumentTypeConfigurationPartial?workId="" + workId, function (result) {
                        $('#c");
            // Closes the script. Both columns use the same save-then-reload sequence, so each
            // toggle costs one save request and one reload request.
            WriteLiteral("onfigure_document_modal_dialog\').html(result);\r\n                        $(\'#configure_document_modal_dialog\').modal(\'show\');\r\n                    });\r\n                }\r\n            });\r\n        });\r\n\r\n    });\r\n</script>\r\n\r\n");
#nullable restore
#line 100 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
 // BeginForm with only a method and HTML attributes points the form at the current action, and
 // data_ajax is written as the data-ajax attribute. Nothing inside submits the form: the only
 // button is type button, and saves go through the ajax calls above. The using block closes the
 // form tag after the modal markup.
 using (Html.BeginForm(FormMethod.Post, new { @novalidate = true, data_ajax = true, @id = "form_configure_docType" }))
{

#line default
#line hidden
#nullable disable
            // The three column headers are fixed literal text, unlike the footer button label,
            // which comes from Resource.
            WriteLiteral("    <div class=\"modal-dialog\" id=\"documentTypeConfigure\" style=\"margin-top: 160px;\">\r\n        <div class=\"modal-content\">\r\n            <div class=\"modal-body\">\r\n                <table class=\"table table-hover\" id=\"tblDocType\">\r\n                    <thead>\r\n                        <tr>\r\n                            <th style=\"padding:0px; padding-bottom: 5px !important;\">Tipus de document</th>\r\n                            <th style=\" padding-bottom: 5px !important;padding:0px;text-align:center\">Al contratista</th>\r\n                            <th style=\" padding-bottom: 5px !important;padding:0px;text-align:center\">Al treballador</th>\r\n                        </tr>\r\n                    </thead>\r\n                    <tbody>\r\n");
#nullable restore
#line 112 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                         // One tr per model item. An empty model leaves the tbody empty, and a
                         // null model throws a NullReferenceException when the loop starts.
                         foreach (ContracatorDocumentModel doc in Model)
                        {

#line default
#line hidden
#nullable disable
            // data-id carries DocTypeId. Both change handlers read it back from the row and send
            // it as documentTypeId.
            WriteLiteral("                            <tr data-id=\"");
#nullable restore
#line 114 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                    Write(doc.DocTypeId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                                <td style=\"padding:0px;\">");
#nullable restore
#line 115 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                    // The name cell shows DocTypeName followed by
                                                    // Abreviation in parentheses, each HTML-encoded by
                                                    // Write.
                                                    Write(doc.DocTypeName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" (");
#nullable restore
#line 115 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                                      Write(doc.Abreviation);

#line default
#line hidden
#nullable disable
            // These four hidden inputs in the contractor cell are written for every row, whatever
            // SdWorkId holds, and they feed the Insubcontract handler.
            WriteLiteral(")</td>\r\n\r\n                                <td align=\"center\" style=\"padding:0px;\">\r\n                                    <div class=\"checkbox checkbox-primary checkbox-inline\">\r\n\r\n                                        <input type=\"hidden\" class=\"subContrDocId\"");
            // With a single dynamic value, a null or false value drops the whole value attribute.
            // .val() on such a hidden input then returns an empty string, and that empty string is
            // what gets sent.
            BeginWriteAttribute("value", " value=\"", 5574, "\"", 5606, 1);
#nullable restore
#line 119 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 5582, doc.SubContractorDocId, 5582, 24, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\r\n                                        <input type=\"hidden\" class=\"subContrIdRow\"");
            BeginWriteAttribute("value", " value=\"", 5692, "\"", 5721, 1);
#nullable restore
#line 120 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 5700, doc.SubContractorId, 5700, 21, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                        <input type=\"hidden\" class=\"subContractDocStateRow\"");
            BeginWriteAttribute("value", " value=\"", 5818, "\"", 5847, 1);
#nullable restore
#line 121 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 5826, doc.SubContDocState, 5826, 21, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                        <input type=\"hidden\" class=\"workIdRow\"");
            BeginWriteAttribute("value", " value=\"", 5931, "\"", 5953, 1);
#nullable restore
#line 122 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
// When SdWorkId is null this input has no value attribute, so workIdRow is sent empty from the
// contractor column.
WriteAttributeValue("", 5939, doc.SdWorkId, 5939, 14, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n\r\n");
#nullable restore
#line 124 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                           
                                            // Contractor checkbox choice for each row. A null
                                            // SdWorkId gives an unchecked box with value 0.
                                            // Otherwise, InSubContract 1 gives a checked box with
                                            // value 1, disabled when SubContDocState is above 0,
                                            // and any other InSubContract gives unchecked with
                                            // value 0. For example, InSubContract 1 with
                                            // SubContDocState 2 renders locked; with
                                            // SubContDocState 0 it renders editable.
                                            if (doc.SdWorkId != null)
                                            {
                                                if (doc.InSubContract == 1)
                                                {
                                                    if (doc.SubContDocState > 0)
                                                    {

#line default
#line hidden
#nullable disable
            // A disabled input fires no change event, so a locked row can never send a save from
            // this column.
            WriteLiteral("                                                    <input style=\"cursor:not-allowed\" type=\"checkbox\" id=\"Insubcontract\" name=\"Insubcontract\" class=\"Insubcontract\" checked value=\"1\" disabled>\r\n");
#nullable restore
#line 129 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                    }
                                                    else
                                                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                    <input type=\"checkbox\" id=\"Insubcontract\" name=\"Insubcontract\" class=\"Insubcontract\" checked value=\"1\">\r\n");
#nullable restore
#line 131 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                    }
                                                }
                                                else
                                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <input type=\"checkbox\" id=\"Insubcontract\" name=\"Insubcontract\" class=\"Insubcontract\" value=\"0\">\r\n");
#nullable restore
#line 134 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                }
                                            }

                                            else
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                            <input type=\"checkbox\" id=\"Insubcontract\" name=\"Insubcontract\" class=\"Insubcontract\" value=\"0\">\r\n");
#nullable restore
#line 141 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                            }
                                         

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        <label for=\"inlineCheckbox1\" style=\"color:#4c5667\"></label>\r\n                                    </div>\r\n                                </td>\r\n                                <td align=\"center\" style=\"padding:0px;\">\r\n                                    <div class=\"checkbox checkbox-primary checkbox-inline\">\r\n");
#nullable restore
#line 147 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                          
                                            // The worker cell repeats the four hidden inputs only
                                            // when SdWorkId is set, so only those rows give the
                                            // Inworker handler real values.
                                            if (doc.SdWorkId != null)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                            <input type=\"hidden\" class=\"subContrDocId\"");
            BeginWriteAttribute("value", " value=\"", 8084, "\"", 8116, 1);
#nullable restore
#line 149 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 8092, doc.SubContractorDocId, 8092, 24, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\r\n                                            <input type=\"hidden\" class=\"subContrIdRow\"");
            BeginWriteAttribute("value", " value=\"", 8206, "\"", 8235, 1);
#nullable restore
#line 150 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 8214, doc.SubContractorId, 8214, 21, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                            <input type=\"hidden\" class=\"subContractDocStateRow\"");
            BeginWriteAttribute("value", " value=\"", 8336, "\"", 8365, 1);
#nullable restore
#line 151 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 8344, doc.SubContDocState, 8344, 21, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                            <input type=\"hidden\" class=\"workIdRow\"");
            BeginWriteAttribute("value", " value=\"", 8453, "\"", 8475, 1);
#nullable restore
#line 152 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
WriteAttributeValue("", 8461, doc.SdWorkId, 8461, 14, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n");
#nullable restore
#line 153 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                // Same three-way choice as the contractor cell,
                                                // driven by InWorker and WorkerDocState. InWorker 1
                                                // with WorkerDocState above 0 renders checked and
                                                // disabled, InWorker 1 otherwise renders checked and
                                                // editable, and any other value renders unchecked
                                                // with value 0.
                                                if (doc.InWorker == 1)
                                                {
                                                    if (doc.WorkerDocState > 0)
                                                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                    <input style=\"cursor:not-allowed\" type=\"checkbox\" id=\"Inworker\" name=\"Inworker\" class=\"Inworker\" checked value=\"1\" disabled>\r\n");
#nullable restore
#line 157 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                    }
                                                    else
                                                    {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                    <input type=\"checkbox\" id=\"Inworker\" name=\"Inworker\" class=\"Inworker\" checked value=\"1\">\r\n");
#nullable restore
#line 159 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                    }
                                                }
                                                else
                                                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <input type=\"checkbox\" id=\"Inworker\" name=\"Inworker\" class=\"Inworker\" value=\"0\">\r\n");
#nullable restore
#line 162 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                                }
                                            }
                                            else
                                            {

#line default
#line hidden
#nullable disable
            // A row without SdWorkId still gets an editable, unchecked worker box, but no hidden
            // inputs beside it.
            WriteLiteral("                                            <input type=\"checkbox\" id=\"Inworker\" name=\"Inworker\" class=\"Inworker\" value=\"0\">\r\n");
#nullable restore
#line 167 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                                            }
                                        

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        <label for=\"inlineCheckbox1\" style=\"color:#4c5667\"></label>\r\n                                    </div>\r\n                                </td>\r\n                            </tr>\r\n");
#nullable restore
#line 172 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                        }

#line default
#line hidden
#nullable disable
            // The footer button only closes the modal through data-dismiss and sends nothing,
            // since each toggle has already been saved on its own.
            WriteLiteral("                    </tbody>\r\n\r\n                </table>\r\n            </div>\r\n            <div class=\"modal-footer\">\r\n                <center>\r\n                    <button type=\"button\" class=\"btn btn-sm btn-default waves-effect\" data-dismiss=\"modal\" id=\"btnCancel\">\r\n                        ");
#nullable restore
#line 178 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
                   // The button label is Resource.near, HTML-encoded by Write.
                   Write(Resource.near);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                    </button>\r\n                </center>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");
#nullable restore
#line 183 "C:\Users\builduser\source\repos\Lorsatix.Rplan-Control.Backend\rPlanControl.Web\Views\Document\_DocumentTypeConfigurationPartial.cshtml"
}

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are set when the page is activated, before ExecuteAsync runs.
        /// Html, typed to the page's model, builds the form.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<IEnumerable<ContracatorDocumentModel>> Html { get; private set; }
    }
}
#pragma warning restore 1591
