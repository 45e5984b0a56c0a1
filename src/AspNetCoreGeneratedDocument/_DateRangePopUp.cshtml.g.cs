#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(global::AspNetCoreGeneratedDocument.Views_Work__DateRangePopUp), @"mvc.1.0.view", @"/Views/Work/_DateRangePopUp.cshtml")]
namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;

#line 1 "F:\ClientRPLanProdRev2020\RPlan2020\rPlanControl\Views\Work\_DateRangePopUp.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DateRangePopUp.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DateRangePopUp : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<script>\r\n    $(function () {\r\n        moment.locale(\'es\');\r\n\r\n        var startDate = new Date(datePaginatorSelectedDate);\r\n        var endDate = new Date(datePaginatorSelectedDate);\r\n        endDate.setDate(endDate.getDate() + 7);\r\n\r\n        var start = startDate.getDate() + \"/\" + (startDate.getMonth() + 1) + \"/\" + startDate.getFullYear();\r\n        var end = endDate.getDate() + \"/\" + (endDate.getMonth() + 1) + \"/\" + endDate.getFullYear();\r\n        var inputID = \"\";\r\n        var Fstart = moment(startDate).format(\'DD/MM/YYYY\');\r\n        var Fend = moment(endDate).format(\'DD/MM/YYYY\');\r\n        $(\".reportrange1\").click(function () {\r\n            inputID = $(this).attr(\'id\');\r\n\r\n            $(\"#\" + inputID).val(moment(startDate).format(\'DD/MM/YYYY\') + \' - \' + moment(endDate).format(\'DD/MM/YYYY\'));\r\n        });\r\n\r\n        $(\'.reportrange1\').daterangepicker({\r\n            autoUpdateInput: false,\r\n            format: \'DD/MM/YYYY\',\r\n\r\n            startDate: start,\r\n            minDate: moment().subtract(20, \'year\'),\r\n            maxDate: moment().add(20, \"year\"),\r\n            endDate: end,\r\n        ");
            WriteLiteral("    showDropdowns: true,\r\n            ranges: {\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.monthPrevious);
            WriteLiteral("\': [moment().subtract(1, \'month\').startOf(\'month\'), moment().subtract(1, \'month\').endOf(\'month\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekPrevious);
            WriteLiteral("\': [moment().subtract(1, \'weeks\').startOf(\'weeks\'), moment().subtract(1, \'weeks\').endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.monthCurrent);
            WriteLiteral("\': [moment().startOf(\'month\'), moment().endOf(\'month\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekCurrent);
            WriteLiteral("\': [moment().startOf(\'weeks\'), moment().endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekNext);
            WriteLiteral("\': [moment().add(1, \'weeks\').startOf(\'weeks\'), moment().add(1, \'weeks\').endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.monthNext);
            WriteLiteral("\': [moment().add(1, \'month\').startOf(\'month\'), moment().add(1, \'month\').endOf(\'month\')],\r\n            },\r\n            locale: {\r\n                applyLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.accept);
            WriteLiteral("\',\r\n                cancelLabel: \"");
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.cancel));
            WriteLiteral("\",\r\n                fromLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.from);
            WriteLiteral("\',\r\n                language: \'ca\',\r\n                toLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.to);
            WriteLiteral("\',\r\n                customRangeLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.custom);
            WriteLiteral("\',\r\n                format: \"DD/MM/YYYY\",\r\n                firstDay: 1,\r\n                monthNames: [\"");
            Write(rPlanControl.MultiLanguageResources.Resource.january);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.february);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.march);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.april);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.may);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.june);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.july);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.august);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.september);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.october);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.november);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.december);
            WriteLiteral("\"],\r\n                daysOfWeek: [\"");
            Write(rPlanControl.MultiLanguageResources.Resource.sun);
            WriteLiteral("\",\"");
            Write(rPlanControl.MultiLanguageResources.Resource.mon);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.tue);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.wed);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.thu);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.fri);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.sat);
            WriteLiteral("\"]\r\n            }\r\n        }, function (start, end) {\r\n            $(\"#\" + inputID).val(start.format(\'DD/MM/YYYY\') + \' - \' + end.format(\'DD/MM/YYYY\'));\r\n            Fstart = start.format(\'DD/MM/YYYY\');\r\n            Fend = end.format(\'DD/MM/YYYY\');\r\n        });\r\n\r\n        $(\"#gen\").click(function () {\r\n            window.location.href = \"/Report/ReportGen?st=\" + Fstart + \"&end=\" + Fend;\r\n            $(\'#visitas_modal_dialog\').modal(\'hide\');\r\n        });\r\n    });\r\n</script>\r\n\r\n<div class=\"modal-dialog\" style=\"margin-top:10%\">\r\n    <div class=\"modal-content\">\r\n        <div class=\"modal-header\" style=\"margin: 0 0 20px 0 !important;\">\r\n            <button type=\"button\" class=\"close cls_modal_close\" data-dismiss=\"modal\">&times;</button>\r\n            <h4 class=\"modal-title\">");
            Write(rPlanControl.MultiLanguageResources.Resource.date);
            WriteLiteral("</h4>\r\n        </div>\r\n        <div class=\"row\">\r\n            <div class=\"col-sm-12\">\r\n                <div class=\"form-group\">\r\n\r\n                    <div class=\"input-group listform\">\r\n                        <input class=\"pull-right form-control reportrange1\" id=\"fecha\" type=\"text\" name=\"fecha\"");
            BeginWriteAttribute("value", " value=\"", 3696, "\"", 3704, 0);
            EndWriteAttribute();
            WriteLiteral(" data-mask=\"99/99/9999 - 99/99/9999\" />\r\n                    </div>\r\n\r\n                    <br><br>\r\n                    <button type=\"button\" class=\"btn btn-primary waves-effect waves-light\" id=\"gen\">");
            Write(rPlanControl.MultiLanguageResources.Resource.okay);
            WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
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
    }
}
#pragma warning restore 1591
