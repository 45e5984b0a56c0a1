#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Document_ExpirationDocumentWorke), @"mvc.1.0.view", @"/Views/Document/ExpirationDocumentWorke.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.Extensions.Localization;
    #nullable restore
    #line (1,2)-(1,28) 1 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
using rPlanControl.MultiLanguageResources

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
    #line (2,2)-(2,28) 2 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
    #line (3,2)-(3,31) 3 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
using System.Security.Claims

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
    #line (4,1)-(4,65) 5 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
using Microsoft.AspNetCore.Http.Extensions

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 1 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using rPlanControl

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 2 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 3 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 4 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using System.Globalization

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 5 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Localization

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 6 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.Extensions.Localization

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 7 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Html

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 8 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using System.Collections.Generic

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 9 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using System.Linq

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 10 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using System.Threading.Tasks

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 11 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 12 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
#line 13 "UPDATED/rplancontrol.bridetia/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures

#line default
#line hidden
    ;
    #nullable disable
    #nullable restore
    [Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Document/ExpirationDocumentWorke.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Document_ExpirationDocumentWorke : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("form-horizontal"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("role", new global::Microsoft.AspNetCore.Html.HtmlString("form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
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
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewBag.Title = rPlanControl.MultiLanguageResources.Resource.titleDocumentExpiration;
            WriteLiteral("<script>\r\n    $(function () {\r\n\r\n\r\n        $(\'#btnDocSearch\').click(function () {\r\n\r\n            $(\"#span_Work\").html(\"\");\r\n            $(\"#span_Worker\").html(\"\");\r\n            $(\"#span_SubContractors\").html(\"\");\r\n            var valid = true;\r\n\r\n            if ($(\'#WorkId\').val() != \"\") {\r\n                if ($(\"#WorkerId\").val() == \"\" && $(\"#SubContractorsId\").val() == \"\") {\r\n\r\n                    $(\"#span_Worker\").html(\"");
#nullable restore
#line (73,43)-(73,91) 75 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.obligatory);

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                    $(\"#span_SubContractors\").html(\"");
#nullable restore
#line (74,53)-(74,101) 76 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.obligatory);

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                    valid = false;\r\n                } else {\r\n                    $(\"#span_Worker\").html(\"\");\r\n                    $(\"#span_SubContractors\").html(\"\");\r\n\r\n                }\r\n            }\r\n\r\n            if ($(\"#WorkerId\").val() != \"\") {\r\n                if ($(\'#WorkId\').val() == \"\") {\r\n                    $(\"#span_Work\").html(\"");
#nullable restore
#line (85,42)-(85,90) 82 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.obligatory);

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                    valid = false;\r\n                }\r\n            }\r\n\r\n            if ($(\"#SubContractorsId\").val() != \"\") {\r\n                if ($(\'#WorkId\').val() == \"\") {\r\n                    $(\"#span_Work\").html(\"");
#nullable restore
#line (94,42)-(94,90) 89 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                  Write(rPlanControl.MultiLanguageResources.Resource.obligatory);

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n                    valid = false;\r\n                }\r\n            }\r\n            \r\n            if (valid == true) {\r\n                $(\'#app_mask\').fadeIn();\r\n                $.ajax({\r\n                    url: \'/Document/GetExpirationDocumentListbyWorker\',\r\n                    data: ({ workId: $(\'#WorkId\').val(), workerId: $(\"#WorkerId\").val(), contractorId: $(\"#SubContractorsId\").val() }),\r\n                    dataType: \"html\",\r\n                    success: function (data) {\r\n                        $(\'#app_mask\').fadeOut();\r\n                        $(\'#DocumetListDiv\').html(data);\r\n\r\n                        var handleDataTableButtons = function () {\r\n                            \"use strict\";\r\n                            0 !== $(\"#tree-table\").length && $(\"#tree-table\").DataTable({\r\n                                \"language\": {\r\n                                \t\"sProcessing\": \"");
#nullable restore
#line (119,48)-(119,94) 121 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                              Write(rPlanControl.MultiLanguageResources.Resource.inProgress);

#line default
#line hidden
#nullable disable
            WriteLiteral("...\",\r\n                                    \"sLengthMenu\": \"");
#nullable restore
#line (120,55)-(120,95) 122 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                Write(rPlanControl.MultiLanguageResources.Resource.show);

#line default
#line hidden
#nullable disable
            WriteLiteral(" _MENU_ ");
#nullable restore
#line (120,108)-(120,151) 122 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                           Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                    \"sZeroRecords\": \"");
#nullable restore
#line (121,54)-(121,105) 123 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                 Write(rPlanControl.MultiLanguageResources.Resource.noResultsFound);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                    \"sEmptyTable\": \"");
#nullable restore
#line (122,52)-(122,104) 124 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                Write(rPlanControl.MultiLanguageResources.Resource.noDataInTable);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                    \"sInfo\": \"");
#nullable restore
#line (123,46)-(123,98) 125 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                          Write(rPlanControl.MultiLanguageResources.Resource.showingRecords);

#line default
#line hidden
#nullable disable
            WriteLiteral(" _START_ ");
#nullable restore
#line (123,113)-(123,147) 125 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                Write(rPlanControl.MultiLanguageResources.Resource.to);

#line default
#line hidden
#nullable disable
            WriteLiteral(" _END_ ");
#nullable restore
#line (123,158)-(123,207) 125 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                           Write(rPlanControl.MultiLanguageResources.Resource.outOfTotal);

#line default
#line hidden
#nullable disable
            WriteLiteral(" _TOTAL_ ");
#nullable restore
#line (123,219)-(123,262) 125 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                                        Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                    \"sInfoEmpty\": \"");
#nullable restore
#line (124,52)-(124,104) 126 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                Write(rPlanControl.MultiLanguageResources.Resource.showingRecords);

#line default
#line hidden
#nullable disable
            WriteLiteral(" del 0 ");
#nullable restore
#line (124,119)-(124,153) 126 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                  Write(rPlanControl.MultiLanguageResources.Resource.to);

#line default
#line hidden
#nullable disable
            WriteLiteral(" 0 ");
#nullable restore
#line (124,164)-(124,213) 126 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                             Write(rPlanControl.MultiLanguageResources.Resource.outOfTotal);

#line default
#line hidden
#nullable disable
            WriteLiteral(" 0 ");
#nullable restore
#line (124,227)-(124,270) 126 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                                          Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                    \"sInfoFiltered\": \"(");
#nullable restore
#line (125,58)-(125,113) 127 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                  Write(rPlanControl.MultiLanguageResources.Resource.filterOutOfTotal);

#line default
#line hidden
#nullable disable
            WriteLiteral(" _MAX_ ");
#nullable restore
#line (125,125)-(125,168) 127 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                                    Write(rPlanControl.MultiLanguageResources.Resource.records);

#line default
#line hidden
#nullable disable
            WriteLiteral(")\",\r\n                                    \"sInfoPostFix\": \"\",\r\n                                    \"sSearch\": \"");
#nullable restore
#line (127,54)-(127,93) 129 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                Write(rPlanControl.MultiLanguageResources.Resource.search);

#line default
#line hidden
#nullable disable
            WriteLiteral(":\",\r\n                                    \"sUrl\": \"\",\r\n                                    \"sInfoThousands\": \",\",\r\n                                    \"sLoadingRecords\": \"");
#nullable restore
#line (130,57)-(130,100) 132 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                   Write(rPlanControl.MultiLanguageResources.Resource.loading);

#line default
#line hidden
#nullable disable
            WriteLiteral("...\",\r\n                                    \"oPaginate\": {\r\n                                        \"sFirst\": \"");
#nullable restore
#line (132,61)-(132,101) 134 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                              Write(rPlanControl.MultiLanguageResources.Resource.first);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                        \"sLast\": \"");
#nullable restore
#line (133,52)-(133,91) 135 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                            Write(rPlanControl.MultiLanguageResources.Resource.last);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                        \"sNext\": \"");
#nullable restore
#line (134,52)-(134,91) 136 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                            Write(rPlanControl.MultiLanguageResources.Resource.next);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                        \"sPrevious\": \"");
#nullable restore
#line (135,56)-(135,98) 137 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                Write(rPlanControl.MultiLanguageResources.Resource.previous);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"\r\n                                    },\r\n                                    \"oAria\": {\r\n                                        \"sSortAscending\": \": ");
#nullable restore
#line (137,64)-(137,118) 139 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                    Write(rPlanControl.MultiLanguageResources.Resource.sortAscendingEnable);

#line default
#line hidden
#nullable disable
            WriteLiteral("\",\r\n                                        \"sSortDescending\": \": ");
#nullable restore
#line (138,65)-(138,120) 140 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                                                     Write(rPlanControl.MultiLanguageResources.Resource.sortDescendingEnable);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"\r\n                                    }\r\n                                },\r\n                                \"paging\": false,\r\n                                \"lengthChange\": false,\r\n                                \"searching\": false,\r\n                                \"ordering\": false,\r\n                                \"info\": false,\r\n                                \"autoWidth\": true,\r\n                                dom: \"Bfrtip\",\r\n                                responsive: !0\r\n                            })\r\n                        },\r\n                            TableManageButtons = function () {\r\n                                \"use strict\";\r\n                                return {\r\n                                    init: function () {\r\n                                        handleDataTableButtons()\r\n                                    }\r\n                                }\r\n                            }();\r\n\r\n                        TableManageButtons.init();\r\n                    },\r\n                  " +
                          "  error: function ()\r\n                    {\r\n                        $(\'#app_mask\').fadeOut();\r\n                    }\r\n                });\r\n            }\r\n        });\r\n\r\n        $(\"#btnClear\").click(function () {\r\n            $(\"#SiniestroDiv\").hide();\r\n            $(\"input[type=\'checkbox\']\").attr(\"checked\", false);\r\n        });\r\n\r\n        $(\'#SubContractorsId\').change(function () {\r\n            $(\'#app_mask\').fadeIn();\r\n            $.ajax({\r\n                url: \'/Document/GetWorkerListbyContractorDropDown\',\r\n                data: ({ ContractorId: $(\"#SubContractorsId\").val() }),\r\n                dataType: \"html\",\r\n                success: function (data) {                 \r\n                    $(\'#app_mask\').fadeOut();\r\n\r\n                    $(\'#WorkerId\').empty();\r\n                    if (data != -1)\r\n                    {\r\n                        $(\'#WorkerId\').html(data);\r\n                    }\r\n                },\r\n                error: function () {\r\n                    $(\'#app_mask\').fadeOut();\r\n                }\r\n            });\r\n        });\r\n    });\r\n</script>\r\n\r\n<div class=\"page-title-box-new card m-t--0 m-l--5 m-r-5\" style=\"padding:0px\">\r\n    <div class=\"row breadcrumbs-top\">\r\n        <div class=\"breadcrumb-wrapper col-xs-10\">\r\n\r\n            <div class=\"panel-title\" style=\"overflow: overlay; padding: 5px 15px;\">\r\n                <h4>");
#nullable restore
#line (243,22)-(243,81) 244 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
               Write(rPlanControl.MultiLanguageResources.Resource.titlePageDocumentExpiration);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h4>\r\n            </div>\r\n\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n<div class=\"panel-border panel-warning col-lg-12\">\r\n    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "8e744110d764a7cc70adfdc2cb0cc3d0dbd1a1df945e775ecaaa0394527269f818156", async() => {
                WriteLiteral("\r\n        <div class=\"card card-box m-l-0 m-r-0\" style=\"margin-top:0px;padding:0px;\">\r\n            <div class=\"panel-heading\">\r\n                <div style=\"padding-top:10px;padding-bottom:10px;\">\r\n                </div>\r\n\r\n            </div>\r\n            <div class=\"panel-body\" style=\"background-color:white\">\r\n\r\n                <div id=\"divActveDocWoker\">\r\n\r\n                    <div class=\"row\">\r\n                        <div class=\"col-sm-3\">\r\n                            <div class=\"form-group\">\r\n                                <label class=\"control-label ListView\">Obra</label><label style=\"color:red\">*</label>\r\n                                <div class=\" input-group listform\">\r\n                                    ");
#nullable restore
#line (283,37)-(284,74) 253 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
               Write(Html.DropDownList("WorkId", (List<SelectListItem>)ViewBag.workList,
                                        new { @class = "form-control" }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                </div>\r\n                                <span id=\"span_Work\" style=\"color:red\"></span>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"col-sm-2\">\r\n                            <div class=\"form-group\">\r\n                                <label class=\"control-label ListView\">\r\n                                    Contractistes\r\n                                </label>\r\n\r\n                                <div class=\"input-group listform\">\r\n                                    ");
#nullable restore
#line (267,37)-(268,72) 262 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
               Write(Html.DropDownList("SubContractorsId", (List<SelectListItem>)ViewBag.ContractorList,
                                        new { @class = "form-control"}));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                </div>\r\n                                <span id=\"span_SubContractors\" style=\"color:red\"></span>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"col-sm-2\">\r\n                            <div class=\"form-group\">\r\n                                <label class=\"control-label ListView\">\r\n                                    ");
#nullable restore
#line (255,20)-(255,70) 258 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
               Write(rPlanControl.MultiLanguageResources.Resource.employee);

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                </label>\r\n\r\n                                <div class=\"input-group listform\">\r\n                                    ");
#nullable restore
#line (258,37)-(259,74) 261 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
               Write(Html.DropDownList("WorkerId", (List<SelectListItem>)ViewBag.WorkerList,
                                        new { @class = "form-control" }));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                </div>\r\n                                <span id=\"span_Worker\" style=\"color:red\"></span>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"col-sm-4\">\r\n                            <div class=\"form-group\" style=\"height: 54px;\">\r\n                                <label class=\"control-label ListView\">&nbsp;</label>\r\n                                <div class=\"input-group listform\" style=\"height:0px;\">\r\n                                    <button type=\"button\" class=\"btn btn-primary waves-effect waves-light\" id=\"btnDocSearch\" style=\"height:30px;\">\r\n                                        <span class=\"fa fa-search\"></span>&nbsp;\r\n                                        ");
#nullable restore
#line (275,25)-(275,74) 269 "UPDATED/rplancontrol.bridetia/Views/Document/ExpirationDocumentWorke.cshtml"
                   Write(rPlanControl.MultiLanguageResources.Resource.search);

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                    </button>\r\n                                    <button type=\"reset\" class=\"btn btn-default waves-effect waves-light\" id=\"btnClear\" style=\"height:30px;\">\r\n                                        <span class=\"glyphicon glyphicon-remove\"></span>\r\n                                    </button>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                    </div>\r\n\r\n                </div>\r\n                <div id=\"DocumetListDiv\" style=\"background-color:white\"></div>\r\n            </div>\r\n        </div>\r\n\r\n    ");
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
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
