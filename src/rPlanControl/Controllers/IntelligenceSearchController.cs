/*
 * Serves a search page and a JSON endpoint that sorts one free-text query into a single kind and
 * sends it to IntelligenceSearchService. SearchData checks the text in a fixed order (strict flag,
 * email sign, all digits, any digit, space, comma, plain text), runs the work, worker and
 * subcontractor lookups for the first matching case, and wraps each hit in an
 * IntelligenceSearchViewModel. The services are built per controller instance from the injected
 * configuration.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using rPlanControl.bll;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace rPlanControl.Controllers
{
    public class IntelligenceSearchController : Controller
    {
        private readonly ILogger _logger;
        private readonly IConfiguration _configuration;
        private readonly IStringLocalizer<IntelligenceSearchController> _localizer;
        private readonly ISession _session;
        private readonly UsuarioService _usuarioService;
        private readonly bll.IntelligenceSearchService _searchService;
        ContractistesService contractistesService;
        WorkService workService;

        public IntelligenceSearchController(IConfiguration configuration, IStringLocalizer<IntelligenceSearchController> localizer, ILogger<IntelligenceSearchController> logger, IHttpContextAccessor httpContextAccessor)
        {
            _configuration = configuration;
            _logger = logger;
            _localizer = localizer;
            // The session is read once at construction, so the controller must be created inside a
            // request; a null HttpContext here throws.
            _session = httpContextAccessor.HttpContext.Session;
            _usuarioService = new UsuarioService(_configuration);
            _searchService = new IntelligenceSearchService(_configuration);
            contractistesService = new ContractistesService(_configuration);
            workService = new WorkService(_configuration);
        }

        public IActionResult Index()
        {
            return View();
        }
            
        /// <summary>
        /// A strict value of 1 skips the text checks and searches works by name only.
        /// </summary>
        public IActionResult SearchData(int strict = 0, string Text = "")
        {
            var result = new List<IntelligenceSearchViewModel>();
            try
            {
                // queryCount stays 0 for null Text, but every check after the strict one calls
                // Text.Contains and throws on null, so the catch returns an empty JSON list.
                var queryCount = 0;
                if(Text != null )
                {
                    queryCount = Text.Length;
                }

                var works = new List<Work>();
                var workers = new List<Worker>();
                var subContractors = new List<SubContractor>();
                Regex objPattern = new Regex("^[a-zA-Z0-9]\\d{2}[a-zA-Z0-9](-\\d{3}){2}[A-Za-z0-9]$");
                Regex objPhoneSpain = new Regex("^\\d+$");
                Regex objPhone = new Regex(@"\d");

                // The first matching case wins: "a b,c" takes the space case, and "x@1" takes the
                // email case rather than a digit case.
                if (strict == 1)
                {
                    works= _searchService.SearchWorkByName(Text);
                }
                else if (Text.Contains("@"))
                {
                    subContractors = _searchService.SearchAllSubContractor(Text,"Email", 0);
                }
                else if (Regex.IsMatch(Text, "^\\d+$"))
                {
                    // For example, "612345678" (9 digits) searches Phone with mode 0 and
                    // "34612345678" (11 digits) with mode 1. Fifteen or more digits match neither
                    // test, so all lists stay empty.
                    if( queryCount > 0 && queryCount < 10)
                    {
                       subContractors = _searchService.SearchAllSubContractor(Text, "Phone", 0);
                    }
                    else if(queryCount > 0 && queryCount < 15)
                    {
                        subContractors = _searchService.SearchAllSubContractor(Text, "Phone", 1);
                    }
                }
                else if (Regex.IsMatch(Text, @"\d"))
                {
                    works = _searchService.SearchWorkByCode(Text);
                    workers = _searchService.SearchAllWorker(Text, "TN", 0);
                    subContractors = _searchService.SearchAllSubContractor(Text, "TN", 0);
                }
                else if (Text.Contains(" "))
                {
                    // Only the first two pieces are searched. For "Ana Maria Lopez", workers and
                    // subcontractors ignore "Lopez", while works still use the full text. A
                    // trailing space gives an empty second word. A record matching both words is
                    // added twice, since nothing removes duplicates.
                    string[] words = Text.Split(' ');
                    works = _searchService.SearchWorkByName(Text);
                    workers = _searchService.SearchAllWorker(words[0],"Name", 0);
                    workers.AddRange(_searchService.SearchAllWorker(words[1],"Name", 0));
                    subContractors = _searchService.SearchAllSubContractor(words[0],"Name", 0);
                    subContractors.AddRange(_searchService.SearchAllSubContractor(words[1],"Name", 0));
                    
                }
                else if (Text.Contains(","))
                {
                    // The same rules apply to comma splitting: "Lopez,Ana" searches "Lopez" and
                    // "Ana" separately, and only the first two pieces are used.
                    string[] words = Text.Split(',');
                    works = _searchService.SearchWorkByName(Text);
                    workers = _searchService.SearchAllWorker(words[0], "Name", 0);
                    workers.AddRange(_searchService.SearchAllWorker(words[1], "Name", 0));
                    subContractors = _searchService.SearchAllSubContractor(words[0], "Name", 0);
                    subContractors.AddRange(_searchService.SearchAllSubContractor(words[1], "Name", 0));
                }
                else
                {
                    // This case takes text with no digit, separator or @, including the empty
                    // string, because ^\d+$ needs at least one digit.
                    works = _searchService.SearchWorkByName(Text);                  
                    workers = _searchService.SearchAllWorker(Text,"Name", 0);
                    subContractors = _searchService.SearchAllSubContractor(Text,"Name", 0);
                }

                // Results are joined in a fixed order: works, then workers, then subcontractors.
                foreach (var work in works)
                {
                    var intelligenceSearch = new IntelligenceSearchViewModel(work);
                    result.Add(intelligenceSearch);
                }
                foreach (var worker in workers)
                {
                    var intelligenceSearch = new IntelligenceSearchViewModel(worker);
                    result.Add(intelligenceSearch);
                }
                foreach (var subContractor in subContractors)
                {
                    var intelligenceSearch = new IntelligenceSearchViewModel(subContractor);
                    result.Add(intelligenceSearch);
                }
                
                return Json(result);
            }
            catch (Exception e)
            {
                this._logger.LogInformation(e.Message);
                this._logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                // Whatever was collected before the failure, usually nothing, comes back as an
                // ordinary JSON result, so the client cannot tell an error from no matches.
                // ViewBag.Error does not reach this response.
                return Json(result);
            }
        }
    }
}
