/*
 * Serves work report pages: index actions fill work and contractor dropdowns, search actions turn
 * a day-first date range into WorkersAssistanceSearchCriteria, fetch data from ReportService and
 * render partial views, some with chart definitions serialized to JSON in ViewBag. Syncfusion
 * XlsIO builds the Excel exports. The authorization and attendance reports save their workbook in
 * TempDocs under the content root with a GUID name and give the view that name with underscores; a
 * later download request swaps them back to dashes, so rendering must come first. Other exports
 * write, read back and delete in one request, or fill a template in memory.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using rPlanControl.bll;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;
using Syncfusion.XlsIO;
using System.Globalization;
using Microsoft.AspNetCore.Hosting;
using MimeKit;
using Newtonsoft.Json;
using MailKit.Net.Smtp;
using System.Collections.Generic;
using System.Linq;
using MailKit.Security;
using Microsoft.AspNetCore.Localization;
using System;
using System.IO;

namespace rPlanControl.Controllers;

/// <summary>
/// Apart from the session captured at construction, the fields hold only services and settings. The
/// one link between two requests is a workbook left in TempDocs under its GUID name.
/// </summary>
public class ReportController : Controller
{
    /// <summary>
    /// Holds the ILogger&lt;WorkController&gt; passed to the constructor, so entries written from
    /// this controller are logged under that category.
    /// </summary>
    private readonly ILogger _logger;
    private readonly IConfiguration _configuration;
    /// <summary>
    /// Taken from HttpContext when the controller is built and read only by ReportGen.
    /// </summary>
    private readonly ISession _session;
    /// <summary>
    /// Its ContentRootPath is the base of the TempDocs folder that every workbook saved to disk
    /// here goes into.
    /// </summary>
    private IHostingEnvironment _hostingEnv;
    /// <summary>
    /// Source of all report data. Each report action builds a WorkersAssistanceSearchCriteria and
    /// passes it here, except ReportGen, which passes two date strings and a numeric id.
    /// </summary>
    private readonly ReportService _reportService;
    private readonly WorkService _workService;
    private readonly ContractistesService _conService;
    private readonly CategoryService _categoryService;
    private readonly MachineService _machineService;
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly IOptions<SmtpConfig> _sc;
    private readonly ILogger<EmailController> _emailLogger;


    /// <summary>
    /// The services are built with new from the configuration rather than injected, so each
    /// controller instance creates its own set.
    /// </summary>
    public ReportController(IConfiguration configuration, ILogger<WorkController> logger, IHttpContextAccessor httpContextAccessor, IHostingEnvironment env, IOptions<SmtpConfig> sc, ILogger<EmailController> emailLogger)
    {
        _configuration = configuration;
        _logger = logger;
        // Reading HttpContext here requires the controller to be built during a request; the
        // session is captured once for the life of this instance.
        _session = httpContextAccessor.HttpContext.Session;
        _categoryService = new CategoryService(_configuration);
        _reportService = new ReportService(_configuration);
        _workService = new WorkService(_configuration);
        _machineService=new MachineService(_configuration);
        _conService=new ContractistesService(_configuration);
        _httpContextAccessor = httpContextAccessor;
        _sc = sc;
        _emailLogger = emailLogger;
        _hostingEnv = env;
    }

    /// <summary>
    /// A blank first entry, marked Selected, lets the page open with no work chosen. Each other
    /// entry shows Abbreviation - Code - DisplayName in Code order and carries WorkId as a string
    /// value.
    /// </summary>
    public IActionResult WorkersAssistance()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
            List<SelectListItem> workdrop = new List<SelectListItem>();
            workdrop.Add(new SelectListItem { Selected = true, Text = "", Value = "" });
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
            }
            ViewBag.workdrop = workdrop;
            return View();
        }
        catch(Exception ex)
        {
            throw ex;
        }
        
    }

    /// <summary>
    /// Renders the search-form partial with no model.
    /// </summary>
    public IActionResult WorkersAssistanceSearchCriteria()
    {
        try
        {
            return PartialView("_WorkersAssistanceSearchCriteria");
        }
        catch (Exception ex)
        {

            throw ex;
        }
    }

    /// <summary>
    /// Renders the list partial with no model, the empty state shown before any search. On failure
    /// it logs the message and stack trace at Information level and redirects to Home/Error.
    /// </summary>
    [HttpGet]
    public ActionResult WorkersAssistanceListViewPartial()
    {
        try
        {
            return PartialView("_WorkersAssistanceListViewPartial");
        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
            return RedirectToAction("Error", "Home");
        }
    }

    /// <summary>
    /// Builds id-to-name lookups for categories and machines in ViewBag, so the list partial can
    /// turn stored id strings into names. Then it passes the dictionary returned by ReportService
    /// to the partial as its model.
    /// </summary>
    public ActionResult GetWorkersAssitanceReport(int workId, string daterange)
    {
        try
        {
            // Dictionary.Add throws on a repeated CategoryId. That exception reaches the catch, is
            // logged and is rethrown like any other failure; the same holds for a repeated
            // MachineId below.
            Dictionary<int, string> categories = new Dictionary<int, string>();
            var categoryList= _categoryService.GetAll();
            foreach (var cat in categoryList)
            {
                categories.Add(cat.CategoryId, cat.Name);
            }
            ViewBag.Categories= categories;

            Dictionary<int, string> machines = new Dictionary<int, string>();
            var machineList = _machineService.GetAll();
            foreach (var machine in machineList)
            {
                machines.Add(machine.MachineId, machine.Alias);
            }
            ViewBag.Machines= machines;

            DropdownListItems dropdwonListItems = new DropdownListItems(_configuration);

            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId= workId;
            // Splits on '-', so the dates themselves must not contain hyphens. For "dd/MM/yyyy -
            // dd/MM/yyyy", element 0 is the start with a trailing space and element 1 the end with
            // a leading one, and the "es" culture reads both day-first. The end gets 23:59:00
            // appended so the whole last day is inside the range. A value without '-' leaves one
            // element and dateRanges[1] throws. A null or empty daterange leaves both dates unset.
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges=daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }

            var congtractorTypeWorkerCategoryViewList = new List<WorkersAssistanceModelForList>();
            Dictionary<string, WorkersAssistanceReportViewModel> congtractorTypeWorkerCategoryViewModelList = _reportService.GetWorkersAssitanceReport(searchCriteria);

            return PartialView("_WorkersAssistanceListViewPartial", congtractorTypeWorkerCategoryViewModelList);

        }
        catch (Exception ex)
        {
            // Logged at Information level and rethrown, so the framework's error handling still
            // sees the exception.
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Same dropdown as WorkersAssistance but without the blank entry, so the list begins with the
    /// first work by Code.
    /// </summary>
    public IActionResult WorkersAuthorization()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
            List<SelectListItem> workdrop = new List<SelectListItem>();
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
            }
            ViewBag.workdrop = workdrop;
            return View();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Fills two lists from the same SelectListItem objects. workdrop, with a selected blank entry,
    /// serves a single choice, and workdropMulti, without it, serves several. Because the items are
    /// shared, setting Selected on an item of one list changes it in the other.
    /// </summary>
    public IActionResult WorkersAuthorization2()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();

            List<SelectListItem> workdrop = new List<SelectListItem>();
            List<SelectListItem> workListItems = new List<SelectListItem>();
            workdrop.Add(new SelectListItem { Selected = true, Text = "", Value = "" });
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
                workListItems.Add(listItem);
            }
            ViewBag.workdrop = workdrop;

            // Contractors are ordered by Abbreviation but displayed by Name, with SubContractorId
            // as the value.
            var contractors = _conService.GetAll().OrderBy(x=>x.Abbreviation).ToList();

            var dropdownListItems = new List<SelectListItem>();
            foreach (var contractor in contractors)
            {
                var name = contractor.Name;

                var listItem = new SelectListItem
                {
                    Text = name,
                    Value = contractor.SubContractorId.ToString()
                };
                dropdownListItems.Add(listItem);
            }

            ViewBag.contractor = dropdownListItems;
            ViewBag.workdropMulti = workListItems;

            return View();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public IActionResult WorkersAuthorizationSearchCriteria()
    {
        try
        {
            return PartialView("_WorkersAuthorizationSearchCriteria");
        }
        catch (Exception ex)
        {

            throw ex;
        }
    }

    [HttpGet]
    public ActionResult WorkersAuthorizationListViewPartial()
    {
        try
        {
            return PartialView("_WorkersAuthorizationListViewPartial");
        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
            return RedirectToAction("Error", "Home");
        }
    }

    /// <summary>
    /// Parses the criteria the same way as GetWorkersAssitanceReport, without the category and
    /// machine lookups, and renders the authorization list partial with the service's dictionary.
    /// </summary>
    public ActionResult GetWorkersAuthorizationReport(int workId, string daterange)
    {
        try
        {
            DropdownListItems dropdwonListItems = new DropdownListItems(_configuration);

            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }

            
            var congtractorTypeWorkerCategoryViewList = new List<WorkersAuthorizationModelForList>();
            Dictionary<string, WorkersAuthorizationReportViewModel> congtractorTypeWorkerCategoryViewModelList = new Dictionary<string, WorkersAuthorizationReportViewModel>();
            congtractorTypeWorkerCategoryViewModelList = _reportService.GetWorkersAuthorizationReport(searchCriteria);

            return PartialView("_WorkersAuthorizationListViewPartial", congtractorTypeWorkerCategoryViewModelList);

        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Builds the authorization report for one work or several. A workId above zero wins over
    /// workIds; with neither, no query runs and the partial gets an empty list and no charts. Only
    /// the first element of the service result is used. When that list is not empty, the method
    /// writes a workbook to TempDocs through CreateAuthorizationReport2Excel, stores the file's
    /// name in the model, and puts a stacked bar chart and a pie chart definition in ViewBag.Plot1
    /// and ViewBag.Plot2.
    /// </summary>
    public ActionResult GetWorkersAuthorizationReport2(int workId, string daterange, int[] workIds = null)
    {
        try
        {
            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }
            List<AuthoWorkerViewModel> congtractorTypeWorkerCategoryViewList = new List<AuthoWorkerViewModel>();
            
            // Both branches hand the service the ids as one comma-separated string in
            // WorkIdsWithCommas.
            if (workId > 0)
            {
                searchCriteria.WorkIdsWithCommas = workId.ToString();
                congtractorTypeWorkerCategoryViewList = _reportService.GetWorkersAuthorizationReport2(searchCriteria);
            }
            else if(workIds != null && workIds.Count() > 0)
            {
                searchCriteria.WorkIds= workIds;
                int i = 0;
                foreach (var item in workIds)
                {
                    searchCriteria.WorkIdsWithCommas = searchCriteria.WorkIdsWithCommas + item.ToString() + ",";
                    i++;
                }
                searchCriteria.WorkIdsWithCommas = searchCriteria.WorkIdsWithCommas.TrimEnd(',');
                congtractorTypeWorkerCategoryViewList = _reportService.GetWorkersAuthorizationReport2(searchCriteria);
            }

            // Every later step reads only element 0 of the list.
            if (congtractorTypeWorkerCategoryViewList.Count > 0)
            {
                // For a single work, the selection list becomes that work's DisplayName alone.
                // That name prefixes both chart titles and fills B4 in the workbook. For several
                // works, selectedWorkList is whatever the service set.
                if (searchCriteria.WorkId > 0)
                {
                    congtractorTypeWorkerCategoryViewList[0].selectedWorkList = new string[] { _workService.GetWorkById(searchCriteria.WorkId).DisplayName };
                }


                // The GUID names the file on disk with its dashes, while the model carries the
                // same text with underscores. GetWorkersAuthorizationReportExcel turns the
                // underscores back into dashes to find the file. The status returned by
                // CreateAuthorizationReport2Excel is not read here; if saving failed, that
                // download finds no file and answers NoContent.
                var filename = Guid.NewGuid().ToString();
                congtractorTypeWorkerCategoryViewList[0].ExcelFileName = filename.Replace('-', '_');
                string fileName = filename + ".xlsx";

                this.CreateAuthorizationReport2Excel(searchCriteria, congtractorTypeWorkerCategoryViewList[0], fileName);

                StackGraph stackGraph= new StackGraph();
                stackGraph.type = "bar";
                stackGraph.data = new GraphDataStack();
                stackGraph.options = new GraphOptionsStacked();
                // An empty first entry gives the plain heading, and otherwise the work name comes
                // first. When selectedWorkList is null, no heading is set and the date span below
                // is appended to whatever title text the options object starts with.
                if (congtractorTypeWorkerCategoryViewList[0].selectedWorkList != null)
                {
                    if (string.IsNullOrEmpty(congtractorTypeWorkerCategoryViewList[0].selectedWorkList[0]))
                    {
                        stackGraph.options.title.text = "INFORME D'AUTORITZACIÓ DELS TREBALLADORS DEL ";
                    }
                    else
                    {
                        stackGraph.options.title.text = congtractorTypeWorkerCategoryViewList[0].selectedWorkList[0] + " - INFORME D'AUTORITZACIÓ DELS TREBALLADORS DEL ";
                    }
                    
                }
                // Dates print as dd/MM/yyyy. An unset date formats as an empty string, leaving
                // only " AL " between the two positions.
                stackGraph.options.title.text += String.Format("{0:dd/MM/yyyy}", searchCriteria.FromDate) + " AL " + String.Format("{0:dd/MM/yyyy}", searchCriteria.ToDate);

                stackGraph.data.datasets = new List<GraphInnerDataStack>();

                // Only the first three colors are used, one per dataset, in the same blue, red,
                // green order as the pie below.
                string[] colors = { "blue", "red", "green", "yellow", "orange", "purple", "pink", "brown", "skyblue", "applegreen" };
                string[] labels = { "Autoritzat", "Inc.autoritzat", "No autoritzat" };
                List<string> plotLabels = new List<string>();
                List<int> authCountForPlots = new List<int>();
                List<int> incAuthCountForPlots = new List<int>();
                List<int> noAuthCountForPlots = new List<int>();
                // Each authList entry becomes one bar position. Its detail is the label, and its
                // three counts go into the three lists at the same index, so value k of any
                // dataset belongs to label k.
                foreach (var auth in congtractorTypeWorkerCategoryViewList[0].authList)
                {
                    authCountForPlots.Add(auth.authorizedCount);
                    incAuthCountForPlots.Add(auth.incAuthorizedCount);
                    noAuthCountForPlots.Add(auth.noAuthorizedCount);
                    plotLabels.Add(auth.detail);
                }

                // Dataset j takes labels[j], colors[j] and the j-th count list, in the order
                // authorizedCount, incAuthorizedCount, noAuthorizedCount, so legend text and stack
                // order stay aligned.
                for (int j = 0; j < 3; j++)
                {
                    GraphInnerDataStack graphInnerDataStack = new GraphInnerDataStack();
                    graphInnerDataStack.label = labels[j];
                    graphInnerDataStack.backgroundColor = colors[j];
                    if (j == 0)
                    {
                        graphInnerDataStack.data = authCountForPlots;
                    }
                    else if (j == 1)
                    {
                        graphInnerDataStack.data = incAuthCountForPlots;
                    }
                    else
                    {
                        graphInnerDataStack.data = noAuthCountForPlots;
                    }
                    stackGraph.data.datasets.Add(graphInnerDataStack);
                }

                stackGraph.data.labels = plotLabels; 

                // The view receives the chart definition as a JSON string rather than as an
                // object.
                ViewBag.Plot1 = JsonConvert.SerializeObject(stackGraph);

                // The pie shows the three totals of the whole selection, with the same labels and
                // colors in the same order as the bar datasets.
                PieGraph pieGraph = new PieGraph();
                pieGraph.type = "pie";
                pieGraph.data = new GraphData();
                pieGraph.options = new GraphOptions();
                if (congtractorTypeWorkerCategoryViewList[0].selectedWorkList != null)
                {
                    if (string.IsNullOrEmpty(congtractorTypeWorkerCategoryViewList[0].selectedWorkList[0]))
                    {
                        pieGraph.options.title.text = "INFORME D'AUTORITZACIÓ DELS TREBALLADORS TOTAL DEL ";
                    }
                    else
                    {
                        pieGraph.options.title.text = congtractorTypeWorkerCategoryViewList[0].selectedWorkList[0] + " - INFORME D'AUTORITZACIÓ DELS TREBALLADORS TOTAL DEL ";
                    }
                    
                }
                pieGraph.options.title.text += String.Format("{0:dd/MM/yyyy}", searchCriteria.FromDate) + " AL " + String.Format("{0:dd/MM/yyyy}", searchCriteria.ToDate);

                pieGraph.data.labels = new List<string>
                {
                    "Autoritzat",
                    "Inc.autoritzat",
                    "No autoritzat"
                };

                GraphInnerData graphInnerData = new GraphInnerData();
                graphInnerData.data = new List<int> { congtractorTypeWorkerCategoryViewList[0].totalAuthorizedCount, congtractorTypeWorkerCategoryViewList[0].totalIncAuthorizedCount, congtractorTypeWorkerCategoryViewList[0].totalNoAuthorizedCount };
                graphInnerData.label = "";
                graphInnerData.borderWidth= 1;
                graphInnerData.backgroundColor = new List<string> {"blue", "red", "green" };
                graphInnerData.borderColor = new List<string> { "blue", "red", "green" };

                pieGraph.data.datasets = new List<GraphInnerData>();
                pieGraph.data.datasets.Add(graphInnerData);


                ViewBag.Plot2 = JsonConvert.SerializeObject(pieGraph);
                
            }
            // Returned even when the list is empty, in which case Plot1 and Plot2 stay unset.
            return PartialView("_WorkersAuthorizationListViewPartial2", congtractorTypeWorkerCategoryViewList);

        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Writes the authorization workbook for one report. It holds a title row, the three totals in
    /// A5:B7 with their sum in row 8, a header in row 10 and one row per authList entry from row
    /// 11. Below the table are a 3-D pie over the totals and a stacked column chart over the
    /// per-entry counts. The file is saved as ContentRootPath/TempDocs/fileName, creating the
    /// folder if needed and replacing any file of that name. Returns 1 after saving; any exception
    /// is caught and yields 0.
    /// </summary>
    public int CreateAuthorizationReport2Excel(WorkersAssistanceSearchCriteria criteria, AuthoWorkerViewModel report, string fileName)
    {
        try
        {
            int result;
            //Create an instance of ExcelEngine
            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                //Set the default application version as Excel 2013
                IApplication application = excelEngine.Excel;
                application.DefaultVersion = ExcelVersion.Excel2013;

                //Create a workbook with a worksheet
                IWorkbook workbook = application.Workbooks.Create(1);

                //Access first worksheet from the workbook instance
                IWorksheet worksheet = workbook.Worksheets[0];

                // BoldStyle marks the total row, the optional work row and each entry's label.
                // BoldCenterStyle, bold and centred with a thin bottom border, marks the merged
                // title and the row-10 header.
                IStyle style = workbook.Styles.Add("BoldStyle");
                style.Font.Bold = true;

                IStyle boldCenterStyle = workbook.Styles.Add("BoldCenterStyle");
                boldCenterStyle.Font.Bold= true;
                boldCenterStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                boldCenterStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                worksheet.Range["A1:N1"].Merge();
                // A search without a date range leaves the dates out of the title.
                worksheet.Range["A1:N1"].Text = "Informe Esradistic d'Assistencis del " + criteria.FromDate?.ToString("MMM dd, yyyy") + " ad " + criteria.ToDate?.ToString("MMM dd, yyyy");
                worksheet.Range["A1:N1"].CellStyle = boldCenterStyle;

                // The widths are set through row-1 cells but apply to the whole columns A to E.
                worksheet.Range["A1"].ColumnWidth = 20;
                worksheet.Range["B1"].ColumnWidth = 15;
                worksheet.Range["C1"].ColumnWidth = 15;
                worksheet.Range["D1"].ColumnWidth = 15;
                worksheet.Range["E1"].ColumnWidth = 10;

                // Labels in A5:A7 and counts in B5:B7 form the pie's data range, so moving these
                // rows means changing dataRange below.
                worksheet.Range["A5"].Text = "Autoritzat";
                worksheet.Range["B5"].Value = report.totalAuthorizedCount.ToString();

                worksheet.Range["A6"].Text = "Inc.autoritzat";
                worksheet.Range["B6"].Value = report.totalIncAuthorizedCount.ToString();

                worksheet.Range["A7"].Text = "No autoritzat";
                worksheet.Range["B7"].Value = report.totalNoAuthorizedCount.ToString();
                worksheet.Range["A7:B7"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                // The sum is computed here and written through Value as a string: counts 4, 2 and
                // 1 give 7.
                worksheet.Range["A8"].Text = "Total";
                worksheet.Range["B8"].Value = (report.totalAuthorizedCount + report.totalIncAuthorizedCount + report.totalNoAuthorizedCount).ToString();
                worksheet.Range["A8:E8"].CellStyle = style;

                // For a single work, its name goes in row 4 and the table's first column is headed
                // "Contractiz"; for several works that column is headed "Obres". In both cases
                // each row's label is auth.detail.
                if (criteria.WorkId > 0)
                {
                    worksheet.Range["A4"].Text = "Obres";
                    worksheet.Range["B4"].Value = report.selectedWorkList[0];
                    worksheet.Range["A4:B4"].CellStyle = style;
                    worksheet.Range["A10"].Text = "Contractiz";
                }
                else
                {
                    worksheet.Range["A10"].Text = "Obres";
                }
                worksheet.Range["B10"].Text = "Autoritzat";
                worksheet.Range["C10"].Text = "Inc.autorizat";
                worksheet.Range["D10"].Text = "No authorizat";
                worksheet.Range["E10"].Text = "Total";
                worksheet.Range["A10:E10"].CellStyle = boldCenterStyle;

                // Entries fill rows from 11, and j ends one past the last used row: three entries
                // use rows 11 to 13 and leave j at 14.
                int j = 11;
                foreach (var auth in report.authList)
                {
                    worksheet.Range["A" + j.ToString()].Text = auth.detail;
                    worksheet.Range["A" + j.ToString()].CellStyle = style;
                    worksheet.Range["B" + j.ToString()].Value = auth.authorizedCount.ToString();
                    worksheet.Range["C" + j.ToString()].Value = auth.incAuthorizedCount.ToString();
                    worksheet.Range["D" + j.ToString()].Value = auth.noAuthorizedCount.ToString();
                    worksheet.Range["E" + j.ToString()].Value = auth.total.ToString();

                    j++;
                }

                // Both charts share rows j+2 to j+22, so with j at 14 they span rows 16 to 36. The
                // pie takes columns 2 to 10, and the column chart starts two columns to its right,
                // at 12 to 22.
                int chartTopRow = j + 2;
                int chartBottomRow = chartTopRow + 20;

                #region Pie Chart
                //Create chart instance
                IChartShape chart = worksheet.Charts.Add();
                chart.ChartType = ExcelChartType.Pie_3D;
                chart.ChartTitle = "Total d'autoritzacions d'obres seleccionades";
                // Read column by column, with the labels in A as categories and the counts in B as
                // values.
                var dataRange = "A5:B7";
                chart.DataRange = worksheet[dataRange];
                chart.IsSeriesInRows = false;
                chart.TopRow = chartTopRow;
                chart.LeftColumn = 2;
                chart.BottomRow = chartBottomRow;
                chart.RightColumn = chart.LeftColumn + 8;
                chart.HasLegend = true;
                chart.Legend.Position = ExcelLegendPosition.Bottom;
                chart.Elevation = 35;


                //Create chart instance
                IChartShape chartbar = worksheet.Charts.Add();
                chartbar.ChartType = ExcelChartType.Column_Stacked;
                chartbar.ChartTitle = "Total d'autoritzacions per treball";
                // A10:D(j-1) covers the header row and columns A to D, so the Total column E stays
                // out of the stack. Three entries give A10:D13; with no entries the range is the
                // header row alone.
                var dataRangebar = "A10:D"+(j-1).ToString();
                chartbar.DataRange = worksheet[dataRangebar];
                chartbar.IsSeriesInRows= false;
                chartbar.TopRow = chartTopRow;
                chartbar.LeftColumn = chart.RightColumn + 2;
                chartbar.BottomRow = chartBottomRow;
                chartbar.RightColumn = chartbar.LeftColumn + 10;
                chartbar.HasLegend= true;
                chartbar.Legend.Position= ExcelLegendPosition.Bottom;

                #endregion



                // Path.Combine with a single element returns the content root unchanged.
                string webRootPath = Path.Combine(new string[] { _hostingEnv.ContentRootPath.ToString() });
                string uploadsFolder = Path.Combine(webRootPath, "TempDocs");
                if (!Directory.Exists(uploadsFolder))
                {
                    Directory.CreateDirectory(uploadsFolder);
                }
                string filePath = Path.Combine(uploadsFolder, fileName);
                // FileMode.Create replaces a file of the same name. The stream is disposed right
                // after saving, before the engine is disposed at the end of the using block.
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                workbook.SaveAs(fileStream);
                fileStream.Dispose();
            }

            return result = 1;
        }
        catch(Exception ex)
        {
            return 0;
        }
    }

    /// <summary>
    /// Makes both paths absolute with Path.GetFullPath, which resolves "." and ".." segments. It
    /// forces the folder to end in exactly one separator, so a sibling such as TempDocs2 does not
    /// count as inside TempDocs. The test is an ordinal, case-sensitive prefix match. With folder
    /// /app/TempDocs, /app/TempDocs/a.xlsx passes, while /app/TempDocs/../a.xlsx resolves to
    /// /app/a.xlsx and fails.
    /// </summary>
    private static bool IsInsideFolder(string folder, string path)
    {
        string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(baseFull, StringComparison.Ordinal);
    }

    /// <summary>
    /// Streams a workbook saved earlier by GetWorkersAuthorizationReport2, named by the underscore
    /// form of its GUID. Underscores become dashes and ".xlsx" is appended. An empty name or a path
    /// outside TempDocs gets NoContent. The file is sent under a fixed download name and left in
    /// TempDocs. If the binder passes null, Replace throws; the catch logs it and answers
    /// NoContent, just as it does when the file does not exist.
    /// </summary>
    public IActionResult GetWorkersAuthorizationReportExcel(string downloadFile = "")
    {
        try
        {
            downloadFile = downloadFile.Replace('_', '-');
            if (!string.IsNullOrEmpty(downloadFile))
            {
                string webRootPath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
                string fullFilePath = Path.Combine(webRootPath, downloadFile + ".xlsx");
                if (!IsInsideFolder(webRootPath, fullFilePath))
                {
                    return NoContent();
                }
                string downalodFileName = "Informe d'autorització.xlsx";
                // The bytes are read into memory first; the FileStream opened next is disposed
                // when the action returns and plays no part in the response body.
                byte[] FileBytes = System.IO.File.ReadAllBytes(fullFilePath);
                using (FileStream objfilestream = new FileStream(fullFilePath, FileMode.Open))
                {
                    return File(FileBytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", downalodFileName);
                }
            }
            return NoContent();
        }
        catch(Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            return NoContent();
        }
    }

    /// <summary>
    /// Fills the planning template with one row per worker and per contractor and one column per
    /// day between st and end, both given as dd/MM/yyyy. The result is returned as a download built
    /// in memory, with nothing written to disk.
    /// </summary>
    public IActionResult ReportGen(string st, string end)
    {
        try
        {
            // The id stays 0 unless the captured session holds the key checked below.
            int SyvinorId = 0;
            // Without an "SyvinorID" session value, 0 is passed to the service.
            if (_session != null && _session.Keys.Contains("SyvinorID"))
            {
                SyvinorId = _session.GetSession<int>("SyvinorID");
            }

            // ParseExact accepts only the dd/MM/yyyy shape and throws FormatException otherwise;
            // the catch logs it and rethrows. The dates become yyyy-MM-dd strings, the form passed
            // to both service calls and used in the download file name.
            st = DateTime.ParseExact(st, "dd/MM/yyyy", CultureInfo.GetCultureInfo("es")).ToString("yyyy-MM-dd");
            end = DateTime.ParseExact(end, "dd/MM/yyyy", CultureInfo.GetCultureInfo("es")).ToString("yyyy-MM-dd");

            Dictionary<int, ReportWorkerModel> pairs = _reportService.GetWorkersExcelReport(st, end, SyvinorId);
            Dictionary<int, ReportWorkerModel> contratorReport = _reportService.GetContractorsExcelReport(st, end, SyvinorId);

            char[] COLUMNS = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

            // Convert.ToDateTime reads the yyyy-MM-dd strings back, with the current culture, so
            // the days can be counted.
            DateTime stDate = Convert.ToDateTime(st);
            DateTime endDate = Convert.ToDateTime(end);


            ExcelEngine excelEngine = new ExcelEngine();

            IApplication application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Excel2013;

            // The template path is relative, so it resolves against the process's working
            // directory, not ContentRootPath. The input stream is closed when this block ends,
            // after the result has been built.
            using (FileStream inputStream = new FileStream("wwwroot/planning_syvinor.xlsx", FileMode.Open))
            {
                IWorkbook workbook = application.Workbooks.Open(inputStream);
                IWorksheet worksheet = workbook.Worksheets[0];


                IRange range = worksheet.UsedRange;

                // Today's date in the current culture's short date pattern.
                worksheet["A4"].Text = DateTime.Now.ToShortDateString();

                // The style held in red fills cells yellow and marks weekend columns; the white
                // style is applied to rows 1 to 4.
                IStyle red = workbook.Styles.Add("ColumnStyle");
                red.Color = Syncfusion.Drawing.Color.Yellow;
                IStyle noColor = workbook.Styles.Add("RowStyle");
                noColor.Color = Syncfusion.Drawing.Color.White;
                // Both dates are at midnight, so TotalDays is a whole number. A seven-day span
                // gives 6, and the loop runs i = 0 to 6, writing day numbers into row 5, columns 2
                // to 8. An end before the start gives a negative count and writes no day columns.
                double numDays = (endDate - stDate).TotalDays;

                for (int i = 0; i <= numDays; i++)
                {
                    // A Saturday, or DayOfWeek value 0, which is Sunday, makes column i + 2 take
                    // the yellow style by default. Rows 1 to 4 get the white style as their
                    // default on each such day.
                    if (stDate.AddDays(i).DayOfWeek == DayOfWeek.Saturday || (int)stDate.AddDays(i).DayOfWeek == 0)
                    {
                        worksheet.SetDefaultRowStyle(1, 4, noColor);
                        worksheet.SetDefaultColumnStyle(i + 2, red);
                    }


                    // Row 5 holds only the day of the month, so a range that crosses a month
                    // boundary reads for example 30, 31, 1, 2.
                    worksheet[5, i + 2].Text = stDate.AddDays(i).Day.ToString();

                    if (stDate.AddDays(i).Day == 1)
                    {
                        worksheet[5, i + 2].Text = stDate.AddDays(i).Day.ToString();
                    }
                }


                // contador counts the rows written so far. The worksheet row is contador + 7, so
                // the first entry lands in row 7.
                int contador = 0;
                foreach (KeyValuePair<int, ReportWorkerModel> entry in pairs)
                {
                    // Only workers whose contractor type is Tordevan go in the first block. The
                    // contractor dictionary below is filtered the other way.
                    if (entry.Value.ContractorType == (int)ContractorType.Tordevan)
                    {
                        // Each KVPList value goes one column further right, starting at column 2.
                        // The list's order therefore decides which day column a value fills; it
                        // lines up with the day numbers in row 5 only when the list has one entry
                        // per day, in date order.
                        worksheet[contador + 7, 1].Text = entry.Value.WorkerName.ToString();

                        List<KeyValuePair<string, string>> kvpList = entry.Value.KVPList;

                        int daycon = 2;
                        foreach (KeyValuePair<string, string> kvp in kvpList)
                        {
                            worksheet[contador + 7, daycon].Text = kvp.Value;
                            daycon++;
                        }
                        contador++;
                    }

                }

                // Three workers leave contador at 3. The increment leaves row 10 blank,
                // "CONTRATISTAS:" goes in row 11 and contractors start in row 12.
                contador += 1;
                worksheet[contador + 7, 1].Text = "CONTRATISTAS:";
                worksheet[contador + 7, 1].CellStyle.Font.Bold = true;
                contador++;

                // Same row layout for the contractor dictionary, which keeps only entries whose
                // type differs from the one kept above.
                foreach (KeyValuePair<int, ReportWorkerModel> entry in contratorReport)
                {
                    if (entry.Value.ContractorType != (int)ContractorType.Tordevan)
                    {
                        worksheet[contador + 7, 1].Text = entry.Value.WorkerName.ToString();

                        List<KeyValuePair<string, string>> kvpList = entry.Value.KVPList;

                        int daycon = 2;
                        foreach (KeyValuePair<string, string> kvp in kvpList)
                        {
                            worksheet[contador + 7, daycon].Text = kvp.Value;
                            daycon++;
                        }
                        contador++;
                    }

                }

                // The download name embeds the two yyyy-MM-dd strings, which contain only digits
                // and hyphens.
                string fileType = "Application/msexcel";
                string fileName = "planning_syvinor_" + st + "_" + end + ".xlsx";

                // Position is reset so the response is read from the start. The workbook and
                // engine are released before returning, and the MemoryStream passes to the
                // FileStreamResult, which disposes it after writing the response.
                MemoryStream outputStream = new MemoryStream();
                workbook.SaveAs(outputStream);
                outputStream.Position = 0;

                workbook.Close();
                excelEngine.Dispose();

                return File(outputStream, fileType, fileName);
            }
        }
        catch(Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Same work dropdown, blank entry first, for the ContractorAuthToPay page.
    /// </summary>
    public IActionResult ContractorAuthToPay()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
            List<SelectListItem> workdrop = new List<SelectListItem>();
            workdrop.Add(new SelectListItem { Selected = true, Text = "", Value = "" });
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
            }
            ViewBag.workdrop = workdrop;
            return View();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Passes hdnChecked to the service unchanged as HiddenState, together with the usual work and
    /// date criteria, and renders the returned ContractorAuthPayModel list.
    /// </summary>
    public ActionResult GetContractorAuthToPayReport(int workId, string daterange, int hdnChecked)
    {
        try
        {
            DropdownListItems dropdwonListItems = new DropdownListItems(_configuration);

            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            searchCriteria.HiddenState = hdnChecked;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }

            var congtractorTypeWorkerCategoryViewList = new List<ContractorAuthPayModel>();
            congtractorTypeWorkerCategoryViewList = _reportService.GetContractorAuthToPayReport(searchCriteria);

            return PartialView("_ContractorAuthToPayListPartial", congtractorTypeWorkerCategoryViewList);

        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Rebuilds the assistance report for one work as a worksheet. Row 1 holds the title and row 3
    /// the headers Data to Notes. From row 4 comes one row per date key that has unplanned workers
    /// or notes, then each contractor with unplanned workers, then one row per assisted worker. The
    /// workbook is saved to TempDocs, read back, deleted and sent under a fixed name. Any failure,
    /// such as an id missing from the category or machine lookups, answers NoContent.
    /// </summary>
    public IActionResult ExcelDownLoad(int workId, string daterange)
    {

        try
        {
            

            // The lookups are put in ViewBag only to be read back later in this action, cast to
            // Dictionary<int, string>, when the category and machine columns are filled.
            Dictionary<int, string> categories = new Dictionary<int, string>();
            var categoryList = _categoryService.GetAll();
            foreach (var cat in categoryList)
            {
                categories.Add(cat.CategoryId, cat.Name);
            }
            ViewBag.Categories = categories;

            Dictionary<int, string> machines = new Dictionary<int, string>();
            var machineList = _machineService.GetAll();
            foreach (var machine in machineList)
            {
                machines.Add(machine.MachineId, machine.Alias);
            }
            ViewBag.Machines = machines;

            DropdownListItems dropdwonListItems = new DropdownListItems(_configuration);

            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }

            var congtractorTypeWorkerCategoryViewList = new List<WorkersAssistanceModelForList>();
            Dictionary<string, WorkersAssistanceReportViewModel> congtractorTypeWorkerCategoryViewModelList = _reportService.GetWorkersAssitanceReport(searchCriteria);

            var filename = Guid.NewGuid().ToString();
            string fileName = filename + ".xlsx";
            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                //Set the default application version as Excel 2013
                IApplication application = excelEngine.Excel;
                application.DefaultVersion = ExcelVersion.Excel2013;

                //Create a workbook with a worksheet
                IWorkbook workbook = application.Workbooks.Create(1);

                //Access first worksheet from the workbook instance
                IWorksheet worksheet = workbook.Worksheets[0];

                // The title uses the raw daterange text rather than the parsed dates.
                var work = _workService.GetWorkById(workId);
                worksheet.Range["A1"].Text = work.Abbreviation + "-" + work.Code + "-" + work.DisplayName + "          Informe d'assistencia del :  " + daterange;
                worksheet.Range["A1"].CellStyle.Font.Bold = true;

                worksheet.Range["A3"].Text = "Data";
                worksheet.Range["A3"].ColumnWidth = 20d;
                worksheet.Range["A3"].CellStyle.Font.Bold = true;

                worksheet.Range["B3"].Text = "Contractista";
                worksheet.Range["B3"].ColumnWidth = 30d;
                worksheet.Range["B3"].CellStyle.Font.Bold = true;

                worksheet.Range["C3"].Text = "Assistit";
                worksheet.Range["C3"].ColumnWidth = 20d;
                worksheet.Range["C3"].CellStyle.Font.Bold = true;

                worksheet.Range["D3"].Text = "Categories";
                worksheet.Range["D3"].CellStyle.Font.Bold = true;
                worksheet.Range["D3"].ColumnWidth = 20d;

                worksheet.Range["E3"].Text = "Màquines";
                worksheet.Range["E3"].ColumnWidth = 20d;
                worksheet.Range["E3"].CellStyle.Font.Bold = true;

                worksheet.Range["F3"].Text = "Notes";
                worksheet.Range["F3"].ColumnWidth = 30d;
                worksheet.Range["F3"].CellStyle.Font.Bold = true;

                worksheet.Range["A3:F3"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                worksheet.Range["A1:F1"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;

                // row is the next free worksheet row and only ever increases.
                int row = 4;
                foreach (var report in congtractorTypeWorkerCategoryViewModelList)
                {
                    // A date with no unplanned workers and null Notas is skipped; a date with only
                    // notes is written with a single space as its count.
                    if(report.Value.TotalNonPlanned > 0 || report.Value.Notas!=null)
                    {
                        worksheet.Range[row, 1].Text = report.Key;
                        
                        var charRange="A"+row.ToString()+":F" + row.ToString();
                        worksheet.Range[charRange].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

                        worksheet.Range[row, 2].Text = " ";
                        if (report.Value.TotalNonPlanned == 0)
                        {
                            worksheet.Range[row, 3].Text = " ";
                        }
                        else
                        {
                            worksheet.Range[row, 3].Text = report.Value.TotalNonPlanned.ToString();
                        }

                        worksheet.Range[row, 6].Text = report.Value.Notas;


                        row++;
                        // When the date has no contractor breakdown, row advances once more,
                        // leaving a blank row before the next date.
                        if (report.Value.WorkersCountByContractors.Count > 0)
                        {
                            foreach (var item in report.Value.WorkersCountByContractors)
                            {
                                // Contractors with zero unplanned workers get no rows at all, not
                                // even their name.
                                if (item.NonPlannedWorkers != 0)
                                {
                                    var charRange1 = "B" + row.ToString() + ":F" + row.ToString();
                                    worksheet.Range[charRange1].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

                                    worksheet.Range[row, 2].Text = item.ContractorName;
                                    worksheet.Range[row, 2].CellStyle.Font.Bold = true;
                                    worksheet.Range[row, 2].CellStyle.Font.Italic = true;
                                    worksheet.Range[row, 2].CellStyle.Font.Italic = true;
                                    if (item.NonPlannedWorkers != 0)
                                    {
                                        worksheet.Range[row, 3].Text = item.NonPlannedWorkers.ToString();
                                    }
                                    row++;
                                    foreach (var row1 in item.AssistedWorkers)
                                    {
                                        worksheet.Range[row, 2].Text = row1.WorkerName;
                                        worksheet.Range[row, 3].Text = row1.AssistedBy;


                                        string day = "";
                                        // Categories and Machines hold comma-separated ids. "3,5,"
                                        // splits into "3", "5" and an empty piece that is skipped;
                                        // each name is followed by ", ", and TrimEnd removes the
                                        // final separator, giving "name3, name5". An id that is
                                        // not a number throws FormatException, and one missing
                                        // from the lookup throws KeyNotFoundException. Both end in
                                        // NoContent.
                                        string[] receivers = row1.Categories.Split(',');
                                        for (int i = 0; i < receivers.Length; i++)
                                        {
                                            if (!string.IsNullOrEmpty(receivers[i]))
                                            {
                                                day += ((Dictionary<int, string>)ViewBag.Categories)[Convert.ToInt32(receivers[i])] + ", ";
                                            }

                                        }

                                        string machine = "";
                                        string[] machineIds = row1.Machines.Split(',');
                                        for (int i = 0; i < machineIds.Length; i++)
                                        {
                                            if (!string.IsNullOrEmpty(machineIds[i]))
                                            {
                                                machine += ((Dictionary<int, string>)ViewBag.Machines)[Convert.ToInt32(machineIds[i])] + ", ";
                                            }
                                        }

                                        worksheet.Range[row, 4].Text = day.TrimEnd(' ', ',');
                                        worksheet.Range[row, 5].Text = machine.TrimEnd(' ', ',');
                                        // The worker's own note wins. The plan note is used only
                                        // when WorkerNote equals the empty string and PlanNote
                                        // does not.
                                        var wnote = "";

                                        if (row1.WorkerNote != "")
                                        {
                                            wnote = row1.WorkerNote;
                                        }
                                        else if (row1.PlanNote != "")
                                        {
                                            wnote = row1.PlanNote;
                                        }

                                        worksheet.Range[row, 6].Text = wnote;
                                        row++;
                                    }

                                }
                            }
                        }
                        else
                        {
                            row++;
                        }

                    }
                }



                // Each call uses a fresh GUID file name, so two calls do not share a file. The
                // folder is created on first use.
                string webRootPath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
                if (!Directory.Exists(webRootPath))
                {
                    Directory.CreateDirectory(webRootPath);
                }
                string uploadsFolder = Path.Combine(webRootPath, fileName);
                FileStream fileStream = new FileStream(uploadsFolder, FileMode.Create, FileAccess.ReadWrite);
                workbook.SaveAs(fileStream);
                fileStream.Dispose();

            }

            string fullFilePath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
            string fullPath = Path.Combine(fullFilePath, fileName);

            string DowanloadFileName = "INFORME D'ASSISTÈNCIA DELS TREBALLADORS.xlsx";

            // Convert to Byte format
            byte[] FileBytes = System.IO.File.ReadAllBytes(fullPath);
            // The stream is closed before the delete, so this request holds no handle on the file.
            // The bytes already read stay valid after deletion, and nothing is left in TempDocs on
            // success.
            using (FileStream objfilestream = new FileStream(fullPath, FileMode.Open))
            {
                objfilestream.Close();
                FileInfo fileInfo = new FileInfo(fullPath);
                if (fileInfo.Exists)
                    fileInfo.Delete();
                return File(FileBytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", DowanloadFileName);
            }

        }
        catch (Exception ex)
        {
            return NoContent();
        }
    }

    /// <summary>
    /// Same work dropdown, blank entry first, for the notes report page.
    /// </summary>
    public IActionResult NotesReport()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
            List<SelectListItem> workdrop = new List<SelectListItem>();
            workdrop.Add(new SelectListItem { Selected = true, Text = "", Value = "" });
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
            }
            ViewBag.workdrop = workdrop;
            return View();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Renders the notes list for one work and date range from the service's dictionary. Its keys
    /// are the strings that the export writes under the Data header.
    /// </summary>
    public IActionResult ReportForNote(int workId, string daterange)
    {
        try
        {
            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }
            List<WorkersAuthorizationModelForList> congtractorTypeWorkerCategoryViewList = new List<WorkersAuthorizationModelForList>();
            Dictionary<string, NoteReportModelForList> congtractorTypeWorkerCategoryViewModelList = _reportService.GetNoteReport(searchCriteria);

            return PartialView("_NoteReportList", congtractorTypeWorkerCategoryViewModelList);

        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// Notes version of ExcelDownLoad, with three columns: date, contractor or worker name, and
    /// note. Unlike the assistance export, it writes every date key and every contractor whatever
    /// their counts. It uses the same save, read back, delete and send sequence, and any failure
    /// answers NoContent.
    /// </summary>
    public IActionResult NoteRepotExcelDownLoad(int workId, string daterange)
    {

        try
        {
            WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
            searchCriteria.WorkId = workId;
            if (!string.IsNullOrEmpty(daterange))
            {
                var dateRanges = daterange.Split('-');
                searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
            }

            List<WorkersAuthorizationModelForList> congtractorTypeWorkerCategoryViewList = new List<WorkersAuthorizationModelForList>();
            Dictionary<string, NoteReportModelForList> congtractorTypeWorkerCategoryViewModelList = _reportService.GetNoteReport(searchCriteria);

            var filename = Guid.NewGuid().ToString();
            string fileName = filename + ".xlsx";
            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                //Set the default application version as Excel 2013
                IApplication application = excelEngine.Excel;
                application.DefaultVersion = ExcelVersion.Excel2013;

                //Create a workbook with a worksheet
                IWorkbook workbook = application.Workbooks.Create(1);

                //Access first worksheet from the workbook instance
                IWorksheet worksheet = workbook.Worksheets[0];

                // The title again uses the raw daterange text.
                var work = _workService.GetWorkById(workId);
                worksheet.Range["A1"].Text = work.Abbreviation + "-" + work.Code + "-" + work.DisplayName + "          Nota Informe de la :  " + daterange;
                worksheet.Range["A1"].CellStyle.Font.Bold = true;

                worksheet.Range["A3"].Text = "Data";
                worksheet.Range["A3"].ColumnWidth = 20d;
                worksheet.Range["A3"].CellStyle.Font.Bold = true;

                worksheet.Range["B3"].Text = "Contractista";
                worksheet.Range["B3"].ColumnWidth = 30d;
                worksheet.Range["B3"].CellStyle.Font.Bold = true;

                worksheet.Range["C3"].Text = "Notas";
                worksheet.Range["C3"].ColumnWidth = 30d;
                worksheet.Range["C3"].CellStyle.Font.Bold = true;

                worksheet.Range["A3:C3"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                worksheet.Range["A1:C1"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;

                int row = 4;
                foreach (var report in congtractorTypeWorkerCategoryViewModelList)
                {
                    worksheet.Range[row, 1].Text = report.Key;

                    var charRange = "A" + row.ToString() + ":C" + row.ToString();
                    worksheet.Range[charRange].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

                    worksheet.Range[row, 2].Text = " ";
                    worksheet.Range[row, 3].Text = report.Value.Note;


                    row++;
                    // A date with no contractors gets a blank row after it. Otherwise each
                    // contractor's name row is followed by one row per WorkersNote entry, using
                    // the same worker-note-first choice as the assistance export.
                    if (report.Value.WorkersCountByContractors.Count > 0)
                    {
                        foreach (var item in report.Value.WorkersCountByContractors)
                        {
                            {
                                var charRange1 = "B" + row.ToString() + ":C" + row.ToString();
                                worksheet.Range[charRange1].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

                                worksheet.Range[row, 2].Text = item.ContractorName;
                                worksheet.Range[row, 2].CellStyle.Font.Bold = true;
                                worksheet.Range[row, 2].CellStyle.Font.Italic = true;
                                worksheet.Range[row, 2].CellStyle.Font.Italic = true;
                                
                                row++;
                                foreach (var row1 in item.WorkersNote)
                                {
                                    worksheet.Range[row, 2].Text = row1.WorkerName;
                                    var wnote = "";

                                    if (row1.WorkerNote != "")
                                    {
                                        wnote = row1.WorkerNote;
                                    }
                                    else if (row1.PlanNote != "")
                                    {
                                        wnote = row1.PlanNote;
                                    }

                                    worksheet.Range[row, 3].Text = wnote;
                                    row++;
                                }
                            }
                        }
                    }
                    else
                    {
                        row++;
                    }
                }



                string webRootPath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
                if (!Directory.Exists(webRootPath))
                {
                    Directory.CreateDirectory(webRootPath);
                }
                string uploadsFolder = Path.Combine(webRootPath, fileName);
                FileStream fileStream = new FileStream(uploadsFolder, FileMode.Create, FileAccess.ReadWrite);
                workbook.SaveAs(fileStream);
                fileStream.Dispose();

            }

            string fullFilePath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
            string fullPath = Path.Combine(fullFilePath, fileName);

            string DowanloadFileName = "Informe de nota.xlsx";

            // Convert to Byte format
            byte[] FileBytes = System.IO.File.ReadAllBytes(fullPath);
            using (FileStream objfilestream = new FileStream(fullPath, FileMode.Open))
            {
                objfilestream.Close();
                FileInfo fileInfo = new FileInfo(fullPath);
                if (fileInfo.Exists)
                    fileInfo.Delete();
                return File(FileBytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", DowanloadFileName);
            }

        }
        catch (Exception ex)
        {
            return NoContent();
        }
    }

    /// <summary>
    /// Returns the work dropdown, blank entry first, as JSON instead of placing it in ViewBag.
    /// </summary>
    public ActionResult GetAllANEXO()
    {
        try
        {
            var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
            List<SelectListItem> workdrop = new List<SelectListItem>();
            workdrop.Add(new SelectListItem { Selected = true, Text = "", Value = "" });
            foreach (var work in works)
            {
                var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

                var listItem = new SelectListItem
                {
                    Text = fullname,
                    Value = work.WorkId.ToString()
                };
                workdrop.Add(listItem);
            }
            var result= workdrop;
            return Json(result);
        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            throw ex;
        }
    }

    /// <summary>
    /// No blank entry and no try/catch: the list starts with the first work by Code, and a failure
    /// in GetAllWorks reaches the framework directly.
    /// </summary>
    public IActionResult AttendanceReport()
    {
        var works = _workService.GetAllWorks(null).OrderBy(x => x.Code).ToList();
        List<SelectListItem> workdrop = new List<SelectListItem>();
        foreach (var work in works)
        {
            var fullname = work.Abbreviation + " - " + work.Code + " - " + work.DisplayName;

            var listItem = new SelectListItem
            {
                Text = fullname,
                Value = work.WorkId.ToString()
            };
            workdrop.Add(listItem);
        }
        ViewBag.workdrop = workdrop;
        return View();
    }

    /// <summary>
    /// Two modes share this action. With isExcel it only streams a workbook saved by an earlier
    /// call; the file is found by the underscore form of its GUID, must lie inside TempDocs and is
    /// left there. Otherwise it totals planned and assisted counts for the chosen works and dates,
    /// builds a bar and a pie chart definition, saves a workbook to TempDocs and renders the list
    /// partial, whose model carries the file name for that later call. Failures in both modes are
    /// logged and answer NoContent.
    /// </summary>
    public IActionResult ReportForAttendance(int[] workIds, string daterange, bool isExcel = false, string downloadFile = "")
    {
        try
        {
            if (isExcel)
            {
                downloadFile = downloadFile.Replace('_', '-');
                if (!string.IsNullOrEmpty(downloadFile))
                {
                    string webRootPath = Path.Combine(_hostingEnv.ContentRootPath.ToString(), "TempDocs");
                    string fullFilePath = Path.Combine(webRootPath, downloadFile + ".xlsx");
                    if (!IsInsideFolder(webRootPath, fullFilePath))
                    {
                        return NoContent();
                    }
                    string downalodFileName = "Informe d'assistència.xlsx";
                    byte[] FileBytes = System.IO.File.ReadAllBytes(fullFilePath);
                    using (FileStream objfilestream = new FileStream(fullFilePath, FileMode.Open))
                    {
                        return File(FileBytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", downalodFileName);
                    }
                }
                return NoContent();
            }
            else
            {

                AttendanceReportViewModel reportViewModel = new AttendanceReportViewModel();

                WorkersAssistanceSearchCriteria searchCriteria = new WorkersAssistanceSearchCriteria();
                searchCriteria.WorkIds = workIds;
                if (!string.IsNullOrEmpty(daterange))
                {
                    var dateRanges = daterange.Split('-');
                    searchCriteria.FromDate = Convert.ToDateTime(dateRanges[0], CultureInfo.GetCultureInfo("es"));
                    searchCriteria.ToDate = Convert.ToDateTime(dateRanges[1] + " 23:59:00", CultureInfo.GetCultureInfo("es"));
                }

                // Looks up each work for its display text and builds the comma-separated id
                // string, so {3, 7} gives "3,7".
                if(workIds != null && workIds.Count() > 0)
                {
                    reportViewModel.selectedWorkList = new string[workIds.Count()];
                    int j = 0;
                    foreach(var workId in workIds)
                    {
                        var work = _workService.GetWorkById(workId);
                        reportViewModel.selectedWorkList[j] = work.Abbreviation + "-" + work.Code + "-" + work.DisplayName;

                        searchCriteria.WorkIdsWithCommas = searchCriteria.WorkIdsWithCommas + workId.ToString() + ",";
                        j++;
                    }
                    searchCriteria.WorkIdsWithCommas = searchCriteria.WorkIdsWithCommas.TrimEnd(',');
                }

                var result = _reportService.GetAttendanceReport(searchCriteria);

                // A null workIds makes Count() throw here, and the catch turns that into
                // NoContent.
                reportViewModel.selectWorkCount = workIds.Count();

                // Missing dates default to now. The cast truncates TotalDays + 1: a one-day range
                // runs from midnight to 23:59, giving 0.999 + 1 and a count of 1, while a
                // three-day range gives 3.999 and a count of 3.
                var fromDate = searchCriteria.FromDate ?? DateTime.Now;
                DateTime start = Convert.ToDateTime(fromDate);
                DateTime end = Convert.ToDateTime(searchCriteria.ToDate ?? DateTime.Now);
                double days = (end - start).TotalDays + 1;

                reportViewModel.selecterDateCount = (int)days;
                reportViewModel.PlannedCount = 0;
                reportViewModel.assitedByUser = new List<AssistedUser>();

                List<string> userNames = new List<string>();
                List<int> plotData = new List<int>();

                // Each service row is one AssistedBy value with its AssistedByCount. The planned
                // and assisted totals are summed over all rows.
                foreach (var data in result)
                {
                    reportViewModel.assitedByUser.Add(new AssistedUser()
                    {
                        userName = string.IsNullOrEmpty(data.AssistedBy) ? "-" : data.AssistedBy,
                        assistedCount = data.AssistedByCount
                    });

                    // The chart labels take AssistedBy as returned, while the model rows and the
                    // workbook show "-" in place of an empty value.
                    userNames.Add(data.AssistedBy);
                    plotData.Add(data.AssistedByCount);
                    if (data.PlannedCount != 0)
                    {
                        reportViewModel.PlannedCount = reportViewModel.PlannedCount + data.PlannedCount;
                    }
                    if (data.AssistanceCount != 0)
                    {
                        reportViewModel.AssistanceCount = reportViewModel.AssistanceCount + data.AssistanceCount;
                    }
                }

                // Two bars compare the planned and assisted totals, in blue and red.
                BarGraph barGraph = new BarGraph();
                barGraph.type = "bar";
                barGraph.data = new GraphData();
                barGraph.options = new GraphOptions();
                barGraph.options.title.text = "Treballadors Planificats | Assistits - Del " + String.Format("{0:dd/MM/yyyy}", start) + " al " + String.Format("{0:dd/MM/yyyy}", end);

                barGraph.data.labels = new List<string>
                {
                    "Planificats",
                    "Assistits",

                };

                GraphInnerData graphInnerData = new GraphInnerData();
                graphInnerData.data = new List<int> { reportViewModel.PlannedCount, reportViewModel.AssistanceCount};
                graphInnerData.label = "";
                graphInnerData.borderWidth = 1;
                graphInnerData.backgroundColor = new List<string> { "blue", "red" };
                graphInnerData.borderColor = new List<string> { "blue", "red" };

                barGraph.data.datasets = new List<GraphInnerData>();
                barGraph.data.datasets.Add(graphInnerData);

                ViewBag.Plot1 = JsonConvert.SerializeObject(barGraph);

                PieGraph pieGraph = new PieGraph();
                pieGraph.type = "pie";
                pieGraph.data = new GraphData();
                pieGraph.options = new GraphOptions();
                pieGraph.options.title.text = "PRENDRE D'ASSISTÈNCIA - Del " + String.Format("{0:dd/MM/yyyy}", start) + " al " + String.Format("{0:dd/MM/yyyy}", end);
                pieGraph.data.labels = userNames;

                GraphInnerData graphInnerData1 = new GraphInnerData();
                graphInnerData1.data = plotData;
                graphInnerData1.label = "Treballador Planificats | Assistits - Del " + String.Format("{0:dd/MM/yyyy}", start) + " al " + String.Format("{0:dd/MM/yyyy}", end);
                graphInnerData1.borderWidth = 1;
                // Colors cycle through the ten names, so twelve slices use indices 0 to 9 and then
                // 0 and 1 again.
                int n = plotData.Count;
                string[] colors = { "blue", "green", "yellow", "red", "orange", "purple", "pink", "brown", "skyblue", "applegreen" };
                List<string> bColors = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    bColors.Add(colors[i % 10]);
                }
                graphInnerData1.backgroundColor = bColors;
                graphInnerData1.borderColor = bColors;

                pieGraph.data.datasets = new List<GraphInnerData>();
                pieGraph.data.datasets.Add(graphInnerData1);

                ViewBag.Plot2 = JsonConvert.SerializeObject(pieGraph);

                // The file on disk keeps the GUID's dashes, while the model gets underscores,
                // which the isExcel branch turns back into dashes.
                var filename = Guid.NewGuid().ToString();
                reportViewModel.ExcelFileName = filename.Replace('-', '_');
                string fileName = filename + ".xlsx";
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    //Set the default application version as Excel 2013
                    IApplication application = excelEngine.Excel;
                    application.DefaultVersion = ExcelVersion.Excel2013;

                    //Create a workbook with a worksheet
                    IWorkbook workbook = application.Workbooks.Create(1);

                    //Access first worksheet from the workbook instance
                    IWorksheet worksheet = workbook.Worksheets[0];

                    worksheet.Range["A1:N1"].Merge();
                    // The dates are appended with their default ToString, time included; an unset
                    // date adds nothing.
                    worksheet.Range["A1:N1"].Text = "Informe Esradistic d'Assistencis del" + searchCriteria.FromDate + " ad " + searchCriteria.ToDate;



                    // The summary block puts the work count in B3 and the day count in B4, then
                    // the planned and assisted totals in B5:B6, which the column chart below
                    // reads.
                    worksheet.Range["A3"].Text = "Obres";
                    worksheet.Range["B3"].Value = reportViewModel.selectWorkCount.ToString();
                    worksheet.Range["A4"].Text = "Total dies";
                    worksheet.Range["B4"].Value = reportViewModel.selecterDateCount.ToString();
                    worksheet.Range["A4:B4"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    worksheet.Range["A5"].Text = "Planificats";
                    worksheet.Range["B5"].Value = (reportViewModel.PlannedCount).ToString();

                    worksheet.Range["A6"].Text = "Assistits";
                    worksheet.Range["B6"].Value = reportViewModel.AssistanceCount.ToString();

                    worksheet.Range["A8"].Text = "Detall Prendre d'Assistencia";
                    worksheet.Range["A8:B8"].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;


                    var cell = "A9";
                    var cell2 = "B9";

                    // rowc is the row being written. After the loop it points one past the data
                    // and receives the Total. Four rows fill rows 9 to 12, and row 13 gets "Total"
                    // with =SUM(B9:B12); the other totals are computed in C# instead of by a
                    // formula.
                    int rowc = 9;
                    foreach (var data in result)
                    {
                        worksheet.Range[cell].Text = string.IsNullOrEmpty(data.AssistedBy) ? "-" : data.AssistedBy;
                        worksheet.Range[cell2].Value = data.AssistedByCount.ToString();
                        rowc++;
                        cell = "A" + rowc.ToString();
                        cell2 = "B" + rowc.ToString();
                    }

                    worksheet.Range[cell + ":" + cell2].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

                    worksheet.Range[cell].Text = "Total";
                    worksheet.Range[cell2].Formula = "=SUM(B9:B" + (rowc - 1).ToString() + ")";
                    // Bolds the fixed block A1:A20 whatever the number of rows written.
                    worksheet.Range["A1:A20"].CellStyle.Font.Bold = true;




                    worksheet.Range["D3"].Text = "Llista d'Obres";

                    int workRow = 4;
                    // Work names go down column D from row 4, one per selected work, beside the
                    // summary block.
                    foreach (var item in reportViewModel.selectedWorkList)
                    {
                        worksheet.Range["D" + workRow.ToString()].Value = item;
                        workRow++;
                    }

                    #region Pie Chart
                    //Create chart instance
                    IChartShape chart = worksheet.Charts.Add();
                    chart.ChartType = ExcelChartType.Pie;
                    chart.ChartTitle = "Pie Chart";
                    // The pie reads only the per-person rows, A9 down to the last data row, and
                    // leaves out the Total row.
                    var dataRange = "A9:B" + (rowc - 1).ToString();
                    chart.DataRange = worksheet[dataRange];
                    chart.IsSeriesInRows = false;
                    // Both charts sit in columns 8 to 13, the pie in rows 2 to 18 and the column
                    // chart in rows 20 to 38, whatever the table's length.
                    chart.TopRow = 2;
                    chart.LeftColumn = 8;
                    chart.BottomRow = 18;
                    chart.RightColumn = 13;



                    //Create chart instance
                    IChartShape columnChart = worksheet.Charts.Add();
                    columnChart.ChartType = ExcelChartType.Column_Clustered;
                    columnChart.ChartTitle = "chartcol Chart";
                    columnChart.DataRange = worksheet["A5:B6"];
                    columnChart.TopRow = 20;
                    columnChart.LeftColumn = 8;
                    columnChart.BottomRow = 38;
                    columnChart.RightColumn = 13;
                    #endregion

                    // Saving excel document
                    string webRootPath = Path.Combine(new string[] { _hostingEnv.ContentRootPath.ToString() });
                    string uploadsFolder = Path.Combine(webRootPath, "TempDocs");
                    if (!Directory.Exists(uploadsFolder))
                    {
                        Directory.CreateDirectory(uploadsFolder);
                    }
                    string filePath = Path.Combine(uploadsFolder, fileName);
                    FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    workbook.SaveAs(fileStream);
                    fileStream.Dispose();

                }




                // The workbook is already on disk when the partial renders, so the name in
                // ExcelFileName can be downloaded at once.
                return PartialView("_AttendanceReportList", reportViewModel);
            }
        }
        catch (Exception ex)
        {
            _logger.LogInformation(ex.Message);
            _logger.LogInformation(ex.StackTrace);
            return NoContent();
                
        }
    }


    /// <summary>
    /// Every member is a string, so dates and counts must be formatted before they are stored;
    /// nothing in this class converts them.
    /// </summary>
    public class ReportDW
    {
        public string Title { get; set; }
        public string Plandate { get; set; }
        public string Contractor { get; set; }
        public string Assisted { get; set; }
        public string Categories { get; set; }
        public string Machines { get; set; }

        public string Notes { get; set; }

    }
}
