/*
 * MVC controller for the subcontractor screens. It returns the list partial with the
 * contractor-type choices, forwards row edits, the work check and deletes to ContractistesService,
 * and reads and saves notes through NoteService under NoteType. Both services are built per
 * controller instance from the injected configuration. The void actions answer with an empty 200
 * response.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using rPlanControl.bll;
using rPlanControl.dal.Entities;
using rPlanControl.MultiLanguageResources;

namespace rPlanControl.Controllers
{
    /// <summary>Subcontractors: the list, its row edits, deletion and notes.</summary>
    public class ContractistesController : Controller
    {
        // Subcontractor notes are notes of this type keyed on the SubContractorId.
        private const int NoteType = 2;

        private readonly ILogger _logger;
        /// <summary>
        /// A plain service built here, not resolved from dependency injection, and each one opens
        /// its own database context.
        /// </summary>
        private readonly ContractistesService contractistesService;
        private readonly NoteService _noteService;

        public ContractistesController(IConfiguration configuration, ILogger<ContractistesController> logger)
        {
            _logger = logger;
            contractistesService = new ContractistesService(configuration);
            _noteService = new NoteService(configuration);
        }

        public IActionResult Index()
        {
            return View();
        }

        /// <summary>The list; s, when given, keeps the subcontractors whose name holds it.</summary>
        public IActionResult SubContractorList(string s)
        {
            try
            {
                // Values 1 to 3 are the contractor types the list's select offers, with labels
                // taken from the resources.
                ViewBag.ContractorType = new List<SelectListItem>
                {
                    new SelectListItem { Value = "1", Text = Resource.docTypeLegalCompany },
                    new SelectListItem { Value = "2", Text = Resource.docTypeIndividualCompanyWorkers },
                    new SelectListItem { Value = "3", Text = Resource.docTypeIndividualCompanyNoWorkers }
                };
                // A client that sends the literal text "null" gets the unfiltered list, the same
                // as sending nothing.
                return PartialView("_SubContractorList", contractistesService.GetAll(s == "null" ? null : s));
            }
            catch (Exception ex)
            {
                // Errors are logged at information level, message and stack trace separately.
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                // This partial action answers an error with a redirect, so the caller receives the
                // error page's location instead of the list.
                return RedirectToAction("PageError", "Home");
            }
        }

        public void SubContractorEdit(SubContractor subContractor)
        {
            contractistesService.SubContractorEdit(subContractor);
        }

        /// <summary>
        /// Returns the service's answer for the subcontractor id, formatted by MVC as the response
        /// body.
        /// </summary>
        public bool CheckWorkExist(int Id)
        {
            return contractistesService.CheckWorkExist(Id);
        }

        public void SubContractorDelete(int Id)
        {
            contractistesService.SubContractorDelete(Id);
        }

        public IActionResult NotePopUp(int Id)
        {
            // When no note exists yet, an unsaved note with KeyId and NoteType preset goes to the
            // form, so EditNote receives both back.
            Note note = _noteService.GetNoteByKeyType(Id, NoteType) ?? new Note { KeyId = Id, TypeId = NoteType };
            return PartialView("_NotePopUp", note);
        }

        public void EditNote(Note note)
        {
            // The server stamps the time on every save and overwrites any date the form sent.
            note.NoteDate = DateTime.Now;
            _noteService.SaveNote(note);
        }

        public IActionResult CreatePopUp()
        {
            return PartialView("_CreatePopUp");
        }
    }
}
