/*
 * Serves the document pages of the web app. For a chosen work it lists, marks, uploads, downloads,
 * edits, approves and removes the documents required of subcontractors and of their workers, and
 * it also handles expiration lists and document-type templates. Actions that record or stamp
 * changes read the signed-in user from the session key "CurrentUser" and pass data work to
 * business services that the constructor builds from configuration. Many of these actions write an
 * ActionsLog row that carries the service's result. Uploaded files are written under the content
 * root, and only their root-relative path is stored; the download and view actions later join that
 * path back onto the content root. Many actions log an exception and rethrow it, while the rest
 * turn failures into a redirect, an error view, NoContent or a JSON status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quartz;
using Syncfusion.XlsIO;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc.Rendering;
using rPlanControl.dal;
using rPlanControl.Common;
using System.Net;
using rPlanControl.dal.Models;
using rPlanControl.dal.Entities;

namespace rPlanControl.Controllers
{
    /// <summary>
    /// Actions here return full views, partial views, plain booleans, file streams or JSON. The
    /// boolean actions let client script read true or false straight from the response body.
    /// </summary>
    public class DocumentController : Controller
    {

        #region Propierties
        private readonly IConfiguration _configuration;
        private readonly ILogger _logger;
        /// <summary>
        /// The business services are built with `new` in the constructor from the injected
        /// configuration rather than resolved from the container, so each controller instance gets
        /// its own set.
        /// </summary>
        private readonly rPlanControl.bll.DocumentService documentService;
        private readonly rPlanControl.bll.ContractistesService contractistesService;
        private readonly rPlanControl.bll.WorkerService workerService;
        private readonly rPlanControl.bll.WorkService _workService;
        /// <summary>
        /// Captured once in the constructor from the current HttpContext. Each request's controller
        /// instance therefore works against that request's session, where the "CurrentUser" context
        /// is read.
        /// </summary>
        private readonly ISession _session;
        private readonly IHostingEnvironment _hostingEnv;
        /// <summary>
        /// Directory one level above the content root, worked out once in the constructor.
        /// </summary>
        private string parentRootPath;
        /// <summary>
        /// Built from parentRootPath plus a fixed folder name. The upload and download actions use
        /// ContentRootPath instead, not this folder.
        /// </summary>
        private string DocFolder;
        private readonly rPlanControl.bll.ActionsLogService _actionsLogService;
        private readonly rPlanControl.bll.AuthorizeService _authorizeService;
        private rPlanControl.bll.CategoryService categoryService;
        #endregion


        #region Constructor
        /// <summary>
        /// The request's HttpContext must already exist when the controller is created, because the
        /// session is taken from it here. Each service receives the same IConfiguration, from which
        /// it reads its own settings.
        /// </summary>
        public DocumentController(IConfiguration configuration, ILogger<DocumentController> logger, IHostingEnvironment env, IHttpContextAccessor httpContextAccessor)
        {
            this._configuration = configuration;
            this._logger = logger;
            _session = httpContextAccessor.HttpContext.Session;
            contractistesService = new rPlanControl.bll.ContractistesService(_configuration);
            documentService = new rPlanControl.bll.DocumentService(_configuration);
            workerService = new rPlanControl.bll.WorkerService(_configuration);
            _workService = new rPlanControl.bll.WorkService(_configuration);
            _hostingEnv = env;
            // Path.GetDirectoryName strips the last segment: a content root of "/srv/site/app"
            // gives "/srv/site", and DocFolder then becomes "/srv/site/" plus the fixed folder
            // name.
            parentRootPath = Path.GetDirectoryName(_hostingEnv.ContentRootPath);
            DocFolder = Path.Combine(parentRootPath, "BelmeRia");
            _actionsLogService = new rPlanControl.bll.ActionsLogService(_configuration);
            _authorizeService = new rPlanControl.bll.AuthorizeService(_configuration);
            this.categoryService = new rPlanControl.bll.CategoryService(_configuration);
        }
        #endregion



        #region Document View Functions


        /// <summary>
        /// Main document page for one subcontractor. The contractor id can come in plainly or
        /// encrypted in `s`, and the encrypted form wins when present. The freelancer flag and the
        /// selected work are resolved before the model's work list, selected work and subcontractor
        /// are filled in for the view.
        /// </summary>
        public IActionResult Index(int contractorId, int workid, string alias, string s, int parentid, int freelancer)
        {
            try
            {
                // Can be null when the session holds no user. The role checks below guard against
                // that by testing for null first.
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");

                if (!string.IsNullOrEmpty(s))
                {
                    // The decrypted text must parse as an integer. Anything else makes
                    // Convert.ToInt32 throw, and the catch below logs and rethrows that exception.
                    contractorId = Convert.ToInt32(rPlanControl.Common.Util.Decrypt(s));
                }

                DocumentModel model = new DocumentModel();
                ViewBag.workid = workid;
                 ViewBag.alias = alias;
                ViewBag.parentid = parentid;
                ViewBag.freelancer = freelancer;
                // A freelancer value of 0 from the caller means "unknown", so the value is looked
                // up from the subcontractor's SubContractorType, and a null type maps back to 0.
                if (freelancer == 0)
                {
                    var subcontract = contractistesService.GetSubContractorById(contractorId);
                    ViewBag.freelancer = subcontract.SubContractorType == null ? 0 : subcontract.SubContractorType;
                }
                // The boolean argument is true only for a signed-in user whose role is
                // Contratista. It lets the service tell a contractor's own view apart from other
                // roles.
                model.WorkList = _workService.ListWorkByContractor(contractorId, currentUser != null && currentUser.RoleId == (int)Enums.UserTypes.Contratista);
                // A contractor who arrives without a work id gets the first work in their list as
                // the default. If the list is empty, workid stays 0.
                if (currentUser != null && currentUser.RoleId == (int)Enums.UserTypes.Contratista && workid == 0)
                {
                    // The Count check runs first, so FirstOrDefault is only reached on a non-empty
                    // list and never yields null here.
                    workid = model.WorkList.Count == 0 ? 0 : model.WorkList.FirstOrDefault().WorkId;

                }
                // Called with the possibly defaulted workid, so a contractor's page opens on a
                // concrete work whenever one exists.
                model.SelectedWork =_workService.GetWorkByContractor(contractorId, workid, currentUser != null && currentUser.RoleId == (int)Enums.UserTypes.Contratista);
                model.SubContractor = contractistesService.GetSubContractorById(contractorId);
                ViewBag.ContractorId = contractorId;


                return View(model);
            }
            catch (Exception ex)
            {
                // Same pattern as most actions below: write the message and stack trace to the
                // log, put the inner exception text and message into ViewBag.Error, then rethrow
                // so the framework's error handling takes over.
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Partial list of every contractor-level document for a subcontractor on a work. The ids
        /// go into ViewBag so the partial can build its links. The service is always called with 0
        /// in its second argument, whatever markId was sent.
        /// </summary>
        public PartialViewResult AllContractorDocumentList(int workId, int markId, int subcontractorId, int general, int specific, int parentId, int freelancer)
        {
            try
            {
                ViewBag.subContractorId = subcontractorId;
                ViewBag.workId = workId;
                ViewBag.MarkId = markId;
                ViewBag.parentId = parentId;
                ViewBag.freelancer = freelancer;
                DocumentModel model = new DocumentModel();
                model.DocumentTypeList = documentService.GetContractorDocumentTypeList();

                List<DocumentModel> DocumentList = documentService.GetAllContractorDocumentList(workId, 0, subcontractorId,parentId,freelancer);

                return PartialView("_AllContractorDocumentListPartial", DocumentList);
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
        /// Partial list of a subcontractor's workers, with each worker's documents for the given
        /// work attached. SaveDocument and UpdateDocumentDetails redirect here after a worker
        /// document changes.
        /// </summary>
        public IActionResult ContractorWorkerList(int subcontractorId, int workId)
        {
            try
            {
                ViewBag.subContractorId = subcontractorId;
                ViewBag.workId = workId;

                // The second argument is passed as false. Which workers that includes or excludes
                // is decided inside WorkerService.
                List<rPlanControl.dal.Entities.Worker> workerList = workerService.GetWorkersBySubContractorId(subcontractorId, false);
                // One document query runs per worker. For example, 20 workers mean 20
                // GetAllWorkerDocumentList calls on top of the worker query, each also keyed by
                // that worker's WorkerType.
                foreach (var wrk in workerList)
                {
                    wrk.DocumentModelList = documentService.GetAllWorkerDocumentList(workId, wrk.WorkerId, subcontractorId, wrk.WorkerType);
                }
                return PartialView("_ContractorWorkerListPartial", workerList);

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
        /// Partial list of one worker's documents on a work, using the three-argument service
        /// overload with no worker type.
        /// </summary>
        public PartialViewResult ContractorWorkerDocumentList(int workerId, int workId, int markId, int subcontractorId)
        {
            try
            {
                ViewBag.subContractorId = subcontractorId;
                ViewBag.workId = workId;
                ViewBag.MarkId = markId;
                ViewBag.workerId = workerId;
                List<DocumentModel> DocumentList = documentService.GetAllWorkerDocumentList(workId, workerId, subcontractorId);

                return PartialView("_ContractorWorkerDocumentListPartial", DocumentList);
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
        /// Only hands the work id to the subcontractor configuration partial; no data is loaded
        /// here.
        /// </summary>
        public PartialViewResult SubContractorConfigPartial(int workId)
        {
            try
            {
                ViewBag.workId = workId;
                return PartialView("_SubContractorConfigPartial");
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
        /// Partial that lists the document types configurable for a work, and where each must be
        /// provided, as shaped by ContracatorDocumentModel.
        /// </summary>
        public PartialViewResult LoadDocumentTypeConfigurationPartial(int workId)
        {
            try
            {
                List<ContracatorDocumentModel> docTypeList = documentService.GetContractorWorkerDocumentTypeList(workId);
                ViewBag.workId = workId;
                return PartialView("_DocumentTypeConfigurationPartial", docTypeList);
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
        /// Saves or removes one row of a work's document-type configuration. When workId differs
        /// from workIdRow, a fresh unsaved document with State 0 is built and the existing list
        /// stays empty. Otherwise the work's existing rows for that type are loaded so the service
        /// can update or delete them. With both flags 0 the row is deleted; if either is set, the
        /// configuration is saved against the work's contractor list.
        /// </summary>
        public bool SaveContractorDocumentConfig(int documentTypeId, int subContractorId, int inSubContract, int inWorker, int subContractorDocumentId, int subContractorIdRow, int subContractorDocStateRow, int workIdRow, int workId)
        {
            try
            {
                SubContractorDocument doc = new SubContractorDocument();
                List<SubContractorDocument> cdocumentList = new List<SubContractorDocument>();
                // Example: workId 5 with workIdRow 5 loads the rows for work 5 and that type.
                // workId 5 with workIdRow 0 treats it as a new row and passes an empty list.
                if (workId != workIdRow)
                {
                    doc = new SubContractorDocument();
                    doc.State = 0;

                }
                else
                {
                    cdocumentList = documentService.GetSubContractorDocumentListbyWorkContractId(workId, documentTypeId);
                }
                doc.DocumentTypeId = documentTypeId;
                doc.WorkId = workId;
                doc.InSubContractor = inSubContract;
                doc.InWorker = inWorker;
                // Both "where" flags being 0 means the type is required neither from the
                // subcontractor nor from its workers, so the row goes instead of being saved.
                if (inSubContract == 0 && inWorker == 0)
                {
                    documentService.DeleteSubContractorDocument(subContractorDocumentId, cdocumentList);

                }
                else
                {
                    // Passes every contractor linked to the work, so the service can apply the
                    // configuration across all of them.
                    List<rPlanControl.dal.Entities.WorkContractor> models = documentService.WorkContractorList(workId);
                    documentService.SaveContractorDocumentConfig(doc, models, cdocumentList);
                }
                List<rPlanControl.dal.Entities.Worker> workerList = documentService.GetWorkersBySubContractorId(subContractorId);
                ViewBag.WorkerList = workerList;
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
        /// Partial listing the documents of a subcontractor on a work, as returned by
        /// SubContrDocInSubContractList.
        /// </summary>
        public PartialViewResult ContractorDocumentList(int workId, int markId, int subcontractorId)
        {
            try
            {
                ViewBag.subContractorId = subcontractorId;
                ViewBag.workId = workId;
                ViewBag.MarkId = markId;
                List<SubContractorDocument> documentList = documentService.SubContrDocInSubContractList(workId, subcontractorId);

                return PartialView("_ContractorDocumentListPartial", documentList);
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
        /// Toggles or edits a contractor document's mark, and returns the service's boolean result
        /// to the caller. The button text decides the transition, and the same result is stored as
        /// the log's Status.
        /// </summary>
        public bool MarkUnmarkSubContractorDocument(int subContractorId, int? workId, int docTypeId, int state, string text, string ExpDate, int subContractorDocumentId, int general, int specific, int authpay, string edit)
        {
            try
            {
                // A user must be in the session: UserId and UserName are read from it without a
                // null check, so a missing user ends in the catch and is rethrown.
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"MarkUnmarkSubContractorDocument [ID={subContractorDocumentId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "ContractorDocument";
                // Example: state 0 with text "Marcar" saves state 1 and logs Marked. State 1 with
                // "Desmarcar" saves state 0 and logs Unmarked. Any other pairing keeps the
                // incoming state and logs Edited, such as an expiry change.
                if (state == 0 && text == "Marcar")
                {
                    state = 1;
                    actionsLog.Type = (int)Enums.TypeActionsLog.Marked;
                }
                else if (state == 1 && text == "Desmarcar")
                {
                    state = 0;
                    actionsLog.Type = (int)Enums.TypeActionsLog.Unmarked;
                }
                else
                {
                    actionsLog.Type = (int)Enums.TypeActionsLog.Edited;
                }
                // workId must be supplied. Reading Value from a null int? throws
                // InvalidOperationException, which ends in the catch.
                var save = documentService.MarkContractorDocument(subContractorId, workId.Value, docTypeId, state, ExpDate, subContractorDocumentId, general, specific, authpay,currentUser.UserId);
                actionsLog.Status = save;
                _actionsLogService.SaveActionsLog(actionsLog);
                return save;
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
        /// Fills ViewBag for the attach-file modal with the ids and flags that SaveDocument later
        /// receives back. It also decides the MarkId mode the partial renders in.
        /// </summary>
        public PartialViewResult AttachDocumentModelPartial(int subContractorDocumentId, int subContractorId, int workerDocumentId, string exist, int WorkerId, int docTypeId, string text, int workId, int general, int specific,int neverexpired, int parentId, int freelancer, int authpay)
        {
            try
            {
                ViewBag.subContractorDocId = subContractorDocumentId;
                ViewBag.workerDocId = workerDocumentId;
                ViewBag.exist = exist;
                ViewBag.subContractorId = subContractorId;
                ViewBag.WorkerId = WorkerId;
                ViewBag.docTypeId = docTypeId;
                ViewBag.Text = text;
                ViewBag.workId = workId;
                ViewBag.General = general;
                ViewBag.Specific = specific;
                ViewBag.neverexpired = neverexpired;
                 ViewBag.parentId = parentId;
                ViewBag.freelancer = freelancer;
                ViewBag.authpay = authpay;
                // A zero or unknown id can come back as null, so the note falls back to an empty
                // string.
                var doc = documentService.GetSubContractorDocumentbyId(subContractorDocumentId);
                ViewBag.Note = doc != null ? doc.Note : "";
                // Example: id 0 with no exist flag gives MarkId 1. Id 0 with "No", or a positive
                // id with "Yes", gives MarkId 2. Any other pairing leaves MarkId unset for the
                // view.
                if (subContractorDocumentId == 0 && exist == null)
                {
                    ViewBag.MarkId = 1;
                }
                else if (subContractorDocumentId == 0 && exist == "No")
                {
                    ViewBag.MarkId = 2;
                }
                else if (subContractorDocumentId > 0 && exist == "Yes")
                {
                    ViewBag.MarkId = 2;
                }
                return PartialView("_AttachDocumentModelPartial");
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
        /// Stores uploaded files on disk and records them as contractor or worker documents.
        /// WorkerId picks the owner, and the folder is ownerId, plus the work id when Specific is
        /// 1. Exist and WorkerDocumentId then pick the save branch. Each save branch returns from
        /// inside the loop, so processing stops at the first file that reaches one. With nothing
        /// saved, the response is NoContent.
        /// </summary>
        public ActionResult SaveDocument(IList<IFormFile> uploadFile, int SubContractorDocumentId, int SubContractorId, int WorkerDocumentId, string Exist, int WorkerId, int DocumentTypeId, int WorkId, SubContractorDocument cd, WorkerDocument wd, string Note, int General, int Specific, int neverexpired, int ParentId, int Freelancer, int authpay, string fileName = "", string docExpireDate="")
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"SaveDocument";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.Status = true;
                actionsLog.UserName = currentUser.UserName;
                // Sums the sizes of all posted files, so a set made only of empty files is treated
                // as no upload.
                long size = uploadFile.Sum(f => f.Length);
                if (uploadFile != null && size > 0)
                {
                    foreach (var oneFile in uploadFile)
                    {

                        var uploaded = "";
                        var path = "";
                        int id = 0;
                        // Holds for any non-negative SubContractorDocumentId, so with WorkerId 0
                        // the file goes to the contractor folder keyed by SubContractorId. A
                        // positive WorkerId goes to the worker folder instead.
                        if ((SubContractorDocumentId > 0 || SubContractorDocumentId == 0) && WorkerId == 0)
                        {
                            id = SubContractorId;
                            cd.SubContractorId = SubContractorId;
                            uploaded = "ContentRootFiles/UploadedFile/UploadedContractorDocument";
                            if (Specific == 1)
                            {
                                // Example: a content root of "/app", SubContractorId 7 and WorkId
                                // 3 with Specific 1 gives
                                // "/app/ContentRootFiles/UploadedFile/UploadedContractorDocument/7/3".
                                // Without Specific the path stops at ".../7".
                                path = Path.Combine(_hostingEnv.ContentRootPath, uploaded, SubContractorId.ToString());
                                path = Path.Combine(path, WorkId.ToString()); 
                            }
                            else
                            {
                                path = _hostingEnv.ContentRootPath + "/" + uploaded + "/" + SubContractorId.ToString();
                            }

                        }
                        else if (WorkerId > 0)
                        {
                            id = WorkerId;
                            wd.WorkerId = WorkerId;
                            uploaded = "ContentRootFiles/UploadedFile/UploadedWorkerDocument";
                            if (Specific == 1)
                            {
                                path = _hostingEnv.ContentRootPath + "/" + uploaded + "/" + WorkerId.ToString() + "/" + WorkId.ToString();
                            }
                            else
                            {
                                path = _hostingEnv.ContentRootPath + "/" + uploaded + "/" + WorkerId.ToString();
                            }
                        }
                        // Creates the owner (and work) folder on first use, so File.Create below
                        // finds its directory.
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        // Takes the client's file name from the Content-Disposition header and
                        // strips the surrounding quotes.
                        string uploadedfileName = System.Net.Http.Headers.ContentDispositionHeaderValue.Parse(oneFile.ContentDisposition).FileName.Trim('"');

                        // Path.GetFileName drops any directory part the client sent, keeping only
                        // the name and its extension, for example "report.pdf". A non-empty
                        // fileName argument replaces it as the display name.
                        string fileNameWithoutExtension = Path.GetFileName(uploadedfileName);
                        
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            fileNameWithoutExtension = fileName;
                        }

                        // The disk name is a new GUID plus the original extension, such as
                        // "<guid>.pdf". Two uploads with the same client name therefore never
                        // overwrite each other, and the client name only survives in FileName.
                        string uuid = Guid.NewGuid().ToString();
                        string ext = Path.GetExtension(uploadedfileName);
                        uploadedfileName = uuid + ext;

                        // Rebuilds the full file path from the same parts used for the folder
                        // above. The two must agree, or File.Create would target a directory that
                        // was never created.
                        if (Specific == 1)
                        {
                            uploadedfileName = _hostingEnv.ContentRootPath + $"/{uploaded}/{id}/{WorkId}/{uploadedfileName}";
                        }
                        else
                        {
                            uploadedfileName = _hostingEnv.ContentRootPath + $"/{uploaded}/{id}/{uploadedfileName}";
                        }

                        size += oneFile.Length;
                        // The using block disposes the stream after the copy and flush, so the
                        // file handle is released before the database is updated.
                        using (FileStream fs = System.IO.File.Create(uploadedfileName))
                        {
                            oneFile.CopyTo(fs);
                            fs.Flush();
                        }
                        // Relative path stored in the database, such as
                        // "ContentRootFiles/UploadedFile/UploadedContractorDocument/7/3/<guid>.pdf".
                        // The download actions join it back onto ContentRootPath.
                        var documentPath = "";
                        if (Specific == 1)
                        {
                            documentPath = uploaded + "/" + id + "/" + WorkId.ToString() + "/" + uuid + ext;
                        }
                        else
                        {
                            documentPath = uploaded + "/" + id + "/" + uuid + ext;
                        }

                        // No worker document id and no Exist flag marks a contractor-level upload.
                        // The bound SubContractorDocument gets the file path, note, work, role and
                        // display name before the service saves it.
                        if (WorkerDocumentId == 0 && Exist == null)
                        {
                            cd.Document = documentPath;
                            // Every save branch sets State to 2 on upload.
                            cd.State = 2;
                            cd.RoleId = currentUser.RoleId;
                            cd.Note = Note;
                            cd.WorkId = WorkId;
                            cd.FileName = fileNameWithoutExtension ;
                            // A form date is used only when the bound entity carries no expiration
                            // date. It must be two-digit day, two-digit month and four-digit year
                            // separated by slashes; any other shape makes ParseExact throw, which
                            // sends the request to the error page.
                            if (cd.ExpirationDate == null && !string.IsNullOrEmpty(docExpireDate))
                            {
                                cd.ExpirationDate = DateTime.ParseExact(docExpireDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // General, Specific and authpay travel with the document, and the user
                            // id is passed for the service's own use.
                            documentService.SaveSubContractorDocument(cd,General, Specific,authpay, currentUser.UserId);
                            actionsLog.Category = "ContractorDocument";
                            // Reads the document id after the service call: a positive id is
                            // logged as Modified, otherwise as Created.
                            actionsLog.Type = cd.SubContractorDocumentId >  0 ? (int)Enums.TypeActionsLog.Modified : (int)Enums.TypeActionsLog.Created;
                            _actionsLogService.SaveActionsLog(actionsLog);
                            // Sends the client back to the contractor document list with the same
                            // work, subcontractor and flag values, so the refreshed partial
                            // matches the one the upload came from.
                            return RedirectToAction("AllContractorDocumentList", "Document", new { workId = WorkId, subcontractorId = SubContractorId,general = General,specific = Specific,parentId=ParentId,freelancer=Freelancer });
                        }
                        else if (WorkerDocumentId == 0 || WorkerDocumentId > 0)
                        {
                            if (Exist == "No")
                            {

                                wd.Document = documentPath;
                                wd.State = 2;
                                wd.RoleId = currentUser.RoleId;
                                wd.Note = Note;
                                wd.WorkId = WorkId;
                                wd.FileName = fileNameWithoutExtension;
                                if (wd.ExpirationDate == null && !string.IsNullOrEmpty(docExpireDate))
                                {
                                    wd.ExpirationDate = DateTime.ParseExact(docExpireDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                // New worker document file, saved with the same General, Specific
                                // and authpay flags as contractor uploads.
                                documentService.UploadWorkerDocumentFile(wd,General, Specific,authpay);
                                actionsLog.Type = wd.WorkerDocumentId >  0 ? (int)Enums.TypeActionsLog.Modified : (int)Enums.TypeActionsLog.Created;
                                actionsLog.Category = "WorkerDocument";
                                _actionsLogService.SaveActionsLog(actionsLog);
                                return RedirectToAction("ContractorWorkerList", "Document", new { workId = WorkId, subcontractorId = SubContractorId });

                            }
                        }
                        // Replaces the file of an existing worker document. Unlike the branches
                        // above, it sets no RoleId and writes no ActionsLog entry before
                        // redirecting.
                        if (WorkerDocumentId > 0 && Exist == "Yes")
                        {
                            wd.Document = documentPath;
                            wd.State = 2;
                            wd.Note = Note;
                            wd.WorkId = WorkId;
                            wd.FileName = fileNameWithoutExtension;
                            if (wd.ExpirationDate == null && !string.IsNullOrEmpty(docExpireDate))
                            {
                                wd.ExpirationDate = DateTime.ParseExact(docExpireDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            documentService.UpdateWorkerDocumentFile(wd);
                            return RedirectToAction("ContractorWorkerList", "Document", new { workId = WorkId, subcontractorId = SubContractorId });
                        }
                    }
                }
                // Reached when no files were posted, their total size is 0, or no branch matched
                // the Exist and id combination.
                return NoContent();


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
        /// Streams a contractor document file by its stored id. The incoming path is replaced by
        /// the stored relative path, and the download is logged before the file is opened. The MIME
        /// type comes from the extension: PDF and images are sent without a download name, so
        /// browsers may show them inline, and other types are sent as named attachments.
        /// </summary>
        public ActionResult DownloadContractorDocument(int subContractorDocId, string path)
        {
            try
            {
                string extension = "";
                var doc = documentService.GetSubContractorDocbyId(subContractorDocId);
                extension = Path.GetExtension(doc.Document);

                // The stored document path replaces whatever the caller sent, so the file location
                // comes from the database row.
                path = doc.Document;

                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"DownloadContractorDocument [ID={subContractorDocId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.Status = true;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "ContractorDocument";
                actionsLog.Type = (int)Enums.TypeActionsLog.Downloads;
                // The log row is written with Status true before the file is opened, so it exists
                // even when opening fails and the catch redirects.
                _actionsLogService.SaveActionsLog(actionsLog);

                string folder = _hostingEnv.ContentRootPath;
                string Filepath = Path.Combine(folder, path);
                var fileName = Path.GetFileName(doc.Document);
                // The stream is handed to FileStreamResult, which disposes it once the response
                // body has been written.
                FileStream fileOnDisk = new FileStream(Filepath, FileMode.Open, FileAccess.Read);
                // Only all-lower or all-upper extensions match here. A mixed-case one such as
                // ".Pdf" falls through to application/octet-stream with a download name.
                if (extension == ".pdf" || extension == ".PDF")
                {
                    return new FileStreamResult(fileOnDisk, "application/pdf");
                }
                else if (extension == ".docx" || extension == ".DOCX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.wordprocessingml.document")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".doc" || extension == ".DOC")
                {
                    return new FileStreamResult(fileOnDisk, "application/msword")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".xlsx" || extension == ".XLSX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".pptx" || extension == ".PPTX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.presentationml.presentation")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".png" || extension == ".PNG")
                {
                    return new FileStreamResult(fileOnDisk, "image/png");
                }
                else if (extension == ".jpg" || extension == ".jpeg" || extension == ".JPG" || extension == ".JPEG")
                {
                    return new FileStreamResult(fileOnDisk, "image/jpeg");
                }
                else
                {
                    return new FileStreamResult(fileOnDisk, "application/octet-stream")
                    {
                        FileDownloadName = fileName
                    };
                }
            }
            catch (Exception ex)
            {
                // A missing row or file redirects to Home/Error.
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return RedirectToAction("Error", "Home");
            }
        }



        /// <summary>
        /// Changes a worker document's expiry date and authpay flag through the service. It logs
        /// the attempt as Edited, with the service's result stored as Status and returned.
        /// </summary>
        public bool EditWorkerDocument(int workerDocumentId, int state,string text, string ExpDate, int authpay)
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"EditWorkerDocument [ID={workerDocumentId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "WorkerDocument";
                actionsLog.Type = (int)Enums.TypeActionsLog.Edited;
                var save = documentService.EditWorkerDocument(workerDocumentId, ExpDate, authpay);
                actionsLog.Status = save;
                _actionsLogService.SaveActionsLog(actionsLog);
                return save;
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
        /// Removes either a contractor document or a worker document, never both. Exactly one of
        /// the two ids must be positive; otherwise nothing is removed, false is returned, and a
        /// Deleted log row is still written without Actions or Category.
        /// </summary>
        public bool RemoveDocument(int subContrDocumentId, string path, int workerDocumentId, int cId, int wId, int general, int specific, int authPay)
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                bool flag = false;
                // Contractor removal also receives the contractor id, work id, user id and the
                // three flags, so the service can act on related data.
                if (subContrDocumentId > 0 && workerDocumentId == 0)
                {
                    var doc = documentService.GetSubContractorDocbyId(subContrDocumentId);
                    path = doc.Document;
                    flag = documentService.RemoveSubContractDocument(subContrDocumentId, cId, wId, currentUser.UserId,general,specific, authPay);
                    actionsLog.Actions = $"RemoveDocument [ID={subContrDocumentId.ToString()}]";
                    actionsLog.Category = "ContractorDocument";
                }
                else if (subContrDocumentId == 0 && workerDocumentId > 0)
                {
                    // Worker documents are removed through UnmarkRemoveWorkerDocument, the same
                    // call UnmarkWorkerDocument uses.
                    var doc = documentService.WorkerDocumentbyId(workerDocumentId);
                    path = doc.Document;
                    flag = documentService.UnmarkRemoveWorkerDocument(workerDocumentId);
                    actionsLog.Actions = $"RemoveDocument [ID={workerDocumentId.ToString()}]";
                    actionsLog.Category = "WorkerDocument";
                }
                actionsLog.Status = flag;
                actionsLog.Type = (int)Enums.TypeActionsLog.Deleted;
                _actionsLogService.SaveActionsLog(actionsLog);
                return flag;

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
        /// Partial listing a worker's documents for a work and subcontractor, as returned by
        /// GetInWorkerDocumentList. The ids go into ViewBag for the partial.
        /// </summary>
        public PartialViewResult WorkerDocumentList(int workId, int workerId, int subContractorId, int markId, int subContractorDocumentId)
        {
            try
            {
                var documentList = documentService.GetInWorkerDocumentList(workId, workerId, subContractorId);
                ViewBag.subContractorDocumentId = subContractorDocumentId;
                ViewBag.subContractorId = subContractorId;
                ViewBag.workerId = workerId;
                ViewBag.MarkId = markId;

                return PartialView("_WorkerDocumentListPartial", documentList);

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
        /// Renders the modal used to enter an expiration date; no data is loaded.
        /// </summary>
        public PartialViewResult ExpirationDateModalPartial()
        {
            try
            {

                return PartialView("_ExpirationDateModalPartial");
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
        /// Marks a document type as required for one worker on a work. The type, worker, expiry and
        /// flags go to the service, and the attempt is logged as Marked.
        /// </summary>
        public bool MarkWorkerDocument(int workId, int workerId, string text, int documentTypeId, string ExpDate, int general, int specific, int authpay)
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"MarkWorkerDocument [WORKERID={workerId.ToString()}] [WORKID={workId.ToString()}] [DOCTYPEID={documentTypeId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "WorkerDocument";
                actionsLog.Type = (int)Enums.TypeActionsLog.Marked;
                var save = documentService.MarkWorkerDocument(workId, documentTypeId, workerId,ExpDate, general, specific, authpay);
                actionsLog.Status = save;
                _actionsLogService.SaveActionsLog(actionsLog);
                return save;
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
        /// Unmarks a worker document by id, logging the result as Unmarked.
        /// </summary>
        public bool UnmarkWorkerDocument(int workerDocumentId)
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"UnmarkWorkerDocument [ID={workerDocumentId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "WorkerDocument";
                actionsLog.Type = (int)Enums.TypeActionsLog.Unmarked;
                var save = documentService.UnmarkRemoveWorkerDocument(workerDocumentId);
                actionsLog.Status = save;
                _actionsLogService.SaveActionsLog(actionsLog);
                return save;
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
        /// Same flow as DownloadContractorDocument, but for worker documents. The file path is
        /// resolved before the log row is written, the row carries the stored document's id, and
        /// the extension-to-MIME mapping is the same.
        /// </summary>
        public ActionResult DownloadWorkerDocument(int id, string path)
        {
            try
            {
                string extension = "";
                var doc = documentService.WorkerDocumentbyId(id);
                extension = Path.GetExtension(doc.Document);
                path = doc.Document;
                string folder = _hostingEnv.ContentRootPath;
                string Filepath = Path.Combine(folder, path);

                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");
                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"DownloadWorkerDocument [ID={doc.WorkerDocumentId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.UserName = currentUser.UserName;
                actionsLog.Category = "WorkerDocument";
                actionsLog.Type = (int)Enums.TypeActionsLog.Downloads;
                actionsLog.Status = true;
                _actionsLogService.SaveActionsLog(actionsLog);

                var fileName = Path.GetFileName(doc.Document);
                // Opening a missing file throws here, after the log row already exists, and the
                // catch redirects to Home/Error.
                FileStream fileOnDisk = new FileStream(Filepath, FileMode.Open, FileAccess.Read);
                if (extension == ".pdf" || extension == ".PDF")
                {
                    return new FileStreamResult(fileOnDisk, "application/pdf");
                }
                else if (extension == ".docx" || extension == ".DOCX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.wordprocessingml.document")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".doc" || extension == ".DOC")
                {
                    return new FileStreamResult(fileOnDisk, "application/msword")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".xlsx" || extension == ".XLSX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".pptx" || extension == ".PPTX")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.presentationml.presentation")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".png" || extension == ".PNG")
                {
                    return new FileStreamResult(fileOnDisk, "image/png");
                }
                else if (extension == ".jpg" || extension == ".jpeg" || extension == ".JPG" || extension == ".JPEG")
                {
                    return new FileStreamResult(fileOnDisk, "image/jpeg");
                }
                else
                {
                    return new FileStreamResult(fileOnDisk, "application/octet-stream")
                    {
                        FileDownloadName = fileName
                    };
                }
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
        /// Passes the posted document type to the service's maintenance save and returns its
        /// boolean result.
        /// </summary>
        public bool SaveDocumentMaintanaceConfig(DocumentType dt)
        {
            try
            {
                bool result = false;

                result = documentService.SaveDocumentMaintanaceConfig(dt);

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

        /// <summary>
        /// Same as the action above but routed to the service's SaveDocumentMaintanaceConfigNew.
        /// </summary>
        public bool SaveDocumentMaintanaceConfigNew(DocumentType dt)
        {
            try
            {
                bool result = false;

                result = documentService.SaveDocumentMaintanaceConfigNew(dt);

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

        /// <summary>
        /// Hands work, subcontractor, alias and parent ids to the link partial; no data is loaded.
        /// </summary>
        public PartialViewResult ObresContractorDocumentLinkPartial(int workId, int subcontractorId,string alias, int parentId)
        {
            try
            {
                ViewBag.workId = workId;
                ViewBag.subcontractorId = subcontractorId;
                ViewBag.alias = alias;
                ViewBag.parentId = parentId;
                return PartialView("_ObresContractorDocumentLinkPartial");
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                throw ex;
            }
        }

        /******** Security Document *********/

        public IActionResult SecurityDocumentView()
        {
            // Loads the works used by the security review page and preselects the first one, or
            // null when none exist. Errors are rethrown without logging.
            try
            {
                var model = new SecurityDocumentModel();
                model.WorkList = documentService.WorkListForSecurityDoc();
                model.SelectedWork = model.WorkList.FirstOrDefault();


                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renders the generic security partial from the model built by SecurityGeneralDocument.
        /// </summary>
        public PartialViewResult SecurityGenericPartial()
        { 
            try
            {
                var model = new SecurityDocumentModel();
                model = SecurityGeneralDocument();
                return PartialView("_SecurityGenericPartial", model);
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
        /// Builds the generic security model: every subcontractor from the service, each with its
        /// workers and, for each worker, its documents whose active flag is true, plus the
        /// subcontractor's own active documents.
        /// </summary>
        private SecurityDocumentModel SecurityGeneralDocument()
        {
            try
            {
                var model = new SecurityDocumentModel();

                model.SubContractorList = documentService.SubcontractorContractorDocList();


                // Service calls grow with the data: one for the subcontractors, then per
                // subcontractor one for workers, one per worker and one for its documents. For
                // example, 3 subcontractors with 4 workers each take 1 + 3 × (1 + 4 + 1) = 19
                // calls.
                foreach (var sb in model.SubContractorList)
                {
                    List<rPlanControl.dal.Entities.Worker> allwk = documentService.ContractorWorkerDocList(sb.SubContractorId);
                    List<rPlanControl.dal.Entities.WorkerDocument> allwkDoc;
                    foreach (var wk in allwk)
                    {
                        allwkDoc = documentService.WorkerDocForSecurity(wk.WorkerId);
                        // Comparing with true also drops documents whose active flag is null, if
                        // the property is nullable.
                        wk.WorkerDocumentList = allwkDoc.Where(d => d.active == true).ToList();
                    }
                    sb.Worker = allwk; 
                    List<rPlanControl.dal.Entities.SubContractorDocument> allsbDoc = documentService.ContractorDocForSecurity(sb.SubContractorId);
                    sb.SubContractorDocumentList = allsbDoc.Where(d => d.active == true).ToList();


                }
                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renders the security partial for one work. It also puts the ids of every work in the
        /// model's list into ViewBag as a JSON array, for example "[3,7]", for use by the partial.
        /// </summary>
        public PartialViewResult SecuritySpecificPartial(int workId)
        {
            try
            {
                // Structured log template: the {workId} placeholder takes the value of the
                // following argument rather than using string interpolation.
                _logger.LogInformation(">>> Obteniendo datos SecuritySpecificPartial de la obra [{workId}]", workId);
                var model = new SecurityDocumentModel();
                ViewBag.workId = workId;

                model = SecuritySpecificDocument(workId);

                List<int> workIdList = new List<int> ();
                // The ids come from model.WorkList, which lists every security work, not only the
                // requested one.
                foreach (rPlanControl.dal.Entities.Work w in model.WorkList)
                {
                    int wId = w.WorkId;
                    workIdList.Add(wId);
                }

                ViewBag.workIdList = JsonConvert.SerializeObject(workIdList);
                _logger.LogInformation(">>> Lista de obras serializada [{workIdList}]", JsonConvert.SerializeObject(workIdList));
                return PartialView("_SecuritySpecificPartial", model);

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
        /// Same shape as SecurityGeneralDocument, but the subcontractor, worker and document
        /// queries are all limited to workId. It also fills WorkList and SelectedWork, and logs
        /// counts and total elapsed time.
        /// </summary>
        private SecurityDocumentModel SecuritySpecificDocument(int workId)
        {
            try
            {
                var firstTime = DateTime.Now;
                _logger.LogInformation(">>> SecurityDocumentModel STARTED");

                var model = new SecurityDocumentModel();
                model.WorkList = documentService.WorkListForSecurityDoc();
                model.SelectedWork = model.WorkList.FirstOrDefault();
                

                _logger.LogInformation(">>> Recuperando contratistas de la obra [{workId}]", workId);
                model.SubContractorList = documentService.SubcontractorContractorDocList(workId);
                _logger.LogInformation(">>> Recuperados [{Count}] <<< ", model.SubContractorList.Count);


                // Counter used only to number the per-subcontractor log lines, starting at 1.
                int i = 1;
                foreach (var sb in model.SubContractorList)
                {
                    _logger.LogInformation(">>> [{i}] *** Recuperando trabajadores del contratista [{SubContractorId}] y obra [{workId}]", i, sb.SubContractorId, workId);
                    List<rPlanControl.dal.Entities.Worker> allwk = documentService.ContractorWorkerDocList(sb.SubContractorId, workId);
                    _logger.LogInformation(">>> Recuperados [{Count}] <<< ", allwk.Count);
                    List<rPlanControl.dal.Entities.WorkerDocument> allwkDoc;
                    foreach (var wk in allwk)
                    {
                        allwkDoc = documentService.WorkerDocForSecurity(wk.WorkerId, workId);
                        wk.WorkerDocumentList = allwkDoc.Where(d => d.active == true).ToList();
                    }
                    sb.Worker = allwk;
                    List<rPlanControl.dal.Entities.SubContractorDocument> allsbDoc = documentService.ContractorDocForSecurity(sb.SubContractorId, workId);
                    sb.SubContractorDocumentList = allsbDoc.Where(d => d.active == true).ToList();
                    i++;

                }


                // diff is the TimeSpan between the two DateTime.Now readings, logged as is.
                var lastTime = DateTime.Now;
                var diff = lastTime - firstTime;
                _logger.LogInformation(">>> SecurityDocumentModel FINISHED in [{diff}] seconds", diff);


                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the document id and text to the service's approval and returns its result. Errors
        /// are rethrown without logging.
        /// </summary>
        public bool ApprovedDocument(int id, string text)
        {
            try
            {
                bool flag = documentService.ApproveDocument(id, text);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the dropdowns of the expiration page. Each list gets an empty item prepended, so
        /// nothing is selected at first. The worker list uses ContractorId, which defaults to 0.
        /// </summary>
        public IActionResult ExpirationDocumentWorke(int WorkId = 0, int ContractorId = 0, int WorkerId = 0)
        {
            try
            {
                DropdownListItems ITEMS = new DropdownListItems(_configuration);
                // Both text and value are empty, so a form posting this first option sends an
                // empty string.
                var empty = new SelectListItem("", "");
                ViewBag.workList = ITEMS.GetAllWorks().Prepend(empty).ToList();
                ViewBag.WorkerList = ITEMS.GetAllWorkers(ContractorId).Prepend(empty).ToList();
                ViewBag.ContractorList = ITEMS.GetAllSubContractors().Prepend(empty).ToList();
                return View();
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return NoContent();
            }
        }

        /// <summary>
        /// Returns the worker options for the chosen contractor as a partial, so the page can
        /// refresh its worker dropdown; errors give NoContent.
        /// </summary>
        public IActionResult GetWorkerListbyContractorDropDown(int ContractorId)
        {
            try
            {
                DropdownListItems ITEMS = new DropdownListItems(_configuration);

                List<SelectListItem> workersList = ITEMS.GetAllWorkers(ContractorId);
                return PartialView("_SelectItemListDropDown", workersList);
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return NoContent();
            }
        }


        /// <summary>
        /// Merges expiring worker and contractor documents into one list of ExpDocument rows.
        /// Worker rows come first with DocType 1, and contractor rows follow with DocType 2.
        /// </summary>
        public IActionResult GetExpirationDocumentListbyWorker(int workId, int workerId, int contractorId)
        {
            try
            {
                List<WorkerDocument> workDoclist = new List<WorkerDocument>();
                List<SubContractorDocument> contrDoclist = new List<SubContractorDocument>();
                // Example: work 4 with worker 9 queries worker documents only. Work 4 with worker
                // 0 and contractor 2 queries contractor documents only. Any other mix, including
                // work 0, runs both queries with the values as given.
                if (workId != 0 && workerId != 0)
                {
                    workDoclist = documentService.GetExpirationDocumentListbyWorker(workId, workerId);
                }
                else if (workId != 0 && contractorId != 0)
                {
                    contrDoclist = documentService.GetExpirationDocumentListbyContractor(workId, contractorId);
                }
                else
                {
                    workDoclist = documentService.GetExpirationDocumentListbyWorker(workId, workerId);
                    contrDoclist = documentService.GetExpirationDocumentListbyContractor(workId, contractorId);
                }

                rPlanControl.ViewModel.ExpDocument expdoc = new rPlanControl.ViewModel.ExpDocument();
                List<rPlanControl.ViewModel.ExpDocument> doclistRetorn = new List<rPlanControl.ViewModel.ExpDocument>();

                foreach (var doc in workDoclist)
                {
                    expdoc = new rPlanControl.ViewModel.ExpDocument();
                    expdoc.Id = doc.WorkerDocumentId;
                    expdoc.Approved = doc.Approved;
                    expdoc.Document = doc.Document;
                    expdoc.ExpirationDate = doc.ExpirationDate;
                    expdoc.UploadedDate = doc.UploadedDate;
                    expdoc.Note = doc.Note;
                    // The name lookup has its own try: a null WorkerId makes the cast throw, and a
                    // missing worker fails on .Names. Either way the row is kept with an empty
                    // name.
                    try
                    {
                        int workerid = (int)doc.WorkerId;
                        var worker = workerService.GetWorkerById(workerid);
                        expdoc.Name = worker.Names;
                    }
                    catch (Exception)
                    {

                        expdoc.Name = "";
                    }

                    // DocumentType must come loaded with each document; a null one escapes to the
                    // outer catch and the whole list becomes NoContent.
                    expdoc.DocumentTypeName = doc.DocumentType.Name;
                    expdoc.DocType = 1;
                    doclistRetorn.Add(expdoc);
                }
                foreach (var doc in contrDoclist)
                {
                    expdoc = new rPlanControl.ViewModel.ExpDocument();
                    expdoc.Id = doc.SubContractorDocumentId;
                    expdoc.Approved = doc.Approved;
                    expdoc.Document = doc.Document;
                    expdoc.ExpirationDate = doc.ExpirationDate;
                    expdoc.UploadedDate = doc.UploadedDate;
                    expdoc.Note = doc.Note;
                    expdoc.DocumentTypeName = doc.DocumentType.Name;
                    // Same fallback as for workers: a null SubContractorId or an unknown
                    // subcontractor leaves the name empty.
                    try
                    {
                        int subcontractorid = (int)doc.SubContractorId;
                        var subContractor = documentService.GetSubContractorbyId(subcontractorid);
                        expdoc.Name = subContractor.Name;
                    }
                    catch (Exception)
                    {

                        expdoc.Name = "";
                    }

                    expdoc.DocType = 2;
                    doclistRetorn.Add(expdoc);
                }

                return PartialView("_ExpirationDocumetList", doclistRetorn);

            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                ViewBag.Error = ex.InnerException?.ToString() + " " + ex.Message;
                return NoContent();
            }
        }


        /// <summary>
        /// Streams a file named by a caller-supplied path relative to the content root. The path is
        /// resolved to a full path first, and anything that lands outside the root is answered with
        /// the not-found page.
        /// </summary>
        public ActionResult DownloadDocument(string path)
        {
            try
            {
                string folder = _hostingEnv.ContentRootPath;
                // GetFullPath collapses ".." segments. For example, with root "/app", the path
                // "../etc/x" resolves to "/etc/x" and fails the check below.
                string Filepath = Path.GetFullPath(Path.Combine(folder, path));
                // The trailing separator keeps a sibling folder such as "/app2" from passing the
                // prefix test for root "/app".
                string rootFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!Filepath.StartsWith(rootFolder, StringComparison.OrdinalIgnoreCase))
                {
                    return RedirectToAction("DocumentNotfound", "Home");
                }
                var fileName = Path.GetFileName(path);
                FileStream fileOnDisk = new FileStream(Filepath, FileMode.Open, FileAccess.Read);
                // The extension is lowercased first, so ".PDF" and ".Pdf" both match the lowercase
                // comparisons; the uppercase alternatives below can never be the ones that match.
                string extension = Path.GetExtension(path).ToLowerInvariant();

                if (extension == ".pdf")
                {
                    return new FileStreamResult(fileOnDisk, "application/pdf");
                }
                else if (extension == ".docx")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.wordprocessingml.document")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".doc")
                {
                    return new FileStreamResult(fileOnDisk, "application/msword")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".xlsx")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".pptx")
                {
                    return new FileStreamResult(fileOnDisk, "application/vnd.openxmlformats-officedocument.presentationml.presentation")
                    {
                        FileDownloadName = fileName
                    };
                }
                else if (extension == ".png" || extension == ".PNG")
                {
                    return new FileStreamResult(fileOnDisk, "image/png");
                }
                else if (extension == ".jpg" || extension == ".jpeg" || extension == ".JPG" || extension == ".JPEG")
                {
                    return new FileStreamResult(fileOnDisk, "image/jpeg");
                }

                else
                {
                    return new FileStreamResult(fileOnDisk, "application/octet-stream")
                    {
                        FileDownloadName = fileName
                    };
                }
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex.Message);
                _logger.LogInformation(ex.StackTrace);
                // Any failure, such as a missing file, shows the not-found page with a fixed
                // message instead of the exception text.
                ViewBag.Error = "Document no trobat";
                return RedirectToAction("DocumentNotfound", "Home");
            }
        }

        /// <summary>
        /// POST-only and needs a valid antiforgery token. The rows built by
        /// GetExpirationDocumentListbyWorker use docType 1 for worker documents and 2 for
        /// contractor documents; the value is passed on as given.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public bool DeleteExpireDocument(int documentId, int docType)
        {
            try
            {

                return documentService.ExpireDocumentDelete(documentId, docType);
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
        /// Renders the worker creation partial from the Worker views folder, prefilled with every
        /// category, every subcontractor and the subcontractor with id SubId. Errors redirect to
        /// Home/PageError.
        /// </summary>
        public IActionResult AddWorkerPopup(int SubId)
        {
            try
            {
                List<rPlanControl.dal.Entities.Category> categoryList = categoryService.GetAll();
                List<rPlanControl.dal.Entities.SubContractor> subcontractList = contractistesService.GetAll();
                var sub = contractistesService.GetSubContractorById(SubId);
                rPlanControl.ViewModel.WorkerViewModel worker = new ViewModel.WorkerViewModel { CategoryList = categoryList, SubContractorList = subcontractList, SubContractor = sub };
                return PartialView("~/Views/Worker/_AddWorker.cshtml", worker);

            }
            catch (Exception e)
            {

                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                ViewBag.Error = e.InnerException?.ToString() + " " + e.Message;
                return RedirectToAction("PageError", "Home");
            }
        }

        /// <summary>
        /// Saves template files for a document type under the web root, in a folder named after the
        /// type id. The path string returned by Util.UploadAttachments is then stored on the type
        /// through the service.
        /// </summary>
        public IActionResult AttachDocumentTemplates(IList<IFormFile> DocumentAttachments, int DocumentTypeId)
        {

            try
            {
                // Path for attachment files for Client to view and download
                string uploads = _hostingEnv.WebRootPath + $"/DocumentTypeAttachments/{DocumentTypeId}";
                _logger.LogInformation(">>> Guardando fichero en {filePath}", uploads);

                // Uploads the files to server and returns the file paths
                string filesPaths = Util.UploadAttachments(DocumentAttachments, uploads, false);

                // Update the document type attachments
                bool flag = documentService.SaveAttachments(DocumentTypeId, filesPaths);

                // statusCode is only a field in the JSON body. The HTTP response status stays 200
                // for success, failure and error alike, so the caller must read the field.
                if (flag)
                {
                    return Json(new
                    {
                        statusCode = 200,
                        status = "success",
                        message = filesPaths
                    });
                }
                else
                {
                    return Json(new
                    {
                        statusCode = 400,
                        status = "failed",
                        message = string.Empty
                    });
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);

                return Json(new
                {
                    statusCode = 500,
                    status = "error",
                    message = string.Empty
                });
            }
        }

        /// <summary>
        /// Stores the posted attachment string on the document type through the service. The reply
        /// uses the same JSON status fields as AttachDocumentTemplates, without a message.
        /// </summary>
        public IActionResult UpdateDocumentTemplates(int DocumentTypeId, string Attachments)
        {

            try
            {
                // Update the document type attachments
                bool flag = documentService.UpdateAttachments(DocumentTypeId, Attachments);

                if (flag)
                {
                    return Json(new
                    {
                        statusCode = 200,
                        status = "success"
                    });
                }
                else
                {
                    return Json(new
                    {
                        statusCode = 400,
                        status = "failed"
                    });
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);

                return Json(new
                {
                    statusCode = 500,
                    status = "error"
                });
            }
        }

        /// <summary>
        /// Fills the more-info modal. An empty slot (id 0, or the "bg-white" state class) shows
        /// only its document type. A stored document loads either the contractor or the worker row
        /// and copies its file name, expiry, note, state and approval into the view model.
        /// </summary>
        public IActionResult GetDocumentMoreInfoModal(rPlanControl.ViewModel.DocumentMoreInfoViewModel documentMoreInfo)
        {
            try
            {

                // The id test runs first, so Equals is never called when DocumentId is 0. With a
                // non-zero id and a null class name, the call throws and the catch returns
                // NoContent.
                if (documentMoreInfo.DocumentId == 0 || documentMoreInfo.DocumentStateClassName.Equals("bg-white"))
                {
                    documentMoreInfo.DocumentType = documentService.DocumentTypeGetbyId(documentMoreInfo.DocumentTypeId);
                }
                else if (documentMoreInfo.IsContractor == 1)
                {
                    rPlanControl.dal.Entities.SubContractorDocument contractorDoc = documentService.GetSubContractorDocbyId(documentMoreInfo.DocumentId);

                    documentMoreInfo.ContractorDocument = contractorDoc;
                    documentMoreInfo.DocumentType = contractorDoc.DocumentType;
                    // Falls back to the disk name taken from the stored path, the GUID-based name,
                    // when no display name was saved.
                    if (string.IsNullOrEmpty(contractorDoc.FileName)) 
                    {
                        documentMoreInfo.Document = Path.GetFileName(contractorDoc.Document);
                    }
                    else
                    {
                        documentMoreInfo.Document = contractorDoc.FileName;
                    }                    
                    documentMoreInfo.ExpirationDate = contractorDoc.ExpirationDate;
                    documentMoreInfo.Note = contractorDoc.Note;
                    documentMoreInfo.State = contractorDoc.State;
                    documentMoreInfo.Approved = contractorDoc.Approved;
                }
                else
                {
                    rPlanControl.dal.Entities.WorkerDocument workerDoc = documentService.WorkerDocumentbyId(documentMoreInfo.DocumentId);

                    documentMoreInfo.WorkerDocument = workerDoc;
                    documentMoreInfo.DocumentType = workerDoc.DocumentType;
                    if (string.IsNullOrEmpty(workerDoc.FileName))
                    {
                        documentMoreInfo.Document = Path.GetFileName(workerDoc.Document);
                    }
                    else
                    {
                        documentMoreInfo.Document = workerDoc.FileName;
                    }
                    documentMoreInfo.ExpirationDate = workerDoc.ExpirationDate;
                    documentMoreInfo.Note = workerDoc.Note;
                    documentMoreInfo.State = workerDoc.State;
                    documentMoreInfo.Approved = workerDoc.Approved;
                }

                // The pending-approval screen gets its own partial; every other caller gets the
                // standard modal.
                if (documentMoreInfo.IsPendingApprovalView == 1)
                {
                    return PartialView("_SecurityMoreInfo", documentMoreInfo);
                }

                return PartialView("_DocumentMoreInfoModal", documentMoreInfo);

            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                return NoContent();
            }
        }

        /// <summary>
        /// Opens a stored document for viewing. isContractor set to 1 reads the contractor row, and
        /// any other value reads the worker row. The relative path is joined to the content root,
        /// and Util.GetDocumentFileStreamResult builds the response from the path, extension and
        /// file name.
        /// </summary>
        public IActionResult ViewDocument(int isContractor, int documentId)
        {
            try
            {
                string extension = string.Empty;
                string path = string.Empty;
                string documentName = string.Empty;
                string filepath;
                if (isContractor == 1)
                {
                    rPlanControl.dal.Entities.SubContractorDocument doc = documentService.GetSubContractorDocbyId(documentId);
                    extension = Path.GetExtension(doc.Document);
                    path = doc.Document;
                    documentName = Path.GetFileName(doc.Document);
                }
                else
                {
                    rPlanControl.dal.Entities.WorkerDocument doc = documentService.WorkerDocumentbyId(documentId);
                    extension = Path.GetExtension(doc.Document);
                    path = doc.Document;
                    documentName = Path.GetFileName(doc.Document);
                }

                filepath = Path.Combine(_hostingEnv.ContentRootPath, path);

                return Util.GetDocumentFileStreamResult(filepath, extension, documentName);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                // Returns the not-found view directly, not as a redirect, so the requested URL
                // stays in the browser.
                return View("~/Views/Home/DocumentNotfound.cshtml");
            }
        }

        /// <summary>
        /// Saves edited note and expiry for a contractor or worker document. A new entity carrying
        /// only the id, note, expiry and the user's role is passed to the service, then the change
        /// is logged. Pending-approval callers get NoContent, and other callers are redirected to
        /// the matching list.
        /// </summary>
        public IActionResult UpdateDocumentDetails(rPlanControl.ViewModel.DocumentMoreInfoViewModel documentMoreInfo)
        {
            try
            {
                var currentUser = _session.GetSession<rPlanControl.bll.Authorization.CurrentUserContext>("CurrentUser");

                _logger.LogInformation(">>> Actualizando documento [CONTRATISTA {IsContractor}] [ID {DocumentId}] [EXPIRA {ExpirationDate}]", documentMoreInfo.IsContractor, documentMoreInfo.DocumentId, documentMoreInfo.ExpirationDate);

                var actionsLog = new rPlanControl.dal.Entities.ActionsLog();
                actionsLog.Url = Request.Path;
                actionsLog.Actions = $"UpdateDocumentDetails [ID={documentMoreInfo.DocumentId.ToString()}]";
                actionsLog.Date = DateTime.Now;
                actionsLog.User = currentUser.UserId;
                actionsLog.Status = true;
                actionsLog.UserName = currentUser.UserName;
                if (documentMoreInfo.IsContractor == 1)
                {
                    actionsLog.Category = "ContractorDocument";
                    // Only the fields set below carry posted values; every other property of this
                    // new entity keeps its default when it reaches
                    // UpdateContractorDocumentDetails.
                    rPlanControl.dal.Entities.SubContractorDocument contractorDoc = new rPlanControl.dal.Entities.SubContractorDocument();
                    contractorDoc.SubContractorDocumentId = documentMoreInfo.DocumentId;
                    contractorDoc.Note = documentMoreInfo.Note;
                    contractorDoc.ExpirationDate = documentMoreInfo.ExpirationDate;
                    contractorDoc.RoleId = currentUser.RoleId;
                    documentService.UpdateContractorDocumentDetails(contractorDoc);
                    _actionsLogService.SaveActionsLog(actionsLog);
                    if (documentMoreInfo.IsPendingApprovalView == 1)
                    {

                        return NoContent();
                    }
                    // DocumentType must arrive bound from the request, because its General,
                    // Specific and Autonoma values feed the redirect. A missing one throws after
                    // the update and log are written, and the catch answers with the JSON error.
                    return RedirectToAction("AllContractorDocumentList", "Document", new
                    {
                        workId = documentMoreInfo.WorkId,
                        subcontractorId = documentMoreInfo.SubContractorId,
                        general = documentMoreInfo.DocumentType.General,
                        specific = documentMoreInfo.DocumentType.Specific,
                        parentId = documentMoreInfo.ParentId,
                        freelancer = documentMoreInfo.DocumentType.Autonoma
                    });
                }
                else
                {
                    actionsLog.Category = "WorkerDocument";
                    rPlanControl.dal.Entities.WorkerDocument workerDoc = new rPlanControl.dal.Entities.WorkerDocument();
                    workerDoc.WorkerDocumentId = documentMoreInfo.DocumentId;
                    workerDoc.Note = documentMoreInfo.Note;
                    workerDoc.ExpirationDate = documentMoreInfo.ExpirationDate;
                    workerDoc.RoleId = currentUser.RoleId;
                    documentService.UpdateWorkerDocumentDetails(workerDoc);
                    _actionsLogService.SaveActionsLog(actionsLog);
                    if (documentMoreInfo.IsPendingApprovalView == 1)
                    {
                        return NoContent();
                    }
                    // Worker edits return to the worker list for the same work and subcontractor,
                    // matching where SaveDocument sends worker uploads.
                    return RedirectToAction("ContractorWorkerList", "Document", new { workId = documentMoreInfo.WorkId, subcontractorId = documentMoreInfo.SubContractorId });
                }
            }
            catch (Exception e)
            {
                _logger.LogInformation(e.Message);
                _logger.LogInformation(e.StackTrace);
                // Unlike the list actions, a failure here answers with a JSON body whose
                // statusCode is 500 while the HTTP status remains 200.
                return Json(new
                {
                    statusCode = 500,
                    status = "error"
                });
            }
        }

        #endregion
    }
}
