/*
 * Handles works: listing and editing them, planning them on calendar days and weeks, and assigning
 * contractors and workers to a work and a day. Storage goes through WorkService and NoteService,
 * and contractor lookups go through ContractistesService and DropdownListItems. Contractor
 * assignments reach the views as jsTree JSON, which is a serialized list of JSTreeNode objects:
 * either the work's full hierarchy with checkboxes or a flat list of the day's assigned
 * contractors. The user's session holds shared state: the CurrentUser context, the PendingWorks
 * list refreshed after status changes, SyvinorID for the weekly views, and the work index filter,
 * search and toggle values. Weekly pages first compute a start date, then AssignWeekDates and
 * LoadContractorTreeView fill the seven day slots of a WeeklyWorksVM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using rPlanControl.bll;
using rPlanControl.bll.Authorization;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Globals;
using rPlanControl.dal.Models;
using rPlanControl.MultiLanguageResources;
using rPlanControl.ViewModel;
using SyvinorEnums = rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.Controllers
{
    /// <summary>
    /// Actions return views, partial views, JSON or plain values. Failure handling differs by
    /// action: several page actions redirect to Home/PageError, many data actions log and rethrow,
    /// and a few return false, 204 No Content or an empty string instead.
    /// </summary>
    public class WorkController : Controller
    {
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Captured once from the current HttpContext when the controller is built. CurrentUser,
        /// PendingWorks and SyvinorID are read through this reference, while MonthlyPlan and the
        /// work index state actions use HttpContext.Session directly.
        /// </summary>
        private readonly ISession _session;
        /// <summary>
        /// The work and note services are built from configuration for each controller instance,
        /// not injected. ContractistesService and DropdownListItems are instead created inside each
        /// action that needs them.
        /// </summary>
        private readonly WorkService _workService;
        private readonly NoteService _noteService;

        /// <summary>
        /// Builds both services from the injected configuration and captures the request's session.
        /// The accessor must have a current HttpContext at construction time, otherwise reading
        /// Session throws before any action runs.
        /// </summary>
        public WorkController(IConfiguration configuration,
            ILogger<WorkController> logger,
            IHttpContextAccessor httpContextAccessor)
        {
            _configuration = configuration;
            _logger = logger;
            _session = httpContextAccessor.HttpContext.Session;
            _workService = new WorkService(_configuration);
            _noteService = new NoteService(_configuration);
        }

        /// <summary>
        /// Opens the work edit page. A non-empty s identifies an existing work, whose data, type 1
        /// note, contractor tree and contractor lists are loaded. An empty s instead creates and
        /// saves a placeholder work owned by the current user. In both cases the AddEditWork view
        /// receives the full work list as Works; any exception redirects to Home/PageError.
        /// </summary>
        public IActionResult AddEditWork(string s)
        {
            try
            {
                Work work = new Work();
                int? wid;
                List<Work> works = _workService.GetAllWorks();

                WorkViewModel vm = new WorkViewModel { Work = new Work(), Works = works };
                var items = new DropdownListItems(_configuration).GetAllSubContractors();
                ViewBag.Contractors = items;

                if (!string.IsNullOrEmpty(s))
                {
                    // s is decrypted with Util.Decrypt and converted to an int work id. A
                    // decrypted value that is not numeric makes Convert.ToInt32 throw, which the
                    // catch turns into the error-page redirect.
                    wid = Convert.ToInt32(rPlanControl.Common.Util.Decrypt(s));
                    if (wid.HasValue)
                    {
                        work = _workService.GetWorkById(wid.Value);
                        // Work-level notes use type id 1 keyed by the work id alone, whereas the
                        // day-level actions use type id 5 keyed by work and date.
                        int typeid = 1;
                        var note = _noteService.GetNoteByKeyType(wid.Value, typeid);
                        if (note != null)
                            vm.Note = note;

                        vm.Work = work;

                        var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(wid.Value);

                        // Each hierarchy row becomes a jsTree node: a pid of 0 maps to the root
                        // marker #, and any other pid names the parent node's id. The label
                        // appends a span whose class list includes the row's status, together with
                        // the contractor-auth class and a data-triswitch attribute for the view's
                        // markup.
                        List<JSTreeNode> jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name + "<span class='ts " + m.status + " contractor-auth' data-triswitch='2'><i></i></span>",
                            icon = "fa fa-user"
                        }).ToList();


                        // The same JSON string is stored in vm.Tree and in ViewBag.tree, so view
                        // code reading either one sees an identical tree.
                        vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                        ViewBag.tree = vm.Tree;
                        var dropdown = new DropdownListItems(_configuration);
                        // This replaces the every-subcontractor list set near the top with the
                        // work-specific one. The broad list therefore reaches the view only when
                        // no existing work is loaded.
                        ViewBag.Contractors = dropdown.GetWorkWorkerSubContractors(wid.Value);

                        ViewBag.AssignedContractors = dropdown.GetWorkWorkerSubContractorsForDelete(wid.Value);
                    }
                }
                else
                {
                    // This branch needs a CurrentUser context in the session; a missing one throws
                    // on UserId and ends in the error redirect.
                    var userContext = _session.GetSession<CurrentUserContext>("CurrentUser");
                    var newWork = new Work();
                    newWork.InitialAdd = true;
                    newWork.CreatedBy = userContext.UserId;

                    // Abbreviation, Alias and DisplayName are stored as a single space rather than
                    // left unset.
                    newWork.Abbreviation = " ";
                    newWork.Alias = " ";
                    newWork.DisplayName = " ";
                    vm.Work = newWork;
                    // The placeholder is saved before the view renders and before the user has
                    // entered anything. Index and WorkIndexWorkList call DeleteEmptyWork before
                    // they list works.
                    _workService.SaveWork(vm.Work);
                }

                return View("AddEditWork", vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error agregando/editando obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Renders the full work list. It first calls DeleteEmptyWork. For a user context with
        /// RoleId 3 it then stores GetAllWorks(true) under PendingWorks, and it loads ExpireAlert
        /// from wwwroot/OtherConfiguration.json into ViewBag.ExpireAlertDays. WorkIndexWorkList
        /// repeats the same steps for its partial.
        /// </summary>
        public ActionResult Index()
        {
            try
            {
                _workService.DeleteEmptyWork();
                var userContext = _session.GetSession<CurrentUserContext>("CurrentUser");
                if (userContext != null && userContext.RoleId == 3)
                {
                    //Hay que recuperar la cuenta de obras que quedan por aceptar
                    var rworks = _workService.GetAllWorks(true);
                    _session.SetSession("PendingWorks", rworks);
                }

                // The file is read from disk on every call, with a path relative to the process
                // working directory. A missing or unreadable file throws and sends the user to
                // Home/PageError.
                string configData = System.IO.File.ReadAllText("wwwroot/OtherConfiguration.json");
                OtherConfig parameters = JsonConvert.DeserializeObject<OtherConfig>(configData);
                ViewBag.ExpireAlertDays = parameters.ExpireAlert;

                var works = _workService.GetAllWorks();

                return View(works);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error cargando index");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Returns the _WorkList partial with every work. Unlike Index, it does not call
        /// DeleteEmptyWork, refresh PendingWorks or load the expiry setting.
        /// </summary>
        public IActionResult WorkList()
        {
            try
            {
                var all = _workService.GetAllWorks();
                return PartialView("_WorkList", all);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error listando obras");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Reports whether the request still carries a UserId claim: chout is 1 when the claim is
        /// absent and 0 when it is present, sent as a JSON object with that single property. It
        /// checks the authenticated principal, not the session.
        /// </summary>
        public JsonResult SessionChecker()
        {
            var claim = this.HttpContext.User.Claims.FirstOrDefault(item => item.Type == rPlanControl.Common.Enum.ClaimProperty.UserId.ToString())?.Value;
            int chout = (claim == null) ? 1 : 0;
            return Json(new { chout });
        }

        /// <summary>
        /// Saves the posted work and, only if WorkService.SaveWork reports success, its note. The
        /// note is tied to the work through KeyId, which is read from work.WorkId after the save,
        /// with type id 1 and the current time; AddEditWork reads back the same type. The work
        /// object is returned so the caller sees whatever values the save left on it. A null note
        /// combined with a successful save throws, and every failure is logged and rethrown.
        /// </summary>
        public Work SaveWork(Work work, Note note)
        {
            try
            {
                _logger.LogInformation("Start ----- " + work.StartDate.ToString());
                _logger.LogInformation("End ----- " + work.EndDate.ToString());

                // Only a posted WorkId of 0 resets Status; any other id keeps whatever status was
                // posted.
                if (work.WorkId == 0)
                {
                    //la primera vez inicializa a Planificada
                    work.Status = 0;
                }

                // EmailConfigured is forced to true on every save, whatever the client sent.
                work.EmailConfigured = true;

                var isOk = _workService.SaveWork(work);

                if (isOk)
                {
                    note.KeyId = work.WorkId;
                    note.TypeId = 1;
                    note.NoteDate = DateTime.Now;

                    _noteService.SaveNote(note);
                }

                return work;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Only the plan is handed to WorkService. Failures are logged and rethrown with a bare
        /// throw, so the caller sees the original exception.
        /// </summary>
        public void SaveWorkPlan(Plan plan, string note)
        {
            try
            {
                _workService.SaveWorkPlan(plan);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando plan de obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Builds the month calendar feed from GetAllDayPlans(false). A day plan becomes an event
        /// only when GetAllDayPlansContractors has a row with the same PlanDate and WorkId, so
        /// plans without matching contractor rows stay off the calendar.
        /// </summary>
        public JsonResult GetMonthlyWorkCalendar()
        {
            try
            {
                var plans = _workService.GetAllDayPlans(false).ToList();
                var events = new List<object>();
                var dayContractors = _workService.GetAllDayPlansContractors().ToList();

                foreach (var plan in plans)
                {
                    var work = plan.Work;
                    // The CSS class comes from casting ColorId to BackgroundColor and using the
                    // enum name after the bg- prefix. A null ColorId falls back to the enum's zero
                    // value, so every event gets some bg- class.
                    var bGroundWork = "bg-" + ((SyvinorEnums.BackgroundColor)work.ColorId.GetValueOrDefault()).ToString();
                    bool showSubContractors = true;

                    // PlanDate is compared with ==, so a contractor row must match the plan's full
                    // DateTime value, time part included.
                    showSubContractors = dayContractors.Where(c => c.PlanDate == plan.PlanDate && c.WorkId == work.WorkId).Any();

                    if (showSubContractors)
                    {
                        // HasContractors is derived from ColorId being non-null, not from the
                        // contractor rows. Date and DisplayDate are the same day in yyyy-MM-dd and
                        // dd/MM/yyyy form.
                        events.Add(new
                        {
                            Id = plan.DayPlanId,
                            Title = work.Abbreviation,
                            PlanDate = plan.PlanDate,
                            Description = work.DisplayName,
                            ClassName = bGroundWork,
                            WorkId = work.WorkId,
                            HasContractors = (work.ColorId != null),
                            DisplayDate = plan.PlanDate.ToString("dd/MM/yyyy"),
                            Date = plan.PlanDate.ToString("yyyy-MM-dd"),
                        });
                    }
                }

                return Json(events);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error recuperando calendario mensual");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the id straight to WorkService with no try/catch, so an exception reaches the
        /// MVC pipeline without being logged here.
        /// </summary>
        public bool WorkWorkerExist(int Id)
        {
            return _workService.WorkWorkerExist(Id);
        }

        /// <summary>
        /// Direct pass-through to WorkService.DeleteWork with no error handling or return value.
        /// </summary>
        public void DeleteWork(int Id)
        {
            _workService.DeleteWork(Id);
        }

        /// <summary>
        /// Prepares the monthly planning page. It records /Home/Home as CurrentPage in the session
        /// and builds ViewBag.workdrop from the works whose status is not Finished.
        /// </summary>
        public IActionResult MonthlyPlan()
        {
            try
            {
                HttpContext.Session.SetString("CurrentPage", "/Home/Home");
                //coger todas las obras menos las canceladas
                var works = _workService.GetAllWorks().Where(m => m.Status != (int)WorkStates.Finished).ToList();
                List<SelectListItem> workList = new List<SelectListItem>();
                //Afegim un item buit al vector
                workList.Add(new SelectListItem { Selected = true, Text = "", Value = "" });

                foreach (var work in works)
                {
                    SelectListItem f = new SelectListItem();
                    // Each dropdown entry shows the work Code and posts back the WorkId as its
                    // value.
                    f.Text = work.Code;
                    f.Value = work.WorkId.ToString();

                    workList.Add(f);
                }

                ViewBag.workdrop = workList;

                return View();
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error en planificacion mensual");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Shows one day's planned works. date defaults to the current moment, and the works are
        /// those referenced by that day's plans. The selected work is workId when it is among them
        /// and otherwise the first work, so a workId planned only on another day leaves no
        /// selection. There is no try/catch, so failures surface without logging.
        /// </summary>
        public IActionResult DayWorks(DateTime? date = null, int? workId = null, bool? assigned = true)
        {
            _logger.LogInformation(">>> DayWorks: date={date}, workId={}, assigned={}", date, workId, assigned);
            DayWorksVM vm;
            var dmifecha = date ?? DateTime.Now;
            var plans = _workService.GetAllDayPlans(dmifecha);
            var works = plans.Select(m => m.Work).ToList();

            Work work = null;
            if (workId.HasValue)
                work = works.Find(m => m.WorkId == workId.Value);
            else
                work = works.FirstOrDefault();

            // DateStr is month-first MM-dd-yyyy, the same format the weekly actions use for their
            // DateStr.
            vm = new DayWorksVM { Works = works, Date = dmifecha, DateStr = dmifecha.ToString("MM-dd-yyyy") };
            var items = new List<SelectListItem>();
            // With no selected work, the model keeps only Works, Date and DateStr, and
            // ViewBag.Contractors stays an empty list.
            if (work is not null)
            {
                vm.Work = work;
                vm.WorkId = work.WorkId;

                // Only an explicit true shows the flat assigned list; false and null both take the
                // hierarchy branch. In the flat list every node is a root with its checkbox
                // ticked.
                if (assigned == true)
                {
                    var assignedContractors = _workService.GetAssignedContractorsForWorkDay(work.WorkId, dmifecha);
                    var jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                    {
                        id = m.SubContractorId.ToString(),
                        parent = "#",
                        text = m.Name,
                        icon = "fa",
                        state = new FlatTreeAttribute
                        {
                            @checked = true
                        }
                    }).ToList();

                    vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                }
                else
                {
                    // Recuperamos todos los contratistas asignados a la obra
                    // "assignedContractors" es un plano que recuperar la lista de ids de contratistas asignados a la obra
                    // sin jerarquias
                    var assignedContractors = _workService.GetContractorsForWorkDay(work.WorkId, dmifecha);

                    // Recuperamos todos los contratistas
                    var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(work.WorkId);

                    // The full hierarchy keeps its parent links, and a node is ticked only when
                    // its id is in the day's contractor id list from GetContractorsForWorkDay.
                    var jsTreeNodes = all.Select(m => new JSTreeNode
                    {

                        id = m.id.ToString(),
                        parent = m.pid == 0 ? "#" : m.pid.ToString(),
                        text = m.name,
                        icon = "fa",
                        state = new FlatTreeAttribute
                        {
                            @checked = assignedContractors.Contains(m.id)
                        }
                    }).ToList();

                    vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                }

                // The day note uses type id 5 and is looked up by work id and the day's date.
                int typeid = 5;
                vm.Note = _noteService.GetNoteByKeyType(work.WorkId, typeid, dmifecha);
                ViewBag.WorkName = work.Alias;
                items = new DropdownListItems(_configuration).GetWorkWorkerSubContractors(work.WorkId);
            }
            ViewBag.Contractors = items;
            // The same action serves XMLHttpRequest calls with the _DayWorksPanel partial and
            // normal navigation with the full view.
            if (Request.Headers["x-requested-with"] == "XMLHttpRequest")
                return PartialView("_DayWorksPanel", vm);
            else
                return View(vm);
        }

        /// <summary>
        /// Partial detail of one work on one day, using the same two tree modes as DayWorks. The
        /// work is loaded by id whether or not it is planned that day. The note lookup receives
        /// date as passed, possibly null, while the contractor lookups use fecha, which falls back
        /// to the current moment.
        /// </summary>
        public IActionResult DayWorkDetails(int workId, DateTime? date = null, bool? assigned = true)
        {
            try
            {
                var work = _workService.GetWorkById(workId);
                int typeid = 5;
                var vm = new DayWorksVM { Work = work, Note = _noteService.GetNoteByKeyType(workId, typeid, date) };
                var fecha = date ?? DateTime.Now;
                if (assigned == true)
                {
                    var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, fecha);
                    var jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                    {
                        id = m.SubContractorId.ToString(),
                        parent = "#",
                        text = m.Name,
                        icon = "fa",
                        state = new FlatTreeAttribute
                        {
                            @checked = true
                        }
                    }).ToList();

                    vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                }
                else
                {
                    // Recuperamos todos los contratistas asignados a la obra
                    // "assignedContractors" es un plano que recuperar la lista de ids de contratistas asignados a la obra
                    // sin jerarquias
                    var assignedContractors = _workService.GetContractorsForWorkDay(workId, fecha);
                    // Recuperamos todos los contratistas
                    var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(workId);
                    var jsTreeNodes = all.Select(m => new JSTreeNode
                    {
                        id = m.id.ToString(),
                        parent = m.pid == 0 ? "#" : m.pid.ToString(),
                        text = m.name,
                        icon = "fa",
                        state = new FlatTreeAttribute
                        {
                            @checked = assignedContractors.Contains(m.id)
                        }
                    }).ToList();

                    vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                }

                var items = new DropdownListItems(_configuration).GetWorkWorkerSubContractors(workId);
                ViewBag.Contractors = items;

                return PartialView("_DayWorkDetails", vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error en detalle de obra [{workId}] del dia", workId);
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Saves the day panel. The DayPlan for the posted WorkId and date is written first, and
        /// only when that returns true are the workers, contractor changes and day note saved, in
        /// that order. The session must hold a CurrentUser, whose Codigo is stamped on assisted
        /// workers. Any failure is logged and rethrown.
        /// </summary>
        public void SaveDayWork(DayWorksVM data)
        {
            try
            {
                var userContext = _session.GetSession<CurrentUserContext>("CurrentUser");
                string codigo = userContext.Codigo;
                int wid = data.WorkId;
                // DateStr is converted with Convert.ToDateTime, and the resulting value is used
                // for the plan, the contractor rows and the note.
                DateTime date = Convert.ToDateTime(data.DateStr);

                var dayplan = new DayPlan
                {
                    PlanDate = date,
                    WorkId = wid,
                    Planned = true
                };

                // The day panel passes true as the second SaveDayPlan argument, while
                // SaveWorkForWeek passes false.
                var status = _workService.SaveDayPlan(dayplan, true);

                if (status)
                {
                    // Guardamos los Works
                    if (data != null && data.Workers != null)
                    {
                        foreach (var item in data.Workers)
                        {
                            // For a worker marked as assisting, AssistedBy keeps any existing
                            // value and gets the current user's Codigo only when it is blank.
                            // Clearing the assist also clears AssistedBy. Every worker is saved
                            // with its own call either way.
                            if (item.AssistStatus == true)
                            {
                                // Indicar el Planner que realiza la operacion una sola vez
                                if (string.IsNullOrEmpty(item.AssistedBy))
                                {
                                    item.AssistedBy = codigo;
                                }
                                //indica si la modificacion del trabajador se ha hecho desde el movil
                                item.AssistFromMobile = 0;
                            }
                            else
                            {
                                item.AssistedBy = "";
                            }

                            var dwid = _workService.SaveDayWorkWorker(item);
                        }
                    }

                    // Guardamos los contratistas
                    var dwc = new DayWorkContractor
                    {
                        PlanDate = date,
                        WorkId = wid,

                    };

                    // Removals run before additions, and the single dwc object is passed to the
                    // service as dwc.DeepClone() on each call. An id listed in both strings
                    // therefore ends up saved: with UnplanContractors 4,9 and NewContractors 9,
                    // contractors 4 and 9 are deleted and then 9 is saved again. A non-numeric
                    // entry throws and stops the remaining steps, including the note.
                    if (!string.IsNullOrEmpty(data.UnplanContractors))
                    {
                        var unplanContractorsLs = data.UnplanContractors.Split(','); //borrado

                        foreach (var item in unplanContractorsLs)
                        {
                            dwc.ContractorId = Convert.ToInt32(item);
                            var cloneDwc = dwc.DeepClone();
                            _workService.DeleteDayWorkContractor(cloneDwc);
                        }
                    }

                    if (!string.IsNullOrEmpty(data.NewContractors))
                    {
                        var newContractorsLs = data.NewContractors.Split(','); //inserts

                        foreach (var item in newContractorsLs)
                        {
                            dwc.ContractorId = Convert.ToInt32(item);
                            var cloneDwc = dwc.DeepClone();
                            _workService.SaveDayWorkContractor(cloneDwc);
                        }
                    }

                    // The note reuses the NoteId posted in data.Note, so data.Note must be
                    // non-null. Its text comes from data.Notes, and it is keyed by the work id
                    // with type 5 and the plan date.
                    var note = new Note
                    {
                        NoteId = data.Note.NoteId,
                        KeyId = wid,
                        TypeId = 5,
                        NoteDate = date,
                        Notes = data.Notes
                    };
                    _noteService.SaveNote(note);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando obra en el dia");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Guardado de una obra en semana
        /// </summary>
        public bool SaveWorkForWeek(DateTime datestr, string workList = "", string dateList = "", int workId = 0, int diff = 0)
        {
            // Plans works on days of the week starting at datestr, choosing one of three modes in
            // order. First, a non-empty workList creates a DayPlan for every pair of dateList
            // offset and work id. Otherwise, workId with a positive diff plans datestr plus diff -
            // 1 days. Otherwise, a positive workId plans datestr itself. Only the last SaveDayPlan
            // result is returned, and any exception, including a parse failure, is logged and
            // turned into false.
            try
            {
                bool result = false;

                string[] works = (!string.IsNullOrEmpty(workList)) ? workList.Split(',') : null;
                string[] dates = (!string.IsNullOrEmpty(dateList)) ? dateList.Split(',') : null;
                if (works != null)
                {
                    // dateList entries are day offsets added to datestr. With workList 3,8 and
                    // dateList 0,2 this saves four plans: works 3 and 8 on datestr and on datestr
                    // plus two days. It returns the result for work 8 on the second of those days.
                    // A workList with an empty dateList leaves dates null, so this loop throws and
                    // the catch returns false.
                    foreach (var itemDate in dates)
                    {
                        foreach (var itemWork in works)
                        {
                            var dayplan = new DayPlan
                            {
                                PlanDate = datestr.AddDays(int.Parse(itemDate)),
                                WorkId = int.Parse(itemWork),
                                Planned = true
                            };

                            result = _workService.SaveDayPlan(dayplan, false);
                        }
                    }
                }
                else if (workId > 0 && diff > 0)
                {
                    // diff is one-based: diff 1 plans datestr itself and diff 3 plans two days
                    // later.
                    var dayplan = new DayPlan
                    {
                        PlanDate = datestr.AddDays(diff - 1),
                        WorkId = workId,
                        Planned = true
                    };

                    result = _workService.SaveDayPlan(dayplan, false);

                }
                else if (workId > 0)
                {
                    // With no workList and no positive diff, the work is planned on datestr. A
                    // workId of 0 or less reaches none of the branches and returns false.
                    var dayplan = new DayPlan
                    {
                        PlanDate = datestr,
                        WorkId = workId,
                        Planned = true
                    };

                    result = _workService.SaveDayPlan(dayplan, false);
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando obra en la semana");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Guardado de nuevos contratistas en obra
        /// </summary>
        public bool SaveWorkContractorNew(int workId, int contractorId, int? parentid, string contractorIds)
        {
            // Links contractors to a work as active rows. With contractorIds, each comma-separated
            // id is saved with isactive true and no ParentId, and the method returns true whatever
            // the individual saves reported. Without contractorIds, the single contractorId is
            // saved, with ParentId when parentid has a value, and that save's result is returned.
            // An id that is not numeric throws partway, after earlier ids were saved, and is
            // rethrown.
            _logger.LogInformation("--> SaveWorkContractorNew: workId={workId}, contractorId={contractorId}, parentId={parentid}, contractorIds={contractorIds}", workId, contractorId, parentid, contractorIds);
            try
            {
                var items = new DropdownListItems(_configuration);
                bool result = false;
                if (!string.IsNullOrEmpty(contractorIds))
                {
                    var cofLs = contractorIds.Split(',');

                    foreach (var cof in cofLs)
                    {
                        var fnav = new WorkContractor
                        {
                            ContractorId = int.Parse(cof),
                            WorkId = workId,
                            isactive = true
                        };

                        result = _workService.SaveWorkContractor(fnav);
                    }

                    // recuperuam els treeview
                    var childrens = items.GetWorkWorkerSubContractors(workId);
                    ViewBag.Contractors = childrens;

                    var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                    ViewBag.AssignedContractors = parentss;

                    return true;
                }
                else
                {
                    var fnav = new WorkContractor
                    {
                        ContractorId = contractorId,
                        WorkId = workId,
                        isactive = true
                    };
                    if (parentid != null && parentid.HasValue)
                    {
                        fnav.ParentId = parentid;
                    }

                    result = _workService.SaveWorkContractor(fnav);

                    // recuperuam els treeview
                    var childrens = items.GetWorkWorkerSubContractors(workId);
                    ViewBag.Contractors = childrens;

                    var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                    ViewBag.AssignedContractors = parentss;

                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error en SaveWorkContractorNew");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Guardado de un contratista en obra
        /// </summary>
        public bool SaveWorkContractor(int workId, int contractorId, int? parentid, string contractorIds)
        {
            // Uses the same two modes and return rules as SaveWorkContractorNew, but builds the
            // WorkContractor rows without setting isactive, so they keep that property's default.
            try
            {
                var items = new DropdownListItems(_configuration);
                bool result = false;
                if (!string.IsNullOrEmpty(contractorIds))
                {
                    var cofLs = contractorIds.Split(',');

                    foreach (var cof in cofLs)
                    {
                        var fnav = new WorkContractor
                        {
                            ContractorId = int.Parse(cof),
                            WorkId = workId
                        };

                        result = _workService.SaveWorkContractor(fnav);
                    }

                    // recuperuam els treeview
                    var childrens = items.GetWorkWorkerSubContractors(workId);
                    ViewBag.Contractors = childrens;

                    var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                    ViewBag.AssignedContractors = parentss;

                    return true;
                }
                else
                {
                    var fnav = new WorkContractor
                    {
                        ContractorId = contractorId,
                        WorkId = workId
                    };
                    if (parentid != null && parentid.HasValue)
                    {
                        fnav.ParentId = parentid;
                    }

                    result = _workService.SaveWorkContractor(fnav);

                    // recuperuam els treeview
                    var childrens = items.GetWorkWorkerSubContractors(workId);
                    ViewBag.Contractors = childrens;

                    var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                    ViewBag.AssignedContractors = parentss;

                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error guardando contratista en obra");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        public string GetWorkPlanNote(int planid)
        {
            try
            {
                return "Sample";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the note text for a key, type and date, or an empty string when
        /// GetNoteByKeyTypeDate finds no note. A stored note whose Notes is null comes back as
        /// null.
        /// </summary>
        public string GetNoteByKeyIdDate(int keyid, int typeid, DateTime date)
        {
            try
            {
                var note = _noteService.GetNoteByKeyTypeDate(keyid, typeid, date);
                if (note != null)
                    return note.Notes;
                else
                    return "";
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error recuperando nota del dia [{date}]", date);
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the work id and date range to WorkService.CheckDatePlan and returns its answer
        /// unchanged; failures are logged and rethrown.
        /// </summary>
        public bool CheckDatePlan(int workId, DateTime startDate, DateTime endDate)
        {
            try
            {
                return _workService.CheckDatePlan(workId, startDate, endDate);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error comprobando fecha de planificacion [{startDate}] de la obra [{workId]", startDate, workId);
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Borrar un plan
        /// </summary>
        public bool PlanDelete(int Id)
        {
            // Returns WorkService.PlanDelete's result for the plan id; failures are logged with
            // that id and rethrown.
            try
            {
                return _workService.PlanDelete(Id);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error eliminando planificacion [{Id}]", Id);
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Carga la vista uqe contiene el arbol de contratistas
        /// </summary>
        public IActionResult ContractorsTreeView(string Tree)
        {
            // Tree is passed through unchanged as ViewBag.tree, the same key
            // GetContractorsTreePartialView fills with serialized JSTreeNode JSON for this
            // partial.
            ViewBag.tree = Tree;
            return PartialView("_ContractorsTreeView");
        }

        /// <summary>
        /// Shows a week of planned works starting at selDate. The navigation strings are checked in
        /// the order prev, next, prevDay, nextDay, and only whether each is non-empty matters. Each
        /// one shifts the posted date by -7, +7, -1 or +1 days and needs date to be set, because
        /// date.Value throws otherwise. With no navigation and no date the week starts on the
        /// current week's Monday; otherwise date is used as given.
        /// </summary>
        public IActionResult WeeklyView(string prev, string next, string prevDay, string nextDay, DateTime? date = null, int? workId = null, bool? assigned = true)
        {
            try
            {
                DateTime selDate;

                if (!string.IsNullOrEmpty(prev))
                {
                    selDate = date.Value.AddDays(-7);
                }
                else if (!string.IsNullOrEmpty(next))
                {
                    selDate = date.Value.AddDays(7);
                }
                else if (!string.IsNullOrEmpty(prevDay))
                {
                    selDate = date.Value.AddDays(-1);
                }
                else if (!string.IsNullOrEmpty(nextDay))
                {
                    selDate = date.Value.AddDays(1);
                }
                else if (!date.HasValue)
                {
                    var fecha = DateTime.Now;
                    var diff = 0;
                    if (fecha.DayOfWeek == DayOfWeek.Sunday)
                    {
                        diff = -6;
                    }
                    else
                    {
                        // DayOfWeek counts Sunday as 0, so Sunday needs -6 to reach Monday and
                        // every other day uses 1 minus its number. On a Thursday (4) diff is -3;
                        // on a Monday it is 0. The time of day from DateTime.Now is kept.
                        diff = 1 - (int)fecha.DayOfWeek;
                    }

                    selDate = fecha.AddDays(diff);

                }
                else
                {
                    selDate = date.Value;
                }

                // The selected date is also exposed to the view in MM-dd-yyyy form through
                // ViewData.
                ViewData["selectedDate"] = selDate.ToString("MM-dd-yyyy");

                // GetAllWeekPlans receives selDate with any time part, while vm.Date below keeps
                // only selDate.Date.
                var weekWorks = _workService.GetAllWeekPlans(selDate, 1);


                Work work;
                // The requested work is used only if it appears among this week's works. Otherwise
                // the first week work is selected, or null for an empty week.
                if (workId.HasValue && weekWorks.Where(m => m.WorkId == workId.Value).Count() > 0)
                {
                    work = weekWorks.Where(m => m.WorkId == workId.Value).FirstOrDefault();
                }
                else
                {
                    work = weekWorks.FirstOrDefault();
                }

                var vm = new WeeklyWorksVM { WeekWorks = weekWorks, SelectedWork = work, Date = selDate.Date, DateStr = selDate.ToString("MM-dd-yyyy") };
                AssignWeekDates(vm);
                var items = new List<SelectListItem>();
                // The day trees and the work's subcontractor list load only when the week has
                // works and one was selected; otherwise ViewBag.Contractors stays empty.
                // LoadContractorTreeView fills vm's day fields in place.
                if (weekWorks != null && weekWorks.Count > 0 && work != null)
                {
                    LoadContractorTreeView(vm, assigned.GetValueOrDefault());
                    items = new DropdownListItems(_configuration).GetWorkWorkerSubContractors(work.WorkId);
                }

                ViewBag.Contractors = items;
                // SyvinorID reaches the view only when that key is present in the session.
                if (_session is not null && _session.Keys.Contains("SyvinorID"))
                    ViewBag.SyvinorID = _session.GetSession<int>("SyvinorID");

                // XMLHttpRequest calls get the _WeekWorksPanel partial and normal navigation gets
                // the full view, so one action serves both.
                if (Request.Headers["x-requested-with"] == "XMLHttpRequest")
                    return PartialView("_WeekWorksPanel", vm);
                else
                    return View(vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error mostrando vista semanal");
                _logger.LogError(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the _WeekWorksPanel partial for one work in a week. Without date the week starts
        /// on the current week's Monday, computed as in WeeklyView; a given date is used as is,
        /// time included. The work is loaded by id even if it has no plan that week. The day trees
        /// load only when the week has at least one planned work and the work exists, but the
        /// subcontractor list is loaded for workId in any case.
        /// </summary>
        public IActionResult WeekWorkDetails(int workId, DateTime? date = null, bool? assigned = true)
        {
            try
            {
                // "inicio de semana"
                var fecha = DateTime.Now;
                var diff = 0;
                if (fecha.DayOfWeek == DayOfWeek.Sunday)
                {
                    diff = -6;
                }
                else
                {
                    diff = 1 - (int)fecha.DayOfWeek;
                }
                // Unlike WeeklyView, vm.Date here keeps the time part of today.
                var today = date ?? fecha.AddDays(diff);

                var weekWorks = _workService.GetAllWeekPlans(today, 1);
                _logger.LogInformation(">>> GetAllWeekPlans, fecha={d}, works={JsonConvert.SerializeObject(weekWorks)}", today, weekWorks);

                var work = _workService.GetWorkById(workId);
                _logger.LogInformation(">>> GetWorkById, workId={workId}, work={JsonConvert.SerializeObject(work)}", workId, work);

                var vm = new WeeklyWorksVM { WeekWorks = weekWorks, SelectedWork = work, Date = today, DateStr = today.ToString("MM-dd-yyyy") };


                AssignWeekDates(vm);
                if (weekWorks != null && weekWorks.Count > 0 && work != null)
                {
                    LoadContractorTreeView(vm, assigned.GetValueOrDefault());
                }

                var items = new DropdownListItems(_configuration).GetWorkWorkerSubContractors(workId);
                _logger.LogInformation(">>> allContractorswork={allContractorswork}", items);

                ViewBag.Contractors = items;
                if (_session is not null && _session.Keys.Contains("SyvinorID"))
                    ViewBag.SyvinorID = _session.GetSession<int>("SyvinorID");
                return PartialView("_WeekWorksPanel", vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error recuperando detalles de la obra [{workId}]: [{Message}]", workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Nuevo metodo pq en la vista traemos la informacion relacionada con l obra y los date y el metodo WeekWorkDetails hace otras cosas
        /// </summary>
        public IActionResult WeekWorkDetailsNew(int workId, DateTime? date = null, bool? assigned = true)
        {
            // Uses the same week start, work lookup and tree rules as WeekWorkDetails, but renders
            // the _WeekWorksDetail partial instead of _WeekWorksPanel and skips the intermediate
            // logging.
            _logger.LogInformation("--> Agregando WeekWorkDetailsNew con workId [{workId}], date [{date}], assigned [{assigned}]", workId, date, assigned);
            try
            {
                var fecha = DateTime.Now;
                var diff = 0;
                if (fecha.DayOfWeek == DayOfWeek.Sunday)
                {
                    diff = -6;
                }
                else
                {
                    diff = 1 - (int)fecha.DayOfWeek;
                }
                var today = date ?? fecha.AddDays(diff);

                var weekWorks = _workService.GetAllWeekPlans(today, 1);


                var work = _workService.GetWorkById(workId);
                var vm = new WeeklyWorksVM { WeekWorks = weekWorks, SelectedWork = work, Date = today, DateStr = today.ToString("MM-dd-yyyy") };
                AssignWeekDates(vm);

                if (weekWorks != null && weekWorks.Count > 0 && work != null)
                {
                    LoadContractorTreeView(vm, assigned.GetValueOrDefault());
                }

                var items =  new DropdownListItems(_configuration).GetWorkWorkerSubContractors(workId);
                ViewBag.Contractors = items;
                if (_session is not null && _session.Keys.Contains("SyvinorID"))
                    ViewBag.SyvinorID = _session.GetSession<int>("SyvinorID");
                return PartialView("_WeekWorksDetail", vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error en WeekWorkDetailsNew: [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Carga del arbol de contratistas cada dia
        /// </summary>
        private WeeklyWorksVM LoadContractorTreeView(WeeklyWorksVM vm, bool assigned)
        {
            // Fills vm's seven day slots for vm.SelectedWork, which must not be null, starting at
            // vm.Date and stepping one day at a time. Every day gets a dd/MM label and an
            // MM-dd-yyyy date. When IsDayPlannedForWork is true, that day also gets a tree and a
            // day contractor. The weekday-named fields follow position, not the calendar: if
            // vm.Date is a Wednesday, Monday and MondayDate hold that Wednesday. Returns the same
            // vm.
            try
            {
                int workId = vm.SelectedWork.WorkId;
                DateTime today = vm.Date;

                // The contractor hierarchy is fetched once and reused for all seven days.
                var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(workId);

                bool planned = false;

                planned = _workService.IsDayPlannedForWork(today, workId);
                _logger.LogInformation(">>> fecha={d}, workId={workId}, planned={planned}", today, workId, planned);
                if (planned)
                {
                    // This day's contractor id list decides which hierarchy nodes are ticked and
                    // which node becomes FirstDayContractor, even when the assigned flag shows the
                    // flat list instead.
                    var assignedContractors1 = _workService.GetContractorsForWorkDay(workId, today);
                    _logger.LogInformation(">>> assignedContractors1={assignedContractors1}", assignedContractors1);
                    List<JSTreeNode> jsTreeNodes;
                    // assigned true shows a flat list of the day's assigned contractors, all of
                    // them ticked roots. false shows the whole hierarchy with ticks taken from the
                    // day's id list, as DayWorks does.
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, today);
                        _logger.LogInformation(">>> assignedContractors={assignedContractors}", assignedContractors);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors1 != null && assignedContractors1.Contains(m.id)
                            }
                        }).ToList();
                    }
                    // Day one's tree goes to both MondayTree and FirstDayTree, and days two to
                    // four likewise fill a weekday-named and an ordinal tree. Days five to seven
                    // fill only FifthDayTree, SixthDayTree and SeventhDayTree.
                    vm.MondayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.FirstDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    // The day contractor is the hierarchy node whose id equals the first id in the
                    // day's list; with ids [12, 7] it is node 12.
                    vm.FirstDayContractor = all.Where(m => m.id == assignedContractors1.FirstOrDefault()).FirstOrDefault();
                }

                // Labels are written whether or not the day is planned, so unplanned days still
                // show their date.
                vm.Monday = today.ToString("dd/MM");
                vm.MondayDate = today.ToString("MM-dd-yyyy");

                // The six blocks that follow repeat the first day's steps for offsets 1 to 6, so a
                // change to the per-day logic has to be made in all seven.
                var d2 = today.AddDays(1);
                planned = _workService.IsDayPlannedForWork(d2, workId);
                _logger.LogInformation(">>> fecha={d2}, workId={workId}, planned={planned}", d2, workId, planned);
                if (planned)
                {
                    var assignedContractors2 = _workService.GetContractorsForWorkDay(workId, d2);
                    _logger.LogInformation(">>> assignedContractors2={assignedContractors2}", assignedContractors2);
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d2);
                        _logger.LogInformation(">>> assignedContractors={assignedContractors}", assignedContractors);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors2 != null && assignedContractors2.Contains(m.id)
                            }
                        }).ToList();
                    }

                    // Day two's tree goes to both TuesdayTree and SecondDayTree.
                    vm.TuesdayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.SecondDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.SecondDayContractor = all.Where(m => m.id == assignedContractors2.FirstOrDefault()).FirstOrDefault();
                }


                vm.Tuesday = d2.ToString("dd/MM");
                vm.TuesdayDate = d2.ToString("MM-dd-yyyy");

                var d3 = today.AddDays(2);
                planned = _workService.IsDayPlannedForWork(d3, workId);
                _logger.LogInformation(">>> fecha={d3}, workId={workId}, planned={planned}", d3, workId, planned);
                if (planned)
                {
                    var assignedContractors3 = _workService.GetContractorsForWorkDay(workId, d3);
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d3);
                        _logger.LogInformation(">>> assignedContractors={assignedContractors}", assignedContractors);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors3 != null && assignedContractors3.Contains(m.id)
                            }
                        }).ToList();
                    }

                    vm.WednesdayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.ThirdDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.ThirdDayContractor = all.Where(m => m.id == assignedContractors3.FirstOrDefault()).FirstOrDefault();
                }

                vm.Wednesday = d3.ToString("dd/MM");
                vm.WednesdayDate = d3.ToString("MM-dd-yyyy");

                var d4 = today.AddDays(3);
                planned = _workService.IsDayPlannedForWork(d4, workId);
                _logger.LogInformation(">>> fecha={d4}, workId={workId}, planned={planned}", d4, workId, planned);
                if (planned)
                {
                    var assignedContractors4 = _workService.GetContractorsForWorkDay(workId, today.AddDays(3));
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d4);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors4 != null && assignedContractors4.Contains(m.id)
                            }
                        }).ToList();
                    }

                    vm.ThursdayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.FourthDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.FourthDayContractor = all.Where(m => m.id == assignedContractors4.FirstOrDefault()).FirstOrDefault();
                }


                vm.Thursday = d4.ToString("dd/MM");
                vm.ThursdayDate = d4.ToString("MM-dd-yyyy");

                var d5 = today.AddDays(4);
                planned = _workService.IsDayPlannedForWork(d5, workId);
                _logger.LogInformation(">>> fecha={d5}, workId={workId}, planned={planned}", d5, workId, planned);
                if (planned)
                {
                    var assignedContractors5 = _workService.GetContractorsForWorkDay(workId, today.AddDays(4));
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d5);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors5 != null && assignedContractors5.Contains(m.id)
                            }
                        }).ToList();
                    }

                    // From day five on, only the ordinal tree field is filled.
                    vm.FifthDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.FifthDayContractor = all.Where(m => m.id == assignedContractors5.FirstOrDefault()).FirstOrDefault();
                }


                vm.Friday = d5.ToString("dd/MM");
                vm.FridayDate = d5.ToString("MM-dd-yyyy");

                var d6 = today.AddDays(5);
                planned = _workService.IsDayPlannedForWork(d6, workId);
                _logger.LogInformation(">>> fecha={d6}, workId={workId}, planned={planned}", d6, workId, planned);
                if (planned)
                {
                    var assignedContractors6 = _workService.GetContractorsForWorkDay(workId, today.AddDays(5));
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d6);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors6 != null && assignedContractors6.Contains(m.id)
                            }
                        }).ToList();
                    }

                    vm.SixthDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.SixthDayContractor = all.Where(m => m.id == assignedContractors6.FirstOrDefault()).FirstOrDefault();
                }

                vm.Saturday = d6.ToString("dd/MM");
                vm.SaturdayDate = d6.ToString("MM-dd-yyyy");

                var d7 = today.AddDays(6);
                planned = _workService.IsDayPlannedForWork(d7, workId);
                _logger.LogInformation(">>> fecha={d7}, workId={workId}, planned={planned}", d7, workId, planned);
                if (planned)
                {
                    var assignedContractors7 = _workService.GetContractorsForWorkDay(workId, today.AddDays(6));
                    List<JSTreeNode> jsTreeNodes;
                    if (assigned)
                    {
                        var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, d7);
                        jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                        {
                            id = m.SubContractorId.ToString(),
                            parent = "#",
                            text = m.Name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = true
                            }
                        }).ToList();
                    }
                    else
                    {
                        jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name,
                            icon = "fa",
                            state = new FlatTreeAttribute
                            {
                                @checked = assignedContractors7 != null && assignedContractors7.Contains(m.id)
                            }
                        }).ToList();
                    }

                    vm.SeventhDayTree = JsonConvert.SerializeObject(jsTreeNodes);
                    vm.SeventhDayContractor = all.Where(m => m.id == assignedContractors7.FirstOrDefault()).FirstOrDefault();
                }

                vm.Sunday = d7.ToString("dd/MM");
                vm.SundayDate = d7.ToString("MM-dd-yyyy");

                return vm;

            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error cargando vista arbol de contratistas [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw;
            }

        }

        /// <summary>
        /// Asignar las fechas correspond. a la semana
        /// </summary>
        public WeeklyWorksVM AssignWeekDates(WeeklyWorksVM vm)
        {
            // Writes seven day headings starting at vm.Date, each a localized day name plus dd/MM,
            // with a matching yyyy-MM-dd date. The name comes from the Resource strings, looked up
            // by the name of the CatalanDayOfWeek value whose number equals the date's DayOfWeek,
            // where Sunday is 0. A missing resource gives null, which concatenates as nothing and
            // leaves only the space and the date. Unlike LoadContractorTreeView's weekday-named
            // fields, these names follow the real weekday. Returns the same vm.
            try
            {
                var startDate = vm.Date;


                vm.FirstDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.FirstDayDate = startDate.ToString("yyyy-MM-dd");
                // startDate advances one day after each heading, so the seventh slot is vm.Date
                // plus six days.
                startDate = startDate.AddDays(1);
                vm.SecondDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.SecondDayDate = startDate.ToString("yyyy-MM-dd");
                startDate = startDate.AddDays(1);
                vm.ThirdDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.ThirdDayDate = startDate.ToString("yyyy-MM-dd");
                startDate = startDate.AddDays(1);
                vm.FourthDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.FourthDayDate = startDate.ToString("yyyy-MM-dd");
                startDate = startDate.AddDays(1);
                vm.FifthDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.FifthDayDate = startDate.ToString("yyyy-MM-dd");
                startDate = startDate.AddDays(1);
                vm.SixthDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.SixthDayDate = startDate.ToString("yyyy-MM-dd");
                startDate = startDate.AddDays(1);
                vm.SeventhDay = Resource.ResourceManager.GetString(((SyvinorEnums.CatalanDayOfWeek)startDate.DayOfWeek).ToString()) + " " + startDate.ToString("dd/MM");
                vm.SeventhDayDate = startDate.ToString("yyyy-MM-dd");

                return vm;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error asignando fechas a la semana [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Popup para agregar obra a la semana
        /// </summary>
        public IActionResult WeekViewAddWorkPopup(DateTime datestr, int work)
        {
            // Fills the add-work popup with GetWorkList(false), the date and the preselected work
            // id. On failure it logs and returns 204 No Content instead of rethrowing.
            try
            {
                List<SelectListItem> workList = new List<SelectListItem>();
                workList = new DropdownListItems(_configuration).GetWorkList(false);
                ViewBag.works = workList;
                ViewBag.DateStr = datestr;
                ViewBag.SelectedWork = work;

                return PartialView("_AddWorkPopUp");
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error mostrando popup en vista semanal [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return NoContent();
            }
        }

        /// <summary>
        /// Toggles one day contractor: a checked box saves the posted DayWorkContractor and an
        /// unchecked one deletes it. Failures are logged and rethrown.
        /// </summary>
        public void SaveDayWorkContractor(DayWorkContractor dwc, bool isChecked)
        {
            _logger.LogInformation("--> Modificar Plan: obra [{dwc}], estado [{isChecked}]", JsonConvert.SerializeObject(dwc), isChecked);
            try
            {
                if (isChecked)
                {
                    _workService.SaveDayWorkContractor(dwc);
                }
                else
                {
                    _workService.DeleteDayWorkContractor(dwc);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error en SaveDayWorkContractor: [{message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the flat tree of a day's assigned contractors for dateStr and workId, every
        /// node a ticked root. It returns the tree in a DayWorksVM that carries only Tree. dateStr
        /// is parsed with Convert.ToDateTime, so an unparsable value throws and is rethrown.
        /// </summary>
        public PartialViewResult DayWorksContractorsFilter(string dateStr, int workId, bool assigned)
        {
            try
            {
                DateTime date = Convert.ToDateTime(dateStr);
                var assignedContractors = _workService.GetAssignedContractorsForWorkDay(workId, date);
                var jsTreeNodes = assignedContractors.Select(m => new JSTreeNode
                {
                    id = m.SubContractorId.ToString(),
                    parent = "#",
                    text = m.Name,
                    icon = "fa",
                    state = new FlatTreeAttribute
                    {
                        @checked = true
                    }
                }).ToList();

                DayWorksVM vm = new DayWorksVM();
                vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                return PartialView("_ContractorsTreeView2", vm);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error filtrando contratistas en obra del dia [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }

        }

        /// <summary>
        /// Forwards the id and the planned flag to WorkService. Nothing is reported to the caller
        /// apart from a rethrown exception.
        /// </summary>
        public void SaveDayPlanWorkWorker(int dwpid, bool planned)
        {


            try
            {

                _workService.SaveDayPlanWorkWorker(dwpid, planned);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando trabajador planificado en obra en el dia [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Passes every value straight to WorkService.SaveDayPlanWorkWorkerFix, including plandate
        /// as the raw string and worker defaulting to 0. The controller neither parses nor
        /// validates them.
        /// </summary>
        public void SaveDayPlanWorkWorkerFix(int dwpid, bool planned, int workid, int workworkerid, string plandate, int worker = 0)
        {
            _logger.LogInformation(">>> SaveDayPlanWorkWorkerFix - Modificar Plan: dwpid [{dwpid}], planned [{planned}], obra [{workId}], workworker [{workworkerid}], fecha [{plandate}], worker [{worker}]", dwpid, planned, workid, workworkerid, plandate, worker);
            try
            {
                _workService.SaveDayPlanWorkWorkerFix(dwpid, planned, workid, workworkerid, plandate, worker);
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error guardando DayPlanWorkWorkerFix [{Message}]", ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Modificar a estado Ejecución
        /// </summary>
        /// <param name="exp">Fecha expiracion</param>
        public bool WorkToExecution(int workId, DateTime? exp)
        {
            try
            {
                var result = false;
                // A missing exp calls the one-argument WorkToExecution overload; a present one is
                // passed on.
                if (!exp.HasValue)
                {
                    result = _workService.WorkToExecution(workId);
                }
                else
                {
                    result = _workService.WorkToExecution(workId, exp);
                }

                // On success, PendingWorks in the session is replaced with GetAllWorks(true) for
                // any user, whereas Index limits that refresh to RoleId 3. A false result leaves
                // the session untouched.
                if (result)
                {
                    //Hay que recuperar la cuenta de obras que quedan por aceptar
                    var rworks = _workService.GetAllWorks(true);
                    _session.SetSession("PendingWorks", rworks);
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error modificando obra [{workId}] a ejecutar [{Message}]", workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Modificar a estado indicado
        /// </summary>
        public bool WorkToStatus(int workId, int status)
        {
            // Sets the given status number through WorkService.WorkToStatus with no range check
            // here, then refreshes PendingWorks on success as WorkToExecution does.
            try
            {
                var result = false;

                    result = _workService.WorkToStatus(workId, status);

                if (result)
                {
                    //Hay que recuperar la cuenta de obras que quedan por aceptar
                    var rworks = _workService.GetAllWorks(true);
                    _session.SetSession("PendingWorks", rworks);
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error modificando estado de obra [{workId}] [{Message}]", workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Removes contractors from a work with one WorkService call per comma-separated id,
        /// passing the eliminate flag through. The return value is the last call's result, and an
        /// empty contractorIds returns false without calling the service. A non-numeric id throws
        /// after earlier ids were processed.
        /// </summary>
        public bool DeleteWorkContractor(int workId, string contractorIds, bool eliminate = true)
        {
            try
            {
                bool result = false;

                if (!string.IsNullOrEmpty(contractorIds))
                {
                    var cofLs = contractorIds.Split(',');

                    foreach (var cof in cofLs)
                    {
                        int cofInt = int.Parse(cof);
                        result = _workService.DeleteWorkContractor(workId, cofInt, eliminate);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error eliminando contratistas [{contractorIds}] de obra [{workId}]: [{Message}]", contractorIds, workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the contractor tree partial for a work from its full hierarchy. Labels carry the
        /// same status switch markup as in AddEditWork, and the nodes get no checkbox state.
        /// </summary>
        public PartialViewResult GetContractorsTreePartialView(int workId)
        {
            _logger.LogInformation("--> GetContractorsTreePartialView, workId={contractorId}", workId);
            try
            {
                // Recuperamos todos los contratistas
                var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(workId);

                List<JSTreeNode> jsTreeNodes = all.Select(m => new JSTreeNode
                {
                    id = m.id.ToString(),
                    parent = m.pid == 0 ? "#" : m.pid.ToString(),
                    text = m.name + "<span class='ts " + m.status + " contractor-auth' data-triswitch='2'><i></i></span>",
                    icon = "fa fa-user"
                }).ToList();

                ViewBag.tree = JsonConvert.SerializeObject(jsTreeNodes);

                return PartialView("_ContractorsTreeView");
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error mostrando vista contratistas de obra [{workId}] : [{Message}]", workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Loads the two contractor lists for the add-contractor partial.
        /// </summary>
        public PartialViewResult AddWorkContractorPartial(int workId)
        {
            try
            {
                var items = new DropdownListItems(_configuration);
                // GetWorkWorkerSubContractors gets a second argument of true here, while
                // DeleteWorkContractorPartial and the edit pages call it with the work id alone.
                var childrens = items.GetWorkWorkerSubContractors(workId, true);
                ViewBag.Contractors = childrens;

                var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                ViewBag.AssignedContractors = parentss;

                return PartialView("_AddWorkContractorPartial");
            }
            catch (Exception ex)
            {
                _logger.LogError(">>> Error mostrando vista agrega contratista a obra [{workId}] : [{Message}]", workId, ex.Message);
                _logger.LogInformation(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Solo los que tengan algun trabajador en la obra 
        /// </summary>
        public PartialViewResult DeleteWorkContractorPartial(int workId)
        {

            // Loads the same two ViewBag lists as AddWorkContractorPartial, but with the
            // one-argument GetWorkWorkerSubContractors call, for the _DeleteWorkContractor
            // partial. Failures are rethrown without logging.
            try
            {
                var items = new DropdownListItems(_configuration);
                var childrens = items.GetWorkWorkerSubContractors(workId);
                ViewBag.Contractors = childrens;

                var parentss = items.GetWorkWorkerSubContractorsForDelete(workId);
                ViewBag.AssignedContractors = parentss;

                return PartialView("_DeleteWorkContractor");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IActionResult WorkersExcelReportPopUp()
        {
            return PartialView("_DateRangePopUp");
        }

        /// <summary>
        /// Returns WorkService.DeleteDayPlan's result for the work and plan date; errors are
        /// rethrown without logging.
        /// </summary>
        public bool DeleteDayPlan(int workId, DateTime planDate)
        {
            try
            {
                return _workService.DeleteDayPlan(workId, planDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the weekly planning popup. Label i in ViewBag.DateList is planDate plus i days,
        /// the same kind of day offset SaveWorkForWeek adds to datestr. The popup model is every
        /// work ordered by Code.
        /// </summary>
        public IActionResult PlanWorkFromWeekView(DateTime planDate)
        {
            try
            {
                var days = new List<string>();
                for (int i = 0; i < 7; ++i)
                    days.Add(planDate.AddDays(i).ToString("dd/MM"));
                ViewBag.DateList = days;

                var allWorks = _workService.GetAllWorks().OrderBy(w => w.Code).ToList();
                return PartialView("_WeeklyWorkPlanPopup", allWorks);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Edit page filtered by c. The work list comes from ListWorkByContractor(c, false) and the
        /// tree from GetContractorWorkHierarchyByContractor(wid, c). The note, work and ViewBag
        /// lists are loaded as in AddEditWork, and the same AddEditWork view is rendered.
        /// </summary>
        public IActionResult AddEditWorkersToWork(string s, int c)
        {
            try
            {
                Work work = new Work();
                int? wid;
                List<Work> works = _workService.ListWorkByContractor(c, false);

                WorkViewModel vm = new WorkViewModel { Work = new Work(), Works = works };
                var items = new DropdownListItems(_configuration).GetAllSubContractors();
                ViewBag.Contractors = items;

                if (!string.IsNullOrEmpty(s))
                {
                    wid = Convert.ToInt32(rPlanControl.Common.Util.Decrypt(s));
                    if (wid.HasValue)
                    {
                        work = _workService.GetWorkById(wid.Value);
                        int typeid = 1;
                        var note = _noteService.GetNoteByKeyType(wid.Value, typeid);
                        if (note != null)
                            vm.Note = note;

                        vm.Work = work;

                        var all = new ContractistesService(_configuration).GetContractorWorkHierarchyByContractor(wid.Value, c);

                        List<JSTreeNode> jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name + "<span class='ts " + m.status + " contractor-auth' data-triswitch='2'><i></i></span>",
                            icon = "fa fa-user"
                        }).ToList();

                        vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                        ViewBag.tree = vm.Tree;

                        var dropdown = new DropdownListItems(_configuration);
                        ViewBag.Contractors = dropdown.GetWorkWorkerSubContractors(wid.Value);

                        ViewBag.AssignedContractors = dropdown.GetWorkWorkerSubContractorsForDelete(wid.Value);
                    }
                }
                else
                {
                    // Without s this action never creates a placeholder work; it sets
                    // ViewBag.Error and redirects to Home/PageError.
                    ViewBag.Error = "Sense valors";
                    return RedirectToAction("PageError", "Home");
                }

                return View("AddEditWork", vm);
            }
            catch (Exception ex)
            {
               
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        public IActionResult WorkIndex()
        {
            return View();
        }

        /// <summary>
        /// Recuperar lista de obras nuevo indice
        /// </summary>
        public IActionResult WorkIndexWorkList()
        {
            // Partial-view counterpart of Index: the same DeleteEmptyWork call, RoleId 3
            // PendingWorks refresh and ExpireAlert loading, returned as _WorkIndexWorkListArea.
            // Errors are logged at information level and redirect to Home/PageError.
            try
            {
                _workService.DeleteEmptyWork();
                var userContext = _session.GetSession<CurrentUserContext>("CurrentUser");

                if (userContext != null && userContext.RoleId == 3)
                {
                    //Hay que recuperar la cuenta de obras que quedan por aceptar
                    var rworks = _workService.GetAllWorks(true);
                    _session.SetSession("PendingWorks", rworks);
                }

                string configData = System.IO.File.ReadAllText("wwwroot/OtherConfiguration.json");
                OtherConfig parameters = JsonConvert.DeserializeObject<OtherConfig>(configData);
                ViewBag.ExpireAlertDays = parameters.ExpireAlert;

                var works = _workService.GetAllWorks();
                return PartialView("_WorkIndexWorkListArea", works);
            }
            catch (Exception ex)
            {
        
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Recuperar detalle de obra nuevo indice
        /// </summary>
        public IActionResult WorkIndexWorkDetails(string s)
        {
            // Follows the same loading rules as AddEditWork, including saving a placeholder work
            // for the current user when s is empty, but renders the _WorkIndexWorkDetailsArea
            // partial.
            try
            {
                Work work;
                int? wid;
                List<Work> works = _workService.GetAllWorks();

                WorkViewModel vm = new WorkViewModel { Work = new Work(), Works = works };
                var items = new DropdownListItems(_configuration).GetAllSubContractors();
                ViewBag.Contractors = items;

                if (!string.IsNullOrEmpty(s))
                {
                    wid = Convert.ToInt32(rPlanControl.Common.Util.Decrypt(s));
                    if (wid.HasValue)
                    {
                        work = _workService.GetWorkById(wid.Value);
                        int typeid = 1;
                        var note = _noteService.GetNoteByKeyType(wid.Value, typeid);
                        if (note != null)
                            vm.Note = note;

                        vm.Work = work;

                        var all = new ContractistesService(_configuration).GetContractorWorkHierarchy(wid.Value);

                        List<JSTreeNode> jsTreeNodes = all.Select(m => new JSTreeNode
                        {
                            id = m.id.ToString(),
                            parent = m.pid == 0 ? "#" : m.pid.ToString(),
                            text = m.name + "<span class='ts " + m.status + " contractor-auth' data-triswitch='2'><i></i></span>",
                            icon = "fa fa-user"
                        }).ToList();

                         
                        vm.Tree = JsonConvert.SerializeObject(jsTreeNodes);
                        ViewBag.tree = vm.Tree;
                        var dropdown = new DropdownListItems(_configuration);
                        ViewBag.Contractors = dropdown.GetWorkWorkerSubContractors(wid.Value);

                        ViewBag.AssignedContractors = dropdown.GetWorkWorkerSubContractorsForDelete(wid.Value);
                    }
                }
                else
                {
                    // As in AddEditWork, a missing CurrentUser context throws here and ends in the
                    // error redirect.
                    var userContext = _session.GetSession<CurrentUserContext>("CurrentUser");
                    var newWork = new Work();
                    newWork.InitialAdd = true;
                    newWork.CreatedBy = userContext.UserId;

                    newWork.Abbreviation = " ";
                    newWork.Alias = " ";
                    newWork.DisplayName = " ";
                    vm.Work = newWork;
                    _workService.SaveWork(vm.Work);
                }

                return PartialView("_WorkIndexWorkDetailsArea", vm);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        // Mantener estados
        public IActionResult SetWorkIndexState(
            SyvinorEnums.WorkState type,
            string value)
        {
            try
            {
                // Each WorkState value writes its own session string key. A type outside Filter,
                // Search and Toggle stores nothing but still returns 200 OK. GetWorkIndexState
                // reads the same three keys back.
                switch (type)
                {
                    case SyvinorEnums.WorkState.Filter:
                        {
                            HttpContext.Session.SetString("WorkIndexFilter", value);
                            break;
                        }
                    case SyvinorEnums.WorkState.Search:
                        {
                            HttpContext.Session.SetString("WorkIndexSearch", value);
                            break;
                        }
                    case SyvinorEnums.WorkState.Toggle:
                        {
                            HttpContext.Session.SetString("WorkIndexToggle", value);
                            break;
                        }
                }

                return Ok();
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return BadRequest();
            }
        }

        // Recuperar estados
        public string GetWorkIndexState(SyvinorEnums.WorkState type)
        {
            try
            {
                string retval = string.Empty;
                // ISession.GetString yields null for a key that was never set, so a known type can
                // return null rather than an empty string. An unknown type returns string.Empty,
                // and so does any exception.
                switch (type)
                {
                    case SyvinorEnums.WorkState.Filter:
                        {
                            retval = HttpContext.Session.GetString("WorkIndexFilter");
                            break;
                        }
                    case SyvinorEnums.WorkState.Search:
                        {
                            retval = HttpContext.Session.GetString("WorkIndexSearch");
                            break;
                        }
                    case SyvinorEnums.WorkState.Toggle:
                        {
                            retval = HttpContext.Session.GetString("WorkIndexToggle");
                            break;
                        }
                }

                return retval;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                return string.Empty;
            }
        }

        /// <summary>
        /// Carga de los scripts de la vista del nuevo indice
        /// </summary>
        public IActionResult WorkIndexScripts()
        {
            return PartialView("_WorkIndexScripts");
        }
    }
}
