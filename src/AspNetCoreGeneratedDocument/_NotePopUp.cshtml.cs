/*
 * Renders a modal dialog for editing one Note. The dialog has a localized header, a form with id
 * frm_Create, and OK and Cancel buttons. The form holds hidden NoteId, KeyId and TypeId fields and
 * a textarea for Notes. The form body is buffered inside a tag helper scope, processed by the form
 * tag helpers, and then written. An inline script posts the serialized form to
 * /Contractistes/EditNote when btnSave is clicked, and hides #modal_dialog once the post succeeds.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Contractistes__NotePopUp), @"mvc.1.0.view", @"/Views/Contractistes/_NotePopUp.cshtml")]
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
#line 1 "/Views/_ViewImports.cshtml"
using System;

#line default
#line hidden
#nullable disable
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Html;
    using rPlanControl.MultiLanguageResources;

#nullable restore
#line 7 "/Views/_ViewImports.cshtml"
using rPlanControl.dal.Entities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "/Views/Contractistes/_NotePopUp.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Contractistes/_NotePopUp.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Contractistes__NotePopUp : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Entities.Note>
    #nullable disable
    {
        /// <summary>
        /// RazorInject marks properties that the view engine fills in before rendering. The
        /// default! initializers only quiet nullability analysis; they are not usable values.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Html is typed to Note, so the HiddenFor and TextAreaFor expressions below resolve
        /// against the model and produce fields named NoteId, KeyId, TypeId and Notes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Entities.Note> Html { get; private set; } = default!;
        #nullable disable
        #pragma warning disable 1998
        /// <summary>
        /// Output is written in document order. The form's inner markup is not written here
        /// directly: it lives in the callback passed to Begin and is emitted only when the tag
        /// helper output is written further down.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"
<div class=""modal-dialog"" style=""margin-top:10%"">

    <div class=""modal-content"">
        <div class=""modal-header"" style=""margin: 0 0 20px 0 !important;"">
            <button type=""button"" class=""close"" data-dismiss=""modal"">&times;</button>
            <h3 class=""modal-title"">");
#nullable restore
#line 11 "/Views/Contractistes/_NotePopUp.cshtml"
                               Write(Resource.contractors);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h3>\r\n        </div>\r\n        <div style=\"padding-left:15px;padding-right:15px\">\r\n            ");
            // Begin opens a new execution context for the form element. The lambda is the
            // element's child content and runs when that content is requested, not at this point.
            // The string argument identifies this element's scope.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "33da16802cf9c0bee45dfd19f8398b9a0214868793a24bfd28cbbbbecc838f894431", async() => {
                WriteLiteral(@"
                <div class=""row"">
                    ");
#nullable restore
#line 15 "/Views/Contractistes/_NotePopUp.cshtml"
               // Each hidden field carries the model's current value, so the three identifiers
               // travel with the serialized form even though the user never sees them.
               Write(Html.HiddenFor(m => m.NoteId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    ");
#nullable restore
#line 16 "/Views/Contractistes/_NotePopUp.cshtml"
               Write(Html.HiddenFor(m => m.KeyId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    ");
#nullable restore
#line 17 "/Views/Contractistes/_NotePopUp.cshtml"
               Write(Html.HiddenFor(m => m.TypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                    <div class=\"row\">\r\n                        <div class=\"col-lg-12\">\r\n                            <label>");
#nullable restore
#line 20 "/Views/Contractistes/_NotePopUp.cshtml"
                             Write(Resource.notes);

#line default
#line hidden
#nullable disable
                WriteLiteral("</label>\r\n                            ");
#nullable restore
#line 21 "/Views/Contractistes/_NotePopUp.cshtml"
                       // The textarea is filled with the current Notes text; its rows="8" only
                       // sets the visible height.
                       Write(Html.TextAreaFor(m => m.Notes, new { @class = "form-control", rows = "8" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"

                        </div>
                    </div>



                </div>
                <div class=""modal-footer"">
                    <button type=""button"" id=""btnSave"" class=""btn btn-primary save-event waves-effect waves-light"">");
#nullable restore
#line 29 "/Views/Contractistes/_NotePopUp.cshtml"
                                                                                                   // btnSave is type="button", so it never submits the
                                                                                                   // form natively. Data is sent only by the script's
                                                                                                   // click handler.
                                                                                                   Write(Resource.okay);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                    <button type=\"button\" class=\"btn btn-default waves-effect\" data-dismiss=\"modal\">");
#nullable restore
#line 30 "/Views/Contractistes/_NotePopUp.cshtml"
                                                                                                  Write(Resource.cancel);

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n                </div>\r\n            ");
            }
            );
            // Both helpers are created and added after the child content is defined but before the
            // runner executes. The runner processes them in the order they were added.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Adds id="frm_Create", which the inline script selects with
            // $("#frm_Create").serialize(). Renaming either one breaks the save.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the content, SetOutputContentAsync runs the child lambda so
            // the form's fields end up in the output.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End closes the form's scope and restores the enclosing context, which is null at the
            // top level of the page.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The dialog is hidden only from the post's success callback, so it stays open while
            // the request is pending.
            WriteLiteral(@"
        </div>



    </div>
</div>
<script>
    $(function () {
        $(""#btnSave"").click(function () {
          
            $.post(""/Contractistes/EditNote"", $(""#frm_Create"").serialize(), function () {
                

                $('#modal_dialog').modal('hide');

            });

            
        });

    });
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Lazily creates one scope manager per page instance. It is wired to the page's
        /// writing-scope methods so that child content is buffered instead of going straight to the
        /// response.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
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
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Static and read-only, so a single attribute instance is shared by every render of this
        /// view.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("frm_Create"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
