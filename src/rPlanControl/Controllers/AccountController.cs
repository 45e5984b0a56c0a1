/*
 * Defines nested chart-configuration objects, whose constructors pre-fill default titles and axes,
 * and a controller for maintaining two auxiliary tables, machines and categories. The controller
 * creates its three services from configuration when it is constructed. List actions return
 * partial views of every record. Edit, delete and usage-check actions pass straight through to the
 * services. List and popup failures are logged and redirected to Home's PageError action, while
 * edit and category-delete failures are logged and rethrown.
 */
using rPlanControl.dal.Entities;
using rPlanControl.bll;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using Microsoft.AspNetCore.Hosting;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using rPlanControl.Common;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Http.HttpResults;

namespace rPlanControl.Controllers
{
	#region HELPER CLASSES

	/// <summary>
	/// Base chart object that carries the chart kind in type; each subclass adds its own options
	/// and data shapes.
	/// </summary>
	public class Graph
	{
		public string type { get; set; }
	}
	public class BarGraph : Graph
	{
		public GraphOptions options { get; set; }
		public GraphData data { get; set; }
	}
	/// <summary>
	/// Differs from BarGraph in two ways: each dataset has a single backgroundColor string instead
	/// of a list, and its options use ScalesStack, whose axes are stacked.
	/// </summary>
	public class StackGraph : Graph
	{
		public GraphOptionsStacked options { get; set; }
		public GraphDataStack data { get; set; }
	}
	public class PieGraph : Graph
	{
		public GraphOptions options { get; set; }
		public GraphData data { get; set; }
	}
	public class GraphData
	{
		public List<string> labels { get; set; }
		public List<GraphInnerData> datasets { get; set; }
	}
	public class GraphInnerData
	{
		public string label { get; set; }
		public List<string> backgroundColor { get; set; }
		public List<string> borderColor { get; set; }
		public List<int> data { get; set; }
		public int borderWidth { get; set; }
	}
	public class GraphDataStack
	{
		public List<string> labels { get; set; }
		public List<GraphInnerDataStack> datasets { get; set; }
	}
	public class GraphInnerDataStack
	{
		public string label { get; set; }
		public string backgroundColor { get; set; }
		public List<int> data { get; set; }
	}
	public class GraphOptions
	{
		public Title title { get; set; }
		public Scales scales { get; set; }

		/// <summary>
		/// Pre-creating scales and title means a new instance already has one y-axis with ticks
		/// starting at zero and a displayed title whose text is still null, so callers only need to
		/// set text.
		/// </summary>
		public GraphOptions()
		{
			scales = new Scales();
			title = new Title();
		}
	}
	public class GraphOptionsStacked
	{
		public Title title { get; set; }
		public ScalesStack scales { get; set; }

		/// <summary>
		/// Same defaults as GraphOptions, except that the scales hold one stacked x-axis and one
		/// stacked y-axis.
		/// </summary>
		public GraphOptionsStacked()
		{
			scales = new ScalesStack();
			title = new Title();
		}
	}
	public class Title
	{
		public string text { get; set; }
		public bool display { get; set; }

		public Title()
		{
			display = true;
		}
	}
	public class Scales
	{
		public List<Yaxe> yAxes { get; set; }

		public Scales()
		{
			yAxes = new List<Yaxe>();
			// The axis list always starts with exactly one entry, so code can reach yAxes[0]
			// without adding one first.
			yAxes.Add(new Yaxe());
		}
	}
	public class ScalesStack
	{
		public List<Stack> yAxes { get; set; }
		public List<Stack> xAxes { get; set; }

		public ScalesStack()
		{
			yAxes = new List<Stack>();
			yAxes.Add(new Stack());
			xAxes = new List<Stack>();
			xAxes.Add(new Stack());
		}
	}
	public class Yaxe
	{
		public Tick ticks { get; set; }

		public Yaxe()
		{
			ticks = new Tick();
		}
	}
	public class Tick
	{
		public bool beginAtZero { get; set; }

		public Tick()
		{
			beginAtZero = true;
		}
	}
	public class Stack
	{
		public bool stacked { get; set; }

		public Stack()
		{
			stacked = true;
		}
	}

	#endregion

	public class TablasAuxiliaresController : Controller
	{
		private IConfiguration _configuration;
		private ILogger _logger;
		private ISession _session;

		private MachineService machineService;
		private CategoryService categoryService;
		private DocumentService documentService;

		private ConfigSettings ConfigSettings { get; set; }
		public SmtpConfig SmtpConfig { get; }

		public TablasAuxiliaresController(IConfiguration configuration, IStringLocalizer<TablasAuxiliaresController> localizer, ILogger<TablasAuxiliaresController> logger, IHttpContextAccessor httpContextAccessor
			, IOptions<ConfigSettings> settings, IOptions<SmtpConfig> smtpConfig)
		{
			_configuration = configuration;
			_logger = logger;
			// The session is taken once, in the constructor. HttpContext is null outside a
			// request, and reading Session throws if session middleware is not configured, so
			// construction fails in either case.
			_session = httpContextAccessor.HttpContext.Session;
			ConfigSettings = settings.Value;
			SmtpConfig = smtpConfig.Value;

			// The services are built here with the raw configuration rather than injected, so each
			// controller instance owns its own copies.
			machineService = new MachineService(configuration);
			categoryService = new CategoryService(configuration);
			documentService = new DocumentService(configuration);
		}

		#region VIEWS FUNCTIONS

		public IActionResult Index()
		{
			return View();
		}

		#endregion
		#region MACHINE LIST

		public IActionResult MachineList()
		{
			try
			{
				List<Machine> machines = machineService.GetAll();
				return PartialView("_MachineList", machines);
			}
			catch (Exception ex)
			{
				// Both the message and the stack trace are logged at Information level, not as
				// errors.
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		#endregion
		#region MACHINE MANAGEMENT

		/// <summary>
		/// Returns no result, so a successful call sends an empty response. A bare throw rethrows
		/// the original exception with its stack, so the caller receives a server error after the
		/// failure is logged.
		/// </summary>
		public void MachineEdit(Machine machine)
		{
			try
			{
				machineService.MachineEdit(machine);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				throw;
			}
		}

		/// <summary>
		/// Unlike CategoryDelete, this has no try/catch, so a failure propagates without being
		/// logged here.
		/// </summary>
		public void MachineDelete(int Id)
		{
			machineService.MachineDelete(Id);
		}

		/// <summary>
		/// Returns the service's usage check as a bool, which lets a client see whether a machine
		/// is still referenced before asking for a delete.
		/// </summary>
		public bool CheckMachineUse(int Id)
		{
			return machineService.CheckMachineUse(Id);
		}

		#endregion
		#region CATEGORY LIST

		public IActionResult CategoryList()
		{
			try
			{
				List<Category> categories = categoryService.GetAll();
				return PartialView("_CategoryList", categories);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		#endregion
		#region CATEGORY MANAGEMENT

		public void CategoryEdit(Category category)
		{
			try
			{
				categoryService.CategoryEdit(category);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				throw;
			}
		}

		public void CategoryDelete(int Id)
		{
			try
			{
				categoryService.CategoryDelete(Id);
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				throw;
			}
		}

		public bool CheckCategoryUse(int Id)
		{
			return categoryService.CheckCategoryUse(Id);
		}

		#endregion
		#region POPUPS

		public IActionResult CreatePopUp(string Type)
		{
			try
			{
				// The comparison is exact and case-sensitive: "M" gives the machine form and "C"
				// gives the category form. Any other value, including "m" or null, falls through
				// to the PageError redirect.
				if (Type == "M")
				{
					return PartialView("_AddMachine");

				}
				else if (Type == "C")
				{
					return PartialView("_AddCategory");
				}

				return RedirectToAction("PageError", "Home");
			}
			catch (Exception ex)
			{
				_logger.LogInformation(ex.Message);
				_logger.LogInformation(ex.StackTrace);

				ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
				return RedirectToAction("PageError", "Home");
			}
		}

		#endregion
	}
}
