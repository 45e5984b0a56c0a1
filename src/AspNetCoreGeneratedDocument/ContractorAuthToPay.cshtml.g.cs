#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Report_ContractorAuthToPay), @"mvc.1.0.view", @"/Views/Report/ContractorAuthToPay.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Razor.TagHelpers;
    #nullable restore

#line default
#line hidden
    #nullable disable
    #nullable restore

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Report/ContractorAuthToPay.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Report_ContractorAuthToPay : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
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
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.HeadTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewBag.Title = rPlanControl.MultiLanguageResources.Resource.titleContractorAuthToPay;

            WriteLiteral("\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("head", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "86722434d1418bbd0d7e4ea121e169ec3abae5491286b42d2b804d243c79e7af4787", async() => {
                WriteLiteral("\r\n    <script>\r\n        $(function () {\r\n\r\n            $(\"#WorkId\").change(function () {\r\n                if ($(\"#WorkId\").val() == null || $(\"#WorkId\").val() == \"\") {\r\n                    $(\"#work-span\").html(\"");
#nullable restore
                                   Write(rPlanControl.MultiLanguageResources.Resource.mandatoryValue);

#line default
#line hidden
#nullable disable
                WriteLiteral(@""");
                    return false;
                }
                else {
                    $(""#work-span"").html(""*"");
                }
            });

            var fromDate = $('#fromdate').val();
            var toDate = $('#todate').val();


            $('#btnSearch').click(function () {
                if ($(""#WorkId"").val() == null || $(""#WorkId"").val() == """") {
                    $(""#work-span"").html(""");
#nullable restore
                                       Write(rPlanControl.MultiLanguageResources.Resource.mandatoryValue);

#line default
#line hidden
#nullable disable
                WriteLiteral(@""");
                    return false;
                }

                var Tarea = $(""#Tarea"").val();

                $.ajax({
                    url: '/Report/GetContractorAuthToPayReport',
                    data: ({ workId: $('#WorkId').val(), daterange: $(""#Fecha"").val(), hdnChecked: $(""#hdnCheck"").val() }),
                    dataType: ""html"",
                    success: function (data) {

                        $('#resultDiv').html(data);
                        $('#resultDiv').show();

                        var handleDataTableButtons = function () {
                            ""use strict"";
                            0 !== $(""#auth-pay-tbl"").length && $(""#auth-pay-tbl"").DataTable({
                                ""language"": {
                                    ""sProcessing"": """);
#nullable restore
                                                 Write(rPlanControl.MultiLanguageResources.Resource.inProgress);

#line default
#line hidden
#nullable disable
                WriteLiteral("...\",\r\n                                    \"sLengthMenu\": \"");
#nullable restore
                                                 Write(rPlanControl.MultiLanguageResources.Resource.show);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _MENU_ ");
#nullable restore
                                                                                                  Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                    \"sZeroRecords\": \"");
#nullable restore
                                                 Write(rPlanControl.MultiLanguageResources.Resource.noResultsFound);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                    \"sEmptyTable\": \"");
#nullable restore
                                                Write(rPlanControl.MultiLanguageResources.Resource.noDataInTable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                    \"sInfo\": \"");
#nullable restore
                                          Write(rPlanControl.MultiLanguageResources.Resource.showingRecords);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _START_ ");
#nullable restore
                                                                                              Write(rPlanControl.MultiLanguageResources.Resource.to);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _END_ ");
#nullable restore
                                                                                                                                Write(rPlanControl.MultiLanguageResources.Resource.outOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _TOTAL_ ");
#nullable restore
                                                                                                                                                                                                           Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                    \"sInfoEmpty\": \"");
#nullable restore
                                                Write(rPlanControl.MultiLanguageResources.Resource.showingRecords);

#line default
#line hidden
#nullable disable
                WriteLiteral(" del 0 ");
#nullable restore
                                                                                                   Write(rPlanControl.MultiLanguageResources.Resource.to);

#line default
#line hidden
#nullable disable
                WriteLiteral(" 0 ");
#nullable restore
                                                                                                                                  Write(rPlanControl.MultiLanguageResources.Resource.outOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" 0 ");
#nullable restore
                                                                                                                                                                                           Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                    \"sInfoFiltered\": \"(");
#nullable restore
                                                    Write(rPlanControl.MultiLanguageResources.Resource.filterOutOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _MAX_ ");
#nullable restore
                                                                                                     Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral(")\",\r\n                                    \"sInfoPostFix\": \"\",\r\n                                    \"sSearch\": \"");
#nullable restore
                                          Write(rPlanControl.MultiLanguageResources.Resource.search);

#line default
#line hidden
#nullable disable
                WriteLiteral(":\",\r\n                                    \"sUrl\": \"\",\r\n                                    \"sInfoThousands\": \",\",\r\n                                    \"sLoadingRecords\": \"");
#nullable restore
                                                    Write(rPlanControl.MultiLanguageResources.Resource.loading);

#line default
#line hidden
#nullable disable
                WriteLiteral("...\",\r\n                                    \"oPaginate\": {\r\n                                        \"sFirst\": \"");
#nullable restore
                                              Write(rPlanControl.MultiLanguageResources.Resource.first);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                        \"sLast\": \"");
#nullable restore
                                             Write(rPlanControl.MultiLanguageResources.Resource.last);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                        \"sNext\": \"");
#nullable restore
                                             Write(rPlanControl.MultiLanguageResources.Resource.next);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                        \"sPrevious\": \"");
#nullable restore
                                                 Write(rPlanControl.MultiLanguageResources.Resource.previous);

#line default
#line hidden
#nullable disable
                WriteLiteral("\"\r\n                                    },\r\n                                    \"oAria\": {\r\n                                        \"sSortAscending\": \": ");
#nullable restore
                                                           Write(rPlanControl.MultiLanguageResources.Resource.sortAscendingEnable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                        \"sSortDescending\": \": ");
#nullable restore
                                                            Write(rPlanControl.MultiLanguageResources.Resource.sortDescendingEnable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\"\r\n                                    }\r\n                                },\r\n                                \"paging\": false,\r\n                                \"lengthChange\": false,\r\n                                \"lengthMenu\": [[12, 25, 50, -1], [10, 25, 50, \"All\"]],\r\n                                \"searching\": false,\r\n                                \"ordering\": false,\r\n                                \"info\": false,\r\n                                \"autoWidth\": true,\r\n                                dom: \"Bfrtip\",\r\n                                buttons: [{\r\n                                    extend: \"excel\",\r\n                                    className: \"btn-sm\"\r\n                                }],\r\n                                responsive: !0\r\n                            })\r\n                        },\r\n                            TableManageButtons = function () {\r\n                                \"use strict\";\r\n                                return {\r\n                                    init: fun" +
                    @"ction () {
                                        handleDataTableButtons()
                                    }
                                }
                            }();

                        TableManageButtons.init();

                        var table = $(""#auth-pay-tbl"").DataTable();
                        var info = table.page.info()
                        tot = info.recordsTotal;

                        if (tot > 0) {
                            table.buttons().enable();
                        } else {
                            table.buttons().disable();
                        }
                    }
                });
            });

            $(""#btnClear"").click(function () {
                $('#resultDiv').hide();
                $(""#notSelectDate"").attr('checked', true);
                $(""#selectDate"").removeAttr('checked');
            });

            if ($('#notSelectDate').is(':checked')) {
                $(""#Fecha"").attr('disabled', 'disabl" +
                    "ed');\r\n                $(\"#Fecha\").val(\"\");\r\n                $(\"#hdnCheck\").val(1);\r\n            }\r\n\r\n            $(\'input[type=radio][name=radioStatus]\').change(function () {\r\n                if (this.value == \'selectDate\') {\r\n                    $(\"#selectDate\").attr(\'checked\', true);\r\n                    $(\"#notSelectDate\").removeAttr(\'checked\');\r\n                    $(\"#Fecha\").removeAttr(\'disabled\');\r\n                    $(\"#hdnCheck\").val(0);\r\n                }\r\n                else if (this.value == \'notSelectDate\') {\r\n                    $(\"#notSelectDate\").attr(\'checked\', true);\r\n                    $(\"#selectDate\").removeAttr(\'checked\');\r\n                    $(\"#Fecha\").attr(\'disabled\', \'disabled\');\r\n                    $(\"#Fecha\").val(\"\");\r\n                    $(\"#hdnCheck\").val(1);\r\n                }\r\n            });\r\n        });\r\n    </script>\r\n");
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.HeadTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n<div class=\"page-title-box-new card m-t--0 m-l--5 m-r-5\" style=\"padding:0px\">\r\n    <div class=\"row breadcrumbs-top\">\r\n        <div class=\"breadcrumb-wrapper col-xs-10\">\r\n            <div class=\"panel-title\" style=\"overflow: overlay; padding: 5px 15px;\">\r\n                <h4>");
#nullable restore
               Write(ViewBag.Title);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</h4>
            </div>
        </div>
    </div>
</div>

<div class=""panel-border panel-warning col-lg-12"">
    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "86722434d1418bbd0d7e4ea121e169ec3abae5491286b42d2b804d243c79e7af18964", async() => {
                WriteLiteral(@"
        <div class=""card card-box m-l-0 m-r-0"" style=""margin-top:0px;padding:0px;"">
            <div class=""panel-heading"">
                <div style=""padding-top:10px;padding-bottom:10px;"">
                </div>

            </div>
            <div class=""panel-body"" style=""background-color:white"">

                <div id=""divSearchCriteria"">

                    <div class=""row"">
                        <div class=""col-sm-3"">
                            <div class=""form-group"">
                                <label class=""control-label ListView"">Obra</label> <span style=""color:red"" id=""work-span"">*</span>
                                <div class=""input-group listform"">
                                    ");
#nullable restore
                               Write(Html.DropDownList("WorkId", (List<SelectListItem>)ViewBag.workdrop, new { @class = "form-control" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                </div>
                            </div>
                        </div>

                        <div class=""col-sm-1"">
                            <div class=""form-group"">
                                <label class=""control-label ListView"">
                                    &nbsp;
                                </label>
                                <div class=""input-group listform"" style=""text-align:right"">
                                    <div class=""radio radio-warning radio-inline"">
                                        <input type=""radio"" id=""selectDate"" value=""selectDate"" name=""radioStatus"">
                                        <label for=""inlineRadio1"">  ");
#nullable restore
                                                               Write(rPlanControl.MultiLanguageResources.Resource.selectDate);

#line default
#line hidden
#nullable disable
                WriteLiteral(" </label>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"col-sm-2\">\r\n                            <div class=\"form-group\">\r\n                                <label class=\"control-label ListView\">\r\n                                    &nbsp;\r\n                                </label>\r\n                                <div class=\"input-group listform\">\r\n                                    <input class=\"pull-right form-control reportrange\" id=\"Fecha\" type=\"text\" name=\"Fecha\"");
                BeginWriteAttribute("value", " value=\"", 8801, "\"", 8809, 0);
                EndWriteAttribute();
                WriteLiteral(@" data-mask=""99/99/9999 - 99/99/9999"" />
                                </div>

                            </div>
                        </div>

                        <div class=""col-sm-1"">
                            <div class=""form-group"">
                                <label class=""control-label ListView"">
                                    &nbsp;
                                </label>
                                <div class=""input-group listform"" style=""text-align:center"">
                                    <div class=""radio radio-warning  radio-inline"">
                                        <input type=""radio"" id=""notSelectDate"" value=""notSelectDate"" name=""radioStatus"" checked>
                                        <label for=""inlineRadio2""> ");
#nullable restore
                                                              Write(rPlanControl.MultiLanguageResources.Resource.currentState);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                                    </div>\r\n                                </div>\r\n                                <input type=\"hidden\"");
                BeginWriteAttribute("value", " value=\"", 9767, "\"", 9775, 0);
                EndWriteAttribute();
                WriteLiteral(" name=\"hdnCheck\" id=\"hdnCheck\" />\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"col-sm-4\">\r\n                            <div class=\"form-group\" style=\"height: 54px;\">\r\n                                <label class=\"control-label ListView\">&nbsp;</label>\r\n                                <div class=\"input-group listform\" style=\"height:0px;\">\r\n                                    <button type=\"button\" class=\"btn btn-primary waves-effect waves-light\" id=\"btnSearch\" style=\"height:30px;\">\r\n                                        <span class=\"fa fa-search\"></span>&nbsp;\r\n                                        ");
#nullable restore
                                   Write(rPlanControl.MultiLanguageResources.Resource.search);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                    </button>
                                    <button type=""reset"" class=""btn btn-default waves-effect waves-light"" id=""btnClear"" style=""height:30px;"">
                                        <span class=""glyphicon glyphicon-remove""></span>
                                    </button>
                                </div>
                            </div>
                        </div>

                    </div>

                </div>

                <div id=""resultDiv"" style=""background-color:white"" hidden></div>
            </div>
        </div>

    ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_2.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_2);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-horizontal"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("role", new global::Microsoft.AspNetCore.Html.HtmlString("form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
