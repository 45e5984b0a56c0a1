/*
 * Renders a modal for one document of a given document type: a script block, a header with the
 * type's abbreviation, a form of hidden ids and visible fields, and a footer whose buttons depend
 * on the model's state class and the signed-in user's role. The current user is read from session
 * state before any markup is written and is used only to choose the footer buttons. On ready, the
 * script records the field values as loaded. It then wires the buttons to endpoints that download,
 * save, update, remove, view, approve or reject the document, and after most changes it reloads
 * either the work-specific or the general document list. Element ids in the markup are the link
 * between the two halves: the script finds every field and button by id, so renaming one side
 * breaks the other without any error.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Document__SecurityMoreInfo), @"mvc.1.0.view", @"/Views/Document/_SecurityMoreInfo.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Localization;
    using Microsoft.Extensions.Options;
    using rPlanControl;
    using rPlanControl.Common;
    using rPlanControl.ViewModel;

    /// <summary>
    /// The page is typed to DocumentMoreInfoViewModel and writes everything in document order from
    /// one render method. The tag helper fields below exist only to run the single form element
    /// through the form tag helpers.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Document/_SecurityMoreInfo.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Document__SecurityMoreInfo : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.ViewModel.DocumentMoreInfoViewModel>
    {
        /// <summary>
        /// A shared, immutable id attribute added to the form element. saveDocument and
        /// updateDocumentDetails both build FormData from #DocumentOtherInforForm, so this value
        /// must match the id the script looks up, or neither post would find its form.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("DocumentOtherInforForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of the form element between Begin and End of its scope. It is null
        /// outside that window and is reassigned to whatever End returns.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        /// <summary>
        /// Runs every tag helper added to the current execution context, in the order they were
        /// added. It is reused for the one form element on the page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use, not in a field initializer, because it is bound to the page's
        /// StartTagHelperWritingScope and EndTagHelperWritingScope. The form's child content uses
        /// that scope pair to be captured into a buffer instead of going straight to the response.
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
        /// <summary>
        /// A new instance is created on each render just before the runner executes. It processes
        /// the form element, while the end-of-form helper below writes any content registered to
        /// appear before the closing form tag.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one pass, in this order: session lookup, script, modal
        /// header, form body through the form tag helper, then footer buttons. The script wraps its
        /// work in a document-ready handler, so it relies on the markup written later in this
        /// method being present by the time that handler runs.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 3 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
  
    // The session comes from the current request through the injected accessor. HttpContext must
    // be non-null here, and reading Session throws InvalidOperationException when session
    // middleware is not configured.
    ISession httpContext = httpContextAccessor.HttpContext.Session;
    // The value stored under "CurrentUser" may be absent. A null user is kept as is, and the
    // footer then leaves out the reject and approve buttons instead of failing.
    var user = httpContext.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");

#line default
#line hidden
#nullable disable
            // Opens the page script. On ready it records the loaded document name, expiration date
            // and note, so later checks can tell whether anything was edited. It also sets two
            // flags: isDocumentUploaded after a new file is picked, and isDocumentDeleted after a
            // successful removal. NeverExpired counts as true only when its rendered value loosely
            // equals 1. A bg-grey state disables file selection. A never-expiring type disables
            // and hides the date field, which also keeps that field out of the FormData built
            // later.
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
               ");
            // The datepicker shows and parses dates as day/month/four-digit year, the same order
            // the server uses when it fills the field. beforeShow defers positioning with a zero
            // timeout so it runs after the picker has placed itself, then moves it 40 pixels below
            // the input's top edge. Any date change disables remove and view for as long as the
            // modal stays open, because nothing in this script enables them again.
            WriteLiteral(@" format: 'dd/mm/yyyy',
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
#line 54 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      // Title of the warning shown when the type has no model files to download.
                      // The resource text is written raw between double quotes inside the script.
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.lblNoAttachments));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 55 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoNoAttachmentsForTemplate));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 57 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // The download handler reads attachments, the comma-separated data-attachments value.
            // Each non-empty name becomes /DocumentTypeAttachments/{dtype}/{name} and is
            // downloaded through a temporary anchor that is added, clicked and removed at once.
            // For example, dtype 7 and "a.pdf,,b.docx" give two downloads,
            // /DocumentTypeAttachments/7/a.pdf and /DocumentTypeAttachments/7/b.docx; the empty
            // middle entry is skipped. The upload button only forwards its click to the hidden
            // file input.
            WriteLiteral("\"\r\n                });\r\n\r\n                return;\r\n            }\r\n\r\n            UIService.showMask();\r\n            let attachmentsList = attachments.split(\',\');\r\n            attachmentsList.forEach(file => {\r\n                if (file != \"\" && file != undefined) {\r\n                    let filePath = \'/DocumentTypeAttachments/\' + documentType + \'/\' + file;\r\n                    var a = document.createElement(\'A\');\r\n                    a.href = filePath;\r\n                    a.download = filePath.substr(filePath.lastIndexOf(\'/\') + 1);\r\n                    document.body.appendChild(a);\r\n                    a.click();\r\n                    document.body.removeChild(a);\r\n                }\r\n            });\r\n            UIService.hideMask();\r\n        });\r\n\r\n        $(\'#documentUploadBtn\').click(function () {\r\n            $(\'#uploadFile\').trigger(\'click\');\r\n        });\r\n\r\n        $(\'#uploadFile\').change(function () {\r\n         ");
            // Cancelling the file dialog leaves files empty, and the handler returns without
            // changing any state. Otherwise only the first file's name goes into the Document box,
            // and isDocumentUploaded switches the update path to moving the old record to history
            // first. The save button runs areInputsValid before showing the mask and posting, so a
            // failed check never leaves the mask up. Once the record has been removed in this
            // modal, the update button behaves exactly like save.
            WriteLiteral(@"   if (this.files.length == 0) {
                return;
            }
            let fileName = $(this)[0].files[0].name;
            $('#Document').val(fileName);

            //Disables Delete & View Buttons on New Document Upload
            isDocumentUploaded = true;
            $('#removeDocumentBtn').attr('disabled', 'disabled');
            $('#viewDocumentBtn').attr('disabled', 'disabled');
        });

        $('#saveDocumentBtn').click(function () {

            let isValid = areInputsValid();

            if (isValid) {
                UIService.showMask();
                saveDocument();
            }
        });

        $('#updateDocumentBtn').click(function () {


            if (isDocumentDeleted) {
                let isValid = areInputsValid();

                if (isValid) {
                    UIService.showMask();
                    saveDocument();
                }
                return;
            }

            let isModified = areValuesModified();

            if (!isModified) {
                swal({
     ");
            // Title of the dialog shown when update is pressed with nothing changed. The handler
            // returns before the mask is shown, so nothing is posted.
            WriteLiteral("               title: \"");
#nullable restore
#line 127 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.lblNoChanges));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 128 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoValuesNotChanged));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 130 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // When something has changed, a newly picked file leads to moveToHistoryAndSave, which
            // removes the current record before saving a new one. Edits to only the date or note
            // go through updateDocumentDetails. The remove button asks for confirmation first.
            WriteLiteral("\"\r\n                });\r\n\r\n                return;\r\n            }\r\n\r\n            UIService.showMask();\r\n\r\n            if (isDocumentUploaded) {\r\n                moveToHistoryAndSave();\r\n            } else {\r\n                updateDocumentDetails();\r\n            }\r\n        });\r\n\r\n        $(\'#removeDocumentBtn\').click(function () {\r\n\r\n            swal({\r\n                title: \"");
#nullable restore
#line 160 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                  // Question shown in the remove confirmation. Choosing the cancel label takes the
                  // else branch, which returns without any request.
                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgAskConfirmDeleteDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                type: \"warning\",\r\n                showCancelButton: true,\r\n                confirmButtonClass: \'btn-primary waves-effect waves-light\',\r\n                cancelButtonClass: \'btn-default waves-effect waves-light\',\r\n                cancelButtonText: \"");
#nullable restore
#line 164 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                              Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.no));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                confirmButtonText: \"");
#nullable restore
#line 165 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                              Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.yes));

#line default
#line hidden
#nullable disable
            // On confirmation, removal is a GET to /Document/RemoveDocument. The query key depends
            // on IsContractor: a value loosely equal to 1 sends subContrDocumentId, anything else
            // sends workerDocumentId, and both carry DocumentId. With dataType html the reply is
            // raw text, so success requires exactly the string 'true'; any other body counts as
            // failure.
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
#line 187 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                   // Success toast after a confirmed removal. The
                                                   // literal that follows resets the form to the empty
                                                   // state, hides the modal, then reloads the document
                                                   // list.
                                                   Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoDeletedDocument));

#line default
#line hidden
#nullable disable
            // Any reply other than 'true' shows this error toast and leaves the form as it was.
            // The mask is hidden after either branch.
            WriteLiteral("\");\r\n                                resetMoreInfoForm();\r\n\r\n                                $(\'#modal-container\').modal(\'hide\');\r\n                                refreshPendingDocuments();\r\n\r\n                            } else {\r\n                                UIService.ErrorToast(\"");
#nullable restore
#line 193 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                 Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorDeletingDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""");
                            }

                            UIService.hideMask();
                        },
                        error: function (response) {
                            UIService.ErrorToast(""");
#nullable restore
#line 199 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                             // Transport and server errors land here instead of
                                             // the success handler, so the reply text is never
                                             // checked on this path.
                                             Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // View opens /Document/ViewDocument in a new tab, with isContractor and documentId
            // taken from the hidden fields. The mask is shown and hidden around window.open, which
            // does not wait for the file to load. Approve sends the text 'CDOC' when IsContractor
            // loosely equals 1 and 'WDOC' otherwise, together with the document id.
            WriteLiteral(@""");
                            UIService.hideMask();
                        }
                    });

                } else {
                    return;
                }
            });
        });

        $('#viewDocumentBtn').click(function () {

            UIService.showMask();

            let isContractor = $('#IsContractor').val();
            let documentId = $('#DocumentId').val();

            let fileURL = ""/Document/ViewDocument?isContractor="" + isContractor + ""&documentId="" + documentId;

            window.open(fileURL, ""_blank"");
            UIService.hideMask();

        });

        $('#approveDocumentBtn').click(function () {

            UIService.showMask();
            let isContractor = $('#IsContractor').val();
            let documentId = $('#DocumentId').val();
            let text = '';

            if (isContractor == 1) {
                text = 'CDOC';
            } else {
                text = 'WDOC';
            }

            $.ajax(");
            WriteLiteral("{\r\n                type: \'POST\',\r\n                url: \'");
#nullable restore
#line 244 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                // The approve URL is resolved on the server by Url.Action for the ApprovedDocument
                // action of the Document controller, so it follows the app's routes. The post
                // sends id and text as form fields.
                Write(Url.Action("ApprovedDocument", "Document"));

#line default
#line hidden
#nullable disable
            // Approval counts as done only when the parsed reply loosely equals true. The modal is
            // then hidden and updateDocumentDetails posts the form as it stands; that call's own
            // handlers hide the mask, so this branch does not.
            WriteLiteral(@"',
                data: ({ id: documentId, text: text }),
                success: function (result) {
                    if (result == true) {
                        $('#modal-container').modal('hide');
                        updateDocumentDetails();

                        UIService.SuccessToast(""");
#nullable restore
#line 250 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                           Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoApprovedDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n\r\n                    } else {\r\n                        UIService.ErrorToast(\"");
#nullable restore
#line 253 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                         // Shown when the approval reply is not true; this branch
                                         // hides the mask itself.
                                         Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorApprovingDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                        UIService.hideMask();\r\n                    }\r\n                },\r\n                error: function () {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 258 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                     // The same approval error text is used for transport
                                     // failures, again followed by hiding the mask.
                                     Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorApprovingDocument));

#line default
#line hidden
#nullable disable
            // Reject needs a note that differs from the loaded one and is not empty. For example,
            // an unchanged note, or a note cleared to "", blocks it and shows the warning below.
            // When allowed, updateDocumentDetails is called with true, and it opens the email
            // composer once the details are saved.
            WriteLiteral(@""");
                    UIService.hideMask();
                }
            });
        });

        $('#rejectDocumentDetailsBtn').click(function () {

            let canReject = true;
            let documentNote = $('#Note').val();
            if (documentNote == initialDocumentNote || (documentNote == """" || documentNote == undefined || documentNote == null)) {
                canReject = false;
            }

            /*
                * V3.6 Client Requirement
                * Reject: Rejects the document. There is no 'rejected document' status, so you only need to save the observations and close the form.
                */

            if (canReject) {
                UIService.showMask();
                updateDocumentDetails(true);
            } else {
                swal({
                    title: """);
#nullable restore
#line 282 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      // Title of the warning shown when reject is blocked. Nothing is posted in
                      // that case.
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.lblCannotReject));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 283 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgAskAddCommentToReject));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 285 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // areInputsValid returns false at the first rule that fails, so each click shows at
            // most one warning. The document name is always required: an empty name means neither
            // a stored file nor a newly chosen one is present.
            WriteLiteral(@"""
                });
            }


        });

        function areInputsValid() {
            let uploadedDocument = $('#Document').val();
            let expirationDate = $('#ExpirationDate').val();

            if (uploadedDocument == """" || uploadedDocument == undefined || uploadedDocument == null) {
                swal({
                    title: """);
#nullable restore
#line 298 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      // Warning title shared by both validation messages below.
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.lblWarning));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 299 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgAskUploadFileToContinue));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 301 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // The expiration date is required only when the type can expire. With NeverExpired
            // set, an empty date passes.
            WriteLiteral(@"""
                });
                return false;
            }

            if (!isNeverExpired && (expirationDate == """" || expirationDate == undefined || expirationDate == null)) {
                swal({
                    title: """);
#nullable restore
#line 307 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.lblWarning));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    text: \"");
#nullable restore
#line 308 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                      // Message asking for an expiration date. It is reached only when the type
                      // can expire and the field is empty.
                      Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgAskSelectExpireDate));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \'warning\',\r\n                    confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line 310 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            // saveDocument builds FormData from the whole form, which includes the chosen file
            // under the input name uploadFile. set then adds or replaces fileName and
            // docExpireDate, so each key appears once. contentType false and processData false let
            // the browser send multipart data with its own boundary, instead of jQuery encoding
            // the fields as a string.
            WriteLiteral(@"""
                });
                return false;
            }

            return true;
        }

        function saveDocument() {
            let fileName = $('#Document').val();
            let docExpireDate = $('#ExpirationDate').val();

            let formData = new FormData($('#DocumentOtherInforForm')[0]);
            formData.set('fileName', fileName);
            formData.set('docExpireDate', docExpireDate);

            $.ajax({
                type: 'post',
                url:'");
#nullable restore
#line 328 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                // The save URL comes from Url.Action for the SaveDocument action. The same action
                // receives both first-time saves and the second step of moving a record to
                // history.
                Write(Url.Action("SaveDocument", "Document"));

#line default
#line hidden
#nullable disable
            // The success handler does not inspect the reply body, so any successful status counts
            // as saved. It hides the mask, closes the modal and reloads the list.
            WriteLiteral(@"',
                data: formData,
                dataType: ""html"",
                cache: false,
                contentType: false,
                processData: false,
                success: function (result) {
                    UIService.hideMask();
                    $('#modal-container').modal('hide');

                    refreshPendingDocuments();

                    UIService.SuccessToast(""");
#nullable restore
#line 338 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                       // The success toast text is shared with
                                       // updateDocumentDetails, so both paths report success the
                                       // same way.
                                       Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoDocumentDetailsSavedSuccess));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                },\r\n                error: function () {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 340 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                     Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // updateDocumentDetails posts the form fields as they are, without the extra fileName
            // and docExpireDate keys. isReject defaults to false, and only the reject handler
            // passes true.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        }\r\n\r\n        function updateDocumentDetails(isReject = false) {\r\n            let formData = new FormData($(\'#DocumentOtherInforForm\')[0]);\r\n\r\n            $.ajax({\r\n                type: \'post\',\r\n                url:\'");
#nullable restore
#line 349 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                // The update URL is resolved from the UpdateDocumentDetails action. The approve
                // handler also posts here after a successful approval.
                Write(Url.Action("UpdateDocumentDetails", "Document"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"',
                data: formData,
                contentType: false,
                processData: false,
                success: function (result) {
                    UIService.hideMask();
                    $('#modal-container').modal('hide');

                    refreshPendingDocuments();

                    UIService.SuccessToast(""");
#nullable restore
#line 357 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                       Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgInfoDocumentDetailsSavedSuccess));

#line default
#line hidden
#nullable disable
            // After a reject save succeeds, composeEmail opens the mail dialog. A failed save
            // skips the email.
            WriteLiteral("\");\r\n\r\n                    if (isReject) {\r\n                        composeEmail();\r\n                    }\r\n                },\r\n                error: function () {\r\n                    UIService.ErrorToast(\"");
#nullable restore
#line 363 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                     Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // moveToHistoryAndSave calls RemoveDocument with the same contractor-or-worker rule as
            // the remove button and records which hidden id input belongs to that side. Only after
            // a 'true' reply does it set that input to 0 and call saveDocument, so the new file is
            // posted with a zero record id. If that hidden input was never rendered, setting it
            // has no effect and the post carries no such key.
            WriteLiteral("\");\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n        }\r\n\r\n        function moveToHistoryAndSave() {\r\n            let isContractor = $(\'#IsContractor\').val();\r\n            let documentId = $(\'#DocumentId\').val();\r\n\r\n            let ajaxURL = \"/Document/RemoveDocument\";\r\n            let inputId = \'\';\r\n\r\n            if (isContractor == 1) {\r\n                ajaxURL += \"?subContrDocumentId=\" + documentId;\r\n                inputId = \'SubContractorDocumentId\';\r\n            } else {\r\n                ajaxURL += \"?workerDocumentId=\" + documentId;\r\n                inputId = \'WorkerDocumentId\';\r\n            }\r\n\r\n            $.ajax({\r\n                url: ajaxURL,\r\n                dataType: ");
            WriteLiteral(@"""html"",
                success: function (response) {
                    if (response == 'true') {
                        $('#' + inputId).val(0);
                        saveDocument();
                    } else {
                        UIService.ErrorToast(""");
#nullable restore
#line 387 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                         // Shown when the removal step returns anything but
                                         // 'true'. No save is attempted, and the mask is hidden.
                                         Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorMovingDocumentToHistory));

#line default
#line hidden
#nullable disable
            WriteLiteral(@""");
                        UIService.hideMask();
                    }
                },
                error: function (response) {
                    UIService.ErrorToast(""");
#nullable restore
#line 391 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                     // Transport failure of the removal step. saveDocument is not
                                     // called on this path either.
                                     Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.msgErrorServingRequest));

#line default
#line hidden
#nullable disable
            // A newly picked file counts as a change. Otherwise the three values are compared as
            // plain strings with the values read on load, and any single difference counts.
            WriteLiteral(@""");
                    UIService.hideMask();
                }
            });
        }

        function areValuesModified() {
            let uploadedDocument = $('#Document').val();
            let expirationDate = $('#ExpirationDate').val();
            let documentNote = $('#Note').val();

            let isModified = isDocumentUploaded;

            if (uploadedDocument != initialUploadedDocument) {
                isModified = true;
            }

            if (expirationDate != initialExpirationDate) {
                isModified = true;
            }

            if (documentNote != initialDocumentNote) {
                isModified = true;
            }

            return isModified;
        }

        function resetMoreInfoForm() {
            let initBgClass = $('#documentStateIcon').data('bgclass');
            $('#documentStateIcon').removeClass(initBgClass);
            $('#documentStateIcon').addClass('bg-white');

            if (initBgClass === 'bg-grey') {
      ");
            // resetMoreInfoForm puts the modal into the no-document state. The state icon loses
            // its loaded class and becomes bg-white, and if the loaded state was bg-grey, the save
            // button rendered hidden for that state is shown. Upload is enabled again, every id
            // and visible field is emptied, and remove, view, reject and approve are hidden.
            // isDocumentDeleted then makes the update button validate and save like a new
            // document. The values recorded on ready are not changed.
            WriteLiteral(@"          $('#saveDocumentBtn').removeClass('hidden');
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

        function composeEmail() {
            UIService.showMask();
            let contractorId = $('#SubContractorId').val();
            let emailBody = $('#Note').val();

            $.get(""/Email/GenerateEmail?eventType=5&contractorId="" + contractorId, function (view) {

                if (view == """") {
                    UIService.hideMask();
                    return;
 ");
            // composeEmail loads the email view for the contractor in SubContractorId, and an
            // empty reply ends the call quietly. Otherwise the returned markup goes into a new
            // modal appended to the body, its HtmlBody field is filled with the rejection note,
            // and the modal is shown. A failed request only hides the mask.
            // refreshPendingDocuments then begins: a WorkId greater than 0 reloads the
            // work-specific list into #divSpecificDoc.
            WriteLiteral(@"               }

                var container = '<div id=""notify-modal-0"" class=""modal fade notify-modal"" tabindex=""-1"" role=""dialog"" aria-hidden=""true""></div>';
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

        function refreshPendingDocuments() {
            
            let workId = $('#WorkId').val();
            UIService.showMask();

            if (workId > 0) {

                
                $.ajax({
                    url: '/Document/SecuritySpecificPartial',
                    data: ({ workId: workId }),
                    dataType: ""html"",
                    success: function (result) {
                        $(""#divSpecificDoc"").html(result);
                        UIService.hideMask();
                    }
     ");
            // When WorkId is 0 or empty, the general list is reloaded into #divGeneralDoc instead;
            // "" > 0 is false, so a missing work id also takes this branch. Either reply replaces
            // the whole container's HTML. The markup after the script opens the modal dialog and
            // its header.
            WriteLiteral(@"           });

            } else {

                $.ajax({
                    url: '/Document/SecurityGenericPartial',
                    data: ({ }),
                    dataType: ""html"",
                    success: function (result) {
                        $(""#divGeneralDoc"").html(result);
                        UIService.hideMask();
                    }
                });

            }

        }
    });
</script>

<div class=""modal-dialog"">
    <div class=""modal-content"">
        <div class=""modal-header"">
            <button type=""button"" class=""close"" data-dismiss=""modal"">×</button>
            <h4 class=""modal-title nameCapitalize"">");
#nullable restore
#line 560 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                        // The header shows the document label, a dash and the
                                        // type's abbreviation. Model.DocumentType must be non-null
                                        // here and in the form fields below.
                                        Write(rPlanControl.MultiLanguageResources.Resource.lblDocument);

#line default
#line hidden
#nullable disable
            WriteLiteral(" - ");
#nullable restore
#line 560 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                              Write(Model.DocumentType.Abreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h4>\r\n        </div>\r\n        <div class=\"modal-body\">\r\n            ");
            // Begin opens a scope for the form element. The lambda is its child content, which
            // writes the hidden inputs and visible fields; it runs only when the output content is
            // requested after the tag helpers have run.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "435be609def37fc8aeb4b453937af2af7ab00bfc4ad51159c040459f3098d46032231", async() => {
                WriteLiteral("\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 18912, "\"", 18939, 1);
#nullable restore
#line 562 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// IsContractor drives every choice in the script between contractor and worker endpoints and query
// keys.
WriteAttributeValue("", 18920, Model.IsContractor, 18920, 19, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"IsContractor\" name=\"IsContractor\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19019, "\"", 19044, 1);
#nullable restore
#line 563 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// DocumentId is the id sent to remove, view and approve. resetMoreInfoForm empties it after a
// removal.
WriteAttributeValue("", 19027, Model.DocumentId, 19027, 17, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"DocumentId\" name=\"DocumentId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19122, "\"", 19152, 1);
#nullable restore
#line 565 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// SubContractorId is read only by composeEmail, to request the email view for that contractor.
WriteAttributeValue("", 19130, Model.SubContractorId, 19130, 22, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"SubContractorId\" name=\"SubContractorId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19238, "\"", 19261, 1);
#nullable restore
#line 566 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// WorkerId is not read by the script; it travels only with the posted form data.
WriteAttributeValue("", 19246, Model.WorkerId, 19246, 15, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkerId\" name=\"WorkerId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19333, "\"", 19354, 1);
#nullable restore
#line 567 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// WorkId decides which list refreshPendingDocuments reloads.
WriteAttributeValue("", 19341, Model.WorkId, 19341, 13, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkId\" name=\"WorkId\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19422, "\"", 19451, 1);
#nullable restore
#line 568 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// DocumentTypeId is posted with the form and is also written as the download button's data-dtype.
WriteAttributeValue("", 19430, Model.DocumentTypeId, 19430, 21, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"DocumentTypeId\" name=\"DocumentTypeId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19537, "\"", 19572, 1);
#nullable restore
#line 570 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// The type flags General, Specific, Freelancer and AuthPay are posted with save and update; the
// script itself does not read them.
WriteAttributeValue("", 19545, Model.DocumentType.General, 19545, 27, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"General\" name=\"General\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19642, "\"", 19678, 1);
#nullable restore
#line 571 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 19650, Model.DocumentType.Specific, 19650, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Specific\" name=\"Specific\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19750, "\"", 19788, 1);
#nullable restore
#line 572 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 19758, Model.DocumentType.Freelancer, 19758, 30, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Freelancer\" name=\"Freelancer\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19864, "\"", 19899, 1);
#nullable restore
#line 573 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 19872, Model.DocumentType.AuthPay, 19872, 27, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"AuthPay\" name=\"AuthPay\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 19971, "\"", 20011, 1);
#nullable restore
#line 575 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// NeverExpired is read on ready to decide whether the date field is shown, and whether it is
// required.
WriteAttributeValue("", 19979, Model.DocumentType.NeverExpired, 19979, 32, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"NeverExpired\" name=\"NeverExpired\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20091, "\"", 20111, 1);
#nullable restore
#line 576 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// Exist, ParentId and IsPendingApprovalView are sent back to the server with the form data only.
WriteAttributeValue("", 20099, Model.Exist, 20099, 12, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"Exist\" name=\"Exist\" />\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20177, "\"", 20200, 1);
#nullable restore
#line 577 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 20185, Model.ParentId, 20185, 15, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"ParentId\" name=\"ParentId\" />\r\n\r\n                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20274, "\"", 20310, 1);
#nullable restore
#line 579 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 20282, Model.IsPendingApprovalView, 20282, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"IsPendingApprovalView\" name=\"IsPendingApprovalView\" />\r\n\r\n");
#nullable restore
#line 581 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                 // The contractor-side record id is rendered only when the model has a contractor
                 // document. When it is absent, resetMoreInfoForm and moveToHistoryAndSave act on
                 // an empty jQuery set, which does nothing.
                 if (Model.ContractorDocument != null)
                {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20472, "\"", 20529, 1);
#nullable restore
#line 583 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 20480, Model.ContractorDocument.SubContractorDocumentId, 20480, 49, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"SubContractorDocumentId\" name=\"SubContractorDocumentId\" />\r\n");
#nullable restore
#line 584 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                }

#line default
#line hidden
#nullable disable
#nullable restore
#line 585 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                 // The worker-side record id follows the same rule. Either, both or neither of
                 // these two inputs may exist, depending on which document objects are non-null.
                 if (Model.WorkerDocument != null)
                {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 20708, "\"", 20754, 1);
#nullable restore
#line 587 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
WriteAttributeValue("", 20716, Model.WorkerDocument.WorkerDocumentId, 20716, 38, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"WorkerDocumentId\" name=\"WorkerDocumentId\" />\r\n");
#nullable restore
#line 588 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                }

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                <div>\r\n                    <fieldset class=\"fieldset1\">\r\n                        <legend class=\"legend1\">");
#nullable restore
#line 591 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                           Write(rPlanControl.MultiLanguageResources.Resource.lblDocTypeInfo);

#line default
#line hidden
#nullable disable
                WriteLiteral("</legend>\r\n                        <div class=\"col-md-12\">\r\n                            <div class=\"form-group\">\r\n                                <label>");
#nullable restore
#line 594 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.lblName);

#line default
#line hidden
#nullable disable
                WriteLiteral(":</label>\r\n                                ");
#nullable restore
#line 595 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                           // The type name is read-only and is not compared or changed by the
                           // script.
                           Write(Html.TextBoxFor(m => m.DocumentType.Name, new { @class="form-control", @readonly="readonly" }));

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
#line 600 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                      Write(rPlanControl.MultiLanguageResources.Resource.lblNotes);

#line default
#line hidden
#nullable disable
                WriteLiteral(":</label>\r\n                                    ");
#nullable restore
#line 601 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                               // The type's own note is read-only. It is separate from the
                               // editable Note field whose value is compared on update and reject.
                               Write(Html.TextAreaFor(m => m.DocumentType.Note, new { @class="form-control textarea-scroll doc-text-area p-t-5", @rows="3", @readonly="readonly" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                </div>
                            </div>
                            <div class=""col-md-4 btn-descar"">
                                <button id=""documentModelDownloadBtn"" type=""button"" class=""btn btn-primary waves-effect waves-light"" data-dtype=""");
#nullable restore
#line 604 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                     // data-dtype supplies the folder segment of each
                                                                                                                                                     // download path built by the download handler.
                                                                                                                                                     Write(Model.DocumentTypeId);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" data-attachments=\"");
#nullable restore
#line 604 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                                                               // data-attachments holds the comma-separated file
                                                                                                                                                                                               // names. When Attachments is null nothing is
                                                                                                                                                                                               // written, the attribute is empty, and clicking
                                                                                                                                                                                               // download shows the no-attachments dialog.
                                                                                                                                                                                               Write(Model.DocumentType.Attachments);

#line default
#line hidden
#nullable disable
                WriteLiteral("\">");
#nullable restore
#line 604 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                                                                                          Write(rPlanControl.MultiLanguageResources.Resource.btnDownloadModels);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</button>
                            </div>
                        </div>
                    </fieldset>
                </div>
                <div class="" m-t-15"">
                    <fieldset class=""fieldset1"">
");
#nullable restore
#line 610 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                          
                            // Maps the state class to a localized legend: bg-white to no document,
                            // bg-grey to pending approval, bg-green to current, bg-red to expired
                            // and bg-orange to near to expire. Any other value leaves the legend
                            // blank. A null DocumentStateClassName throws on Equals, both here and
                            // in the footer.
                            string documentStateName = string.Empty;
                            if (Model.DocumentStateClassName.Equals("bg-white"))
                            {
                                documentStateName = rPlanControl.MultiLanguageResources.Resource.docStateNoDocument;
                            }
                            else if (Model.DocumentStateClassName.Equals("bg-grey"))
                            {
                                documentStateName = rPlanControl.MultiLanguageResources.Resource.docStatePendentApprove;
                            }
                            else if (Model.DocumentStateClassName.Equals("bg-green"))
                            {
                                documentStateName = rPlanControl.MultiLanguageResources.Resource.docStateCurrent;
                            }
                            else if (Model.DocumentStateClassName.Equals("bg-red"))
                            {
                                documentStateName = rPlanControl.MultiLanguageResources.Resource.docStateExpired;
                            }
                            else if (Model.DocumentStateClassName.Equals("bg-orange"))
                            {
                                documentStateName = rPlanControl.MultiLanguageResources.Resource.docStateNearToExpire;
                            }

#line default
#line hidden
#nullable disable
                WriteLiteral("                        <legend class=\"legend1\">");
#nullable restore
#line 632 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                           Write(documentStateName);

#line default
#line hidden
#nullable disable
                WriteLiteral("</legend>\r\n");
                WriteLiteral(@"                        <div class=""col-md-12 align-right"">
                            <label");
                BeginWriteAttribute("class", " class=\"", 23505, "\"", 23561, 2);
                WriteAttributeValue("", 23513, "rounded-label-view", 23513, 18, true);
#nullable restore
#line 623 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
// The class list becomes "rounded-label-view" followed by a space and the state class, for example
// "rounded-label-view bg-green". The same class is repeated in data-bgclass so the script can read
// it on ready and remove it on reset.
WriteAttributeValue(" ", 23531, Model.DocumentStateClassName, 23532, 29, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" id=\"documentStateIcon\" data-bgclass=\"");
#nullable restore
#line 623 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                             Write(Model.DocumentStateClassName);

#line default
#line hidden
#nullable disable
                WriteLiteral("\"></label>\r\n                        </div>\r\n                        <div class=\"col-md-12 p-0\">\r\n                            <div class=\"col-md-4\">\r\n                                <label>");
#nullable restore
#line 626 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.lblDocument);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                                <button id=\"documentUploadBtn\" type=\"button\" class=\"btn btn-primary waves-effect waves-light formInlineButton\">");
#nullable restore
#line 627 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                      Write(rPlanControl.MultiLanguageResources.Resource.lblSelectFile);

#line default
#line hidden
#nullable disable
                // The file input stays hidden and is opened only through the upload button. Its
                // accept list limits the picker to PDF, Word, Excel, PowerPoint and image types.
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
#line 633 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                               // Read-only, so the name changes only when a file is chosen or the
                               // form is reset.
                               Write(Html.TextBoxFor(m => m.Document, new { @class="form-control", @readonly="readonly" }));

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
#line 637 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                            Write(rPlanControl.MultiLanguageResources.Resource.lblExpireDate);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                                    <div class=\"input-group\">\r\n                                        ");
#nullable restore
#line 639 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                   // The date is rendered as dd/MM/yyyy, which fits exactly in the
                                   // maxlength of 10. readonly blocks typing, so the datepicker is
                                   // the only way to edit the value.
                                   Write(Html.TextBoxFor(m => m.ExpirationDate, format: "{0:dd/MM/yyyy}", htmlAttributes: new { @class="form-control datepicker", @onchange="change", @maxlength="10", @autocomplete="off", @readonly="readonly" }));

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
#line 645 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.lblObservations);

#line default
#line hidden
#nullable disable
                WriteLiteral(":</label>\r\n                                ");
#nullable restore
#line 646 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                           // Note is the only field the user can type into. Reject and
                           // areValuesModified compare it with the value recorded on ready.
                           Write(Html.TextAreaFor(m => m.Note, new { @class="form-control textarea-scroll doc-text-area p-t-5", @rows="3" }));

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
            // Both helpers are created on each render and registered on the current context, then
            // the form's id attribute is added before the runner executes them in order.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no tag helper has replaced the content, SetOutputContentAsync runs the
            // child-content lambda to fill the form.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writing the output emits the finished form element. End then closes the scope and
            // returns the enclosing context, which is null here because the form sits inside no
            // other tag helper.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n        </div>\r\n        <div class=\"modal-footer\">\r\n            <div class=\"col-md-12\">\r\n                <div class=\"col-md-2 p-0\">\r\n                    <button type=\"button\" class=\"btn btn-default waves-effect cancel\" data-dismiss=\"modal\">");
#nullable restore
#line 677 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                               Write(rPlanControl.MultiLanguageResources.Resource.btnCancel);

#line default
#line hidden
#nullable disable
            WriteLiteral("</button>\r\n                </div>\r\n                <div class=\"col-md-10 align-right p-0\">\r\n");
#nullable restore
#line 680 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                     // Reject and approve appear only in the bg-grey state, when a user was found
                     // in session and its RoleId matches Administrador or SUPER_USER. Any other
                     // role, or a missing user, gets neither button.
                     if (Model.DocumentStateClassName.Equals("bg-grey") && user != null)
                    {
                        if (user.RoleId == (int)rPlanControl.bll.Authorization.eRol.Administrador || user.RoleId == (int)rPlanControl.bll.Authorization.eRol.SUPER_USER)
                        {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <button id=\"rejectDocumentDetailsBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 683 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                               Write(rPlanControl.MultiLanguageResources.Resource.btnReject);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                    <button id=\"approveDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 684 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                               Write(rPlanControl.MultiLanguageResources.Resource.btnApprove);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 685 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                        }
                    }

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line 687 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                     // bg-white gets only the save button, which posts a first document. Every
                     // other state gets view and remove, plus the update or hidden save button
                     // chosen below.
                     if (Model.DocumentStateClassName.Equals("bg-white"))
                    {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <button id=\"saveDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel\">");
#nullable restore
#line 689 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                                Write(rPlanControl.MultiLanguageResources.Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 690 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                    }
                    else
                    {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <button id=\"viewDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 693 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                       Write(rPlanControl.MultiLanguageResources.Resource.btnSee);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                    <button id=\"removeDocumentBtn\" type=\"button\" class=\"btn btn-default waves-effect cancel\">");
#nullable restore
#line 694 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                              Write(rPlanControl.MultiLanguageResources.Resource.btnRemove);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 695 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                         // Every state except bg-grey gets the update button. bg-grey instead gets
                         // a save button rendered hidden, which resetMoreInfoForm reveals after a
                         // removal so a replacement can be saved.
                         if (!Model.DocumentStateClassName.Equals("bg-grey"))
                        {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <button id=\"updateDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel\">");
#nullable restore
#line 697 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                                    Write(rPlanControl.MultiLanguageResources.Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 698 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                        }
                        else
                        {

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <button id=\"saveDocumentBtn\" type=\"button\" class=\"btn btn-primary waves-effect cancel hidden\">");
#nullable restore
#line 701 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                                                                                                                                                                            Write(rPlanControl.MultiLanguageResources.Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n");
#nullable restore
#line 702 "C:\Quarolio\RPLan.NET.Desarrollo\Areas\Document\Views\Document\_SecurityMoreInfo.cshtml"
                        }
                    }

#line default
#line hidden
#nullable disable
                WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the view engine. httpContextAccessor supplies the session read at the start
        /// of the render.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url resolves the action URLs written into the script for save, update and approve.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the page model. It provides the strongly typed editors for the form
        /// fields and the Raw calls that place resource strings into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.ViewModel.DocumentMoreInfoViewModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
