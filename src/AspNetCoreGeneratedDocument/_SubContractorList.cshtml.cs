/*
 * Renders the sub-contractor list as an editable table with one row per SubContractor in the
 * model, followed by an inline script that turns it into a DataTables grid with inline editing.
 * When a row changes, the script reads its cells by class, checks the email and then the required
 * fields, posts the row to /Contractistes/SubContractorEdit, and reloads the list HTML into
 * #divContractistes. A right-click opens a per-row menu with document, notes, employee and delete
 * actions; double-click opens the document page. The type dropdown needs ViewBag.ContractorType as
 * a List<SelectListItem>. The page must also provide #divContractistes, #modal_dialog, #app_mask
 * and UIService.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Contractistes__SubContractorList), @"mvc.1.0.view", @"/Views/Contractistes/_SubContractorList.cshtml")]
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
#line 2 "/Views/Contractistes/_SubContractorList.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Contractistes/_SubContractorList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Contractistes__SubContractorList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<rPlanControl.dal.Entities.SubContractor>>
    #nullable disable
    {
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Html is typed to the whole sequence. Inside the row loop, the lambda m =&gt;
        /// item.SubContractorType ignores m and reads the captured item instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<IEnumerable<rPlanControl.dal.Entities.SubContractor>> Html { get; private set; } = default!;
        #nullable disable
        #pragma warning disable 1998
        /// <summary>
        /// The script is written before the table, but it is wrapped in $(function ...), so its
        /// handlers bind only after the DOM is ready and the rows exist.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Paging, search and the info line are turned off. Columns are counted from zero: Name
            // 0, CommercialName 1, Abbreviation 2, Cif 3, ContactPerson 4, phone 5, Email 6, type
            // 7, actions 8. Columns 7 and 8 hold controls, so they are not orderable.
            // editableTableWidget receives edit-disabled as its disable class, the same class
            // carried by the phone, type and actions cells.
            WriteLiteral(@"
    <script>
        $(function () {

            $('#contractorTable').dataTable(
                {
                    ""bPaginate"": false,
                    ""bFilter"": false,
                    ""bInfo"": false,
                    ""bAutoWidth"": false,
                    ""columnDefs"": [
                        { ""orderable"": false, ""targets"": 7 },
                        { ""orderable"": false, ""targets"": 8 }
                    ]
                }
            ).editableTableWidget({ disableClass: ""edit-disabled"" });
            $("".gradeX"").change(function () {

                UIService.showMask();
                var id = $(this).data(""id"");
                var Name = $(this).find(""td.Name"").text();
                var CommercialName = $(this).find(""td.CommercialName"").text();
                var Abbreviation = $(this).find(""td.Abbreviation"").text();
                var Cif = $(this).find(""td.Cif"").text();
                var ContactPerson = $(this).find(""td.ContactPerson"").text()");
            // Text cells are read with .text(), so edited content arrives as the text shown.
            // The phone comes from its input and the type from its select.
            WriteLiteral(@";
                var ContactPhone = $(this).find(""input.ContactPhone"").val();
                var Email = $(this).find(""td.Email"").text();
                var subCon = $(this).find(""select.SubContractor"").val();
                var subConType = $(this).find(""select.SubContractorType"").val();

                var pattern = /^([\w-\.]+)");
            WriteLiteral("@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$/;\r\n\r\n                if ($.trim(Email).match(pattern) ? true : false) {\r\n                    if (Name == \"\" || CommercialName == \"\" || Abbreviation == \"\" || Cif == \"\" || ContactPerson == \"\" || ContactPhone == \"\") {\r\n                        swal(\"");
#nullable restore
#line 30 "/Views/Contractistes/_SubContractorList.cshtml"
                        // After the alert, the list is reloaded without an s parameter. This
                        // throws away the user's edit and redraws the rows from the server.
                        Write(Html.Raw(Resource.dataRequired));

#line default
#line hidden
#nullable disable
            // ParentId comes from select.SubContractor and SubContractorType from the row's type
            // dropdown. After a successful save, the reload passes the value of #Subcontrd as s.
            // When that element is absent, .val() returns undefined, the != null test is false,
            // subContId stays null, and the URL ends in "s=null".
            WriteLiteral("\");\r\n                        $(\'#divContractistes\').load(\'/Contractistes/SubContractorList\');\r\n                        UIService.hideMask();\r\n                    }\r\n                    else {\r\n                        $.post(\"/Contractistes/SubContractorEdit/\", {\r\n                            \"SubContractorId\": id, \"Name\": Name, \"CommercialName\": CommercialName, \"Abbreviation\": Abbreviation, \"Cif\": Cif, \"ContactPerson\": ContactPerson, \"ContactPhone\": ContactPhone, \"Email\": Email, \"ParentId\": subCon, \"SubContractorType\": subConType\r\n                        }, function (result) {\r\n                            var subContId = null;\r\n                            if ($(\"#Subcontrd\").val() != null) {\r\n                                subContId = $(\"#Subcontrd\").val();\r\n                            }\r\n\r\n                            $.ajax({\r\n                                url: \'/Contractistes/SubContractorList?s=\' + ");
            // The mask is hidden once the reloaded list arrives, or when the save or the reload fails.
            WriteLiteral(@"subContId,
                                data: ({}),
                                dataType: ""html"",
                                success: function (data) {
                                    $(""#divContractistes"").html(data);
                                    $(""#divContractistes"").show();
                                    UIService.hideMask();
                                },
                                error: function () {
                                    UIService.hideMask();
                                    UIService.ErrorToast();
                                }
                            });
                            
                        }).fail(function () {
                            UIService.hideMask();
                            UIService.ErrorToast();
                        });
                    }
                }
                else {
                    swal(""");
#nullable restore
#line 50 "/Views/Contractistes/_SubContractorList.cshtml"
                    // The invalid-email branch resets the list exactly as the missing-data branch
                    // does, discarding the edit.
                    Write(Html.Raw(Resource.emailInvalid));

#line default
#line hidden
#nullable disable
            // A delete starts only when the row's data-id is not empty. CheckWorkExist is asked
            // first, and a truthy answer shows the workExsists message and stops. Only a falsy
            // answer opens the confirmation dialog.
            WriteLiteral("\");\r\n                    $(\'#divContractistes\').load(\'/Contractistes/SubContractorList\');\r\n                    UIService.hideMask();\r\n                }\r\n            });\r\n\r\n            $(\".btnDeleteM\").click(function () {\r\n                var id = $(this).data(\"id\");\r\n                if (id != \"\") {\r\n                    $.post(\"/Contractistes/CheckWorkExist?Id=\" + id, function (check) {\r\n                        if (check) {\r\n                            swal(\"");
#nullable restore
#line 61 "/Views/Contractistes/_SubContractorList.cshtml"
                            Write(Html.Raw(Resource.workExsists));

#line default
#line hidden
#nullable disable
            WriteLiteral("\");\r\n\r\n                        } else {\r\n                            swal(\r\n                                {\r\n\r\n                                    title: \"");
#nullable restore
#line 66 "/Views/Contractistes/_SubContractorList.cshtml"
                                       Write(Html.Raw(Resource.deleteConfirmation));

#line default
#line hidden
#nullable disable
            // The dialog's buttons carry swapped texts: the confirm button is labelled 'Cancel·la'
            // and the cancel button 'Confirma'. Deletion therefore runs on the branch where
            // isConfirm is false. Changing only the texts, or only the branch, would delete on the
            // wrong button. Escape, which presses the cancel button, is turned off.
            WriteLiteral(@""",
                                    type: ""warning"",
                                    showCancelButton: true,
                                    allowEscapeKey: false,
                                    confirmButtonClass: 'btn-default waves-effect waves-light',
                                    cancelButtonClass: 'btn-primary waves-effect waves-light',
                                    confirmButtonText: 'Cancel·la',
                                    cancelButtonText: 'Confirma'

                                },
                                function (isConfirm) {
                                    if (isConfirm) {

                                    } else {

                                        $.ajax({
                                            url: '/Contractistes/SubContractorDelete',
                                            data: ({ Id: id }),
                                            dataType: ""html"",
                                            success: function (data) {
                                            ");
            // After a delete, the list reloads without s, unlike the save path, which passes
            // #Subcontrd. The notes action fetches /Contractistes/NotePopUp for the row id, puts
            // the returned HTML into #modal_dialog and shows it as a modal.
            WriteLiteral(@"    $('#divContractistes').load('/Contractistes/SubContractorList');
                                            },
                                        });
                                    }
                                });
                        }
                    });
                }
            });

            $("".btnNote"").click(function () {
                var id = $(this).data(""id"");

                $.get(""/Contractistes/NotePopUp?Id="" + id, null, function (result) {
                    $('#modal_dialog').html(result);
                    $('#modal_dialog').modal('show');
                });
            });

            $("".btnContDoc"").click(function () {

                $('#app_mask').fadeIn();

                var contId = $(this).data('id');
                var freelancer = $(this).closest(""tr"").find("".subCont"").find("":selected"").val()
                var encryptedId;
                $.post(""/Common/EncryptId"", { ""id"": contId }, function (result) {
       ");
            // The document action first posts the row id to /Common/EncryptId and navigates only
            // inside that callback, using the returned value as s. freelancer is the selected
            // option of the row's .subCont select, which is the type dropdown, not the
            // data-freelancer attribute. The employee action skips encryption and navigates with
            // the plain id. A double-click on any body row triggers that row's document link, so
            // it does the same as choosing Document.
            WriteLiteral(@"             encryptedId = result;
                    var url = ""/document/Index?s="" + encryptedId + ""&freelancer="" + freelancer;
                    window.location.href = url;
                    $('#app_mask').fadeOut();
                });
            });

            $("".btnWorker"").click(function () {

                $('#app_mask').fadeIn();
                var contId = $(this).data('id');
                var url = ""/worker/GetAllWorkers?Id="" + contId;
                window.location.href = url;
                $('#app_mask').fadeOut();
                    
            });

            $('#contractorTable tbody').on('dblclick', 'tr', function () {
                $(this).find('a.btnContDoc').trigger('click');
            });
            
            $("".contextMenu"").contextmenu(function (e) {
                e.preventDefault();
                let startPoint = event.clientX + 60;

                if (startPoint < 150) {
                    startPoint += 50;
            ");
            // The menu's left offset starts at clientX + 60. It moves right by 50 when it would be
            // under 150, or left by 80 when it would be within 50px of the window's outer width.
            // For example, clientX 50 gives 110 and then 160; clientX 1900 in a 1920-wide window
            // gives 1960, which is within 50, so it becomes 1880. Elements with class
            // table-editable-input forward right-click and double-click to the row whose data-id
            // equals their data-rowid.
            WriteLiteral(@"    } else if (window.outerWidth - startPoint < 50) {
                    startPoint -= 80;
                }
                
                $(this).find('.dropdown.position-absolute').css('left', startPoint + 'px');
                $(this).find('.dropdown-menu').dropdown('toggle');
            });

            $('.table-editable-input').contextmenu(function (e) {
                e.preventDefault();

                let rowId = $(this).data('rowid');
                let element = document.querySelectorAll(""tr[data-id='"" + rowId + ""']"");

                $(element).contextmenu();

            });

            $('.table-editable-input').dblclick(function (e) {
                e.preventDefault();

                let rowId = $(this).data('rowid');
                let element = document.querySelectorAll(""tr[data-id='"" + rowId + ""']"");

                $(element).trigger('dblclick');

            });

        });

    </script>
    <div class=""col-lg-12"">

            <table id=""");
            // The header widths match the per-cell widths written in each row. The last header is
            // empty and sits over the actions column.
            WriteLiteral(@"contractorTable"" class=""table table-responsive table-hover mainTable sortable table-fixed"">
				<thead>
					<tr>
						<th style=""width:18%"">");
#nullable restore
#line 156 "/Views/Contractistes/_SubContractorList.cshtml"
                                          Write(Resource.firstName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:10%\">");
#nullable restore
#line 157 "/Views/Contractistes/_SubContractorList.cshtml"
                                          Write(Resource.businessName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:8%\">");
#nullable restore
#line 158 "/Views/Contractistes/_SubContractorList.cshtml"
                                         Write(Resource.abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:5%\">");
#nullable restore
#line 159 "/Views/Contractistes/_SubContractorList.cshtml"
                                      Write(Resource.cif);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:15%\">");
#nullable restore
#line 160 "/Views/Contractistes/_SubContractorList.cshtml"
                                           Write(Resource.contactPerson);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:8%\">");
#nullable restore
#line 161 "/Views/Contractistes/_SubContractorList.cshtml"
                                         Write(Resource.contactPhone);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:16%\">");
#nullable restore
#line 162 "/Views/Contractistes/_SubContractorList.cshtml"
                                        Write(Resource.email);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:15%\">");
#nullable restore
#line 163 "/Views/Contractistes/_SubContractorList.cshtml"
                                       Write(Resource.type);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n\t\t\t\t\t\t<th style=\"width:0%\"></th>\r\n\t\t\t\t\t</tr>\r\n\t\t\t\t</thead>\r\n\t\t\t\t<tbody>\r\n\t\t\t\r\n");
#nullable restore
#line 167 "/Views/Contractistes/_SubContractorList.cshtml"
                     // Model must not be null, because foreach over null throws. An empty sequence
                     // renders a table with only the header.
                     foreach (var item in Model)
                    { 
                        

#line default
#line hidden
#nullable disable
#nullable restore
#line 169 "/Views/Contractistes/_SubContractorList.cshtml"
                         // A null or 0 type is replaced by 1 on the model object itself before the
                         // row is written. This makes the dropdown preselect the option with value
                         // 1 and makes data-freelancer carry 1.
                         if (item.SubContractorType == null || item.SubContractorType == 0)
                        {
                            item.SubContractorType = 1;
                        }

#line default
#line hidden
#nullable disable
            // The row's data-id feeds $(this).data("id") in the change handler and the data-rowid
            // lookups. The gradeX class binds the save-on-change handler, and contextMenu binds
            // the right-click menu.
            WriteLiteral("\t\t\t\t\t\t<tr data-id=\"");
#nullable restore
#line 173 "/Views/Contractistes/_SubContractorList.cshtml"
                                                           Write(item.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\" class=\"gradeX contextMenu position-relative\">\r\n\t\t\t\t\t\t\t<td class=\"Name\" style=\"width:18%\">");
#nullable restore
#line 174 "/Views/Contractistes/_SubContractorList.cshtml"
                                                        // Write HTML-encodes the value, and the change
                                                        // handler reads it back with .text(), so the decoded
                                                        // text is what gets posted.
                                                        Write(item.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"CommercialName\" style=\"width:10%\">");
#nullable restore
#line 175 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                   Write(item.CommercialName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"Abbreviation\" style=\"width:8%\">");
#nullable restore
#line 176 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                  Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"Cif\" style=\"width:5%\">");
#nullable restore
#line 177 "/Views/Contractistes/_SubContractorList.cshtml"
                                                           Write(item.Cif);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"ContactPerson\" style=\"width:15%\">");
#nullable restore
#line 178 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                  Write(item.ContactPerson);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"edit-disabled\" style=\"width:8%\"><input type=\"text\" class=\"ContactPhone form-control\"");
            // The phone value is written through the attribute API, which HTML-encodes it and
            // omits the value attribute entirely when ContactPhone is null.
            BeginWriteAttribute("value", " value=\"", 9503, "\"", 9529, 1);
#nullable restore
#line 179 "/Views/Contractistes/_SubContractorList.cshtml"
WriteAttributeValue("", 9511, item.ContactPhone, 9511, 18, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            // data-mask holds a display format of three groups of three digits. The handler reads
            // this input with .val(), so the posted phone is whatever text the input holds.
            WriteLiteral(" data-mask=\"999 999 999\" style=\"background-color:transparent;border:none\" /> </td>\r\n\t\t\t\t\t\t\t<td class=\"Email\" style=\"width:16%\">");
#nullable restore
#line 180 "/Views/Contractistes/_SubContractorList.cshtml"
                                                           Write(item.Email);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n\t\t\t\t\t\t\t<td class=\"edit-disabled subCont\" style=\"width:15%\">\r\n\t\t\t\t\t\t\t\t");
#nullable restore
#line 182 "/Views/Contractistes/_SubContractorList.cshtml"
                           // The select's name comes from the expression text
                           // item.SubContractorType, so every row's select has the same name. The
                           // script finds each one through its SubContractorType class instead.
                           // The preselected option follows item.SubContractorType after the
                           // normalization above.
                           Write(Html.DropDownListFor(m => item.SubContractorType, (List<SelectListItem>)ViewBag.ContractorType, new { @class = "form-control SubContractorType" }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\r\n\t\t\t\t\t\t\t<td class=\"edit-disabled\">\r\n\t\t\t\t\t\t\t\t<div class=\"dropdown position-absolute\">\r\n\t\t\t\t\t\t\t\t\t<button class=\"btn btn-sm btn-default dropdown-toggle hidden\" type=\"button\" id=\"dropdownMenuButton\" data-toggle=\"dropdown\" aria-haspopup=\"true\" aria-expanded=\"false\">\r\n\t\t\t\t\t\t\t\t\t\t");
#nullable restore
#line 188 "/Views/Contractistes/_SubContractorList.cshtml"
                                   Write(Resource.action);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\t\t\t\t\t\t\t\t\t</button>\r\n\t\t\t\t\t\t\t\t\t<div class=\"dropdown-menu dropdown-menu-right\" aria-labelledby=\"dropdownMenuButton\" style=\"min-width:150px;line-height:2.0;padding-left:5px\">\r\n\t\t\t\t\t\t\t\t\t\t<a style=\"width:150px;\" data-id=\"");
#nullable restore
#line 191 "/Views/Contractistes/_SubContractorList.cshtml"
                                                       Write(item.SubContractorId);

#line default
#line hidden
#nullable disable
            // data-freelancer receives the row's type value, which is 1 for any type that was null
            // or 0.
            WriteLiteral("\" href=\"#\" title=\"Document\" class=\"btnContDoc\" data-freelancer=\"");
#nullable restore
#line 191 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                                                                Write(item.SubContractorType);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"><i class=\"fa fa-file\" />&nbsp;");
#nullable restore
#line 191 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                                                                                                                 Write(Resource.document);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a><br />\r\n\t\t\t\t\t\t\t\t\t\t<a style=\"width:150px;\" class=\"on-default btnNote\" data-id=\"");
#nullable restore
#line 192 "/Views/Contractistes/_SubContractorList.cshtml"
                                                               Write(item.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"><i class=\"md md-speaker-notes\" />&nbsp;");
#nullable restore
#line 192 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                                   Write(Resource.notes);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a><br />\r\n\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t<a style=\"width:150px;\" class=\"btnWorker\" data-id=\"");
#nullable restore
#line 194 "/Views/Contractistes/_SubContractorList.cshtml"
                                                           Write(item.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"><i class=\"fa fa-arrow-circle-right\" />&nbsp;");
#nullable restore
#line 194 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                                    Write(Resource.employee);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a><br />\r\n\t\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\t\t\t<a");
            BeginWriteAttribute("class", " class=\"", 10936, "\"", 10944, 0);
            EndWriteAttribute();
            // The delete link's data-id is what the btnDeleteM handler checks for emptiness before
            // calling CheckWorkExist.
            WriteLiteral(">---------------------</a><br />\r\n\t\t\t\t\t\t\t\t\t\t<a style=\"width:150px;\" class=\"on-default remove-row btnDeleteM\" data-id=\"");
#nullable restore
#line 196 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                   Write(item.SubContractorId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"><i class=\"fa fa-trash-o\" />&nbsp;");
#nullable restore
#line 196 "/Views/Contractistes/_SubContractorList.cshtml"
                                                                                                               Write(Resource.remove);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a><br />\r\n\t\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\r\n\t\t\t\t\t\t</tr>\r\n");
#nullable restore
#line 202 "/Views/Contractistes/_SubContractorList.cshtml"
                    }

#line default
#line hidden
#nullable disable
            WriteLiteral("\t\t\t\t</tbody>\r\n\t\t\t\r\n\t\t\t</table>\r\n\r\n    </div>\r\n");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
