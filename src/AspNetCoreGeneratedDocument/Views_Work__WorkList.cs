/*
 * Renders a tabbed list of Work entities, given as the page's Model sequence, as one HTML fragment
 * with its own scripts and styles. ExecuteAsync writes its output strictly top to bottom. First
 * comes a script that turns five tables into DataTables and links them to one shared search box.
 * Then per-state counts and rounded percentages are worked out once from Model, and a tab strip
 * shows them as numbers and circular charts. After that come one table of every work and four
 * tables each filtered to one WorkStates value, then a script for the edit dialog, saving and
 * remembering the selected tab. The scripts find elements only by the id and class strings written
 * here, so markup and script names must change together.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work__WorkList), @"mvc.1.0.view", @"/Views/Work/_WorkList.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
using rPlanControl

#line default
#line hidden
#nullable disable
    ;
#nullable restore
#line 2 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
using rPlanControl.MultiLanguageResources

#line default
#line hidden
#nullable disable
    ;
#nullable restore
#line 3 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
using rPlanControl.Models

#line default
#line hidden
#nullable disable
    ;
#nullable restore
#line 5 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
    /// <summary>
    /// A Razor page typed over IEnumerable of Work, so Model is that sequence and is enumerated
    /// many times below: once for each Count, Where and foreach. The class holds no state of its
    /// own apart from the injected helper properties at the end.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_WorkList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__WorkList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<rPlanControl.dal.Entities.Work>>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the whole response in one pass and awaits nothing, so it runs synchronously
        /// despite being async. Output order matters: the script blocks use jQuery ready handlers,
        /// which wait until the full fragment is in the DOM, so the tables and charts written later
        /// already exist when those handlers run.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // On DOM ready, every element with class circliful-chart1 becomes a circular chart,
            // reading its data-percent, data-text and colour attributes. tableOption is one shared
            // settings object for all five tables: no paging, no info line, filtering on, initial
            // sort ascending on column index 1 (the Code column). In columnDefs, columns 0, 3, 4
            // and 5 (abbreviation, start, end, state) are excluded from searching. Searches
            // therefore match on code, display name and the last column. The language block holds
            // Catalan labels for DataTables' built-in texts.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(function () {\r\n        $(\'.circliful-chart1\').circliful();\r\n\r\n        let tableOption = {\r\n            \"bPaginate\": false,\r\n            \"bFilter\": true,\r\n            \"bInfo\": false,\r\n            \"bAutoWidth\": false,\r\n            \"order\": [[ 1, \"asc\" ]],\r\n            \"columnDefs\": [\r\n                { \"orderable\": true, \"searchable\": false, \"targets\": 0 },\r\n                { \"orderable\": true, \"targets\": 1 },\r\n                { \"orderable\": true, \"targets\": 2 },\r\n                { \"orderable\": true, \"searchable\": false, \"targets\": 3 },\r\n                { \"searchable\": false, \"targets\": 4 },\r\n                { \"searchable\": false, \"targets\": 5 }\r\n            ],\r\n            \"language\": {\r\n                \"sProcessing\": \"En proc\u00E9s...\",\r\n                \"sLengthMenu\": \"Mostra _MENU_ Registres\",\r\n                \"sZeroRecords\": \"No es van trobar resultats\",\r\n                \"sEmptyTable\": \"Cap dada disponible en aquesta taula\",\r\n                \"sInfo\": \"Mostrant registres ");
            // Each of the five table ids gets DataTables plus editableTableWidget, and cells
            // carrying the edit-disabled class are excluded from editing. On each keyup in
            // WorkSearchInput, the same term is passed to fnFilter on all five tables, so
            // switching tabs keeps the filter. The style hides every .dataTables_filter box while
            // bFilter stays on, which leaves the custom input as the only visible search control.
            // That input works only because filtering is still enabled underneath.
            WriteLiteral(@"del _START_ al _END_ d'un total de _TOTAL_ registres"",
                ""sInfoEmpty"": ""Mostrant registres del 0 al 0 d'un total de 0 registres"",
                ""sInfoFiltered"": ""(filtrat d'un total de _MAX_ registres)"",
                ""sInfoPostFix"": """",
                ""sSearch"": ""Cercar:"",
                ""sUrl"": """",
                ""sInfoThousands"": "","",
                ""sLoadingRecords"": ""Carregant..."",
                ""oPaginate"": {
                    ""sFirst"": ""Primer"",
                    ""sLast"": ""\u00DAltim"",
                    ""sNext"": ""Seg\u00FCent"",
                    ""sPrevious"": ""Anterior""
                },
                ""oAria"": {
                    ""sSortAscending"": "": Activa per ordenar la columna de manera ascendent"",
                    ""sSortDescending"": "": Activa per ordenar la columna de manera descendent""
                }
            },
        };

        $('#NotContacted1tb').dataTable(tableOption).editableTableWidget({ disableClass: ""edit-disabled"" });
        $('#All1tb').dataTable(tableOption).editableTableWidget({ disabl" + "eClass: \"edit-disabled\" });\r\n        $(\'#InContact1tb\').dataTable(tableOption).editableTableWidget({ disableClass: \"edit-disabled\" });\r\n        $(\'#IntWithImmNeeds1tb\').dataTable(tableOption).editableTableWidget({ disableClass: \"edit-disabled\" });\r\n        $(\'#Interested1tb\').dataTable(tableOption).editableTableWidget({ disableClass: \"edit-disabled\" });\r\n\r\n        $(\'#WorkSearchInput\').keyup(function () {\r\n            let searchTerm = $(this).val();\r\n            $(\'#All1tb\').dataTable().fnFilter(searchTerm);\r\n            $(\'#NotContacted1tb\').dataTable().fnFilter(searchTerm);\r\n            $(\'#InContact1tb\').dataTable().fnFilter(searchTerm);\r\n            $(\'#IntWithImmNeeds1tb\').dataTable().fnFilter(searchTerm);\r\n            $(\'#Interested1tb\').dataTable().fnFilter( searchTerm );\r\n        });\r\n    });\r\n</script>\r\n\r\n<style>\r\n    .table tr {\r\n        cursor: pointer;\r\n    }\r\n\r\n    .dataTables_filter {\r\n        display: none;\r\n    }\r\n</style>\r\n\r\n");
#nullable restore
#line 69 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"


#line default
#line hidden
#nullable disable
#nullable restore
#line 70 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
  
    // Declared as double so the divisions below are floating-point. With integers, 1 of 3 would
    // give 0 instead of 0.333…. With no predicate, Count() on a sequence that is a collection uses
    // its Count property; otherwise it walks the sequence.
    double total = Model.Count();

    // Counts works whose nullable Status equals the NotApproved value. A null Status never equals
    // an int here, so works without a status are not counted in this or the other three totals.
    double totalDead = Model.Count(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.NotApproved);
    // The numeric percentage stays 0 when Model is empty, because the block that fills it runs
    // only for a non-empty sequence.
    double percentageDead = 0;
    // The text form of the percentage is written into the chart's data-text and data-percent
    // attributes. It stays empty for an empty Model, so the chart then shows only "%" and has an
    // empty data-percent.
    string percentageCSSDead = "";

    // Counts works in the Executing state. The InContact name is used for its percentage and CSS
    // text as well.
    double totalInContact = Model.Count(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Executing);
    double percentageInContact = 0;
    string percentageCSSInContact = "";

    // Counts works in the Stopped state. The IwIN trio of variables feeds the third state tab's
    // chart.
    double totalIwIN = Model.Count(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Stopped);
    double percentageIwIN = 0;
    string percentageCSSIwIN = "";

    // Counts works in the Finished state. The Interested trio of variables feeds the last tab's
    // chart.
    double totalInterested = Model.Count(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Finished);
    double percentageInterested = 0;
    string percentageCSSInterested = "";

    // Guards the divisions against a zero total. Without it, 0/0 in double arithmetic gives NaN,
    // which would be written into the chart attributes as text.
    if (Model.Count() > 0)
    {
        // The share is scaled to a percentage and rounded to one decimal, with midpoints rounded
        // away from zero. Examples: 1 of 3 gives 33.333… and becomes 33.3, and 1 of 8 gives 12.5
        // and stays 12.5. The four percentages need not add up to 100: three works split one per
        // state give 33.3 three times, which is 99.9, and works with other or null statuses are
        // left out of all four.
        percentageDead = Math.Round(((totalDead / total) * 100), 1, MidpointRounding.AwayFromZero);
        // ToString uses the current culture, so in a culture with a comma decimal separator 33.3
        // is written as "33,3". Replacing the comma makes it "33.3", which a chart script can read
        // as a number. The default format does not group thousands, and a percentage never goes
        // above 100 anyway, so the comma is only ever the decimal separator.
        percentageCSSDead = percentageDead.ToString().Replace(",", ".");

        // Same rounding as above, for Executing. Example: 2 of 7 is 28.571… and becomes 28.6.
        percentageInContact = Math.Round(((totalInContact / total) * 100), 1, MidpointRounding.AwayFromZero);
        percentageCSSInContact = percentageInContact.ToString().Replace(",", ".");

        // Same rounding, for Stopped. Example: 1 of 16 is 6.25, which rounds away from zero to
        // 6.3.
        percentageIwIN = Math.Round(((totalIwIN / total) * 100), 1, MidpointRounding.AwayFromZero);
        percentageCSSIwIN = percentageIwIN.ToString().Replace(",", ".");

        // Same rounding, for Finished. If all works are finished, the result is exactly 100 and
        // its text is "100".
        percentageInterested = Math.Round(((totalInterested / total) * 100), 1, MidpointRounding.AwayFromZero);
        percentageCSSInterested = percentageInterested.ToString().Replace(",", ".");
    }

#line default
#line hidden
#nullable disable
            // Opens the panel that holds the tab strip, the search row and the tab panes.
            WriteLiteral("\r\n<div class=\"panel-border panel-primary\">\r\n\r\n    <div class=\"panel-body\" style=\"padding:0px;\">\r\n        <div");
            // Writes a class attribute with no values, so the element gets an empty class.
            BeginWriteAttribute("class", " class=\"", 4754, "\"", 4762, 0);
            EndWriteAttribute();
            // First tab, linked to the All1 pane and marked active, so the all-works table shows
            // before any saved tab is restored. Every tab anchor has the tabToggleState class, and
            // the closing script uses it to save and restore the selected tab by href.
            WriteLiteral(">\r\n            <ul class=\"nav nav-tabs navtab-custom nav-justified shadow-none\">\r\n                <li class=\"active allContactTab\">\r\n                    <a href=\"#All1\" data-toggle=\"tab\" aria-expanded=\"false\" class=\"tabToggleState\">\r\n                        <span class=\"visible-xs\">\r\n                            <h5 class=\"text-inverse text-nowrap m-b-2\">\r\n                                ");
#nullable restore
#line 110 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            // Narrow-screen label for the all tab, shown through the visible-xs
                            // span. The wider layout below repeats it next to a count and a chart.
                            Write(Resource.lblAll);

#line default
#line hidden
#nullable disable
            // The wide-screen version of the tab keeps the text block on the left and the chart on
            // the right, floated, with a clearing div after them.
            WriteLiteral(" &nbsp;&nbsp;\r\n                            </h5>\r\n                        </span>\r\n                        <span class=\"hidden-xs centeredTabContent\">\r\n                            <div class=\"tabPanelText\" style=\"float:left; padding-left:23%;\">\r\n                                <h5 class=\"text-inverse text-nowrap m-b-2\">");
#nullable restore
#line 114 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                     // Localized label for all works, taken from the
                                                                     // resource class in the current culture.
                                                                     Write(Resource.lblAll);

#line default
#line hidden
#nullable disable
            // The count line sits directly under the label.
            WriteLiteral("</h5>\r\n                                <h5 class=\"text-inverse counter m-b-0 m-t-0\">");
#nullable restore
#line 115 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                        // Total number of works. Only this tab's count is
                                                                        // written as an integer straight from Model rather
                                                                        // than from the double totals.
                                                                        Write(Model.Count());

#line default
#line hidden
#nullable disable
            // The all tab's chart is fixed at 100% rather than computed, because it stands for the
            // whole set. The next tab starts with another empty class attribute.
            WriteLiteral("</h5>\r\n                            </div>\r\n                            <div class=\"tabPanelCircle\" style=\"float:right\">\r\n                                <div class=\"circliful-chart1 text-inverse\" data-dimension=\"50\" data-text=\"100%\" data-width=\"5\" data-fontsize=\"14\" data-percent=\"100\" data-fgcolor=\"#4c5667\" data-bgcolor=\"#ebeff2\"></div>\r\n                            </div>\r\n                            <div style=\"clear:both;\"></div>\r\n                        </span>\r\n\r\n                    </a>\r\n                </li>\r\n\r\n                <li");
            // Writes an empty class attribute for this tab item; only the first item is marked
            // active.
            BeginWriteAttribute("class", " class=\"", 6146, "\"", 6154, 0);
            EndWriteAttribute();
            // Tab for works awaiting approval, linked to the NotContacted1 pane and table.
            WriteLiteral(">\r\n                    <a href=\"#NotContacted1\" data-toggle=\"tab\" aria-expanded=\"true\" id=\"linkNotContacted1\" class=\"tabToggleState\">\r\n                        <span class=\"visible-xs\"><h5 class=\"text-yellow text-nowrap m-b-2\">");
#nullable restore
#line 125 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                   // Narrow-screen label, followed by the count on the
                                                                                   // same line.
                                                                                   Write(Resource.pendingApproval);

#line default
#line hidden
#nullable disable
            // Two non-breaking spaces separate the label from the count.
            WriteLiteral(" &nbsp;&nbsp;");
#nullable restore
#line 125 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                         // Recounts NotApproved works straight from Model
                                                                                                                         // rather than reusing totalDead. Both use the same
                                                                                                                         // comparison, so the two numbers match.
                                                                                                                         Write(Model.Count(a=> a.Status == (int)rPlanControl.dal.Globals.WorkStates.NotApproved));

#line default
#line hidden
#nullable disable
            // Wide-screen layout for this tab, in the danger colour class.
            WriteLiteral("</h5></span>\r\n                        <span class=\"hidden-xs centeredTabContent\">\r\n                            <div class=\"tabPanelText\" style=\"float:left\">\r\n                                <h5 class=\"text-danger text-nowrap m-b-2\">");
#nullable restore
#line 128 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                     // Localized label for the pending-approval state.
                                                                     Write(Resource.pendingApproval);

#line default
#line hidden
#nullable disable
            // Count line under the label.
            WriteLiteral("</h5>\r\n                                <h5 class=\"text-danger counter m-b-0 m-t-0\">\r\n                                    ");
#nullable restore
#line 130 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               // The same NotApproved count again, written for the wide layout.
                               Write(Model.Count(a=> a.Status == (int)rPlanControl.dal.Globals.WorkStates.NotApproved));

#line default
#line hidden
#nullable disable
            // The circle chart uses the computed percentage for both its text and its fill. An
            // extra empty div with id your-circle sits beside it.
            WriteLiteral("\r\n                                </h5>\r\n                            </div>\r\n\r\n                            <div class=\"tabPanelCircle\" style=\"float:right\">\r\n                                <div id=\"your-circle\" class=\"text-yellow\"></div>\r\n                                <div class=\"circliful-chart1 text-danger\" data-dimension=\"50\" data-text=\"");
#nullable restore
#line 136 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                         // Chart text such as "33.3", to which the following
                                                                                         // literal adds the "%" sign.
                                                                                         Write(percentageCSSDead);

#line default
#line hidden
#nullable disable
            // Closes data-text with the percent sign and opens data-percent, the value that sets
            // how much of the circle is filled.
            WriteLiteral("%\" data-width=\"5\" data-fontsize=\"14\" data-percent=\"");
#nullable restore
#line 136 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                         // The same dot-separated text used as the numeric
                                                                                                                                         // fill value. This is why the comma is swapped for a
                                                                                                                                         // dot above.
                                                                                                                                         Write(percentageCSSDead);

#line default
#line hidden
#nullable disable
            // Red foreground on a light background for the approval chart, then the next tab item.
            WriteLiteral("\" data-fgcolor=\"#ef5350\" data-bgcolor=\"#ebeff2\"></div>\r\n                            </div>\r\n                            <div style=\"clear:both;\"></div>\r\n                        </span>\r\n                    </a>\r\n                </li>\r\n                <li");
            BeginWriteAttribute("class", " class=\"", 7554, "\"", 7562, 0);
            EndWriteAttribute();
            // Tab for works in execution, linked to the InContact1 pane and table.
            WriteLiteral(">\r\n                    <a href=\"#InContact1\" data-toggle=\"tab\" aria-expanded=\"false\" class=\"tabToggleState\">\r\n                        <span class=\"visible-xs\"><h5 class=\"text-success text-nowrap m-b-2\">");
#nullable restore
#line 142 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                  // Narrow-screen label for the execution state.
                                                                                  Write(Resource.inExecution);

#line default
#line hidden
#nullable disable
            WriteLiteral(" &nbsp;&nbsp;</h5></span>\r\n                        <span class=\"hidden-xs centeredTabContent\">\r\n                            <div class=\"tabPanelText\" style=\"float:left\">\r\n                                <h5 class=\"text-success text-nowrap m-b-2\">");
#nullable restore
#line 145 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                     // Wide-screen label in the success colour class.
                                                                     Write(Resource.inExecution);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h5>\r\n                                <h5 class=\"text-success counter m-b-0 m-t-0\"> ");
#nullable restore
#line 146 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                        // Count of Executing works, written directly from
                                                                        // Model.
                                                                        Write(Model.Count(a=> a.Status == (int)rPlanControl.dal.Globals.WorkStates.Executing));

#line default
#line hidden
#nullable disable
            // Chart for the Executing share.
            WriteLiteral("</h5>\r\n                            </div>\r\n                            <div class=\"tabPanelCircle\" style=\"float:right\">\r\n                                <div class=\"circliful-chart1 text-success\" data-dimension=\"50\" data-text=\"");
#nullable restore
#line 149 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                         // Dot-separated Executing percentage for the chart
                                                                                         // text; the same value fills data-percent next.
                                                                                         Write(percentageCSSInContact);

#line default
#line hidden
#nullable disable
            WriteLiteral("%\" data-width=\"5\" data-fontsize=\"14\" data-percent=\"");
#nullable restore
#line 149 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                               Write(percentageCSSInContact);

#line default
#line hidden
#nullable disable
            // Green chart colour, then the next tab item with an empty class attribute.
            WriteLiteral("\" data-fgcolor=\"#009886\" data-bgcolor=\"#ebeff2\"></div>\r\n                            </div>\r\n                            <div style=\"clear:both;\"></div>\r\n                        </span>\r\n                    </a>\r\n                </li>\r\n                <li");
            BeginWriteAttribute("class", " class=\"", 8740, "\"", 8748, 0);
            EndWriteAttribute();
            // Tab for stopped works, linked to the IntWithImmNeeds1 pane and table.
            WriteLiteral(">\r\n                    <a href=\"#IntWithImmNeeds1\" data-toggle=\"tab\" aria-expanded=\"false\" class=\"tabToggleState\">\r\n                        <span class=\"visible-xs\"><h5 class=\"text-danger text-nowrap m-b-2\">");
#nullable restore
#line 155 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                  // Narrow-screen label for the stopped state.
                                                                                  Write(Resource.stops);

#line default
#line hidden
#nullable disable
            WriteLiteral(" &nbsp;&nbsp;</h5></span>\r\n                        <span class=\"hidden-xs centeredTabContent\">\r\n                            <div class=\"tabPanelText\" style=\"float:left\">\r\n                                <h5 class=\"text-yellow text-nowrap m-b-2\">");
#nullable restore
#line 158 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                     Write(Resource.stops);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h5>\r\n                                <h5 class=\"text-yellow counter m-b-0 m-t-0\"> ");
#nullable restore
#line 159 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                       // Count of Stopped works, written directly from
                                                                       // Model.
                                                                       Write(Model.Count(a=> a.Status == (int)rPlanControl.dal.Globals.WorkStates.Stopped));

#line default
#line hidden
#nullable disable
            // Chart for the Stopped share, in the yellow colour class.
            WriteLiteral("</h5>\r\n                            </div>\r\n                            <div class=\"tabPanelCircle\" style=\"float:right\">\r\n                                <div class=\"circliful-chart1 text-yellow\" data-dimension=\"50\" data-text=\"");
#nullable restore
#line 162 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                         // Dot-separated Stopped percentage, written for both
                                                                                         // the chart text and its fill.
                                                                                         Write(percentageCSSIwIN);

#line default
#line hidden
#nullable disable
            WriteLiteral("%\" data-width=\"5\" data-fontsize=\"14\" data-percent=\"");
#nullable restore
#line 162 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                           Write(percentageCSSIwIN);

#line default
#line hidden
#nullable disable
            // Yellow chart colour, then the last tab item.
            WriteLiteral("\" data-fgcolor=\"#f7dc0b\" data-bgcolor=\"#ebeff2\"></div>\r\n                            </div>\r\n                            <div style=\"clear:both;\"></div>\r\n                        </span>\r\n                    </a>\r\n                </li>\r\n                <li");
            BeginWriteAttribute("class", " class=\"", 9930, "\"", 9938, 0);
            EndWriteAttribute();
            // Tab for finalized works, linked to the Interested1 pane and table.
            WriteLiteral(">\r\n                    <a href=\"#Interested1\" data-toggle=\"tab\" aria-expanded=\"false\" class=\"tabToggleState\">\r\n                        <span class=\"visible-xs centeredTabContent\"><h5 class=\"text-inverse text-nowrap m-b-2\">");
#nullable restore
#line 168 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                      // Narrow-screen label for the finalized state.
                                                                                      Write(Resource.finalized);

#line default
#line hidden
#nullable disable
            WriteLiteral(" &nbsp;&nbsp;</h5></span>\r\n                        <span class=\"hidden-xs centeredTabContent\">\r\n                            <div class=\"tabPanelText\" style=\"float:left\">\r\n                                <h5 class=\"text-gray text-nowrap m-b-2\">");
#nullable restore
#line 171 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                  Write(Resource.finalized);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h5>\r\n                                <h5 class=\"text-gray counter m-b-0 m-t-0\">");
#nullable restore
#line 172 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                     // Count of Finished works, written directly from
                                                                     // Model.
                                                                     Write(Model.Count(a=> a.Status == (int)rPlanControl.dal.Globals.WorkStates.Finished));

#line default
#line hidden
#nullable disable
            // Chart for the Finished share, in grey.
            WriteLiteral("</h5>\r\n                            </div>\r\n                            <div class=\"tabPanelCircle\" style=\"float:right\">\r\n                                <div class=\"circliful-chart1 text-gray\" data-dimension=\"50\" data-text=\"");
#nullable restore
#line 175 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                       // Dot-separated Finished percentage, written for
                                                                                       // both the chart text and its fill.
                                                                                       Write(percentageCSSInterested);

#line default
#line hidden
#nullable disable
            WriteLiteral("%\" data-width=\"5\" data-fontsize=\"14\" data-percent=\"");
#nullable restore
#line 175 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                             Write(percentageCSSInterested);

#line default
#line hidden
#nullable disable
            // Closes the tab strip and writes the shared search input, whose id WorkSearchInput is
            // the one the first script listens to. The button's form attribute names a form id;
            // pressing it does not run the table filter, which follows keyup only. Then the active
            // All1 pane opens with its table. All five tables share the same seven columns, so the
            // column indexes in tableOption mean the same thing in each.
            WriteLiteral("\" data-fgcolor=\"#9a9fa2\" data-bgcolor=\"#ebeff2\"></div>\r\n                            </div>\r\n                            <div style=\"clear:both;\"></div>\r\n                        </span>\r\n                    </a>\r\n                </li>\r\n            </ul>\r\n\r\n            <div class=\"row\">\r\n                <div class=\"col-md-6\">\r\n                    <div class=\"input-group m-l-5 curvedInput\">\r\n                        <input class=\"form-control my-0 py-1 red-border\" type=\"text\" placeholder=\"Buscar..\" aria-label=\"Buscar\" id=\"WorkSearchInput\">\r\n                        <span class=\"input-group-btn\">\r\n                            <button type=\"submit\" form=\"load-selected-permission\" class=\"btn searchbtn center\">\r\n                                <i class=\"fa fa-search\"></i>\r\n                            </button>\r\n                        </span>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"tab-content\">\r\n\r\n                <div class=\"tab-pane active\" id=\"All1\">\r\n\r\n                    <table id=\"All1tb\" class=\"table table-responsive table-hover mainTable\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th style=\"width:15%\">");
#nullable restore
#line 203 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                // Abbreviation header, at column index 0: sortable,
                                                // not searched.
                                                Write(Resource.lblAbbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th>");
#nullable restore
#line 204 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               // Code header, at column index 1: the initial ascending sort
                               // column, and searchable.
                               Write(Resource.lblCode);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:30%\">");
#nullable restore
#line 205 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                 // Alias header, at column index 2. Its cells hold
                                                 // DisplayName and are searchable.
                                                 Write(Resource.lblAlias);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 206 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                // Start header, at column index 3: sortable, not
                                                // searched.
                                                Write(Resource.lblStart);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 207 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblEnd);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:2%\">");
#nullable restore
#line 208 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                // State header, at column index 5, excluded from
                                                // searching. Column index 6 has an empty header and
                                                // no entry in columnDefs.
                                                Write(Resource.lblState);

#line default
#line hidden
#nullable disable
            // Closes the header row, including the empty seventh header, and opens the body.
            WriteLiteral("</th>\r\n                                <th style=\"width:1%\"></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n\r\n");
#nullable restore
#line 214 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                             // Writes one row for every work in Model, in Model's order.
                             // DataTables then sorts them by code on the client.
                             foreach (var item in Model)
                            {


#line default
#line hidden
#nullable disable
            // Each row carries the work's id in data-id, and the workrow class marks it as a work
            // row.
            WriteLiteral("                                <tr class=\"gradeX workrow\" data-id=\"");
#nullable restore
#line 217 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                               // The WorkId value fills data-id.
                                                               Write(item.WorkId);

#line default
#line hidden
#nullable disable
            // Cells follow the header order: abbreviation, code, display name, start, end, state,
            // then an empty cell.
            WriteLiteral("\">\r\n                                    <td>");
#nullable restore
#line 218 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                   // The abbreviation text, written through Write.
                                   Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                    <td class=\"Name\">");
#nullable restore
#line 219 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                // The code cell also carries the class Name.
                                                Write(item.Code);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                    <td>");
#nullable restore
#line 220 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                   // DisplayName is shown under the alias header.
                                   Write(item.DisplayName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                    <td>\r\n");
#nullable restore
#line 222 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                         // A work with no start date gets an empty cell.
                                         if (item.StartDate.HasValue)
                                        {

#line default
#line hidden
#nullable disable
            // A hidden span comes before the visible date, so the cell's text starts with a
            // year-first timestamp. Sorting the column as text then follows time order, whereas
            // day/month/year text would sort by day first.
            WriteLiteral("                                            <span style=\"display:none\">\r\n                                                ");
#nullable restore
#line 224 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                           // The "u" format writes year-month-day, hours, minutes
                                           // and seconds followed by Z, in a fixed pattern whose
                                           // text order matches time order.
                                           Write(string.Format("{0:u}", item.StartDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                            </span>\r\n");
#nullable restore
#line 226 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                              // The visible date as day/month/year. The slashes
                                              // are inside the pattern as literals; how the date
                                              // separator is written depends on the current
                                              // culture's settings.
                                              Write(item.StartDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 226 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                          
                                        }

#line default
#line hidden
#nullable disable
            // End cell, built the same way as the start cell.
            WriteLiteral("                                    </td>\r\n                                    <td>\r\n");
#nullable restore
#line 229 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                         // A work with no end date gets an empty cell.
                                         if (item.EndDate.HasValue)
                                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                            <span style=\"display:none\">\r\n                                                ");
#nullable restore
#line 231 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                           // Sortable hidden timestamp for the end date.
                                           Write(string.Format("{0:u}", item.EndDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                            </span>\r\n");
#nullable restore
#line 233 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                              // Visible end date as day/month/year.
                                              Write(item.EndDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 233 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                        
                                        }

#line default
#line hidden
#nullable disable
            // Chooses the state cell from the raw Status number.
            WriteLiteral("                                    </td>\r\n\r\n");
#nullable restore
#line 236 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                         // GetValueOrDefault turns a null Status into 0, so works
                                         // with no status get the approval-pending label. The
                                         // later branches compare the nullable directly, and a
                                         // null never equals 1, 2 or 3.
                                         if (item.Status.GetValueOrDefault() == 0)
                                        {

#line default
#line hidden
#nullable disable
            // Status 0 or null gives a red label with the approval-pending text. The ContactPerson
            // class is on the cell.
            WriteLiteral("                                        <td class=\"ContactPerson\"><span class=\"label label-danger label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 238 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                       Write(Resource.lblStateApprovalPending);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n");
#nullable restore
#line 239 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                        }
                                        else if (item.Status == 1)
                                        {

#line default
#line hidden
#nullable disable
            // Status 1 gives a green label with the execution text.
            WriteLiteral("                                        <td class=\"ContactPerson\"><span class=\"label label-success label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 242 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                          Write(Resource.lblStateExecution);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n");
#nullable restore
#line 243 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                        }
                                        else if (item.Status == 2)
                                        {

#line default
#line hidden
#nullable disable
            // Status 2 gives a label with the stopped text and the label-yellow class.
            WriteLiteral("                                        <td class=\"ContactPerson\"><span class=\"label label-yellow label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 246 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                         Write(Resource.lblStateStopped);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n");
#nullable restore
#line 247 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                        }
                                        else if (item.Status == 3)
                                        {

#line default
#line hidden
#nullable disable
            // Status 3 gives a grey default label with the finalized text.
            WriteLiteral("                                        <td class=\"ContactPerson\"><span class=\"label label-default label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 250 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                          Write(Resource.lblStateFinalized);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n");
#nullable restore
#line 251 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                        }
                                        else
                                        {

#line default
#line hidden
#nullable disable
            // Any other status value gets an empty state cell, which keeps the row at seven cells
            // so the DataTables column count stays the same.
            WriteLiteral("                                        <td></td>\r\n");
#nullable restore
#line 254 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                        }

#line default
#line hidden
#nullable disable
            // The trailing narrow empty cell closes the row.
            WriteLiteral("                                    <td style=\"width:1%\"></td>\r\n                                </tr>\r\n");
#nullable restore
#line 257 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            }

#line default
#line hidden
#nullable disable
            // Closes the all-works table and opens the NotContacted1 pane, whose table holds only
            // works awaiting approval. The header cells that follow repeat the all-works headers,
            // so tableOption's column indexes apply here unchanged.
            WriteLiteral("                        </tbody>\r\n\r\n                    </table>\r\n                </div>\r\n\r\n                <div class=\"tab-pane\" id=\"NotContacted1\">\r\n\r\n                    <table id=\"NotContacted1tb\" class=\"table table-responsive table-hover mainTable\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th style=\"width:15%\">");
#nullable restore
#line 267 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblAbbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th>");
#nullable restore
#line 268 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               Write(Resource.lblCode);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:30%\">");
#nullable restore
#line 269 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                 Write(Resource.lblAlias);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 270 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblStart);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 271 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblEnd);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:2%\">");
#nullable restore
#line 272 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblState);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:1%\"></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n\r\n");
#nullable restore
#line 278 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                             // Keeps works whose Status, with null read as 0, equals NotApproved.
                             // Because GetValueOrDefault is used here, a null-status work lands in
                             // this table only if NotApproved has the value 0. The tab count
                             // compares the nullable directly and never includes nulls.
                             foreach (var item in Model.Where(a => a.Status.GetValueOrDefault() == (int)rPlanControl.dal.Globals.WorkStates.NotApproved))
                            {


#line default
#line hidden
#nullable disable
            // Row markup matches the all-works rows, with the same data-id and classes.
            WriteLiteral("                                    <tr class=\"gradeX workrow\" data-id=\"");
#nullable restore
#line 281 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                   Write(item.WorkId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                                        <td>");
#nullable restore
#line 282 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td class=\"Name\">");
#nullable restore
#line 283 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                    Write(item.Code);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>");
#nullable restore
#line 284 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.DisplayName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>\r\n");
#nullable restore
#line 286 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.StartDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 288 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.StartDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 290 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.StartDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 290 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                              
                                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        </td>\r\n                                        <td>\r\n");
#nullable restore
#line 293 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.EndDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 295 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.EndDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 297 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.EndDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 297 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                            
                                            }

#line default
#line hidden
#nullable disable
            // Every row here gets the approval-pending label directly, with no test on Status.
            WriteLiteral("                                        </td>\r\n                                        <td class=\"ContactPerson\"><span class=\"label label-danger label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 299 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                           Write(Resource.lblStateApprovalPending);

#line default
#line hidden
#nullable disable
            // Trailing empty cell, then the row ends.
            WriteLiteral("</span></td>\r\n\r\n                                        <td style=\"width:1%\"></td>\r\n                                    </tr>\r\n");
#nullable restore
#line 302 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            }

#line default
#line hidden
#nullable disable
            // Closes the approval table and opens the InContact1 pane for works in execution.
            WriteLiteral("                        </tbody>\r\n\r\n                    </table>\r\n\r\n                </div>\r\n\r\n                <div class=\"tab-pane\" id=\"InContact1\">\r\n\r\n                    <table id=\"InContact1tb\" class=\"table table-responsive table-hover mainTable\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th style=\"width:15%\">");
#nullable restore
#line 312 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblAbbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th>");
#nullable restore
#line 313 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               Write(Resource.lblCode);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:30%\">");
#nullable restore
#line 314 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                 Write(Resource.lblAlias);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 315 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblStart);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 316 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblEnd);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:2%\">");
#nullable restore
#line 317 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblState);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:1%\"></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n\r\n");
#nullable restore
#line 323 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                             // Keeps works whose Status equals Executing; null statuses never
                             // match this comparison.
                             foreach (var item in Model.Where(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Executing))
                            {


#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <tr class=\"gradeX workrow\" data-id=\"");
#nullable restore
#line 326 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                   Write(item.WorkId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                                        <td>");
#nullable restore
#line 327 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td class=\"Name\">");
#nullable restore
#line 328 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                    Write(item.Code);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>");
#nullable restore
#line 329 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.DisplayName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>\r\n");
#nullable restore
#line 331 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.StartDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 333 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.StartDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 335 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.StartDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 335 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                              
                                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        </td>\r\n                                        <td>\r\n");
#nullable restore
#line 338 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.EndDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 340 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.EndDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 342 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.EndDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 342 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                            
                                            }

#line default
#line hidden
#nullable disable
            // Every row here gets the green execution label without a status test.
            WriteLiteral("                                        </td>\r\n                                        <td class=\"ContactPerson\"><span class=\"label label-success label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 344 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                              Write(Resource.lblStateExecution);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n\r\n                                        <td style=\"width:1%\"></td>\r\n                                    </tr>\r\n");
#nullable restore
#line 347 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            }

#line default
#line hidden
#nullable disable
            // Closes the execution table and opens the IntWithImmNeeds1 pane for stopped works.
            WriteLiteral("                        </tbody>\r\n\r\n                    </table>\r\n\r\n                </div>\r\n\r\n                <div class=\"tab-pane\" id=\"IntWithImmNeeds1\">\r\n\r\n                    <table id=\"IntWithImmNeeds1tb\" class=\"table table-responsive table-hover mainTable\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th style=\"width:15%\">");
#nullable restore
#line 357 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblAbbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th>");
#nullable restore
#line 358 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               Write(Resource.lblCode);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:30%\">");
#nullable restore
#line 359 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                 Write(Resource.lblAlias);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 360 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblStart);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 361 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblEnd);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:2%\">");
#nullable restore
#line 362 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblState);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:1%\"></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n\r\n");
#nullable restore
#line 368 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                             // Keeps works whose Status equals Stopped.
                             foreach (var item in Model.Where(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Stopped))
                            {


#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <tr class=\"gradeX workrow\" data-id=\"");
#nullable restore
#line 371 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                   Write(item.WorkId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                                        <td>");
#nullable restore
#line 372 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td class=\"Name\">");
#nullable restore
#line 373 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                    Write(item.Code);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>");
#nullable restore
#line 374 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.DisplayName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>\r\n");
#nullable restore
#line 376 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.StartDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 378 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.StartDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 380 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.StartDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 380 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                              
                                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        </td>\r\n                                        <td>\r\n");
#nullable restore
#line 383 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.EndDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 385 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.EndDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 387 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.EndDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 387 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                            
                                            }

#line default
#line hidden
#nullable disable
            // Stopped rows here use the label-warning class, while the all-works table uses
            // label-yellow for status 2.
            WriteLiteral("                                        </td>\r\n                                        <td class=\"ContactPerson\"><span class=\"label label-warning label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 389 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                          Write(Resource.lblStateStopped);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n\r\n                                        <td style=\"width:1%\"></td>\r\n                                    </tr>\r\n");
#nullable restore
#line 392 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            }

#line default
#line hidden
#nullable disable
            // Closes the stopped table and opens the Interested1 pane for finished works.
            WriteLiteral("                        </tbody>\r\n\r\n                    </table>\r\n\r\n                </div>\r\n\r\n                <div class=\"tab-pane\" id=\"Interested1\">\r\n\r\n                    <table id=\"Interested1tb\" class=\"table table-responsive table-hover mainTable\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th style=\"width:15%\">");
#nullable restore
#line 402 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblAbbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th>");
#nullable restore
#line 403 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                               Write(Resource.lblCode);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:30%\">");
#nullable restore
#line 404 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                 Write(Resource.lblAlias);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 405 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblStart);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:8%\">");
#nullable restore
#line 406 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblEnd);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:2%\">");
#nullable restore
#line 407 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                Write(Resource.lblState);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                                <th style=\"width:1%\"></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n\r\n");
#nullable restore
#line 413 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                             // Keeps works whose Status equals Finished.
                             foreach (var item in Model.Where(a => a.Status == (int)rPlanControl.dal.Globals.WorkStates.Finished))
                            {


#line default
#line hidden
#nullable disable
            WriteLiteral("                                    <tr class=\"gradeX workrow\" data-id=\"");
#nullable restore
#line 416 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                   Write(item.WorkId);

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                                        <td>");
#nullable restore
#line 417 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.Abbreviation);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td class=\"Name\">");
#nullable restore
#line 418 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                    Write(item.Code);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>");
#nullable restore
#line 419 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                       Write(item.DisplayName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n                                        <td>\r\n");
#nullable restore
#line 421 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.StartDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 423 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.StartDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 425 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.StartDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 425 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                              
                                            }

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        </td>\r\n                                        <td>\r\n");
#nullable restore
#line 428 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                             if (item.EndDate.HasValue)
                                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                                <span style=\"display:none\">\r\n                                                    ");
#nullable restore
#line 430 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                               Write(string.Format("{0:u}", item.EndDate.Value));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                                                </span>\r\n");
#nullable restore
#line 432 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                  Write(item.EndDate.Value.ToString("dd/MM/yyyy"));

#line default
#line hidden
#nullable disable
#nullable restore
#line 432 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                            
                                            }

#line default
#line hidden
#nullable disable
            // Every row here gets the grey finalized label.
            WriteLiteral("                                        </td>\r\n                                        <td class=\"ContactPerson\"><span class=\"label label-default label-bs-margin\" style=\"line-height:normal; width: 100%;\">");
#nullable restore
#line 434 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                                                                                                                                                                                          Write(Resource.lblStateFinalized);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span></td>\r\n\r\n                                        <td style=\"width:1%\"></td>\r\n                                    </tr>\r\n");
#nullable restore
#line 437 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                            }

#line default
#line hidden
#nullable disable
            // Closes the panes and panel, then starts the second script, which also runs on DOM
            // ready. Clicking an element with class edit reads its data-id and loads the edit
            // dialog's HTML from EditWork into #modal_dialog. It then attaches a dd/mm/yyyy
            // datepicker to the dialog's .datepicker inputs and wires the colour buttons. A colour
            // click stores that button's data-id in btnid and #colorid and moves the check icon to
            // it. The variables c and btnid start empty, so a save with no colour click sends an
            // empty colorId.
            WriteLiteral("                        </tbody>\r\n                    </table>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"col-lg-12\">\r\n\r\n</div>\r\n\r\n<script>\r\n    $(function () {\r\n\r\n        $(\".edit\").click(function () {\r\n            var id = $(this).data(\"id\");\r\n            var c = \"\";\r\n            var btnid = \"\";\r\n\r\n            $.get(\"/work/EditWork?Id=\" + id, null, function (result) {\r\n                $(\'#modal_dialog\').html(result);\r\n\r\n                $(\'#modal_dialog\').find(\'.datepicker\').datepicker({\r\n                    format: \"dd/mm/yyyy\",\r\n                    autoclose: true\r\n                });\r\n\r\n                $(\'#modal_dialog\').find(\".btn-icon\").click(function () {\r\n                    btnid = $(this).data(\"id\");\r\n                    c = $(this).data(\"category\");\r\n                    $(\"#colorid\").val(btnid);\r\n\r\n                    $(this).parent().find(\"i\").removeClass(\"fa-check\");\r\n                    $(this).find(\"i\").addClass(\"fa-check\");\r\n                }");
            // Save reads the work id, code, alias, both dates and status from the dialog's fields.
            // Empty code or alias stops the save with a warning popup, and returning false ends
            // the handler there.
            WriteLiteral(@");


                $('#modal_dialog').find('#btnSave').click(function () {

                    var workId = $('#modal_dialog').find('#WorkId').val();
                    var code = $('#modal_dialog').find('#Code').val();
                    var alias = $('#modal_dialog').find('#Alias').val();
                    var startDate = $('#modal_dialog').find('#datepicker1').val();
                    var endDate = $('#modal_dialog').find('#datepicker2').val();
                    var status = $('#modal_dialog').find('#Status').val();


                    if (code == """" || alias == """") {
                        swal({
                            title: """);
#nullable restore
#line 519 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                              // The localized warning title is written unencoded through Html.Raw,
                              // straight into a double-quoted script string.
                              Write(Html.Raw(Resource.pleaseFillFields));

#line default
#line hidden
#nullable disable
            // The rest of the popup options: a warning type and a confirm-button style.
            WriteLiteral("\",\r\n                            type: \"warning\",\r\n                            confirmButtonClass: \'btn-warning waves-effect waves-light\',\r\n                            confirmButtonText: \"");
#nullable restore
#line 522 "C:\Development\2026\rPlanControl\rplancontrol\bridetia\Views\Work\_WorkList.cshtml"
                                          // The localized confirm-button text, also written
                                          // unencoded into a script string.
                                          Write(Html.Raw(Resource.okay));

#line default
#line hidden
#nullable disable
            // When both fields are filled, the values are posted to SaveWork and the page reloads
            // once the post succeeds. The dialog is hidden right away, without waiting for the
            // reply. The handlers are attached again each time the dialog is loaded, and it is
            // then shown. At start-up the script asks GetWorkIndexState, with type 1, for the
            // saved tab, and clicks the tab whose href equals the response. If nothing matches,
            // the active All1 tab stays.
            WriteLiteral("\"\r\n                        });\r\n\r\n                        return false;\r\n                    }\r\n                    else {\r\n                        $.post(\"/Work/SaveWork\", {\r\n                            \"workId\": workId, \"code\": code, \"alias\": alias, \"startDate\": startDate, \"endDate\": endDate, \"colorId\": btnid, \"status\": status\r\n                        }, function () {\r\n                            window.location.reload();\r\n                        });\r\n                        $(\'#modal_dialog\').modal(\'hide\');\r\n                    }\r\n                });\r\n\r\n                $(\'#modal_dialog\').modal(\'show\');\r\n            });\r\n        });\r\n\r\n        $.post(\"/Work/GetWorkIndexState\", { \"type\": 1 }, function (response) {\r\n\r\n            $(\'.tabToggleState\').each(function (i, e) {\r\n                if ($(this).attr(\'href\') == response) {\r\n                    $(this).trigger(\'click\');\r\n                }\r\n            });\r\n\r\n        });\r\n\r\n        $(\'.tabToggleState\').click(function () {\r\n            let href = $(this).attr(\'href\');\r\n            $.post(\"/Work/SetW");
            // Each tab click posts its href to SetWorkIndexState with type 1, so the choice is
            // restored on the next load. The restore callback runs after this handler is attached,
            // so the triggered click posts the same href again.
            WriteLiteral("orkIndexState\", { \"type\": 1, \"value\": href }, function () {\r\n\r\n            });\r\n        });\r\n    });\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// Injected by the Razor view activator before rendering, like the other RazorInject
        /// properties below; the private setters stop the page from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// URL helper made available to the page; the body never calls it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// View component helper made available to the page; the body never uses it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// JSON helper made available to the page; the body never uses it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// HTML helper typed to the same model; the body uses only its Raw method, to write the
        /// localized popup texts without encoding.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<IEnumerable<rPlanControl.dal.Entities.Work>> Html { get; private set; }
        #nullable disable
    }
}
#pragma warning restore 1591
