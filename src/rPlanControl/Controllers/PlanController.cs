/*
 * Serves the work-planning screens: it fills dropdowns of unfinished works, renders partial views
 * with contractor trees and worker lists, and saves plans and day work. SaveWorkPlan stores a
 * Plan, then expands its date range into working days from the first calendar and writes a day
 * plan, worker copies, contractor links and a note for each day. The services are created from
 * configuration in the constructor. The session is captured at construction and supplies the
 * current user for saving. Most errors are logged and rethrown, but IsFirstPlan returns false on
 * failure and SaveWorkPlan only logs failed note saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Options;
using rPlanControl.bll;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Globals;
using rPlanControl.dal.Models;

namespace rPlanControl.Controllers
{
    public class PlanController : Controller
    {
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Taken once from the accessor when the controller is built; SaveWorkPlan reads the
        /// "CurrentUser" entry from it, while MonthlyPlan writes through this.HttpContext.Session
        /// instead.
        /// </summary>
        private readonly ISession _session;
        private readonly WorkService _workService;
        private readonly NoteService _noteService;
        private readonly CalendarService _calendarService;

        public PlanController(IConfiguration configuration, ILogger<PlanController> logger, IHttpContextAccessor httpContextAccessor)
        {
            _configuration = configuration;
            _logger = logger;
            // Requires an active request: if the accessor's HttpContext is null, construction
            // throws before any action runs.
            _session = httpContextAccessor.HttpContext.Session;
            _workService = new WorkService(_configuration);
            _noteService = new NoteService(_configuration);
            _calendarService = new CalendarService(_configuration);
        }
        public IActionResult Index()
        {
            return View();
        }

        public IActionResult WorkPlan(string st)
        {
            try
            {
                // Finished works are excluded and the rest are ordered by Code so the dropdown is
                // stable.
                var tmpWorkList = _workService.GetAllWorks().Where(m => m.Status != (int)WorkStates.Finished).OrderBy(m => m.Code).ToList();
                var workItems = new List<SelectListItem>();
                // A blank, preselected first entry means no work is chosen until the user picks
                // one.
                workItems.Add(new SelectListItem
                {
                    Selected = true,
                    Text = "",
                    Value = "",
                });
                foreach (Work wrk in tmpWorkList)
                {
                    // For example, Abbreviation "AB", Code "123" and DisplayName "Main" produce
                    // the text "AB - 123 - Main", while the value carries the WorkId.
                    var txt = wrk.Abbreviation + " - " + wrk.Code + " - " + wrk.DisplayName;
                    var item = new SelectListItem
                    {
                        Text = txt,
                        Value = wrk.WorkId.ToString()
                    };
                    workItems.Add(item);
                }
                ViewBag.workdrop = workItems;

                // An empty Plan backs the planning form; it is filled on the client and posted to
                // SaveWorkPlan.
                var data = new Plan();
                return View(data);
            }
            catch (Exception exception)
            {
                _logger.LogError(">>> Error planificando obra");
                _logger.LogError(exception.Message);
                _logger.LogInformation(exception.StackTrace);
                throw exception;
            }
        }

        public IActionResult DayWorkDetails(int workId)
        {
            var noteType = 1;

            // Notes are looked up with type 1 for this work; when no note is found, the
            // null-conditional leaves Notes null instead of throwing.
            var data = new DayWorksVM
            {
                Work = new Work { WorkId = workId },
                Notes = _noteService.GetNoteByKeyType(workId, noteType)?.Notes
            };

            var treeNodes = new ContractistesService(_configuration).GetContractorWorkHierarchy(workId);
            // Hierarchy rows become jsTree nodes, and a pid of 0 becomes "#", which jsTree reads
            // as a top-level node.
            var menus = treeNodes.Select(m => new JSTreeNode
            {
                id = m.id.ToString(),
                parent = m.pid == 0 ? "#" : m.pid.ToString(),
                text = m.name
            }).ToList();

            // The tree goes to the partial as a JSON string on the view model, not as objects.
            data.Tree = JsonConvert.SerializeObject(menus);

            return PartialView("_DayWorkDetails", data);
        }

        public void SaveDayWork(DayWorksVM data)
        {
            try
            {
                // Each worker is saved on its own, so an exception stops the loop after earlier
                // workers were already handed to the service.
                foreach (var worker in data.Workers)
                {
                    var dayWorkWorkerId = _workService.SaveDayWorkWorker(worker);
                }

            }
            catch(Exception exception)
            {
                _logger.LogError(">>> Error guardando dia de trabajo");
                _logger.LogError(exception.Message);
                _logger.LogInformation(exception.StackTrace);
                ViewBag.Error = exception.InnerException?.ToString() + " " + exception.Message;
                throw;
            }
        }

        public void SaveWorkPlan(Plan plan, string notes, DayWorksVM data)
        {
            // Logs both posted models in full as JSON before anything is saved.
            _logger.LogInformation(">>> SaveWorkPlan: Plan={plan}, DayWorksVM={data}", JsonConvert.SerializeObject(plan), JsonConvert.SerializeObject(data));

            try
            {
                // Expects a CurrentUserContext stored in the session under "CurrentUser"; its
                // UserId becomes the plan owner.
                var user = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                plan.CreatedDate = DateTime.Today;
                plan.UserId = user.UserId;

                var workId = plan.WorkId;

                // The plan is saved before the days are expanded, so a later failure in this
                // method leaves the plan stored.
                _workService.SaveWorkPlan(plan);

                // Both dates are nullable; a missing one throws InvalidOperationException here,
                // which the outer catch logs and rethrows.
                var sDate = plan.StartDate.Value;
                var eDate = plan.EndDate.Value;

                // Only the first calendar is used; First throws if no calendar exists.
                var calendar = _calendarService.GetAllCalendars().First();
                var calendarId = calendar.CalendarId;

                var validDateList = _calendarService.GetWorkingDays(sDate, eDate, calendarId, true);
                _logger.LogInformation(">>> WorkingDays:{validDateList}", JsonConvert.SerializeObject(validDateList));

                for (int i = 0; i < validDateList.Count; i++)
                {
                    var planDate = validDateList[i];

                    // IsPastPlan marks days before tomorrow; with today on the 10th, a 10th plan
                    // date is past (less than the 11th) and an 11th date is not.
                    var dayPlan = new DayPlan
                    {
                        PlanDate = planDate,
                        WorkId = workId,
                        Planned = true,
                        IsPastPlan = planDate < DateTime.Today.AddDays(1)
                    };

                    _logger.LogInformation(">>> SaveDayPlan:{dayPlan}", JsonConvert.SerializeObject(dayPlan));
                    var saveDayPlan = _workService.SaveDayPlan(dayPlan, false);

                    // Workers may be absent here; then no worker rows are written for any day.
                    if (data.Workers != null && data.Workers.Count > 0)
                    {
                        foreach (var dayWorkWorker in data.Workers)
                        {
                            // Each day gets its own clone of the posted worker with that day's
                            // PlanDate, and the clone is what gets saved.
                            var temp = dayWorkWorker.DeepClone<DayWorkWorker>();
                            temp.PlanDate = planDate;

                            _logger.LogInformation(">>> SaveDayWorkWorker:{temp}", JsonConvert.SerializeObject(temp));

                            _workService.SaveDayWorkWorker(temp);
                        }
                    }

                    // One instance is reused for every contractor of the day, with only
                    // ContractorId changed before each save.
                    var dayWorkContractor = new DayWorkContractor
                    {
                        PlanDate = planDate,
                        WorkId = workId
                    };

                    if (!String.IsNullOrEmpty(data.Contractors))
                    {
                        // Contractors arrive as a comma-separated id list; "3,7" saves the day
                        // once with id 3 and once with id 7, and a non-numeric entry throws a
                        // FormatException.
                        var listContractors = data.Contractors.Split(',');
                        foreach (var contractorId in listContractors)
                        {
                            dayWorkContractor.ContractorId = Convert.ToInt32(contractorId);
                            _logger.LogInformation(">>> SaveDayWorkContractor:{dwc}", JsonConvert.SerializeObject(dayWorkContractor));
                            _workService.SaveDayWorkContractor(dayWorkContractor);
                        }
                    }

                    // One note of type 5 is written per working day, all carrying the same notes
                    // text keyed by the work.
                    var note = new Note
                    {
                        TypeId = 5,
                        KeyId = workId,
                        NoteDate = planDate,
                        Notes = notes
                    };
                    // A failed note save is logged and skipped, so the remaining days are still
                    // planned.
                    try
                    {
                        _noteService.SaveNote(note);
                    }
                    catch (Exception ex)
                    {
                        var error = ex.Message;
                        _logger.LogError(error);
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(">>> Error guardando planificacion de obra");
                _logger.LogError(exception.Message);
                _logger.LogInformation(exception.StackTrace);
                ViewBag.Error = exception.InnerException?.ToString() + " " + exception.Message;
                throw;
            }
        }

        public IActionResult ContractorsTreeView(int workid)
        {
            try
            {
                // Same mapping as DayWorkDetails plus a "fa" icon; here the JSON is passed through
                // ViewBag rather than a model.
                var treeNodes = new ContractistesService(_configuration).GetContractorWorkHierarchy(workid);
                var menus = treeNodes.Select(m => new JSTreeNode
                {
                    id = m.id.ToString(),
                    parent = m.pid == 0 ? "#" : m.pid.ToString(),
                    text = m.name,
                    icon = "fa"
                }).ToList();

                ViewBag.Tree = JsonConvert.SerializeObject(menus);

                return PartialView("_ContractorsTreeView");
            }
            catch (Exception exception)
            {
                _logger.LogError(">>> Error generando vista arbol de contratistas");
                _logger.LogError(exception.Message);
                _logger.LogInformation(exception.StackTrace);
                throw exception;
            }
        }

        /// <summary>
        /// c is the subcontractor id and w the work id; f picks a filter where 1 keeps workers with
        /// a WorkId above 0, 2 keeps those with Status above 0, and any other value keeps all;
        /// cname is only passed on for display.
        /// </summary>
        public IActionResult GetWorkersBySubContractorAndWorkId(int c, int w, int f, string cname)
        {
            try
            {
                var tmpList = new WorkerService(_configuration).GetWorkersBySubContractorAndWorkIdForPlan(c, w);

                ViewBag.WorkId = w;

                var dropdowns = new DropdownListItems(_configuration);
                // Category and machine lists are loaded for the dropdowns inside the worker list
                // partial.
                ViewBag.Category = dropdowns.GetAllCategory();
                ViewBag.Machines = dropdowns.GetAllMachines();

                if (f == 1)
                    tmpList = tmpList.Where(m => m.WorkId > 0).ToList();
                if (f == 2)
                    tmpList = tmpList.Where(m => m.Status > 0).ToList();

                ViewBag.ContractorName = cname;
                ViewBag.ContractorId = c;

                return PartialView("_WorkWorkersList", tmpList);
            }
            catch (Exception exception)
            {
                _logger.LogError(">>> Error recuperando trabajadores de subcontratista en una obra");
                _logger.LogError(exception.Message);
                _logger.LogInformation(exception.StackTrace);
                throw exception;
            }
        }

        public IActionResult MonthlyPlan()
        {
            try
            {
                // Records "/Home/Home" as the current page in the session before the view is
                // shown.
                this.HttpContext.Session.SetString("CurrentPage", "/Home/Home");
                // Unlike WorkPlan, the list is not sorted here and the dropdown text is the Code
                // alone.
                var allWorks = _workService.GetAllWorks().Where(m => m.Status != (int)WorkStates.Finished).ToList();
                var workItems = new List<SelectListItem>();
                workItems.Add(new SelectListItem
                {
                    Selected = true,
                    Text = "",
                    Value = "",
                });
                foreach (Work wrk in allWorks)
                {
                    var item = new SelectListItem
                    {
                        Text = wrk.Code,
                        Value = wrk.WorkId.ToString()
                    };
                    workItems.Add(item);
                }
                ViewBag.workdrop = workItems;

                // The view is taken from the Work views folder by its full path, not from this
                // controller's folder.
                return View("~/Views/Work/MonthlyPlan.cshtml");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool CheckValidity(DateTime start, DateTime end, int workId)
        {
            _logger.LogInformation(">>> CheckValidity: start={start}, end={end}, workId={workId}", start, end, workId);

            try
            {
                // The result comes straight from the service; both the request and the result are
                // logged.
                var validity = _workService.CheckValidity(start, end, workId);

                _logger.LogInformation(">>> CheckValidity: start={start}, end={end}, workId={workId}, resultado={validity}", start, end, workId, validity);
                return validity; 
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error comprobando validez de obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        public PartialViewResult AddContractorModal(int workId)
        {
            try
            {
                var contractors = new DropdownListItems(_configuration);
                // Subcontractors are fetched for the work with null as the second argument.
                ViewBag.Contractors = contractors.GetWorkWorkerSubContractors(workId, null);

                return PartialView("~/Views/Work/_AddWorkContractorPartial.cshtml");
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error recuperando trabajadores de subcontratista en obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        public bool IsFirstPlan(int workId, int contractorId)
        {
            try
            {
                // Any exception is logged and turns into false, so a caller gets the same answer
                // for a failure as for a contractor that is not on its first plan.
                var isFirst = false;
                isFirst = _workService.IsInitialWokAssignment(workId, contractorId);
                _logger.LogInformation(">>> Consulta 1ra planificacion en obra [{workId}] de subcontratista [{contractorId}]: {isFirst}", workId, contractorId, isFirst);
                return isFirst;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error consultando 1ra planificacion en obra {workId} de subcontratista {contractorId}", workId, contractorId);
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }
    }
}
