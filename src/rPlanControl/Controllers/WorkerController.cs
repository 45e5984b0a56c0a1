/*
 * Serves the worker pages and AJAX endpoints: listing workers by work and subcontractor, editing,
 * reassigning and deleting them, linking them to works with categories, building day and week
 * planning lists, and storing and returning ID-card photos. Each action hands data access to bll
 * service objects built from the configuration in the constructor. It then fills ViewBag entries
 * and returns a view, partial view, JSON or a plain value. Photos are kept on disk in a folder per
 * worker under the content root, and WorkerFotoSave records file names on the worker before
 * copying the uploads there. Page actions log failures and redirect to Home/PageError, while most
 * data endpoints rethrow.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;
using rPlanControl.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.Json;

namespace rPlanControl.Controllers
{
	public class WorkerController : Controller
	{
		private Microsoft.Extensions.Configuration.IConfiguration _configuration;
		private readonly ILogger _logger;
		/// <summary>
		/// Taken from the current request when the controller is built; GetAllWorkers reads the
		/// logged-in user from it under the key CurrentUser.
		/// </summary>
		private Microsoft.AspNetCore.Http.ISession _session;

		private bll.WorkerService workerService;
		private bll.CategoryService categoryService;
		private bll.ContractistesService contractistesService;
		private bll.WorkService workService;
		private bll.NoteService _noteService;
		private bll.AuthorizeService _authService;
		private ConfigSettings ConfigSettings { get; set; }
		public SmtpConfig SmtpConfig { get; }

		private Microsoft.AspNetCore.Hosting.IHostingEnvironment _env;
		/// <summary>
		/// Root of the ID photo store: each worker's files sit in a subfolder named by its
		/// WorkerId. GetWorkWorkerPhoto and WorkerFotoSave use this field, and DownloadImage builds
		/// the same path on its own.
		/// </summary>
		private string photoFolder;
		private bll.UsuarioService _usuarioService;

		/// <summary>
		/// Shared dropdown builder for CreatePopUp, GetAllWorkers and GetWorkersDropdown; the
		/// day-plan and link-list actions create their own DropdownListItems instead.
		/// </summary>
		private readonly DropdownListItems _dropdownListItems;

		/// <summary>
		/// Each bll service is created directly from the configuration instead of being injected,
		/// so every controller instance gets its own service objects. The localizer parameter is
		/// not stored.
		/// </summary>
		public WorkerController(
        Microsoft.Extensions.Configuration.IConfiguration configuration,
		Microsoft.Extensions.Localization.IStringLocalizer<ContractistesController> localizer,
		Microsoft.Extensions.Logging.ILogger<ContractistesController> logger,
		Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor,
		IOptions<ConfigSettings> settings,
		IOptions<SmtpConfig> smtpConfig,
		Microsoft.AspNetCore.Hosting.IHostingEnvironment env
        )
		{
			_configuration = configuration;
			_logger = logger;
			_session = httpContextAccessor.HttpContext.Session;
			ConfigSettings = settings.Value;
			SmtpConfig = smtpConfig.Value;

			workerService = new bll.WorkerService(_configuration);
			categoryService = new bll.CategoryService(_configuration);
			contractistesService = new bll.ContractistesService(_configuration);
			workService = new bll.WorkService(_configuration);
			_noteService = new bll.NoteService(_configuration);
			_authService = new bll.AuthorizeService(_configuration);
			_env = env;
			photoFolder = Path.Combine(_env.ContentRootPath, "ContentRootFiles", "UploadedFile", "DNIPhotos");
			_usuarioService = new bll.UsuarioService(_configuration);

			_dropdownListItems = new DropdownListItems(_configuration);
		}

		/// <summary>
		/// Loads all works and subcontractors for the filters of the main worker page; the filtered
		/// worker table is served separately by WorkerList.
		/// </summary>
		public IActionResult Index()
		{

			try
			{
				try { VaryQualityLevel(); } catch (Exception) { }
				List<Work> workList = workService.GetAllWorks();
				List<SubContractor> subcontrList = contractistesService.GetAll();
				WorkerViewModel wvm = new WorkerViewModel { WorkList = workList, SubContractorList = subcontrList };
				return View(wvm);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		/// <summary>
		/// Both ids go unchanged to GetAllByFilterId, and the result is rendered as the _WorkerList
		/// partial.
		/// </summary>
		public IActionResult WorkerList(int WorkId, int Sub)
		{
			try
			{
				List<dal.Models.WorkerFilterVM> Workers = workerService.GetAllByFilterId(WorkId, Sub);
				return PartialView("_WorkerList", Workers);

			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}
		/// <summary>
		/// WorkerId is read from the bound entity after the save, so the caller gets whatever id
		/// the entity holds once WorkerEdit has run.
		/// </summary>
		public int WorkerEdit(Worker Worker, Note note)
		{
			try
			{
				_logger.LogInformation("Agregando trabajador [{Dninumber}]", Worker.Dninumber);

				workerService.WorkerEdit(Worker);

				return Worker.WorkerId;

			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		/// <summary>
		/// Unlike WorkerEdit, the returned id comes from the worker object the service hands back,
		/// not from the bound one.
		/// </summary>
		public int WorkerReAssign(Worker worker, Note note)
		{
			try
			{
				_logger.LogInformation("---> Reasignado trabajador [{Names}] DNI [{Dninumber}]", worker.Names, worker.Dninumber);

				worker = workerService.WorkerReAssign(worker);
				return worker.WorkerId;
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		/// <summary>
		/// The caller sees only success, or a server error because the exception is rethrown after
		/// logging.
		/// </summary>
		public void WorkerDelete(int Id)
		{
			try
			{
				workerService.WorkerDelete(Id);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw;
			}
		}

		/// <summary>
		/// Returns the add-worker form for subcontractor SubId, or a JSON refusal when that
		/// subcontractor may take no more workers.
		/// </summary>
		public IActionResult CreatePopUp(int SubId)
		{
			try
			{
				var subcontr = contractistesService.GetSubContractorById(SubId);
				//Para ascendentes, no se poden associar més de 1 treballador.
				if (subcontr.SubContractorType == 3)
				{
					// For type 3, any existing worker (Count of 1 or more) makes the action answer
					// with JSON Status 205 instead of the form. The client must therefore check
					// for a JSON reply before showing the popup.
					var exist = workerService.GetWorkersBySubContractorId(SubId, false);
					if (exist.Count > 0)
					{
						return Json(new
						{
							Status = 205,
							Message = "Cannot enter more than 1 worker"
						});
					}
				}
				List<Category> categ = categoryService.GetAll();
				List<SubContractor> subcontrList = contractistesService.GetAll(); ;

				WorkerViewModel wrvm = new WorkerViewModel
				{
					CategoryList = categ,
					SubContractorList = subcontrList,
					SubContractor = subcontr
				};
				// The worker types offered depend on the subcontractor type, so the same form
				// shows different choices for different subcontractors.
				ViewBag.WorkerTypeList = _dropdownListItems.GetWorkerTypes(subcontr.SubContractorType);
				return PartialView("_AddWorker", wrvm);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		//Modal edita tipo de trabajador superbloques
		public IActionResult EditPopUp(int Id, int Status)
		{
			try
			{
				// Nothing is loaded here; Id and Status only reach the _EdiWorker view through
				// ViewBag.
				ViewBag.Id = Id;
				ViewBag.Status = Status;
				return PartialView("_EdiWorker");
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		public void ChangeAutorizats(int Id, int Status)
		{
			try
			{
				//Habilita o deshabilita a un trabajador como apto para la obra
				workerService.ChangeAutorizats(Id, Status);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw;
			}
		}

		/// <summary>
		/// Builds the JSON option list for a dependent dropdown: a blank first entry, then one
		/// entry per subcontractor from SubContractorDropDown(id), with SubContractorId as the
		/// value. Two subcontractors give the client three items.
		/// </summary>
		public Microsoft.AspNetCore.Mvc.JsonResult GetSubContractoChange(int id)
		{
			try
			{
				List<SubContractor> cntr = contractistesService.SubContractorDropDown(id);

				List<SelectListItem> newSubContrItems = new List<SelectListItem>();

				// The empty entry is marked selected, so the dropdown starts with no subcontractor
				// chosen until the user picks one.
				SelectListItem slistItem = new SelectListItem
				{
					Selected = true,
					Text = "",
					Value = ""
				};
				newSubContrItems.Add(slistItem);


				foreach (var item in cntr)
				{
					SelectListItem sItem = new SelectListItem
					{
						Text = item.Name,
						Value = item.SubContractorId.ToString()
					};
					newSubContrItems.Add(sItem);
				}

				return Json(newSubContrItems);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}


		/// <summary>
		/// Shows the workers of one subcontractor. Id is the subcontractor id; workerS and
		/// subContrS are encrypted ids that Util.Decrypt turns back into numbers to narrow the list
		/// to one worker.
		/// </summary>
		public IActionResult GetAllWorkers(int Id, string workerS, string subContrS)
		{

			try
			{
				// Users with the Contratista role are held to their own ContractorId: any other
				// requested Id is replaced and ViewBag.UserTypeError carries a message for the
				// view. Other roles keep Id as given, and UserTypeError stays "none".
				var currentUser = _session.GetSession<bll.Authorization.CurrentUserContext>("CurrentUser");

				ViewBag.UserTypeError = "none";
				if (currentUser != null && currentUser.RoleId == (int)Enums.UserTypes.Contratista)
				{
					var user = _usuarioService.GetUserById(currentUser.UserId);
					if (user != null)
					{
						if (user.ContractorId != Id)
						{
							Id = user.ContractorId.Value;
							ViewBag.UserTypeError = "no podeu accedir a altres detalls del contractant";
						}
					}
				}

				// The encrypted path needs both values; if only one is sent, the plain Id branch
				// below runs instead.
				if (workerS != null && subContrS != null)
				{
					int WId = Convert.ToInt32(Common.Util.Decrypt(workerS));
					int SId = Convert.ToInt32(Common.Util.Decrypt(subContrS));
					// For a Contratista, the decrypted subcontractor id is replaced by Id, which
					// the check above has already forced to their own contractor.
					if (currentUser != null && currentUser.RoleId == (int)Enums.UserTypes.Contratista)
					{
						SId = Id;
					}

					var cntr = contractistesService.GetSubContractorById(SId);
					ViewBag.Id = SId;
					ViewBag.SubName = cntr.Name;

					List<Worker> workers = workerService.GetWorkersBySubContractorWorkerId(SId, WId, false);
					ViewBag.WorkerType = _dropdownListItems.GetWorkerTypes(cntr.SubContractorType);
					return View(workers);
				}

				else
				{
					// This branch sets ViewBag.Abv, while the encrypted branch sets
					// ViewBag.SubName, so the view must handle either one.
					var cntr = contractistesService.GetSubContractorById(Id);
					ViewBag.Id = Id;
					ViewBag.Abv = cntr.Abbreviation;

					_logger.LogInformation(">>> Recuperando trabajadores del contratista [{Id}]", Id);
					List<Worker> workers = workerService.GetWorkersBySubContractorId(Id, false);
					ViewBag.WorkerType = _dropdownListItems.GetWorkerTypes(cntr.SubContractorType);
					return View(workers);
				}
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		public bool WorkWorkerExist(int Id)
		{
			try
			{
				return workerService.WorkWorkerExist(Id);
			}

			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;

				throw ex;
			}
		}

		/// <summary>
		/// Links a worker to a work with Status 0 and no category; the bool result comes straight
		/// from SaveWorkWorker.
		/// </summary>
		public bool AddWorkWorker(int WorkerId, int WorkId)
		{
			try
			{
				_logger.LogInformation("---> Agregando trabajador [{WorkerId}] a la obra [{WorkId}]", WorkerId, WorkId);

				var work = new WorkWorker
				{
					WorkerId = WorkerId,
					WorkId = WorkId,
					Status = 0,
				};

				return workerService.SaveWorkWorker(work);
			}

			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Same link as AddWorkWorker, but the category id is stored as text in CategoryName. The
		/// listing actions later split that text on commas and compare it with dropdown values, so
		/// CategoryId 7 is kept as "7".
		/// </summary>
		public bool AddWorkWorkerCategory(int WorkerId, int WorkId, int CategoryId)
		{
			try
			{
				var work = new WorkWorker
				{
					WorkerId = WorkerId,
					WorkId = WorkId,
					Status = 0,
					CategoryName = CategoryId.ToString(),
				};
				return workerService.SaveWorkWorkerCatergory(work);
			}

			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// c is the subcontractor, w the work and f a status filter. Each link's Status is
		/// recomputed by AuthorizeWorker before filtering: f 1 keeps statuses 1 and 2, f 2 keeps
		/// status 0, and any other f returns every link.
		/// </summary>
		public IActionResult GetWorkersBySubContractorAndWorkId(int c, int w, int f)
		{
			try
			{
				List<WorkWorker> WorkersS = workerService.GetWorkersBySubContractorAndWorkId(c, w, true);
				ViewBag.WorkId = w;
				DropdownListItems ddl = new DropdownListItems(_configuration);

				List<SelectListItem> allCategories = ddl.GetAllCategory();

				foreach (var item in WorkersS)
				{
					// Needs WorkerId, Worker and Worker.SubContractorId set on every link; reading
					// Value on a null nullable throws, and the catch rethrows.
					item.Status = _authService.AuthorizeWorker(item.WorkerId.Value, item.Worker.SubContractorId.Value, w);

					// CategoryName holds comma-separated category ids; a value of "3,5" marks the
					// items whose Value is "3" or "5" as selected.
					List<string> categoryNames = item.CategoryName.Split(',').ToList();

					// Each row gets its own deep copy of the category list, so marking selections
					// for one worker changes neither the shared list nor other rows.
					List<SelectListItem> categ = allCategories.DeepClone();
					foreach (SelectListItem categItem in categ)
					{
						categItem.Selected = categoryNames.Contains(categItem.Value);
					}

					item.CategoryItemList = categ.DeepClone();
				}

				// The filter runs after authorization, so it works on the freshly computed
				// statuses, not the stored ones.
				if (f == 1)
				{
					WorkersS = WorkersS.Where(m => m.Status == 1 || m.Status == 2).ToList();
				}
				else if (f == 2)
				{
					WorkersS = WorkersS.Where(m => m.Status == 0).ToList();
				}


				return PartialView("_WorkWorkersList", WorkersS);
			}
			catch (Exception ex)
			{
				_logger.LogError("Error recuperando trabajadores del contratista [{c}] de la obra [{w}]: {Message}", c, w, ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Puts the first two files found in the worker's photo folder into ImagePath1 and
		/// ImagePath2 as data URIs. The order is the one Directory.GetFiles returns, which is not
		/// tied to front or back.
		/// </summary>
		public IActionResult GetWorkWorkerPhoto(int workerId, int workId, string fname = "")
		{
			try
			{
				rPlanControl.ViewModel.ImagePath viewmodelImage = new ImagePath();
				var pth = Path.Combine(photoFolder, workerId.ToString());
				// A missing folder throws DirectoryNotFoundException, which the catch turns into
				// Json(-1), the same answer as an empty folder.
				var pFiles = Directory.GetFiles(pth);
				int cnt = 0;
				foreach (var file in pFiles)
				{
					// cnt chooses the slot to fill; any files after the second are passed over
					// without being read.
					if (cnt == 0)
					{
						var stream = new FileStream(file, FileMode.Open);

						byte[] fileBytes = new byte[stream.Length];
						stream.Read(fileBytes, 0, fileBytes.Length);

						stream.Close();
						stream.Dispose();

						string _base64String = Convert.ToBase64String(fileBytes);
						// Every file is labelled image/jpg in the data URI, whatever its real
						// format.
						string _imageUrl = string.Format("data:image/jpg;base64,{0}", _base64String);
						viewmodelImage.ImagePath1 = _imageUrl;
						cnt = cnt + 1;
					}
					else if (cnt == 1)
					{
						var stream = new FileStream(file, FileMode.Open);

						byte[] fileBytes = new byte[stream.Length];
						stream.Read(fileBytes, 0, fileBytes.Length);

						stream.Close();
						stream.Dispose();

						string _base64String = Convert.ToBase64String(fileBytes);
						string _imageUrl = string.Format("data:image/jpg;base64,{0}", _base64String);
						viewmodelImage.ImagePath2 = _imageUrl;
						cnt = cnt + 1;
					}
				}
				// The popup is returned only when at least one photo was loaded.
				if (cnt > 0)
				{
					return PartialView("_PhotoPopUp", viewmodelImage);
				}
				return Json(-1);

			}
			catch (Exception ex)
			{
				return Json(-1);
			}
		}

		/// <summary>
		/// Builds the day plan of subcontractor cid on work wid for the given date. Each work link
		/// is merged with that date's saved DayWorkWorker, matched by WorkWorkerId, or with a new
		/// one. Fields that are null get defaults, and the category and machine lists are marked
		/// from the saved comma-separated ids. f then chooses the rows: 3 appends the
		/// subcontractor's free workers, 1 keeps planned rows, 2 keeps rows with attendance, and
		/// any other value, null included, keeps all.
		/// </summary>
		public IActionResult GetDayWorkWorkerForContractor(int cid, int wid, string cname, int plantype, int? f = 1, DateTime? date = null)
		{
			try
			{

				// The service result is filtered again to links of work wid; links without a
				// WorkId are dropped.
				IEnumerable<WorkWorker> Workers = workerService.GetWorkersBySubContractorAndWorkId(cid, wid, true)
					.Where(m => m.WorkId.HasValue && m.WorkId.Value == wid);
				ViewBag.WorkId = wid;

				DropdownListItems ddl = new DropdownListItems(_configuration);
				ViewBag.Category = ddl.GetAllCategory();

				DayWorksVM vm = new DayWorksVM() { Workers = new List<DayWorkWorker>() };
				// When no date is given, the day records are requested for DateTime.Now.
				List<DayWorkWorker> dWorkers = workerService.GetDayWorkWorker(wid, date ?? DateTime.Now);
				List<SelectListItem> allCategories = ddl.GetAllCategory();
				List<SelectListItem> allMachines = ddl.GetAllMachines();

				foreach (var item in Workers)
				{
					// Saved day records are reused, so values already stored, such as Planned or
					// AssistedBy, are kept, and only null fields get the defaults below.
					DayWorkWorker dww = dWorkers.FirstOrDefault(m => m.WorkWorkerId == item.WorkWorkerId) ?? new DayWorkWorker();

					dww.WorkWorkerId = item.WorkWorkerId;
					dww.WorkerId = item.WorkerId;
					dww.Name = item.Worker.Names;
					dww.Planned = dww.Planned ?? false;
					dww.Status = dww.Status ?? 0;
					dww.AssistStatus = dww.AssistStatus ?? false;
					// The photo flags only show whether a file name is stored on the worker, not
					// whether the file exists on disk.
					dww.BackPhoto = (string.IsNullOrEmpty(item.Worker.BackPhotoName) ? false : true);
					dww.FrontPhoto = (string.IsNullOrEmpty(item.Worker.FrontPhotoName) ? false : true);
					dww.AssistedBy = dww.AssistedBy ?? "";

					var categ = allCategories.DeepClone();
					if (!string.IsNullOrEmpty(dww.Categories))
					{
						List<string> categoryNames = dww.Categories.Split(',').ToList();
						foreach (SelectListItem categItem in categ)
						{
							categItem.Selected = categoryNames.Contains(categItem.Value);
						}
					}
					dww.CategoryItemList = categ.DeepClone();

					var mach = allMachines.DeepClone();
					if (!string.IsNullOrEmpty(dww.Machines))
					{
						List<string> machineNames = dww.Machines.Split(',').ToList();
						foreach (SelectListItem machItem in mach)
						{
							machItem.Selected = machineNames.Contains(machItem.Value);
						}
					}
					dww.CategoryItemList = categ.DeepClone();
					dww.MachinesList = mach.DeepClone();

					// The Status default set above is replaced by the current authorization result
					// for this worker, subcontractor and work.
					dww.Status = _authService.AuthorizeWorker(item.WorkerId.Value, cid, wid);
					vm.Workers.Add(dww);
				}

				// With f 3, free workers are appended with a WorkWorkerId and DayWorkPlanId of 0
				// and empty category and machine lists, so they carry no link to the work.
				if (f == 3)
				{
					// Added new Workers
					var workersByContr = workerService.GetFreeWorkersBySubContractorId(cid, wid);
					foreach (var w in workersByContr)
					{
						DayWorkWorker newDayWorker = new DayWorkWorker()
						{
							WorkerId = w.WorkerId,
							Name = w.Names,
							WorkId = wid,
							PlanDate = date,
							WorkWorkerId = 0,
							DayWorkPlanId = 0,
							Planned = false,
							AssistStatus = false,
							BackPhoto = false,
							FrontPhoto = false,
							AssistedBy = "",
							CategoryItemList = new List<SelectListItem>(),
							MachinesList = new List<SelectListItem>(),
							Status = _authService.AuthorizeWorker(w.WorkerId, cid, wid)
						};
						vm.Workers.Add(newDayWorker);
					}
				}
				else if (f == 1)
				{
					//Only Planned Workers
					vm.Workers = vm.Workers.Where(m => m.Planned == true).ToList();
				}
				else if (f == 2)
				{
					//Only Assist Workers
					vm.Workers = vm.Workers.Where(m => m.AssistStatus == true).ToList();
				}

				// The plan note comes from the first day record of the work, taken before any f
				// filtering; with no records it is empty.
				ViewBag.PlanNote = dWorkers.Count() > 0 ? dWorkers.FirstOrDefault().PlanNote : "";
				// When no name is passed, the subcontractor abbreviation is looked up; a cid of 0
				// or less leaves cname as received.
				if (cid > 0 && string.IsNullOrEmpty(cname))
				{
					cname = new bll.ContractistesService(_configuration).GetSubContractorById(cid).Abbreviation;
				}
				ViewBag.ContractorName = cname;
				ViewBag.ContractorId = cid;

				return PartialView("_WorkWorkersList2", vm);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Notes are found by KeyId and TypeId, and this controller always uses TypeId 3. If none
		/// exists, an unsaved Note with those keys goes to the popup, so EditNote can create it.
		/// </summary>
		public IActionResult NotePopUp(int Id)
		{
			try
			{
				Note noteNew = _noteService.GetNoteByKeyType(Id, 3);
				if (noteNew == null)
				{
					noteNew = new Note();
					noteNew.KeyId = Id;
					noteNew.TypeId = 3;
				}
				return PartialView("_NotePopUp", noteNew);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		public void EditNote(Note note)
		{
			try
			{

				// The note date is always set on the server to the save time, replacing any date
				// that was posted.
				note.NoteDate = System.DateTime.Now;
				_noteService.SaveNote(note);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw;
			}
		}

		///<summary>
		///Eliminar relacio treballador - obra
		/// </summary>

		public bool DeleteWorkWorker(int WorkerId, int WorkId)
		{
			try
			{
				return workerService.DeleteWorkWorker(WorkerId, WorkId);

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		///<summary>
		///Arma la llista de treballadors del contractista
		///</summary>

		public IActionResult GetWorkerList2(int id)
		{
			try
			{
				var subcon = contractistesService.GetSubContractorById(id);
				ViewBag.Id = id;
				ViewBag.SubName = subcon.Name;

				// Passes true here, while GetAllWorkers passes false to the same call; what the
				// flag selects is decided inside WorkerService.
				List<Worker> Workers = workerService.GetWorkersBySubContractorId(id, true);

				return PartialView("_WorkerList2", Workers);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		public IActionResult AddFoto(int Id, string type)
		{
			try
			{

				// The label chosen here comes back as fotoType to WorkerFotoSave, which compares
				// it exactly to pick the front or back field, so both sets of strings must stay
				// identical. Any type other than F or B leaves ViewBag.fotoType unset.
				if (type == "F") { ViewBag.fotoType = "Foto DNI davant"; }
				if (type == "B") { ViewBag.fotoType = "Foto DNI darrera"; }

				Worker worker = workerService.GetWorkerById(Id);

				return PartialView("_AddFoto", worker);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		/// <summary>
		/// Takes the uploaded files from the form and keeps only the file-name part of each. The
		/// first name is stored as the front or back photo name, depending on fotoType, before the
		/// worker is saved. Then every file is written into the worker's folder. With two uploads,
		/// only the first name is recorded, but both files are written.
		/// </summary>
		public int WorkerFotoSave(Worker Worker, string fotoType)
		{
			try
			{
				var files = Request.Form.Files;
				// With no uploaded files and a matching fotoType, reading filename[0] throws
				// IndexOutOfRangeException, which is logged and rethrown.
				string[] filename = new string[files.Count];
				int i = 0;

				foreach (var file in files)
				{
					// Trim removes the quotes around the header's file name, and Path.GetFileName
					// drops any directory part the client sent.
					filename[i] = Path.GetFileName(ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.Trim('"'));
					i++;
				}
				if (fotoType == "Foto DNI davant") { Worker.FrontPhotoName = filename[0]; }
				if (fotoType == "Foto DNI darrera") { Worker.BackPhotoName = filename[0]; }
				// The record is saved before any file is written, so a failure while writing
				// leaves the new name stored on the worker.
				workerService.WorkerFotoSave(Worker);

				i = 0;
				foreach (var file in files)
				{
					filename[i] = Path.GetFileName(ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.Trim('"'));

					// The folder is named from the posted WorkerId and must match the one
					// GetWorkWorkerPhoto and DownloadImage read.
					string workerFolder = Path.Combine(photoFolder, Worker.WorkerId.ToString());
					if (!Directory.Exists(workerFolder))
					{
						Directory.CreateDirectory(workerFolder);
					}

					filename[i] = Path.Combine(workerFolder, filename[i]);

					// File.Create replaces an existing file with the same name in the worker's
					// folder.
					using (FileStream fs = System.IO.File.Create(filename[i]))
					{
						file.CopyTo(fs);
						fs.Flush();
					}

					i = i + 1;
				}


				return Worker.WorkerId;

			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}


		//Modal per visualitzar fotos DNI devant i darrera
		public IActionResult fotoUpdatePopUp(int Id)
		{
			try
			{

				Worker worker = workerService.GetWorkerById(Id);

				return PartialView("_fotoUpdatePopUp", worker);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		public bool WorkerPhotoDelete(int Id, string fotoType)
		{
			try
			{
				return workerService.WorkerPhotoDelete(Id, fotoType);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		public bool CheckAvailable(int WorkerId, int WorkId, DateTime date)
		{
			try
			{
				return workerService.CheckAvailable(WorkerId, WorkId, date);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		///<summary>
		///Inserta i actualitza categories de la taul intermitjan WORK_WORKER_CATEGORY
		/// </summary>

		public bool WorkerCategory(int WorkId, int WorkerId, string CategoryId)
		{
			try
			{
				return workerService.WorkerCategory(WorkId, WorkerId, CategoryId);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		public bool CheckNifExist(string Dni)
		{
			try
			{
				var exist = workerService.CheckNifExist(Dni);

				return exist;
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		//Retorna (amb el nom) si un DNI pertany als treb en nom de contract
		public string CheckNifExistSubc(string Dni)
		{
			try
			{
				var w = workerService.CheckNifExistSubc(Dni);
				// Returns the Name of the matching record, or null when the DNI is not found.
				if (w != null) { return w.Name; } else { return null; }
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				ViewBag.Error = ex.InnerException + " " + ex.Message;
				throw ex;
			}
		}

		private void VaryQualityLevel()
		{
			// Bitmap object created for our image  
			using (Bitmap pic = new Bitmap(@"C:\TestPhoto.jpg"))
			{
				// Get a bitmap encoding of the image file format  
				ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);

				// Create an Encoder object based on the GUID  
				// for the Quality parameter category.  
				System.Drawing.Imaging.Encoder myEncoder =
					System.Drawing.Imaging.Encoder.Quality;

				// Create an EncoderParameters object.  
				// An EncoderParameters object has an array  
				// of EncoderParameter objects. In this case,  
				// there is only one EncoderParameter object  
				// in the array.  
				EncoderParameters myEncoderParameters = new EncoderParameters(1);

				// Save the photo at 50L, 70L, 100L, and 0L quality levels  
				EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 50L);
				myEncoderParameters.Param[0] = myEncoderParameter;
				pic.Save(@"c:\TestPhotoQualityFifty.jpg", myImageCodecInfo, myEncoderParameters);

				myEncoderParameter = new EncoderParameter(myEncoder, 70L);
				myEncoderParameters.Param[0] = myEncoderParameter;
				pic.Save(@"C:\TestPhotoQualitySeventy.jpg", myImageCodecInfo, myEncoderParameters);

				myEncoderParameter = new EncoderParameter(myEncoder, 100L);
				myEncoderParameters.Param[0] = myEncoderParameter;
				pic.Save(@"C:\TestPhotoQualityHundred.jpg", myImageCodecInfo, myEncoderParameters);

				myEncoderParameter = new EncoderParameter(myEncoder, 0L);
				myEncoderParameters.Param[0] = myEncoderParameter;
				pic.Save(@"C:\TestPhotoQualityZero.jpg", myImageCodecInfo, myEncoderParameters);
			}
		}

		private ImageCodecInfo GetEncoder(ImageFormat format)
		{
			ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
			foreach (ImageCodecInfo codec in codecs)
			{
				if (codec.FormatID == format.Guid)
				{
					return codec;
				}
			}

			return null;
		}

		/// <summary>
		/// change is passed to JoinTerminateWorker. The reply is the worker's SubContractorId as
		/// JSON, read back after the change, or -1 on any exception.
		/// </summary>
		public IActionResult JoinTerminateWorker(int workerId, int workId, int change, int all = 1)
		{
			try
			{
				int status = workerService.JoinTerminateWorker(workerId, workId, change);
				var w = workerService.GetWorkerById(workerId);
				return Json(w.SubContractorId);
			}
			catch (Exception e)
			{
				return Json(-1);
			}
		}

		/// <summary>
		/// Builds the week-view list of subcontractor cid on work wid for one date. With assigned
		/// true, it lists that date's Planned records that match one of cid's links to the work.
		/// With assigned false, it lists every worker of the subcontractor, copying Planned,
		/// AssistStatus and DayWorkPlanId from the date's record when one exists. Rows are sorted
		/// by name at the end.
		/// </summary>
		public IActionResult GetWorkersForWeekView(int cid, int wid, string cname, bool assigned, DateTime? date = null)
		{
			try
			{
				bool planned = true;
				_logger.LogInformation(">>> [GetWorkersForWeekView] Recuperando trabajadores de contratista [{cid}], obra [{wid}]", cid, wid);
				IEnumerable<WorkWorker> Workers = workerService.GetWorkersBySubContractorAndWorkId(cid, wid, planned)
					.Where(m => m.WorkId.HasValue && m.WorkId.Value == wid);
				ViewBag.WorkId = wid;

				DayWorksVM vm = new DayWorksVM() { Workers = new List<DayWorkWorker>() };

				DateTime queryDate = (date ?? DateTime.Now);
				List<DayWorkWorker> dWorkers = workerService.GetDayWorkWorker(wid, queryDate);
				_logger.LogInformation(">>> [GetDayWorkWorker] Recuperando dias de trabajadores obra [{wid}], fecha [{queryDate}], dayWorkers [{dayWorkers}]", wid, queryDate, System.Text.Json.JsonSerializer.Serialize(dWorkers));
				_logger.LogInformation(">>> [GetWorkersForWeekView] Asignados [{assigned}]", assigned);

				if (assigned)
				{
					// traemos los Workworkers planificados hoy, que corresponden al nuevo DayworkWorkers (por Id del Workworker)
					dWorkers = dWorkers.Where(m => m.Planned == true).ToList();
					// Day records of other subcontractors on the same work are left out, because
					// only records matching one of cid's links are added.
					foreach(var dww in dWorkers)
					{
						var wrk = Workers.Where(m => m.WorkWorkerId == dww.WorkWorkerId).FirstOrDefault();
						if (wrk != null)
						{
							dww.WorkWorkerId = wrk.WorkWorkerId;
							dww.Name = wrk.Worker != null ? wrk.Worker.Names : "";
							vm.Workers.Add(dww);
						}
					}
					_logger.LogInformation(">>> [GetDayWorkWorker] ViewVag construido [{vm}]", System.Text.Json.JsonSerializer.Serialize(vm));
				}
				else
				{
					// traemos todos los empleados de la contrata
					_logger.LogInformation(">>> [GetWorkersForWeekView] Recuperando a todos los trabajadores del contratista [{cid}]", cid);
					List<Worker> allWorkers = workerService.GetWorkersBySubContractorId(cid, false);

					foreach (Worker worker in allWorkers)
					{
						DayWorkWorker aux = new DayWorkWorker()
						{
							WorkerId = worker.WorkerId,
							Name = worker.Surnames + ", " + worker.Names,
							WorkId = wid,
							PlanDate = date,
							Planned = false,
							AssistStatus = false
						};

						// The worker is looked up among this work's links by WorkerId; workers
						// without a link keep no WorkWorkerId and stay unplanned.
						WorkWorker? assinedWorker = Workers.FirstOrDefault(u => u.WorkerId == worker.WorkerId);
						DayWorkWorker? curDayWorker = null;

						if (assinedWorker != null)
						{
							curDayWorker = dWorkers.FirstOrDefault(m => m.WorkWorkerId == assinedWorker.WorkWorkerId);
							aux.WorkWorkerId = assinedWorker.WorkWorkerId;
						}

						if (curDayWorker != null)
						{
							aux.Planned = curDayWorker.Planned;
							aux.AssistStatus = curDayWorker.AssistStatus;
							aux.DayWorkPlanId = curDayWorker.DayWorkPlanId;
						}

						vm.Workers.Add(aux);
					}
				}

				// In the assigned case, dWorkers has already been cut down to planned records, so
				// the note comes from the first planned one.
				ViewBag.PlanNote = dWorkers.Count() > 0 ? dWorkers.FirstOrDefault().PlanNote : "";
				if (cid > 0 && string.IsNullOrEmpty(cname))
				{
					cname = new bll.ContractistesService(_configuration).GetSubContractorById(cid).Abbreviation;
				}

				// Sorting uses the Name built in each branch, so unassigned lists order by surname
				// and assigned lists by Names alone.
				vm.Workers = vm.Workers.OrderBy(x => x.Name).ToList();
				ViewBag.ContractorName = cname;
				ViewBag.ContractorId = cid;
				return PartialView("_WeekWorkWorkersList", vm);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// s is an encrypted worker id decoded with Util.Decrypt; text F serves the front photo and
		/// B the back one. Any failure, such as an id that won't decode, a missing file, or a text
		/// other than F or B, shows the ImageNotFound view.
		/// </summary>
		public IActionResult DownloadImage(string s, string text)
		{
			try
			{

				int workerId = int.Parse(Common.Util.Decrypt(s));

				string img = "";
				string fileName = "";
				string workerDir = "";
				string downloadFile = "";

				Worker w = workerService.GetWorkerById(workerId);
				if (text == "F") {
					img = System.IO.Path.GetExtension(w.FrontPhotoName);
					// Lower-casing lets upper-case extensions such as .JPG and .PNG match the
					// content-type checks below.
					img = img.ToLower();

					fileName = System.IO.Path.GetFileName(w.FrontPhotoName);
					workerDir = Path.Combine(_env.ContentRootPath, "ContentRootFiles", "UploadedFile", "DNIPhotos", w.WorkerId.ToString());
					downloadFile = Path.Combine(workerDir, fileName);

				}
				else if (text == "B") { 
					img = System.IO.Path.GetExtension(w.BackPhotoName);
					img = img.ToLower();

					fileName = System.IO.Path.GetFileName(w.BackPhotoName);
					workerDir = Path.Combine(_env.ContentRootPath, "ContentRootFiles", "UploadedFile", "DNIPhotos", w.WorkerId.ToString());
					downloadFile = Path.Combine(workerDir, fileName);
				}

				// The open stream is handed to FileStreamResult, which disposes it after writing
				// the response; .png, .jpg and .jpeg get image types, and anything else is sent as
				// application/octet-stream.
				var fileStream = new FileStream(downloadFile, FileMode.Open, FileAccess.Read);
				if (img == ".png")
				{
					return new FileStreamResult(fileStream, "image/png");
				}
				else if (img == ".jpg" || img == ".jpeg")
				{
					return new FileStreamResult(fileStream, "image/jpeg");
				}
				else
				{
					return new FileStreamResult(fileStream, "application/octet-stream");
				}
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);
				return View("ImageNotFound");
			}
		}

		/// <summary>
		/// Returns the contractor's worker dropdown items as JSON; for a ContractorId of zero or
		/// less the action returns null.
		/// </summary>
		[HttpGet]
		public ActionResult GetWorkersDropdown(int ContractorId)
		{
			if (ContractorId > 0)
			{
				var Workers = _dropdownListItems.GetAllWorkers(ContractorId);
				return Json(Workers);
			}
			return null;
		}
	}

}
