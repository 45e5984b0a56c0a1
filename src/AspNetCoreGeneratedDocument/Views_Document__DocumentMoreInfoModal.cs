/*
 * Renders the modal for viewing and editing a single contractor or worker document, server-side
 * into HTML and client-side through an inline jQuery script. ExecuteAsync writes everything in
 * order: the current user is read from the session, then the script, then a form of hidden ids and
 * visible fields taken from the model, then footer buttons chosen by the document state class and
 * the user's role. The script finds its elements by the ids written later in the markup, so the
 * ids and the script must change together. Its handlers post to Document controller actions and
 * then reload the contractor or worker list on the page.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Document__DocumentMoreInfoModal), @"mvc.1.0.view", @"/Views/Document/_DocumentMoreInfoModal.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line hidden
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Security.Claims;
    using System.Security.Cryptography.X509Certificates;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Localization;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using rPlanControl.MultiLanguageResources;
    using rPlanControl.bll.Authorization;
    using rPlanControl.Common;
    using rPlanControl.ViewModel;
    using rPlanControl;
    
    #line default
    #line hidden
    // Links this class to the view path, so MVC can find and create it when that partial view is
    // requested.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute(@"Identifier", @"/Views/Document/_DocumentMoreInfoModal.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Document__DocumentMoreInfoModal : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.ViewModel.DocumentMoreInfoViewModel>
    #nullable disable
    {
        /// <summary>
        /// Holds the context of the form tag helper that is currently running. Begin sets it and
        /// End restores the outer one, so it is only valid between those two calls in ExecuteAsync.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager; it stays null until the form tag
        /// helper is first rendered.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Builds the scope manager on first access and passes it the page's start and end
        /// writing-scope methods, so the form's child content is buffered rather than written
        /// straight to the response.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The form tag helper instances are created fresh on each render in ExecuteAsync and added
        /// to the execution context before the runner processes the form.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Static id attribute for the form. The script builds its FormData from this id in
        /// saveDocument and updateDocumentDetails, so renaming it stops both posts from sending any
        /// fields.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("DocumentOtherInforForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        /// <summary>
        /// Runs every tag helper registered in the current execution context against the form
        /// element.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Injected accessor, used only at the top of ExecuteAsync to reach the session that holds
        /// the current user.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Resolves controller and action names to URLs at render time. The approve, save and
        /// update endpoints get their URLs this way, while remove, view and the list loads use
        /// fixed paths in the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the view model so that TextBoxFor and TextAreaFor can bind fields by
        /// expression, and so that Raw can write resource text into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.ViewModel.DocumentMoreInfoViewModel> Html { get; private set; }
        #nullable restore
        /// <summary>
        /// Writes the whole modal in one pass, in this order: script, header, form, footer. The
        /// server-side conditions in the form and footer are evaluated once per request, so any
        /// value the script reads from the model is fixed when the page is served.
        /// </summary>
        async public override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            #nullable restore
#line 3 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
  
    // The session gives access to the user stored at login; the user found here controls only
    // whether the reject and approve buttons appear.
    ISession session = httpContextAccessor.HttpContext.Session;
    // If no object is stored under the "CurrentUser" key, user ends up null, and the footer checks
    // for that before reading RoleId.
    CurrentUserContext user = SessionExtension.GetSession<CurrentUserContext>(session, "CurrentUser");

#line default
#line hidden
#nullable disable
            // On ready, the script saves the first values of the document name, expiry and note so
            // that areValuesModified can compare against them later. isDocumentUploaded and
            // isDocumentDeleted are shared flags that the update button uses to pick a path.
            // NeverExpired is compared loosely with 1, so the hidden value must render as 1 for
            // the expiry field to be hidden. A grey state disables both the upload button and the
            // document box. The datepicker's dd/mm/yyyy format matches the server format of the
            // ExpirationDate box, so round-tripped values parse the same way.
            WriteLiteral(@"
<script>
    $(document).ready(function () {

        let initialUploadedDocument = $('#Document').val();
        let initialExpirationDate = $('#ExpirationDate').val();
        let initialDocumentNote = $('#Note').val();
        let isDocumentUploaded = false;
        let isDocumentDeleted = false;
        let isNeverExpired = $('#NeverExpired').val() == 1;
        let documentColorState = $('#documentStateIcon').data('bgclass');

        if (documentColorState == 'bg-grey') {
            $('#documentUploadBtn').attr('disabled', 'disabled');
            $('#Document').attr('disabled', 'disabled');
        }

        if (isNeverExpired) {
            $('#ExpirationDate').attr('disabled', 'disabled');
            $('#ExpirationDate').closest('.form-group').addClass('hidden');
        } else {
            $('#ExpirationDate').datepicker({
                autoclose: true,
                changeMonth: true,
                changeYear: true,
                language: 'ca',
                format: 'dd/mm/yyyy',");
            // beforeShow moves the popup to 40px below the input's top edge, inside a zero-delay
            // timeout so that the move happens after the datepicker has placed itself. When the
            // expiry date changes, remove and view are disabled. The download handler splits
            // data-attachments on commas, skips empty names, and clicks a temporary link for each
            // one. For example, with dtype 7 and "a.pdf,b.docx", it downloads
            // /DocumentTypeAttachments/7/a.pdf and /DocumentTypeAttachments/7/b.docx under the
            // names a.pdf and b.docx.
            WriteLiteral(@"
                todayHighlight: true,
                beforeShow: function (input, inst) {
                    var rect = input.getBoundingClientRect();
                    setTimeout(function () {
                        inst.dpDiv.css({ top: rect.top + 40, left: rect.left + 0 });
                    }, 0);
                }
            });

            $('#ExpirationDate').on('changeDate', function () {
                //Disables Delete & View Buttons on Expiration Date Change
                $('#removeDocumentBtn').attr('disabled', 'disabled');
                $('#viewDocumentBtn').attr('disabled', 'disabled');
            });
        }

        $('#documentModelDownloadBtn').click(function () {
            let documentType = $(this).data('dtype');
            let attachments = $(this).data('attachments');
            if (attachments.length == 0 || attachments == undefined) {
                swal({
                    title: """);
#nullable restore
#line 58 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       // Resource text is written raw inside a double-quoted script string, so
                       // each resource used this way has to be free of double quotes and line
                       // breaks for the script to parse.
                       Write(Html.Raw(Resource.lblNoAttachments));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 59 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.msgInfoNoAttachmentsForTemplate));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 61 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   Write(Html.Raw(Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // The upload button forwards its click to the hidden file input. When a file is
            // chosen, only its name goes into the read-only Document box; the file itself is sent
            // later through FormData. The update button takes one of three paths. After a reset it
            // validates and saves as a new document. If nothing has changed it warns and stops.
            // Otherwise it replaces the document when a new file was picked, or updates the
            // details only. Example: the user changes only the note, so areValuesModified is true,
            // isDocumentUploaded is false, and updateDocumentDetails runs.
            WriteLiteral("\"\r\n                });\r\n\r\n                return;\r\n            }\r\n\r\n            UIService.showMask();\r\n            let attachmentsList = attachments.split(\',\');\r\n            attachmentsList.forEach(file => {\r\n                if (file != \"\" && file != undefined) {\r\n                    let filePath = \'/DocumentTypeAttachments/\' + documentType + \'/\' + file;\r\n                    var a = document.createElement(\'A\');\r\n                    a.href = filePath;\r\n                    a.download = filePath.substr(filePath.lastIndexOf(\'/\') + 1);\r\n                    document.body.appendChild(a);\r\n                    a.click();\r\n                    document.body.removeChild(a);\r\n                }\r\n            });\r\n            UIService.hideMask();\r\n        });\r\n\r\n        $(\'#documentUploadBtn\').click(function () {\r\n            $(\'#uploadFile\').trigger(\'click\');\r\n        });\r\n\r\n        $(\'#uploadFile\').change(function () {\r\n            if (this.files.length == 0) {\r\n                return;\r\n            }\r\n            let fileName = $(this)[0].files[0].name;\r\n            $(\'#Document\').val(fileName);\r\n\r\n            //Disables Delete & View Buttons on New Document Upload\r\n            isDocumentUploaded = true;\r\n            $(\'#removeDocumentBtn\').attr(\'disabled\', \'disabled\');\r\n            $(\'#viewDocumentBtn\').attr(\'disabled\', \'disabled\');\r\n        });\r\n\r\n        $(\'#saveDocumentBtn\').click(function () {\r\n\r\n            let isValid = areInputsValid();\r\n\r\n            if (isValid) {\r\n                UIService.showMask();\r\n                saveDocument();\r\n            }\r\n        });\r\n\r\n        $(\'#updateDocumentBtn\').click(function () {\r\n\r\n\r\n            if (isDocumentDeleted) {\r\n                let isValid = areInputsValid();\r\n\r\n                if (isValid) {\r\n                    UIService.showMask();\r\n                    saveDocument();\r\n                }\r\n                return;\r\n            }\r\n\r\n            let isModified = areValuesModified();\r\n\r\n            if (!isModified) {\r\n                swal({\r\n                    title: \"");
#nullable restore
#line 122 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.lblNoChanges));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 123 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.msgInfoValuesNotChanged));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 125 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   Write(Html.Raw(Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // The remove handler asks for confirmation before anything is sent, and only the
            // confirm branch calls the server.
            WriteLiteral("\"\r\n                });\r\n\r\n                return;\r\n            }\r\n\r\n            UIService.showMask();\r\n\r\n            if (isDocumentUploaded) {\r\n                moveToHistoryAndSave();\r\n            } else {\r\n                updateDocumentDetails();\r\n            }\r\n        });\r\n\r\n        $(\'#removeDocumentBtn\').click(function () {\r\n\r\n            swal({\r\n                title: \"");
#nullable restore
#line 141 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                   Write(Html.Raw(Resource.msgAskConfirmDeleteDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""",
                type: ""warning"",
                showCancelButton: true,
                confirmButtonClass: 'btn-primary waves-effect waves-light',
                cancelButtonClass: 'btn-default waves-effect waves-light',
                cancelButtonText: """);
#nullable restore
#line 145 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                              Write(Html.Raw(Resource.no));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                confirmButtonText: \"");
#nullable restore
#line 146 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                              Write(Html.Raw(Resource.yes));

#line default
#line hidden
#nullable disable
            // The remove URL uses a different query parameter name depending on IsContractor. For
            // example, IsContractor 1 with DocumentId 42 gives
            // /Document/RemoveDocument?subContrDocumentId=42, and any other IsContractor value
            // gives workerDocumentId=42. The response is read as HTML text, so success requires
            // the exact body 'true'.
            WriteLiteral(@"""
            }, function (isConfirm) {
                if (isConfirm) {
                    UIService.showMask();
                    let isContractor = $('#IsContractor').val();
                    let documentId = $('#DocumentId').val();

                    let ajaxURL = ""/Document/RemoveDocument"";

                    if (isContractor == 1) {
                        ajaxURL += ""?subContrDocumentId="" + documentId;
                    } else {
                        ajaxURL += ""?workerDocumentId="" + documentId;
                    }

                    $.ajax({
                        url: ajaxURL,
                        dataType: ""html"",
                        success: function (response) {
                            if (response == 'true') {
                                UIService.SuccessToast(""");
#nullable restore
#line 172 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                  Write(Html.Raw(Resource.msgInfoDeletedDocument));

#line default
#line hidden
#nullable disable
            // After a successful remove, the form is reset for a fresh upload and the matching
            // list is reloaded. The mask is hidden on both the success branch and the failure
            // branch.
            WriteLiteral("\");\r\n                                resetMoreInfoForm();\r\n\r\n                                if (isContractor == 1) {\r\n                                    loadContractorDocuments();\r\n                                } else {\r\n                                    loadWorkerDocuments();\r\n                                }\r\n                            } else {\r\n                                UIService.ErrorToast(\"");
#nullable restore
#line 182 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                Write(Html.Raw(Resource.msgErrorDeletingDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                            }\r\n\r\n                            UIService.hideMask();\r\n                        },\r\n                        error: function (response) {\r\n                            UIService.ErrorToast(\"");
#nullable restore
#line 187 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                            Write(Html.Raw(Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // View opens a URL built from IsContractor and DocumentId in a new tab; the mask is
            // shown and hidden straight away because nothing is awaited. Approve sends the
            // document id and a text of 'CDOC' for contractors or 'WDOC' otherwise.
            WriteLiteral("\");\r\n                            UIService.hideMask();\r\n                        }\r\n                    });\r\n\r\n                } else {\r\n                    return;\r\n                }\r\n            });\r\n        });\r\n\r\n        $('#viewDocumentBtn').click(function () {\r\n\r\n            UIService.showMask();\r\n\r\n            let isContractor = $('#IsContractor').val();\r\n            let documentId = $('#DocumentId').val();\r\n\r\n            let fileURL = \"/Document/ViewDocument?isContractor=\" + isContractor + \"&documentId=\" + documentId;\r\n\r\n            window.open(fileURL, \"_blank\");\r\n            UIService.hideMask();\r\n\r\n        });\r\n\r\n        $('#approveDocumentBtn').click(function () {\r\n\r\n            UIService.showMask();\r\n            let isContractor = $('#IsContractor').val();\r\n            let documentId = $('#DocumentId').val();\r\n            let text = '';\r\n\r\n            if (isContractor == 1) {\r\n                text = 'CDOC';\r\n            } else {\r\n                text = 'WDOC';\r\n            }\r\n\r\n            $.ajax(");
            WriteLiteral("{\r\n                type: \'POST\',\r\n                url: \'");
#nullable restore
#line 221 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                 // The approve URL is resolved on the server, so the route is fixed when the modal
                 // is rendered.
                 Write(Url.Action("ApprovedDocument", "Document"));

#line default
#line hidden
#nullable disable
            // On an approve result equal to true, the modal is hidden, updateDocumentDetails posts
            // the form again and clears the mask when it succeeds, and the list is reloaded. Any
            // other result shows an error and clears the mask right away.
            WriteLiteral("\',\r\n                data: ({ id: documentId, text: text }),\r\n                success: function (result) {\r\n                    if (result == true) {\r\n                        $(\'#modal-container\').modal(\'hide\');\r\n                        updateDocumentDetails();\r\n\r\n                        if (isContractor == 1) {\r\n                            loadContractorDocuments();\r\n                        } else {\r\n                            loadWorkerDocuments();\r\n                        }\r\n\r\n                        UIService.SuccessToast(\"");
#nullable restore
#line 234 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                          Write(Html.Raw(Resource.msgInfoApprovedDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n\r\n                    } else {\r\n                        UIService.ErrorToast(\"");
#nullable restore
#line 236 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                        Write(Html.Raw(Resource.msgErrorApprovingDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                        UIService.hideMask();\r\n                    }\r\n                },\r\n                error: function () {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 240 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                    Write(Html.Raw(Resource.msgErrorApprovingDocument));

#line default
#line hidden
#nullable disable
            // Reject requires a note that is non-empty and different from the note captured on
            // load; otherwise it shows a warning and sends nothing. Once that holds, it saves the
            // details with isReject set to true, so composeEmail runs only after the save has
            // succeeded.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        });\r\n\r\n        $(\'#rejectDocumentDetailsBtn\').click(function () {\r\n\r\n            let canReject = true;\r\n            let documentNote = $(\'#Note\').val();\r\n            if (documentNote == initialDocumentNote || (documentNote == \"\" || documentNote == undefined || documentNote == null)) {\r\n                canReject = false;\r\n            }\r\n\r\n            /*\r\n                * V3.6 Client Requirement\r\n                * Reject: Rejects the document. There is no \'rejected document\' status, so you only need to save the observations and close the form.\r\n                */\r\n\r\n            if (canReject) {\r\n                UIService.showMask();\r\n                updateDocumentDetails(true);\r\n            } else {\r\n                swal({\r\n                    title: \"");
#nullable restore
#line 261 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.lblCannotReject));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 262 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.msgAskAddCommentToReject));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 264 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   Write(Html.Raw(Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // areInputsValid requires a document name first, then an expiry date unless the type
            // never expires. It shows a warning and returns false at the first missing value, so
            // at most one dialog appears per click.
            WriteLiteral("\"\r\n                });\r\n            }\r\n            \r\n\r\n        });\r\n\r\n        function areInputsValid() {\r\n            let uploadedDocument = $(\'#Document\').val();\r\n            let expirationDate = $(\'#ExpirationDate\').val();\r\n\r\n            if (uploadedDocument == \"\" || uploadedDocument == undefined || uploadedDocument == null) {\r\n                swal({\r\n                    title: \"");
#nullable restore
#line 278 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.lblWarning));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 279 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.msgAskUploadFileToContinue));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 281 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   Write(Html.Raw(Resource.btnAgree));

#line default
#line hidden
#nullable disable
            WriteLiteral("\"\r\n                });\r\n                return false;\r\n            }\r\n\r\n            if (!isNeverExpired && (expirationDate == \"\" || expirationDate == undefined || expirationDate == null)) {\r\n                swal({\r\n                    title: \"");
#nullable restore
#line 287 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.lblWarning));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 288 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                       Write(Html.Raw(Resource.msgAskSelectExpireDate));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 290 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   Write(Html.Raw(Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // saveDocument builds FormData from every enabled, named control in the form,
            // including the hidden ids, Note and the uploadFile input. Disabled controls are left
            // out of FormData, so fileName and docExpireDate are set explicitly from the values of
            // Document and ExpirationDate, which may be disabled.
            WriteLiteral("\"\r\n                });\r\n                return false;\r\n            }\r\n\r\n            return true;\r\n        }\r\n\r\n        function saveDocument() {\r\n            let fileName = $(\'#Document\').val();\r\n            let docExpireDate = $(\'#ExpirationDate\').val();\r\n\r\n            let formData = new FormData($(\'#DocumentOtherInforForm\')[0]);\r\n            formData.set(\'fileName\', fileName);\r\n            formData.set(\'docExpireDate\', docExpireDate);\r\n\r\n            $.ajax({\r\n                type: \'post\',\r\n                url:\'");
#nullable restore
#line 311 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                 Write(Url.Action("SaveDocument", "Document"));

#line default
#line hidden
#nullable disable
            // contentType and processData are false so that jQuery passes the FormData through
            // untouched and the browser sends a multipart body that carries the file. The HTML
            // response replaces a list, and which container receives it is decided by values
            // written in at render time.
            WriteLiteral("\',\r\n                data: formData,\r\n                dataType: \"html\",\r\n                cache: false,\r\n                contentType: false,\r\n                processData: false,\r\n                success: function (result) {\r\n                    UIService.hideMask();\r\n                    $(\'#modal-container\').modal(\'hide\');\r\n\r\n                    if (");
#nullable restore
#line 319 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                   // The ids are written as number literals into the script. For example,
                   // SubContractorId 12 and WorkerId 0 give "12 > 0 && 0 == 0", which updates
                   // divContractorDoc. WorkerId 5 updates divWorkerList instead. If both ids are
                   // 0, neither list changes and only the toast is shown.
                   Write(Model.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral(" > 0 && ");
#nullable restore
#line 319 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                               Write(Model.WorkerId);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" == 0) {
                        $(""#divContractorDoc"").html(result);
                    }
                    else if (");
#nullable restore
#line 321 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                        Write(Model.WorkerId);

#line default
#line hidden
#nullable disable
            WriteLiteral(" > 0) {\r\n                        $(\"#divWorkerList\").html(result);\r\n                    }\r\n\r\n                    UIService.SuccessToast(\"");
#nullable restore
#line 324 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                      Write(Html.Raw(Resource.msgInfoDocumentDetailsSavedSuccess));

#line default
#line hidden
#nullable disable
            // Both the success branch and the error branch of saveDocument hide the mask, so the
            // mask shown by the calling handler is always cleared once this request finishes.
            WriteLiteral("\");\r\n                },\r\n                error: function () {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 326 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                    Write(Html.Raw(Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // updateDocumentDetails posts the same form fields to UpdateDocumentDetails without
            // the extra fileName and docExpireDate entries. It leaves dataType unset, so jQuery
            // infers the response type, and it places the response with the same render-time id
            // check as saveDocument.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        }\r\n\r\n        function updateDocumentDetails(isReject = false) {\r\n            let formData = new FormData($(\'#DocumentOtherInforForm\')[0]);\r\n\r\n            $.ajax({\r\n                type: \'post\',\r\n                url:\'");
#nullable restore
#line 335 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                 Write(Url.Action("UpdateDocumentDetails", "Document"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\',\r\n                data: formData,\r\n                contentType: false,\r\n                processData: false,\r\n                success: function (result) {\r\n                    UIService.hideMask();\r\n                    $(\'#modal-container\').modal(\'hide\');\r\n\r\n                    if (");
#nullable restore
#line 342 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                   Write(Model.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral(" > 0 && ");
#nullable restore
#line 342 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                               Write(Model.WorkerId);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" == 0) {
                        $(""#divContractorDoc"").html(result);
                    }
                    else if (");
#nullable restore
#line 344 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                        Write(Model.WorkerId);

#line default
#line hidden
#nullable disable
            WriteLiteral(" > 0) {\r\n                        $(\"#divWorkerList\").html(result);\r\n                    }\r\n\r\n                    UIService.SuccessToast(\"");
#nullable restore
#line 347 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                      Write(Html.Raw(Resource.msgInfoDocumentDetailsSavedSuccess));

#line default
#line hidden
#nullable disable
            // composeEmail is called only after a successful save in reject mode, so the email
            // draft opens after the note has been stored.
            WriteLiteral(@""");

                    if (isReject) {
                        composeEmail();
                    }
                },
                error: function () {
                    UIService.ErrorToast(""");
#nullable restore
#line 352 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                    Write(Html.Raw(Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // Replacing a document takes two requests in a fixed order. RemoveDocument is called
            // first, and only on the body 'true' is the matching SubContractorDocumentId or
            // WorkerDocumentId input set to 0 and saveDocument called, so the new file is saved
            // with a zero document id. The mask stays up across both requests and is cleared by
            // saveDocument or by either error branch here.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        }\r\n\r\n        function moveToHistoryAndSave() {\r\n            let isContractor = $(\'#IsContractor\').val();\r\n            let documentId = $(\'#DocumentId\').val();\r\n\r\n            let ajaxURL = \"/Document/RemoveDocument\";\r\n            let inputId = \'\';\r\n\r\n            if (isContractor == 1) {\r\n                ajaxURL += \"?subContrDocumentId=\" + documentId;\r\n                inputId = \'SubContractorDocumentId\';\r\n            } else {\r\n                ajaxURL += \"?workerDocumentId=\" + documentId;\r\n                inputId = \'WorkerDocumentId\';\r\n            }\r\n\r\n            $.ajax({\r\n                url: ajaxURL,\r\n                dataType: \"html\",\r\n                success: function (response) {\r\n                    if (response == \'true\') {\r\n                        $(\'#\' + inputId).val(0);\r\n                        saveDocument();\r\n                    } else {\r\n                        UIService.ErrorToast(\"");
#nullable restore
#line 377 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                        // Shown when the remove request returns a body other than
                                        // 'true'; saveDocument is then skipped and the current
                                        // document is left in place.
                                        Write(Html.Raw(Resource.msgErrorMovingDocumentToHistory));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                        UIService.hideMask();\r\n                    }\r\n                },\r\n                error: function (response) {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 381 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                    Write(Html.Raw(Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // areValuesModified starts from isDocumentUploaded and becomes true if the name,
            // expiry or note differs from its value on load. resetMoreInfoForm switches the state
            // icon to bg-white, un-hides the save button that the grey footer renders hidden,
            // re-enables uploading, clears the ids and fields, and hides the action buttons. It
            // sets isDocumentDeleted, so the next update click goes through validation and
            // saveDocument.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        }\r\n\r\n        function areValuesModified() {\r\n            let uploadedDocument = $(\'#Document\').val();\r\n            let expirationDate = $(\'#ExpirationDate\').val();\r\n            let documentNote = $(\'#Note\').val();\r\n\r\n            let isModified = isDocumentUploaded;\r\n\r\n            if (uploadedDocument != initialUploadedDocument) {\r\n                isModified = true;\r\n            }\r\n\r\n            if (expirationDate != initialExpirationDate) {\r\n                isModified = true;\r\n            }\r\n\r\n            if (documentNote != initialDocumentNote) {\r\n                isModified = true;\r\n            }\r\n\r\n            return isModified;\r\n        }\r\n\r\n        function resetMoreInfoForm() {\r\n            let initBgClass = $(\'#documentStateIcon\').data(\'bgclass\');\r\n            $(\'#documentStateIcon\').removeClass(initBgClass);\r\n            $(\'#documentStateIcon\').addClass(\'bg-white\');\r\n\r\n            if (initBgClass === \'bg-grey\') {\r\n                $(\'#saveDocu");
            WriteLiteral(@"mentBtn').removeClass('hidden');
            }

            $('#documentUploadBtn').removeAttr('disabled');
            $('#Document').removeAttr('disabled');

            $('#DocumentId').val('')
            $('#SubContractorDocumentId').val('');
            $('#WorkerDocumentId').val('');

            $('#Document').val('');
            $('#ExpirationDate').val('');
            $('#Note').val('');

            $('#removeDocumentBtn').hide();
            $('#viewDocumentBtn').hide();
            $('#rejectDocumentDetailsBtn').hide();
            $('#approveDocumentBtn').hide();

            isDocumentDeleted = true;
        }

        function loadContractorDocuments() {

            let contractorId = $('#SubContractorId').val();
            let workId = $('#WorkId').val();
            let parentId = $('#ParentId').val();
            let freelancer = $('#Freelancer').val();

            $.ajax({
                url: '/Document/AllContractorDocumentList',
            ");
            // Both loaders read the contractor and work ids from the hidden inputs and replace
            // their container with the returned HTML; the contractor loader also sends ParentId
            // and Freelancer. composeEmail requests an email view for the contractor. An empty
            // response only clears the mask. Otherwise it appends a modal container, fills it with
            // the view, copies the note into its HtmlBody field, and shows it.
            WriteLiteral(@"    data: ({ subcontractorId: contractorId, workId: workId, parentId: parentId, freelancer: freelancer }),
                dataType: ""html"",
                success: function (result) {
                    $(""#divContractorDoc"").html(result);
                }
            });
        }

        function loadWorkerDocuments() {

            let contractorId = $('#SubContractorId').val();
            let workId = $('#WorkId').val();

            $.ajax({
                url: '/Document/ContractorWorkerList',
                data: ({ subcontractorId: contractorId, workId: workId }),
                dataType: ""html"",
                success: function (result) {
                    $('#app_mask').fadeOut();
                    $(""#divWorkerList"").html(result);
                }
            });
        }

        function composeEmail() {
            UIService.showMask();
            let contractorId = $('#SubContractorId').val();
            let emailBody = $('#Note').val();

            $.get(""/Email/GenerateEmail?eventType=5&contractorId="" + contractorId, function (view) {

                if (view == """") {
                    UIService.hideMask();
                    return;
                }

                var container = '<div id=""notify-modal-0"" cl");
            // A failed email request only clears the mask. The modal title joins the document
            // label and the document type's Abreviation, so DocumentType must be non-null for
            // rendering to succeed.
            WriteLiteral(@"ass=""modal fade notify-modal"" tabindex=""-1"" role=""dialog"" aria-hidden=""true""></div>';
                $(""body"").append(container);
                var modal = $('#notify-modal-0');
                modal.html(view);

                modal.find('#HtmlBody').val(emailBody);
                modal.modal('show');
                UIService.hideMask();

            }).fail(function () {
                UIService.hideMask();
            });
        }
    });
</script>

<div class=""modal-dialog"">
    <div class=""modal-content"">
        <div class=""modal-header"">
            <button type=""button"" class=""close"" data-dismiss=""modal"">×</button>
            <h4 class=""modal-title nameCapitalize"">");
#nullable restore
#line 478 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                              Write(Resource.lblDocument);

#line default
#line hidden
#nullable disable
            WriteLiteral(" - ");
#nullable restore
#line 478 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                     // Written with Write, so the abbreviation is
                                                                     // HTML-encoded in the title.
                                                                     Write(Model.DocumentType.Abreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h4>\r\n        </div>\r\n        <div class=\"modal-body\">\r\n            ");
            // Starts the form tag helper. The async lambda is the form's child content, which runs
            // only when the output content is requested after RunAsync. Everything written inside
            // the lambda goes into the form's buffer rather than the page.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "225fdaf5fc402810e6565fe4de0c11f533c9e9ea68fd7a175e69af2d5494c64b35041", async() => {
                WriteLiteral("\r\n                <input type=\"hidden\"");
                // Each hidden input's value attribute is written as one value part. If that single
                // value is null, the attribute is left out, and the script's val() returns an
                // empty string, which a check such as isContractor == 1 treats as the worker case.
                BeginWriteAttribute("value", " value=\"", 19966, "\"", 19993, 1);
#nullable restore
#line 482 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 19974, Model.IsContractor, 19974, 19, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"IsContractor\" name=\"IsContractor\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20073, "\"", 20098, 1);
#nullable restore
#line 483 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
// DocumentId is the id that the remove, view and approve handlers send to the server.
WriteAttributeValue("", 20081, Model.DocumentId, 20081, 17, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"DocumentId\" name=\"DocumentId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20176, "\"", 20206, 1);
#nullable restore
#line 485 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
// SubContractorId and WorkId are read back by both list loaders and by composeEmail.
WriteAttributeValue("", 20184, Model.SubContractorId, 20184, 22, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"SubContractorId\" name=\"SubContractorId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20292, "\"", 20315, 1);
#nullable restore
#line 486 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20300, Model.WorkerId, 20300, 15, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkerId\" name=\"WorkerId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20387, "\"", 20408, 1);
#nullable restore
#line 487 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20395, Model.WorkId, 20395, 13, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkId\" name=\"WorkId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20476, "\"", 20505, 1);
#nullable restore
#line 488 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
// DocumentTypeId becomes part of the form post; the download button also carries it separately as
// data-dtype for building attachment paths.
WriteAttributeValue("", 20484, Model.DocumentTypeId, 20484, 21, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"DocumentTypeId\" name=\"DocumentTypeId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20591, "\"", 20626, 1);
#nullable restore
#line 490 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20599, Model.DocumentType.General, 20599, 27, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"General\" name=\"General\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20696, "\"", 20732, 1);
#nullable restore
#line 491 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20704, Model.DocumentType.Specific, 20704, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Specific\" name=\"Specific\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20804, "\"", 20842, 1);
#nullable restore
#line 492 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20812, Model.DocumentType.Freelancer, 20812, 30, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Freelancer\" name=\"Freelancer\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20918, "\"", 20953, 1);
#nullable restore
#line 493 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 20926, Model.DocumentType.AuthPay, 20926, 27, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"AuthPay\" name=\"AuthPay\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21025, "\"", 21065, 1);
#nullable restore
#line 495 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
// The ready handler compares this value with 1 to decide whether the expiry field is hidden and
// skipped during validation.
WriteAttributeValue("", 21033, Model.DocumentType.NeverExpired, 21033, 32, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"NeverExpired\" name=\"NeverExpired\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21145, "\"", 21165, 1);
#nullable restore
#line 496 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 21153, Model.Exist, 21153, 12, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Exist\" name=\"Exist\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21231, "\"", 21254, 1);
#nullable restore
#line 497 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 21239, Model.ParentId, 21239, 15, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"ParentId\" name=\"ParentId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21328, "\"", 21364, 1);
#nullable restore
#line 499 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
// IsPendingApprovalView is posted with the form data and is not read by the script here.
WriteAttributeValue("", 21336, Model.IsPendingApprovalView, 21336, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"IsPendingApprovalView\" name=\"IsPendingApprovalView\" />\r\n\r\n");
#nullable restore
#line 501 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                
                    // The contractor document id input exists only when ContractorDocument is set.
                    // Without it, moveToHistoryAndSave's attempt to set the id to 0 finds no
                    // element and changes nothing.
                    if (Model.ContractorDocument != null) {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21543, "\"", 21600, 1);
#nullable restore
#line 503 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 21551, Model.ContractorDocument.SubContractorDocumentId, 21551, 49, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"SubContractorDocumentId\" name=\"SubContractorDocumentId\" />\r\n");
#nullable restore
#line 504 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                    }
                
                    // The worker document id input follows the same rule, with WorkerDocument and
                    // WorkerDocumentId.
                    if (Model.WorkerDocument != null) {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 21796, "\"", 21842, 1);
#nullable restore
#line 506 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue("", 21804, Model.WorkerDocument.WorkerDocumentId, 21804, 38, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkerDocumentId\" name=\"WorkerDocumentId\" />\r\n");
#nullable restore
#line 507 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                    }
                

#line default
#line hidden
#nullable disable
                // The first fieldset shows read-only information about the document type above the
                // editable document section.
                WriteLiteral(@"
                <div>
                    <fieldset class=""fieldset1"">
                        <legend class=""legend1"">");
#nullable restore
#line 510 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                           Write(Resource.lblDocTypeInfo);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</legend>
                        <div class=""col-md-12"">
                            <div class=""form-group"">
                                <label>");
#nullable restore
#line 513 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                  Write(Resource.lblName);

#line default
#line hidden
#nullable disable
                WriteLiteral(@":</label>
                                ");
#nullable restore
#line 514 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                           // Bound by expression, so the input takes its name from the member path
                           // DocumentType.Name; readonly stops the user from editing it.
                           Write(Html.TextBoxFor(m => m.DocumentType.Name, new { @class = "form-control", @readonly = "readonly" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                            </div>
                        </div>
                        <div class=""col-md-12 p-0"">
                            <div class=""col-md-8"">
                                <div class=""form-group"">
                                    <label>");
#nullable restore
#line 519 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                      Write(Resource.lblNotes);

#line default
#line hidden
#nullable disable
                WriteLiteral(@":</label>
                                    ");
#nullable restore
#line 520 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                               Write(Html.TextAreaFor(m => m.DocumentType.Note, new { @class = "form-control textarea-scroll doc-text-area p-t-5", @rows = "3", @readonly = "readonly" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                </div>
                            </div>
                            <div class=""col-md-4 btn-descar"">
                                <button id=""documentModelDownloadBtn"" type=""button"" class=""btn btn-primary waves-effect waves-light"" data-dtype=""");
#nullable restore
#line 523 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                                                           // The download handler reads data-dtype and
                                                                                                                                                                           // data-attachments from this button. The attachment
                                                                                                                                                                           // list is HTML-encoded here, which leaves the commas
                                                                                                                                                                           // the handler splits on unchanged.
                                                                                                                                                                           Write(Model.DocumentTypeId);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" data-attachments=\"");
#nullable restore
#line 523 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                                                                                              Write(Model.DocumentType.Attachments);

#line default
#line hidden
#nullable disable
                WriteLiteral("\">");
#nullable restore
#line 523 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                                                                                                                                                                                                                              Write(Resource.btnDownloadModels);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                            </div>\r\n                        </div>\r\n                    </fieldset>\r\n                </div>\r\n                <div class=\" m-t-15\">\r\n                    <fieldset class=\"fieldset1\">\r\n");
#nullable restore
#line 530 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                        

                            // Maps the state class to a label for the legend. Any class other than
                            // these five leaves the legend empty, and DocumentStateClassName must
                            // be non-null because Equals is called on it.
                            string documentState = string.Empty;
                            if (Model.DocumentStateClassName.Equals("bg-white")) {
                                documentState = Resource.docStateNoDocument;
                            } else if (Model.DocumentStateClassName.Equals("bg-grey")) {
                                documentState = Resource.docStatePendentApprove;
                            } else if (Model.DocumentStateClassName.Equals("bg-green")) {
                                documentState = Resource.docStateCurrent;
                            } else if (Model.DocumentStateClassName.Equals("bg-red")) {
                                documentState = Resource.docStateExpired;
                            } else if (Model.DocumentStateClassName.Equals("bg-orange")) {
                                documentState = Resource.docStateNearToExpire;
                            }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                        <legend class=""legend1"">");
#nullable restore
#line 541 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                           Write(documentState);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</legend>
                        <div class=""col-md-12 align-right"">
                            <label");
                // The class attribute has two parts: a fixed class and the state class, which is
                // written after a space. For example, a state of bg-grey renders
                // class="rounded-label-view bg-grey".
                BeginWriteAttribute("class", " class=\"", 24854, "\"", 24910, 2);
                WriteAttributeValue("", 24862, "rounded-label-view", 24862, 18, true);
#nullable restore
#line 543 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
WriteAttributeValue(" ", 24880, Model.DocumentStateClassName, 24881, 29, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"documentStateIcon\" data-bgclass=\"");
#nullable restore
#line 543 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                        // data-bgclass repeats the state class so the script
                                                                                                        // can read it on load and remove it in
                                                                                                        // resetMoreInfoForm without parsing the class list.
                                                                                                        Write(Model.DocumentStateClassName);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"""></label>
                        </div>
                        <div class=""col-md-12 p-0"">
                            <div class=""col-md-4"">
                                <label>");
#nullable restore
#line 546 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                  Write(Resource.lblDocument);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                <button id=""documentUploadBtn"" type=""button"" class=""btn btn-primary waves-effect waves-light formInlineButton"">");
#nullable restore
#line 547 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                            Write(Resource.lblSelectFile);

#line default
#line hidden
#nullable disable
                // The file input is hidden and opened through the upload button. Because it sits
                // inside the form and has a name, its selected file goes into FormData as
                // uploadFile.
                WriteLiteral(@"</button>
                                <input type=""file"" name=""uploadFile"" accept="".pdf, .doc, .docx, application/vnd.openxmlformats-officedocument.spreadsheetml.sheet,
                            application/vnd.ms-excel,.pps, application/vnd.ms-powerpoint,application/vnd.openxmlformats-officedocument.presentationml.slideshow,
                            application/vnd.openxmlformats-officedocument.presentationml.presentation, image/*""
                                       id=""uploadFile"" class=""hidden"" />
                            </div>
                            <div class=""col-md-4"">
                                <div class=""form-group"">
                                    <label></label>
                                    ");
#nullable restore
#line 553 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                               // The document name box is read-only, so only the file-change
                               // handler and resetMoreInfoForm change its value.
                               Write(Html.TextBoxFor(m => m.Document, new { @class = "form-control", @readonly = "readonly" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                </div>
                            </div>
                            <div class=""col-md-4"">
                                <div class=""form-group"">
                                    <label class=""control-label"">");
#nullable restore
#line 557 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                            Write(Resource.lblExpireDate);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                    <div class=""input-group"">
                                        ");
#nullable restore
#line 559 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                   // Expiry is formatted as dd/MM/yyyy to match the datepicker;
                                   // readonly blocks typing, while the datepicker can still set
                                   // the value.
                                   Write(Html.TextBoxFor(m => m.ExpirationDate, "{0:dd/MM/yyyy}", new { @class = "form-control datepicker", @data_provide = "change", @data_date_start_view = "10", @autocomplete = "off", @readonly = "readonly" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                        <span class=""input-group-addon bg-primary b-0 text-white""><i class=""ion-calendar""></i></span>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""col-md-12"">
                            <div class=""form-group"">
                                <label>");
#nullable restore
#line 566 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                  Write(Resource.lblObservations);

#line default
#line hidden
#nullable disable
                WriteLiteral(":</label>\r\n                                ");
#nullable restore
#line 567 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                           // Note is the only field the user types into freely. The reject check,
                           // areValuesModified and composeEmail all read it by its id.
                           Write(Html.TextAreaFor(m => m.Note, new { @class = "form-control textarea-scroll doc-text-area p-t-5", @rows = "3" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                            </div>
                        </div>
                    </fieldset>
                </div>
            ");
            }
            );
            // The tag helpers are created and registered only after the child content has been
            // defined, and they must be added before RunAsync so that the runner processes them.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Adds the id that the script uses to find the form when building FormData.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no tag helper set the content, this runs the child-content lambda so the hidden
            // inputs and fields are written into the form.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Ends the scope, restoring the outer execution context so that later writes go back
            // to the page.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The footer always has a cancel button that closes the modal without sending
            // anything.
            WriteLiteral(@"
        </div>
        <div class=""modal-footer"">
            <div class=""col-md-12"">
                <div class=""col-md-2 p-0"">
                    <button type=""button"" class=""btn btn-default waves-effect cancel"" data-dismiss=""modal"">");
#nullable restore
#line 580 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                 Write(Resource.btnCancel);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</button>
                </div>
                <div class=""col-md-10 align-right p-0"">
");
#nullable restore
#line 582 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                      
                        // Reject and approve appear only for a grey state with a known user whose
                        // role is ADMIN or AUTHORISED_PERSON; a missing session user shows neither
                        // button.
                        if (Model.DocumentStateClassName.Equals("bg-grey") && user != null) {
                            if (user.RoleId == (int)RoleId.ADMIN || user.RoleId == (int)RoleId.AUTHORISED_PERSON) {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    \t<button id=\"rejectDocumentDetailsBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 585 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                     Write(Resource.btnReject);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                        <button id=\"approveDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 586 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                    Write(Resource.btnApprove);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 587 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                            }
                        }
                    

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line 590 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                        // Footer buttons by state. bg-white shows save only. bg-grey shows view,
                        // remove and a hidden save button, which resetMoreInfoForm reveals after a
                        // delete. Any other state shows view, remove and update, and update runs
                        // the change check before any post.
                        if (Model.DocumentStateClassName.Equals("bg-white")) {

#line default
#line hidden
#nullable disable
                WriteLiteral("                        <button id=\"saveDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel\">");
#nullable restore
#line 591 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                   Write(Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 592 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                        } else {

#line default
#line hidden
#nullable disable
                WriteLiteral("                        <button id=\"viewDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 593 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                 Write(Resource.btnSee);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                        <button id=\"removeDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 594 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                     Write(Resource.btnRemove);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 595 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                            if (!Model.DocumentStateClassName.Equals("bg-grey")) {

#line default
#line hidden
#nullable disable
                WriteLiteral("                            <button id=\"updateDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel\">");
#nullable restore
#line 596 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                       Write(Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 597 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                            } else {

#line default
#line hidden
#nullable disable
                WriteLiteral("                            <button id=\"saveDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel hidden\">");
#nullable restore
#line 598 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                                                                                                                                         Write(Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 599 "C:\Projects\rpcweb.bridetia\Views\Document\_DocumentMoreInfoModal.cshtml"
                            }
                        }
                    

#line default
#line hidden
#nullable disable
                // Closes the footer, content and dialog containers opened before the script's
                // markup section.
                WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
