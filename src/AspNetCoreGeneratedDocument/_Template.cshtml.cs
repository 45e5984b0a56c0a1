#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Email__Template), @"mvc.1.0.view", @"/Views/Email/_Template.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using rPlanControl;
    using rPlanControl.Common;
    using rPlanControl.dal.Entities;
    using static rPlanControl.Common.SyvinorEnums;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Email/_Template.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Email__Template : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Entities.EmailTemplate>
    {
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Entities.EmailTemplate> Html { get; private set; }
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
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
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("form-template"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            WriteLiteral("\r\n<script>\r\n    $(function () {\r\n\r\n        let isFormEdited = false;\r\n\r\n        attachmentTags = new AmsifySuggestags($(\'#Attachments\'));\r\n        attachmentTags._settings({\r\n            noSuggestionMsg: \'");
#nullable restore
#line (727,31)-(727,83) "/Areas/rpcweb/Views/Email/_Template.cshtml"
           Write(Html.Raw(MultiLanguageResources.Resource.msgInfoClicToUploadDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"'
        });

        attachmentTags._init();

        var amsifySuggestags = new AmsifySuggestags($('#OtherEmails'));
        amsifySuggestags._settings({
            afterAdd: function (value) {
                if (!value.match(/\S+");
#nullable restore
#line (734,37)-(734,42) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                   Write(Html.Raw("@"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\\S+\\.\\S+/)) {\r\n                    amsifySuggestags.removeTag(value);\r\n                }\r\n            }\r\n        });\r\n        amsifySuggestags._init();\r\n\r\n        var ddWeekDays = $(\'#dd-week-days\');\r\n        if (ddWeekDays.length) {\r\n            ddWeekDays.val(\'\');\r\n            ddWeekDays.multipleSelect({\r\n                width: 200,\r\n                minimumCountSelected: 5\r\n            });\r\n\r\n            ddWeekDays.multipleSelect(\'setSelects\', \'");
#nullable restore
#line (743,54)-(743,76) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                               Write(Model.TriggerDays);

#line default
#line hidden
#nullable disable
            WriteLiteral("\'.split(\',\'));\r\n        }\r\n\r\n        $(\'#btnSaveTemplate\').click(function () {\r\n            let msg = \'\';\r\n\r\n            if ($(\'#EmailSubject\').val() == \'\') {\r\n                msg += \'");
#nullable restore
#line (748,24)-(748,82) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.Raw(MultiLanguageResources.Resource.msgErrorSubjectRequired));

#line default
#line hidden
#nullable disable
            WriteLiteral("\' + \'</br>\';\r\n            }\r\n            if ($(\"input[name=\'IsTriggerNow\']\").length && $(\"input[name=\'IsTriggerNow\']:checked\").val() == \'False\' && ($(\'#TriggerDuration\').val() == \'\' || $(\'#TriggerType\').val() == \'\')) {\r\n                msg += \'");
#nullable restore
#line (751,24)-(751,91) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.Raw(MultiLanguageResources.Resource.msgErrorEventTriggerRequired));

#line default
#line hidden
#nullable disable
            WriteLiteral("\' + \'</br>\';\r\n            }\r\n            if (ddWeekDays.length && !ddWeekDays.multipleSelect(\'getSelects\').length) {\r\n                msg += \'");
#nullable restore
#line (754,24)-(754,78) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.Raw(MultiLanguageResources.Resource.msgErrorOneDayRequired));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"';
            }

            if (msg != '') {
                UIService.ErrorToast(msg);
                return;
            }

            UIService.showMask();

            var form = $('#form-template').serialize();

            if (ddWeekDays.length) {
                var selectedDays = ddWeekDays.multipleSelect('getSelects').join(',');
                form += '&TriggerDays=' + selectedDays;
            }
            
            $.post(""/Email/UpdateTemplate"", form, function (status) {
                UIService.hideMask();

                if (status) {
                    UIService.SuccessToast('");
#nullable restore
#line (776,44)-(776,100) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                       Write(Html.Raw(MultiLanguageResources.Resource.msgInfoTemplateSavedSuccessfully));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"');
                    $('#btnManualExecute').removeAttr('disabled');
                    isFormEdited = false;
                }
                else {
                    UIService.ErrorToast();
                }
            }).fail(function () {
                UIService.hideMask();
                UIService.ErrorToast();
            });
        });

        $('#btnManualExecute').click(function () {
            
            UIService.showMask();

            if(isFormEdited) {
                swal({
                    title: """);
#nullable restore
#line (792,28)-(792,79) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(Html.Raw(MultiLanguageResources.Resource.msgInfoSaveChanges));

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                    type: \"warning\",\r\n                    confirmButtonClass: \'btn-warning waves-effect waves-light\',\r\n                    confirmButtonText: \"");
#nullable restore
#line (795,41)-(795,84) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                   Write(Html.Raw(MultiLanguageResources.Resource.btnAgree));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"""
                });
                UIService.hideMask();
                return;
            }

            let type = $('#EventType').val();

            $.get(""/Email/ManualEmailPopup?type="" + type, null, function (result) {
                $('#execute_dialog').html(result);
                $('#execute_dialog').modal('show');
                UIService.hideMask();
            });
        });

        $('#btnCancelTemplate').click(function () {
            $('#template-panel').html('');
        });

        $('#email-variables tbody tr').mousedown(function () {
            if (!activeField) return;

            var text = $(this).find('td').first().data('text');
            UIService.InsertAtCaret(activeField, text);
            isFormEdited = true;
            $('#btnManualExecute').attr('disabled', 'disabled');
            return false;
        });

        $('.editor').click(function () {
            activeField = $(this);
        }).blur(function () {
            activeF");
            WriteLiteral("ield = null;\r\n        });\r\n\r\n        $(\'#OtherEmails\').next().find(\'.amsify-suggestags-input\').attr(\'placeholder\', \'");
#nullable restore
#line (822,88)-(822,130) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                              Write(Html.Raw(MultiLanguageResources.Resource.msgInfoWriteHere));

#line default
#line hidden
#nullable disable
            WriteLiteral("\');\r\n        $(\'#Attachments\').next().find(\'.amsify-suggestags-input\').prop(\'readonly\', true);\r\n        $(\'#Attachments\').next().find(\'.amsify-suggestags-input\').attr(\'placeholder\', \'");
#nullable restore
#line (824,92)-(824,154) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                                Write(Html.Raw(MultiLanguageResources.Resource.msgInfoClicToUploadDocument));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"');
        $('.ms-select-all span').html('[Selecciona tot]');

        $(""#form-template"").on(""input"", function() {
            isFormEdited = true;
            $('#btnManualExecute').attr('disabled', 'disabled');
        });

        $('#OtherEmails').on('suggestags.remove', function (e) {
            isFormEdited = true;
            $('#btnManualExecute').attr('disabled', 'disabled');
        });

        $('#Attachments').on('suggestags.remove', function (e) {
            isFormEdited = true;
            $('#btnManualExecute').attr('disabled', 'disabled');
        });
        
    });

    function UploadFiles($this) {
        $('#TemplateAttachments').trigger('click');
    }

    function Attach($this) {
        var files = $this.files;
        
        var templateId = $($this).closest('form').find('#TemplateId').val();

        $($this).closest('form').find('Button').attr('disabled', 'disabled');

        var formData = new FormData();

        for (var i = 0; i < files");
            WriteLiteral(".length; i++) {\r\n            formData.append(\"MailAttachments\", files[i]);\r\n            attachmentTags.addTag(files[i].name);\r\n        }\r\n\r\n        formData.set(\"TemplateId\", templateId);\r\n\r\n        $.ajax({\r\n            type: \'post\',\r\n            url: \'/Email/UploadTemplateFiles\',\r\n            data: formData,\r\n            dataType: \"html\",\r\n            cache: false,\r\n            contentType: false,\r\n            processData: false,\r\n            success: function (result) {\r\n                UIService.SuccessToast();\r\n                $($this).closest(\'form\').find(\'Button\').removeAttr(\'disabled\');\r\n                isFormEdited = true;\r\n                $(\'#btnManualExecute\').attr(\'disabled\', \'disabled\');\r\n            },\r\n            error: function () {\r\n                $($this).closest(\'form\').find(\'Button\').removeAttr(\'disabled\');\r\n                UIService.ErrorToast();\r\n            }\r\n        });\r\n    }\r\n\r\n</script>\r\n\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "ce42225d1ba1da48f4de676ff016e8b7e39b349c1bc9693cfe0813ce2a9c3a2a13337", async() => {
                WriteLiteral("\r\n    <div class=\"col-md-12 p-t-26\">\r\n        ");
#nullable restore
#line (928,9)-(928,50) "/Areas/rpcweb/Views/Email/_Template.cshtml"
   Write(Html.HiddenFor(m => m.TemplateId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n        ");
#nullable restore
#line (929,9)-(929,46) "/Areas/rpcweb/Views/Email/_Template.cshtml"
   Write(Html.HiddenFor(m => m.EventType));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n        ");
#nullable restore
#line (930,9)-(930,42) "/Areas/rpcweb/Views/Email/_Template.cshtml"
   Write(Html.HiddenFor(m => m.Event));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n        ");
#nullable restore
#line (931,9)-(931,50) "/Areas/rpcweb/Views/Email/_Template.cshtml"
   Write(Html.HiddenFor(m => m.Description));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n        ");
#nullable restore
#line (932,9)-(932,49) "/Areas/rpcweb/Views/Email/_Template.cshtml"
   Write(Html.HiddenFor(m => m.IsActive));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n\r\n\r\n        <div class=\"col-md-9\">\r\n            <div class=\"row p-b-15\">\r\n                <div class=\"col-md-2\">\r\n                    ");
#nullable restore
#line (937,21)-(937,54) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(MultiLanguageResources.Resource.lblToWho);

#line default
#line hidden
#nullable disable
                WriteLiteral(" :\r\n                </div>\r\n                <div class=\"col-md-3\">\r\n                    ");
#nullable restore
#line (940,21)-(940,91) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(Html.CheckBoxFor(m => m.IsTechnical, new { Model.IsTechnical }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    <label>");
#nullable restore
#line (941,28)-(941,88) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                      Write(MultiLanguageResources.Resource.lblTechUserProfile);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                </div>
                <div class=""col-md-3"">
                    ");
#nullable restore
#line (944,21)-(944,89) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(Html.CheckBoxFor(m => m.IsSecurity, new { Model.IsSecurity }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    <label>");
#nullable restore
#line (945,28)-(945,90) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                      Write(MultiLanguageResources.Resource.lblSecurityUserProfile);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                </div>
                <div class=""col-md-3"">
");
#nullable restore
#line (948,18)-(951,37) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                     if (Model.EventType != (int)SyvinorEvents.CreationTemplateTypes.PreSaveRollType)
                    {

#line default
#line hidden
#nullable disable

#nullable restore
#line (949,22)-(949,100) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(Html.CheckBoxFor(m => m.IsContractor, new { Model.IsContractor }));

#line default
#line hidden
#nullable disable
                WriteLiteral("                    <label>");
#nullable restore
#line (950,28)-(950,101) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                      Write(MultiLanguageResources.Resource.lblContractorLinkedToEvent);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n");
#nullable restore
#line (951,21)-(951,25) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                </div>
            </div>
            <div class=""row p-b-15"">
                <div class=""col-md-2"">

                </div>
                <div class=""col-md-2"">
                    ");
#nullable restore
#line (959,21)-(959,93) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(Html.CheckBoxFor(m => m.IsOtherEmails, new { Model.IsOtherEmails }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    <label>");
#nullable restore
#line (960,28)-(960,85) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                      Write(MultiLanguageResources.Resource.lblOtherUser);

#line default
#line hidden
#nullable disable
                WriteLiteral(" :</label><br>\r\n                </div>\r\n                <div class=\"col-md-7\">\r\n                    ");
#nullable restore
#line (963,21)-(963,98) "/Areas/rpcweb/Views/Email/_Template.cshtml"
               Write(Html.TextBoxFor(m => m.OtherEmails, new { @class = "form-control", placeholder = "" }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n");
#nullable restore
#line (967,13)-(991,13) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                 if (Model.EventType != (int)SyvinorEvents.CreationTemplateTypes.AutomaticMonthly)
                {
                    var contractualChecked = Model.IsTriggerNow ? "checked" : "";
                    var ocChecked = Model.IsTriggerNow ? "" : "checked";

#line default
#line hidden
#nullable disable

                WriteLiteral(@"                <div class=""row p-b-15"">
                    <div class=""col-md-2 p-b-15"">
                        ");
#nullable restore
#line (971,25)-(971,56) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(MultiLanguageResources.Resource.lblWhen);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" :
                    </div>
                    <div class=""col-md-2"">
                        <input type=""radio"" name=""IsTriggerNow"" value=""True"" ");
#nullable restore
#line (973,84)-(973,95) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                            Write(contractualChecked);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" />
                        <label>");
#nullable restore
#line (974,32)-(974,83) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                          Write(MultiLanguageResources.Resource.lblWhenEventTriggered);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                    </div>
                    <div class=""col-md-1"">

                    </div>
");
#nullable restore
#line (978,21)-(985,30) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                     if (Model.EventType != (int)SyvinorEvents.CreationTemplateTypes.TenderEndClosing)
                    {

#line default
#line hidden
#nullable disable

                WriteLiteral(@"                        <div class=""col-md-1"">
                            <input type=""radio"" name=""IsTriggerNow"" value=""False"" ");
#nullable restore
#line (980,88)-(980,90) "/Areas/rpcweb/Views/Email/_Template.cshtml"
Write(ocChecked);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" />
                            <label>");
#nullable restore
#line (981,36)-(981,81) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                              Write(MultiLanguageResources.Resource.lblAfter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                        </div>
                        <div class=""col-md-1"">
                            ");
#nullable restore
#line (983,29)-(983,123) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(Html.DropDownListFor(m => m.TriggerDuration, (IEnumerable<SelectListItem>)ViewBag.Durations, "", new { @class = "form-control SubContractorType" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                        </div>
                        <div class=""col-md-1"">
                            ");
#nullable restore
#line (985,29)-(985,148) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(Html.DropDownListFor(m => m.TriggerType, Html.GetEnumSelectList<EmailTriggerTypes>(), "", new { @class = "form-control SubContractorType w-165" }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                        </div>\r\n");
#nullable restore
#line (987,21)-(987,25) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                    <div class=""col-md-4"">

                    </div>
                </div>
");
#nullable restore
#line (991,17)-(991,27) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                }

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line (993,13)-(1008,35) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                 if (Model.EventType == (int)SyvinorEvents.CreationTemplateTypes.AutomaticMonthly)
                {

#line default
#line hidden
#nullable disable

                WriteLiteral(@"                <div class=""row p-b-15"">
                    <div class=""col-md-2 p-b-15"">
                        ");
#nullable restore
#line (995,25)-(995,56) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(MultiLanguageResources.Resource.lblWhen);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" :
                    </div>
                    <div class=""col-md-2"">
                        ");
#nullable restore
#line (997,25)-(997,80) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(MultiLanguageResources.Resource.lblCheckDocumentsEvery);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                    <div class=""col-md-2"">
                        ");
#nullable restore
#line (999,25)-(999,134) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.DropDownListFor(m => m.TriggerDays2, Html.GetEnumSelectList<WeekDays>(), new { @class = "form-control SubContractorType", id = "dd-week-days" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                    <div class=""col-md-2"">
");
                WriteLiteral("                    </div>\r\n                    <div class=\"col-md-3\">\r\n\r\n                    </div>\r\n                </div>\r\n");
#nullable restore
#line (1008,17)-(1008,27) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"            <div class=""row"">
                <div class=""col-md-2"">
                    <div class=""p-b-15"">");
#nullable restore
#line (1011,43)-(1011,75) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                    Write(MultiLanguageResources.Resource.lblSubject);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" :</div>
                </div>
                <div class=""col-md-9"">
                    <div class=""p-b-15"">
                        ");
#nullable restore
#line (1014,25)-(1014,105) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.TextAreaFor(m => m.EmailSubject, new { @class = "form-control editor", rows = 1 }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>
            </div>
            <div class=""row p-b-15"">
                <div class=""col-md-2"">
                    <div class=""p-b-15"">");
#nullable restore
#line (1020,43)-(1020,72) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                    Write(MultiLanguageResources.Resource.lblMessage);

#line default
#line hidden
#nullable disable
                WriteLiteral(@" :</div>
                </div>
                <div class=""col-md-9"">
                    <div>
                        ");
#nullable restore
#line (1023,25)-(1023,106) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.TextAreaFor(m => m.EmailBody, new { @class = "form-control editor", rows = 10 }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>
            </div>

            <div class=""row p-b-15"">
                <div class=""col-md-2"">
                    <div class=""p-b-15"">
                        <span>");
#nullable restore
#line (1031,31)-(1031,89) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                         Write(MultiLanguageResources.Resource.lblAttachDocuments);

#line default
#line hidden
#nullable disable
                WriteLiteral(" :</span>\r\n                        <button type=\"button\" id=\"btnGeneralAttachments\" class=\"btn btn-primary save-event waves-effect waves-light\" onclick=\"UploadFiles(this)\">");
#nullable restore
#line (1032,182)-(1032,231) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                                                                                                              Write(MultiLanguageResources.Resource.lblAttach);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</button>
                    </div>
                </div>
                <div class=""col-md-9"">
                    <div>
                        ");
#nullable restore
#line (1035,25)-(1035,114) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                   Write(Html.TextAreaFor(m => m.Attachments, new { @class = "form-control editor", rows = 10, @readonly = true }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"

                        <input type=""file"" id=""TemplateAttachments"" name=""TemplateAttachments"" accept="".pdf, .doc, .docx, application/vnd.openxmlformats-officedocument.spreadsheetml.sheet,
                            application/vnd.ms-excel,.pps, application/vnd.ms-powerpoint,application/vnd.openxmlformats-officedocument.presentationml.slideshow,
                            application/vnd.openxmlformats-officedocument.presentationml.presentation, image/*""
                               class=""form-control hidden"" multiple onchange=""Attach(this)"" />
                    </div>
                </div>
            </div>
        </div>
        <div class=""col-md-3 border-1 "">
            <h5>");
#nullable restore
#line (1047,17)-(1047,86) "/Areas/rpcweb/Views/Email/_Template.cshtml"
           Write(MultiLanguageResources.Resource.lblVariablesComposeMessages);

#line default
#line hidden
#nullable disable
                WriteLiteral("</h5>\r\n            <span>");
#nullable restore
#line (1048,21)-(1048,89) "/Areas/rpcweb/Views/Email/_Template.cshtml"
              Write(MultiLanguageResources.Resource.msgInfoUseVariablesComposeMessages);

#line default
#line hidden
#nullable disable
                WriteLiteral(@":</span>
            <table id=""email-variables"" class=""table table-responsive table-hover mainTable"">
                <thead>
                    <tr>
                        <th>");
#nullable restore
#line (1052,30)-(1052,71) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(MultiLanguageResources.Resource.lblVariable);

#line default
#line hidden
#nullable disable
                WriteLiteral("</th>\r\n                        <th>");
#nullable restore
#line (1053,30)-(1053,73) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(MultiLanguageResources.Resource.lblDescription);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</th>
                    </tr>
                </thead>
                <tbody>
");
#nullable restore
#line (1056,21)-(1061,24) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                     foreach (var variable in Model.Variables)
                    {

#line default
#line hidden
#nullable disable

                WriteLiteral("                        <tr>\r\n                            <td data-text=\"[");
#nullable restore
#line (1058,45)-(1058,65) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                      Write(variable.Key);

#line default
#line hidden
#nullable disable
                WriteLiteral("]\">[");
#nullable restore
#line (1058,71)-(1058,91) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                           Write(variable.Key);

#line default
#line hidden
#nullable disable
                WriteLiteral("]</td>\r\n                        <td>");
#nullable restore
#line (1059,30)-(1059,90) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                       Write(MultiLanguageResources.Resource.ResourceManager.GetString(variable.Value));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</td>
                        </tr>
");
#nullable restore
#line (1061,21)-(1061,25) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                </tbody>
            </table>
        </div>



    </div>

    <div class=""modal-footer p-b-15"">
        <div class=""col-md-6"">
            <button type=""button"" id=""btnManualExecute"" class=""btn btn-primary save-event waves-effect waves-light"">");
#nullable restore
#line (1075,118)-(1075,172) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                                                       Write(MultiLanguageResources.Resource.btnExecuteEvent);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n            <button type=\"button\" id=\"btnSaveTemplate\" class=\"btn btn-primary save-event waves-effect waves-light\">");
#nullable restore
#line (1076,108)-(1076,155) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                                                       Write(MultiLanguageResources.Resource.btnSave);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</button>
        </div>
        <div class=""col-md-6 txt-align-left"">
            <button type=""button"" id=""btnCancelTemplate"" class=""btn btn-default waves-effect"" data-dismiss=""modal"">");
#nullable restore
#line (1078,113)-(1078,160) "/Areas/rpcweb/Views/Email/_Template.cshtml"
                                                                                                                       Write(MultiLanguageResources.Resource.btnCancel);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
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
            WriteLiteral("\r\n\r\n<div id=\"execute_dialog\" class=\"modal ui-front notify-modal\" tabindex=\"-1\" role=\"dialog\" aria-hidden=\"true\" data-backdrop=\"static\"></div>\r\n\r\n<style>\r\n    ");
            WriteLiteral(@"@import url(https://fonts.googleapis.com/css?family=Open+Sans:400italic,400,300,600);

    #emailForm input[type=""text""], #emailForm input[type=""email""], #emailForm input[type=""tel""], #emailForm input[type=""url""], #emailForm textarea, #emailForm button {
        font: 400 12px/16px ""Open Sans"", Helvetica, Arial, sans-serif;
    }

    #emailForm {
        background: #F9F9F9;
        padding: 15px;
        margin: 50px 0;
    }

        #emailForm h3 {
            /*color: #F96;*/
            display: block;
            font-size: 30px;
            font-weight: 400;
        }

    /*#emailForm h4 {
            margin: 5px 0 15px;
            display: block;
            font-size: 13px;
        }*/
    .w-69 {
        width: 69%;
    }

    .w-88 {
        width: 88%;
    }

    .w-165 {
        width: 165px;
    }

    fieldset {
        border: medium none !important;
        margin: 0 0 10px;
        min-width: 100%;
        padding: 0;
        width: 100%;
    }

    #emailForm ");
            WriteLiteral(@"input[type=""text""], #emailForm input[type=""email""], #emailForm input[type=""tel""], #emailForm input[type=""url""], #emailForm textarea {
        width: 100%;
        border: 1px solid #CCC;
        background: #FFF;
        margin: 0 0 5px;
        padding: 10px;
    }

        #emailForm input[type=""text""]:hover, #emailForm input[type=""email""]:hover, #emailForm input[type=""tel""]:hover, #emailForm input[type=""url""]:hover, #emailForm textarea:hover {
            -webkit-transition: border-color 0.3s ease-in-out;
            -moz-transition: border-color 0.3s ease-in-out;
            transition: border-color 0.3s ease-in-out;
            border: 1px solid #AAA;
        }

    #emailForm textarea {
        height: 400px;
        max-width: 100%;
        resize: none;
    }

    #emailForm button {
        cursor: pointer;
        width: 100%;
        border: none;
        background: #0CF;
        color: #FFF;
        margin: 0 0 5px;
        padding: 10px;
        font-");
            WriteLiteral(@"size: 15px;
    }

        #emailForm button:hover {
            background: #09C;
            -webkit-transition: background 0.3s ease-in-out;
            -moz-transition: background 0.3s ease-in-out;
            transition: background-color 0.3s ease-in-out;
        }

        #emailForm button:active {
            box-shadow: inset 0 1px 3px rgba(0, 0, 0, 0.5);
        }

    #emailForm input:focus, #emailForm textarea:focus {
        outline: 0;
        border: 1px solid #999;
    }

    ::-webkit-input-placeholder {
        color: #888;
    }

    :-moz-placeholder {
        color: #888;
    }

    ::-moz-placeholder {
        color: #888;
    }

    :-ms-input-placeholder {
        color: #888;
    }

    #emailForm-cancel {
        border-radius: unset;
        box-shadow: unset;
    }

    .border-1 {
        border: 1px solid darkgrey;
    }

    .p-b-15 {
        padding-bottom: 15px;
    }

    .p-t-26 {
        padding-top: 26px;
    }

    .txt-");
            WriteLiteral(@"align-left {
        text-align: left;
    }

    .ms-choice {
        border: none !important;
        background-color: unset !important;
    }

    #email-variables tbody tr {
        cursor: pointer;
    }

    .h-190 {
        height: 190px;
    }
</style>");
        }
    }
}
#pragma warning restore 1591
