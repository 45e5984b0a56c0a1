#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Usuario_Index), @"mvc.1.0.view", @"/Views/Usuario/Index.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.Extensions.Options;
    using rPlanControl;
    using rPlanControl.bll;
    using rPlanControl.dal;
    using rPlanControl.dal.Entities;
    using rPlanControl.MultiLanguageResources;
    using System.Collections;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    #nullable restore
    #line 2 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Usuario/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Usuario_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::System.Collections.Generic.IEnumerable<global::rPlanControl.dal.Entities.User>>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use, then reused for every Begin/End pair on this page.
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
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.HeadTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper;
        #line hidden
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 1998
        /// <summary>
        /// Writes, in order: the title setting, the head element with the page script, then the
        /// body markup. The script comes before the elements it uses, so it relies on jQuery's
        /// ready callback to run only after they exist.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 5 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
  
    // Must run before the head section below, which writes ViewBag.Title into <title>.
    ViewBag.Title = Resource.titleUserIndex;

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
            // This callback buffers the head content and hands it to HeadTagHelper. Every Begin
            // needs the matching End further down, or later output lands in the wrong scope.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("head", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6a77abe810e1f2d0757189a9ba9a5954cba90a747e2b84fa7b91900f649f52943495", async() => {
                WriteLiteral("\r\n    <title>");
#nullable restore
#line 11 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
      Write(ViewBag.Title);

#line default
#line hidden
#nullable disable
                // On DOM ready the list is fetched as HTML. The table inside it must have the id
                // example, since DataTables is started on that id. Paging and ordering are off;
                // only search and the info line show. The delete and edit handlers are registered
                // inside this success callback, once per page load. They are delegated from
                // document, so they still work after the list is reloaded.
                WriteLiteral("</title>\r\n\r\n    <!-- Siniestro grid show hide -->\r\n    <script>\r\n        $(function () {\r\n\r\n            $.ajax({\r\n                url: \'/Usuario/GetUsers\',\r\n\r\n                success: function (data) {\r\n\r\n                    $(\'#usuarioListDiv\').html(data);\r\n\r\n                    $(\'#example\').DataTable({\r\n                        \"paging\": false,\r\n                        \"searching\": true,\r\n                        \"ordering\": false,\r\n                        \"info\": true,\r\n                        \"autoWidth\": false,\r\n                        \"language\": {\r\n                            \"sProcessing\": \"");
#nullable restore
#line 34 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                       // Plain Write HTML-encodes the resource text; the Html.Raw
                                       // calls further on insert it as is.
                                       Write(Resource.inProgress);

#line default
#line hidden
#nullable disable
                WriteLiteral("...\",\r\n                            \"sLengthMenu\": \"");
#nullable restore
#line 35 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                       Write(Resource.show);

#line default
#line hidden
#nullable disable
                // _MENU_, _START_, _END_, _TOTAL_ and _MAX_ are left for DataTables to fill with
                // numbers. For example, the first ten of 57 rows give _START_ 1, _END_ 10 and
                // _TOTAL_ 57.
                WriteLiteral(" _MENU_ ");
#nullable restore
#line 35 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                             Write(Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                            \"sZeroRecords\": \"");
#nullable restore
#line 36 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Resource.noResultsFound);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                            \"sEmptyTable\": \"");
#nullable restore
#line 37 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                       Write(Resource.noDataInTable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                            \"sInfo\": \"");
#nullable restore
#line 38 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                  Write(Resource.showingRecords);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _START_ ");
#nullable restore
#line 38 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                              Write(Resource.to);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _END_ ");
#nullable restore
#line 38 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                          Write(Resource.outOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _TOTAL_ ");
#nullable restore
#line 38 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                                            Write(Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                            \"sInfoEmpty\": \"");
#nullable restore
#line 39 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                      Write(Resource.showingRecords);

#line default
#line hidden
#nullable disable
                // The empty-table text writes its zeros directly, since there are no rows for the
                // placeholders to count.
                WriteLiteral(" del 0 ");
#nullable restore
#line 39 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                          Write(Resource.to);

#line default
#line hidden
#nullable disable
                WriteLiteral(" 0 ");
#nullable restore
#line 39 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                    Write(Resource.outOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" 0 ");
#nullable restore
#line 39 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                                        Write(Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                            \"sInfoFiltered\": \"(");
#nullable restore
#line 40 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Resource.filterOutOfTotal);

#line default
#line hidden
#nullable disable
                WriteLiteral(" _MAX_ ");
#nullable restore
#line 40 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                Write(Resource.records);

#line default
#line hidden
#nullable disable
                WriteLiteral(")\",\r\n                            \"sInfoPostFix\": \"\",\r\n                            \"sSearch\": \"");
#nullable restore
#line 42 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                     Write(Resource.search);

#line default
#line hidden
#nullable disable
                // sInfoThousands sets the group separator, so 1234 records show as 1,234.
                WriteLiteral(":\",\r\n                            \"sUrl\": \"\",\r\n                            \"sInfoThousands\": \",\",\r\n                            \"sLoadingRecords\": \"");
#nullable restore
#line 45 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                           Write(Resource.loading);

#line default
#line hidden
#nullable disable
                WriteLiteral("...\",\r\n                            \"oAria\": {\r\n                                \"sSortAscending\": \": ");
#nullable restore
#line 47 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                 Write(Resource.sortAscendingEnable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                \"sSortDescending\": \": ");
#nullable restore
#line 48 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                  Write(Resource.sortDescendingEnable);

#line default
#line hidden
#nullable disable
                WriteLiteral("\"\r\n                            }\r\n                        }\r\n                    });\r\n\r\n                    $(document).on(\'click\', \'#usuarioListDiv .userDelete\', function () {\r\n                        var userId = $(this).data(\"id\");\r\n\r\n                        swal(\r\n                            {\r\n\r\n                                title: \"");
#nullable restore
#line 60 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                  // Texts here go through Html.Raw into double-quoted script
                                  // strings. A resource containing a double quote or a line break
                                  // ends the string early and stops the script.
                                  Write(Html.Raw(Resource.deleteConfirmation));

#line default
#line hidden
#nullable disable
                // allowEscapeKey stays false so the dialog closes only through its two buttons.
                WriteLiteral("\",\r\n                                type: \"warning\",\r\n                                showCancelButton: true,\r\n                                allowEscapeKey: false,\r\n                                confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                                cancelButtonClass: \'btn-primary waves-effect waves-light\',\r\n                                confirmButtonText: \"");
#nullable restore
#line 65 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                              // The button texts are crossed: the confirm button
                                              // carries the cancel text and the cancel button the
                                              // confirm text. The callback below deletes only when
                                              // isConfirm is false, that is, on the button
                                              // labelled confirm. Change the labels and the branch
                                              // together.
                                              Write(Html.Raw(Resource.cancel));

#line default
#line hidden
#nullable disable
                WriteLiteral("\",\r\n                                cancelButtonText: \"");
#nullable restore
#line 66 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                              Write(Html.Raw(Resource.confirm));

#line default
#line hidden
#nullable disable
                // Deletion is a GET with the id in the query string. On success only the list HTML
                // is reloaded, not the page.
                WriteLiteral(@"""

                            },
                            function (isConfirm) {
                                if (isConfirm) {

                                } else {

                                    $.ajax({
                                        url: '/Usuario/DeleteUser',
                                        data: ({ Id: userId }),
                                        dataType: ""html"",
                                        success: function (data) {
                                            $('#usuarioListDiv').load('/Usuario/GetUsers');
                                        },
                                    });
                                }
                            });
                    });

                    $(document).on('click', "".edit"", function () {
                        var id = $(this).data(""id"");

                        $.get(""/Usuario/AddEditUsuario?id="" + id, null, function (result) {
                            $('#modal_dial");
                // Each load replaces the dialog's HTML, so the Save handler is bound to a fresh
                // button and never twice. Name, Code and Email must be non-empty. The warning is a
                // fixed literal rather than a Resource text, so it does not follow the page
                // language. The page reloads only when the response has updated set; otherwise
                // nothing is shown.
                WriteLiteral(@"og').html(result);

                            $('#modal_dialog').find('#btnSave').click(function () {
                                if($(""#Name"").val() == """" || $(""#Code"").val() == """" || $(""#Email"").val() == """")
                                {
                                    swal(""Ompliu tots els camps obligatoris"");
                                    return;
                                }

                                $.post(""/Usuario/SaveUsuario/"",
                                    { ""userId"": $(""#UserId"").val(), ""name"": $(""#Name"").val(), ""code"": $(""#Code"").val(), ""email"": $(""#Email"").val(), ""roleid"": $(""#RoleId"").val(), ""ContractorId"": $(""#ContractorId"").val() },
                                    function (result2) {

                                        if (result2.updated) { 
                                            swal(""");
#nullable restore
#line 134 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                             Write(Html.Raw(Resource.savedSuccessfully));

#line default
#line hidden
#nullable disable
                // Adding: #app_mask covers the page until the response arrives, and each branch
                // fades it out. UserId == 0 uses loose equality, so both "0" and an empty field
                // count as a new user. That case posts without a userId.
                WriteLiteral("\");\r\n                                            $(\'#modal_dialog\').modal(\'hide\');\r\n                                            window.location.reload();\r\n                                        }\r\n                                    });\r\n                            });\r\n\r\n                            $(\'#modal_dialog\').modal(\'show\');\r\n                        });\r\n                    });\r\n\r\n                    $(\"#usuarioListDiv\").show();\r\n                }\r\n            });\r\n\r\n            $(\".btnAdd\").click(function () {\r\n\r\n                $.get(\"/Usuario/AddEditUsuario\", null, function (result) {\r\n                    $(\'#modal_dialog\').html(result);\r\n\r\n                    $(\'#modal_dialog\').find(\'#btnSave\').click(function () {\r\n\r\n                        $(\'#app_mask\').fadeIn();\r\n\r\n                        if ($(\"#UserId\").val() == 0) {\r\n                            $.post(\"/Usuario/SaveUsuario/\",\r\n                                { \"name\": $(\"#Name\").val(), \"code\": $(\"#Code\").val(), \"email\": $(\"#Email\").val(), \"");
                // Once the account is created and its e-mail sent, UserId takes the new id and
                // Email is locked. A second Save on the same dialog then goes to the password
                // branch instead of creating the user again.
                WriteLiteral("roleid\": $(\"#RoleId\").val(), \"ContractorId\": $(\"#ContractorId\").val() },\r\n                                function (saved) {\r\n                                    if (saved.emailSent) {\r\n\r\n                                        $(\'#app_mask\').fadeOut();\r\n                                        $(\"#Email\").attr(\"disabled\", true);\r\n                                        $(\"#UserId\").val(saved.userId);\r\n                                        swal(\"");
#nullable restore
#line 179 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Html.Raw(Resource.emailSentTo));

#line default
#line hidden
#nullable disable
                // The browser script, not the server, joins saved.emailAddress into the message.
                WriteLiteral(" \" + saved.emailAddress + \". ");
#nullable restore
#line 179 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                                                                                                                                              Write(Html.Raw(Resource.emailReportUserCheckInbox));

#line default
#line hidden
#nullable disable
                WriteLiteral(".\")\r\n\r\n                                        $(\'#usuarioListDiv\').load(\'/Usuario/GetUsers\');\r\n                                        $(\'#modal_dialog\').modal(\'hide\');\r\n                                    }\r\n                                    else {\r\n                                        $(\'#app_mask\').fadeOut();\r\n                                        swal(\"");
#nullable restore
#line 185 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Html.Raw(Resource.saveUserFail));

#line default
#line hidden
#nullable disable
                // For an existing id, posts the new password with the token from the dialog. When
                // updated is set the page reloads; any other answer is reported as an invalid
                // token.
                WriteLiteral("\");\r\n                                    }\r\n                                });\r\n                        }\r\n                        else {\r\n                            $.post(\"/Usuario/SaveUsuario/\",\r\n                                { \"userId\": $(\"#UserId\").val(), \"password\": $(\"#newpassword\").val(), \"token\": $(\"#Token\").val(), \"email\": $(\"#Email\").val(), \"ContractorId\": $(\"#ContractorId\").val() },\r\n                                function (saved) {\r\n                                    if (saved.updated) {\r\n\r\n                                        $(\'#app_mask\').fadeOut();\r\n                                        $(\"#Email\").attr(\"disabled\", true);\r\n                                        $(\'#modal_dialog\').modal(\'hide\');\r\n                                        swal(\"");
#nullable restore
#line 199 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Html.Raw(Resource.passwordCreateSuccess));

#line default
#line hidden
#nullable disable
                WriteLiteral("\");\r\n                                        window.location.reload();\r\n\r\n                                        $(\'#usuarioListDiv\').load(\'/Usuario/GetUsers\');\r\n                                        $(\'#modal_dialog\').modal(\'hide\');\r\n                                    }\r\n                                    else {\r\n                                        $(\'#app_mask\').fadeOut();\r\n                                        swal(\"");
#nullable restore
#line 206 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
                                         Write(Html.Raw(Resource.invalidToken));

#line default
#line hidden
#nullable disable
                WriteLiteral("\");\r\n                                    }\r\n                                });\r\n                        }\r\n                    });\r\n\r\n                    $(\'#modal_dialog\').modal(\'show\');\r\n                });\r\n            });\r\n        });\r\n    </script>\r\n");
            }
            );
            // Runs HeadTagHelper on the buffered head; if no helper changed the content, the
            // buffered children are rendered as they are.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.HeadTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_HeadTagHelper);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // #usuarioListDiv starts empty and is filled by the GetUsers request. .btnAdd opens
            // the add dialog. data-backdrop static keeps a click outside from closing
            // #modal_dialog.
            WriteLiteral("\r\n\r\n<div class=\"col-md-12 card-panel-margin-lt\">\r\n    <div class=\"panel-border panel-warning card-panel-margin-right\">\r\n        <div class=\"card card-box\">\r\n            <div class=\"panel-heading\">\r\n                <h1 class=\"panel-title\">\r\n                    ");
#nullable restore
#line 421 "E:\Public\RplanControl_FiberCD1010EB9596E0E7B4239758B40C2F1177D302F8\rpcweb.bridetia\Views\Usuario\Index.cshtml"
               Write(Resource.titlePageUser);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                </h1>\r\n            </div>\r\n            <div class=\"panel-body\" id=\"usuarioListDiv\" style=\"background-color:white\"></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"fixed-action-btn \" style=\"bottom: 50px; right: 19px;\">\r\n    <a class=\"btn-floating btn-large gradient-45deg-light-blue-cyan gradient-shadow btnAdd\">\r\n        <i class=\"ti-plus\"></i>\r\n    </a>\r\n</div>\r\n\r\n<div id=\"modal_dialog\" class=\"modal ui-front\" tabindex=\"-1\" role=\"dialog\" aria-hidden=\"true\" data-backdrop=\"static\">\r\n</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the Razor page activator before ExecuteAsync runs; Html is typed to the page
        /// model.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::System.Collections.Generic.IEnumerable<global::rPlanControl.dal.Entities.User>> Html { get; private set; }
    }
}
#pragma warning restore 1591
