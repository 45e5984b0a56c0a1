/*
 * Renders the monthly work calendar; the page has no model. Its script builds a FullCalendar month
 * view on #fc-external-drag2 in the language from GlobalAccess.Language and loads events from
 * /Work/GetMonthlyWorkCalendar/. Clicking an event opens /Work/DayWorks for that event's workId
 * and start date. Clicking a day opens /Work/WeeklyView for the Monday of that week. The floating
 * add button goes to /Plan/WorkPlan/.
 */
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work_MonthlyPlan), @"mvc.1.0.view", @"/Views/Work/MonthlyPlan.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using rPlanControl;
    using rPlanControl.Common;
    using rPlanControl.dal;
    using rPlanControl.dal.Entities;
    using rPlanControl.MultiLanguageResources;
#nullable restore
#line 1 "/Views/Work/MonthlyPlan.cshtml"
    using System.Net.Http;

#line default
#line hidden
#nullable disable
    using global::Microsoft.AspNetCore.Mvc.Razor;

#nullable restore
    [Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/MonthlyPlan.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work_MonthlyPlan : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
#line hidden
#pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line (2, 1) - (2, 66) 1 "/Views/Work/MonthlyPlan.cshtml"
// The title is stored in ViewData for the layout; no layout is set in this view.
ViewData["Title"] = Resource.titleMonthlyWork;

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
<script>

    $(function () {

        //var days = ['DL', 'DT', 'DC', 'DJ', 'DV', 'DS', 'DG' ];
        
        var calendarLanguage = '");
#nullable restore
#line (9, 34) - (9, 61) 1 "false"
            // Write HTML-encodes the language value and places it inside single quotes, where it
            // becomes the calendar's lang option.
            Write(GlobalAccess.Language);

#line default
#line hidden
#nullable disable
            // firstDay 1 starts weeks on Monday. With fixedWeekCount false the month shows only
            // the weeks it spans, and showNonCurrentDates false hides days from adjacent months.
            // Given a URL as events, FullCalendar requests it with start and end query values for
            // the visible range. workId is read from each event object the feed returns.
            WriteLiteral(@"';

        var cal = $('#fc-external-drag2').fullCalendar({

            defaultView: 'month',
            fixedWeekCount: false,
            showNonCurrentDates: false,
            lang: calendarLanguage,
            firstDay: 1,
            //dayNames: days,
            header: {
                left: 'prev,next today',
                center: 'title',
                right: 'month,agendaWeek,agendaDay'
            },
            handleWindowResize: true,
            events: ""/Work/GetMonthlyWorkCalendar/"",
            editable: true,
            disableDragging: true, // this allows things to be dropped onto the calendar !!!
            eventClick: function (calEvent, jsEvent, view) {
                $('#app_mask').fadeIn();
                var wid = calEvent.workId;
                var d = new Date(calEvent.start._d).toDateString(""MM-DD-yyyy"");
                window.location.href = ""/Work/DayWorks?workId="" + wid + ""&date="" + d;
            },
            eventRender: function (ev");
            // Each event gets a hover popover showing its description. Day cells turn grey on
            // hover and reset on mouseout, repainting weekend cells as well.
            WriteLiteral(@"entObj, $el) {
                $el.popover({
                    content: eventObj.description,
                    trigger: 'hover',
                    placement: 'top',
                    container: 'body'
                });
            },
            dayClick: ShowWeekView,//ShowDayView,
            dayRender: function (date, cell) {
                $(cell).css('cursor', 'pointer');

                $(cell).hover(function () {
                    $(this).css(""background-color"", ""#ddd"");
                });

                $(cell).mouseout(function () {
                    $(this).css(""background-color"", ""unset"");
                    $("".fc-sun"").css(""background-color"", ""#fff3df"");
                    $("".fc-sat"").css(""background-color"", ""#fff3df"");
                });
            },
            dayOfMonthFormat: 'dddd'
        });

        $(""#addEvent"").click(function () {
            window.location.href = ""/Plan/WorkPlan/"";
        });

    });

    function ShowDayView(date, allDay, jsEvent, view) {
        var d = date.fo");
            WriteLiteral("rmat(\'MM/DD/YYYY\');\r\n\r\n        if (allDay) {\r\n            window.location.href = \'");
#nullable restore
#line (76, 37) - (76, 64) 1 "false"
            // Url.Action resolves the route path for the Work controller's DayWorks action; the
            // ?date= query is appended in script.
            Write(Url.Action("DayWorks", "Work"));

#line default
#line hidden
#nullable disable
            // ShowWeekView moves the clicked date back to its Monday. For a Wednesday the 17th,
            // getDay is 3, so diff = 17 - 3 + 1 = 15. For a Sunday the 17th, diff = 17 - 0 - 6 =
            // 11. A diff below 1 makes setDate roll into the previous month: for a Wednesday the
            // 2nd, diff is 0, the last day of the prior month.
            WriteLiteral(@"' + '?date=' + d;
        }
    }

    /**
     * Show week view when clicking on any day
     */
    function ShowWeekView(date, allDay, jsEvent, view) {
        var d = new Date(date);
        var day = d.getDay();
        var diff = d.getDate() - day + (day == 0 ? -6 : 1); // adjust when day is sunday
        var weekStart = new Date(d.setDate(diff)).toDateString(""MM-DD-yyyy"");

        if (allDay) {
            window.location.href = ""/Work/WeeklyView?prev=&next=&prevDay=&nextDay=&date="" + weekStart;
        }
    }

</script>

<style>
    .fc-sun, .fc-sat {
        background-color: #dddddd !important;
        border: 0px solid #dddddd !important;
        border-width: unset !important;
    }
</style>

<div class=""row"">
    <div class=""col-md-12"">
        <div class=""card card-box"" style=""margin-top:0px;"">
            <div id=""fc-external-drag2""></div>
        </div>
    </div> <!-- end col -->
</div>  <!-- end row -->
<!-- Floating Action Button -->
<div class=""fixed-action-");
            // Closes the floating button whose id addEvent the script binds to /Plan/WorkPlan/.
            WriteLiteral("btn \" style=\"bottom: 50px; right: 19px;\">\r\n    <a class=\"btn-floating btn-large gradient-45deg-light-blue-cyan gradient-shadow\" id=\"addEvent\">\r\n        <i class=\"ti-plus\"></i>\r\n    </a>\r\n</div>\r\n<!-- Floating Action Button -->");
        }
        #pragma warning restore 1998
        #nullable disable
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; } = null!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; } = null!;
        /// <summary>
        /// The page is typed to dynamic, so Html carries no model-specific type information.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; } = null!;
    }
}
#pragma warning restore 1591
