/*
 * Serves the maintenance screens for document types: listing them, showing an add or edit form,
 * saving, checking where a type is used, and deleting or unsubscribing it. Each instance builds
 * its own DocumentService from configuration and all data work goes through it. Save, usage check
 * and delete return plain bool or int values rather than views. On error, every action except
 * AddDocumentType logs the message and stack trace at information level and rethrows;
 * AddDocumentType redirects to the Home controller's Error action instead.
 */
using rPlanControl.bll;
using rPlanControl.dal.Entities;
using rPlanControl.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.Hosting;

namespace rPlanControl.Controllers
{
    public class DocumentMaintenanceController : Controller
    {

        private IConfiguration _configuration;
        private readonly ILogger _logger;
        private readonly ISession _session;


        rPlanControl.bll.DocumentService documentService;



        public DocumentMaintenanceController(IConfiguration configuration, IStringLocalizer<DocumentMaintenanceController> localizer, ILogger<DocumentMaintenanceController> logger, IHttpContextAccessor httpContextAccessor)
        {

            _configuration = configuration;
            _logger = logger;
            // The session is taken from the current HttpContext when the controller is
            // constructed, so an HttpContext must exist at that point.
            _session = httpContextAccessor.HttpContext.Session;

            // The service is created per controller instance from the injected configuration
            // rather than resolved from the container.
            documentService = new rPlanControl.bll.DocumentService(configuration);


        }

        public IActionResult Index()
        {
            return View();
        }

        public IActionResult DocumentTypeList()
        {
            try
            {
                List<rPlanControl.dal.Entities.DocumentType> documentTypes = documentService.GetAllDocType(1);
                return PartialView("_DocumentTypeList", documentTypes);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                // When there is no inner exception, the ?. yields null, so the text becomes a
                // leading space followed by the message.
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        public ActionResult AddDocumentType(int? id)
        {
            try
            {
                DocumentType documentType = new DocumentType();

                // A lifted comparison with null is false, so a null, zero or negative id takes the
                // Add branch with an empty DocumentType. An id of 5 loads record 5 for editing.
                if (id > 0)
                {
                    ViewBag.AddEdit = "Edit";
                    documentType = documentService.DocumentTypeGetbyId(id.Value);
                }
                else
                {
                    ViewBag.AddEdit = "Add";
                    documentType = new DocumentType();
                }


                return PartialView("_AddDocumentTypePartial", documentType);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                // The error is not rethrown here; the client receives a redirect instead of the
                // partial view.
                return RedirectToAction("Error", "Home");
            }
        }

        [HttpPost]
        public bool SaveDocumentType(DocumentType documentType)
        {
            try
            {
                documentService.DocumentTypeSave(documentType);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Returns 0 when neither contractor nor worker documents use the type, 1 when both do, 2
        /// for contractor only and 3 for worker only. For example, two contractor documents and
        /// zero worker documents give 2.
        /// </summary>
        public int CheckContractorWorkerDocument(int documentTypeId)
        {
            try
            {
                int result = 0;
                List<SubContractorDocument> contractorDocuments = documentService.CheckContractorDocument(documentTypeId);
                int workerDocumentCount = documentService.CheckWorkerDocument(documentTypeId);

                if (contractorDocuments.Count() == 0 && workerDocumentCount == 0)
                {
                    result = 0;
                    return result;
                }
                else if (contractorDocuments.Count() > 0 && workerDocumentCount > 0)
                {
                    result = 1;
                }
                else if (contractorDocuments.Count() > 0)
                {
                    result = 2;
                }
                else if (workerDocumentCount > 0)
                {
                    result = 3;
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public bool DeleteDocumentType(int documentTypeId, int IsToDelete = 1)
        {
            bool result;
            try
            {
                if (IsToDelete == 1)
                {
                    result = documentService.DeleteDocumentType(documentTypeId);
                }
                else
                {
                    // Success means at least one row was affected; a count of 0 returns false.
                    result = documentService.UnsubscribeContractorDocument(documentTypeId) > 0;

                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }




    }
}
