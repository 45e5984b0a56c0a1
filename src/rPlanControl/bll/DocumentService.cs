/*
 * Reads and writes document types and the documents of contractors and workers through
 * RPlanControlContext, with a fresh context per call from Context(). Type upkeep feeds the
 * per-work set-up, which writes the SubContractorDocument request rows.
 * GetAllContractorDocumentList and GetAllWorkerDocumentList join those rows against the types to
 * build the owed lists. Marking, uploading and removal change the same rows; worker documents are
 * replaced by deactivating older rows and inserting a new one. The approval, e-mail and expiry
 * regions read the same tables through the shared Pending filters and date checks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    /// <summary>
    /// Document types and the documents contractors and workers hand in. A type is General (owed on
    /// every work) or Specific (owed on a work once the work asks for it: a SubContractorDocument row
    /// per contractor of the work with InSubContractor / InWorker). A document's State is 0 owed,
    /// 1 marked as delivered on paper, 2 uploaded; Approved 1 once approved. Documents taken away are
    /// kept with active false.
    /// </summary>
    public class DocumentService
    {
        private readonly IConfiguration _configuration;

        public DocumentService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Every caller wraps this in using, so no context or tracked entity outlives a single
        /// method call.
        /// </summary>
        private RPlanControlContext Context()
        {
            return new RPlanControlContext(_configuration);
        }

        private static DateTime? ParseDate(string date)
        {
            // Null or empty text gives null. Any other text must be exactly two-digit day,
            // two-digit month and four-digit year separated by slashes, day first; anything else
            // throws FormatException.
            return string.IsNullOrEmpty(date) ? null : DateTime.ParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        #region Document types

        public List<DocumentType> GetAllDocType(int any)
        {
            using var context = Context();
            // Returns every type sorted by name, read into a list before the context is disposed.
            return context.DocumentType.OrderBy(t => t.Name).ToList();
        }

        public List<DocumentType> GetContractorDocumentTypeList()
        {
            return GetAllDocType(1);
        }

        public DocumentType DocumentTypeGetbyId(int id)
        {
            using var context = Context();
            return context.DocumentType.Find(id);
        }

        public void DocumentTypeSave(DocumentType documentType)
        {
            using var context = Context();
            // Update tracks the whole object. With a default key of 0 and a store-generated key it
            // is inserted; otherwise every column of the matching row is overwritten from the
            // object.
            context.DocumentType.Update(documentType);
            context.SaveChanges();
        }

        public bool SaveDocumentMaintanaceConfig(DocumentType documentType)
        {
            // Returns true whenever the save finishes; a failed save surfaces as an exception, not
            // as false.
            DocumentTypeSave(documentType);
            return true;
        }

        public bool SaveDocumentMaintanaceConfigNew(DocumentType documentType)
        {
            return SaveDocumentMaintanaceConfig(documentType);
        }

        /// <summary>The contractors' documents of the type that have been handed in or marked.</summary>
        public List<SubContractorDocument> CheckContractorDocument(int documentTypeId)
        {
            using var context = Context();
            // State > 0 leaves out null and 0, so only marked (1) or uploaded (2) rows count. The
            // active != false test keeps rows whose active is null, because EF Core keeps C# null
            // semantics.
            return context.SubContractorDocument.Where(d => d.DocumentTypeId == documentTypeId && d.State > 0 && d.active != false).ToList();
        }

        public int CheckWorkerDocument(int documentTypeId)
        {
            using var context = Context();
            // Counts active worker documents of the type in any state, owed rows included.
            return context.WorkerDocument.Count(d => d.DocumentTypeId == documentTypeId && d.active != false);
        }

        /// <summary>Deletes the type with what the works ask of it.</summary>
        public bool DeleteDocumentType(int documentTypeId)
        {
            using var context = Context();
            // Only request rows nobody has filled (State null or 0) are deleted. Marked or
            // uploaded rows of the type stay in place.
            context.SubContractorDocument.Where(d => d.DocumentTypeId == documentTypeId && (d.State == null || d.State == 0)).ExecuteDelete();
            // The deleted-row count becomes the result, so an unknown id gives false.
            return context.DocumentType.Where(t => t.DocumentTypeId == documentTypeId).ExecuteDelete() > 0;
        }

        /// <summary>Takes away the contractors' documents of the type; how many.</summary>
        public int UnsubscribeContractorDocument(int documentTypeId)
        {
            using var context = Context();
            // Returns the number of rows switched off; rows already inactive are not counted
            // again.
            return context.SubContractorDocument.Where(d => d.DocumentTypeId == documentTypeId && d.active != false)
                .ExecuteUpdate(u => u.SetProperty(d => d.active, false));
        }

        /// <summary>Adds template file names (comma-separated) to the type.</summary>
        public bool SaveAttachments(int documentTypeId, string filesPaths)
        {
            DocumentType type = DocumentTypeGetbyId(documentTypeId);
            // Null or empty parts are dropped before joining. For example, existing "a.pdf" plus
            // "b.pdf,c.pdf" gives "a.pdf,b.pdf,c.pdf", and with no existing attachments only the
            // new names are stored. Repeated names are kept. An unknown type returns false and
            // writes nothing.
            return type != null && UpdateAttachments(documentTypeId, string.Join(",", new[] { type.Attachments, filesPaths }.Where(a => !string.IsNullOrEmpty(a))));
        }

        public bool UpdateAttachments(int documentTypeId, string attachments)
        {
            using var context = Context();
            // Replaces the whole Attachments text with the given value; true when a row matched.
            return context.DocumentType.Where(t => t.DocumentTypeId == documentTypeId).ExecuteUpdate(u => u.SetProperty(t => t.Attachments, attachments)) > 0;
        }

        #endregion

        #region What a work asks for

        public List<WorkContractor> WorkContractorList(int workId)
        {
            using var context = Context();
            return context.WorkContractor.Where(w => w.WorkId == workId).ToList();
        }

        public List<Worker> GetWorkersBySubContractorId(int subContractorId)
        {
            using var context = Context();
            return context.Worker.Where(w => w.SubContractorId == subContractorId).ToList();
        }

        /// <summary>The rows by which the work asks for the type.</summary>
        public List<SubContractorDocument> GetSubContractorDocumentListbyWorkContractId(int workId, int documentTypeId)
        {
            using var context = Context();
            // Covers the rows of every contractor of the work for that type, each holding the
            // contractor's own state.
            return context.SubContractorDocument.Where(d => d.WorkId == workId && d.DocumentTypeId == documentTypeId && d.active != false).ToList();
        }

        /// <summary>Asks every contractor of the work for the document (updating the rows that ask already); how many rows.</summary>
        public int SaveContractorDocumentConfig(SubContractorDocument doc, List<WorkContractor> contractors, List<SubContractorDocument> existing)
        {
            using var context = Context();
            // Contractors in existing that are not in contractors are left untouched.
            foreach (WorkContractor contractor in contractors)
            {
                // The existing row is matched by contractor. Otherwise a new owed row (State 0,
                // active) is built for this work and type.
                SubContractorDocument row = existing.FirstOrDefault(d => d.SubContractorId == contractor.ContractorId)
                    ?? new SubContractorDocument { SubContractorId = contractor.ContractorId, DocumentTypeId = doc.DocumentTypeId, WorkId = doc.WorkId, State = 0, active = true };
                row.InSubContractor = doc.InSubContractor;
                row.InWorker = doc.InWorker;
                // Update inserts the new rows (key 0) and overwrites every column of the reused
                // ones from their loaded values.
                context.SubContractorDocument.Update(row);
            }
            // Returns the number of rows written. For example, three contractors with one existing
            // row give one update plus two inserts, so 3.
            return context.SaveChanges();
        }

        /// <summary>The work no longer asks for the document: its rows that nobody has filled go.</summary>
        public bool DeleteSubContractorDocument(int subContractorDocumentId, List<SubContractorDocument> list)
        {
            using var context = Context();
            // The caller's list supplies the unfilled rows, and the given id is always added
            // whatever its state. For example, rows 4 (State 0), 5 (State 2) and 6 (null) with id
            // 9 give ids 4, 6 and 9.
            List<int> ids = list.Where(d => (d.State ?? 0) == 0).Select(d => d.SubContractorDocumentId).Append(subContractorDocumentId).ToList();
            // State is checked again in the database, so a row filled since the list was read
            // survives.
            context.SubContractorDocument.Where(d => ids.Contains(d.SubContractorDocumentId) && (d.State == null || d.State == 0)).ExecuteDelete();
            // The rows that survived the delete keep their files but are no longer asked for,
            // because both flags are cleared. The method then reports true without checking
            // counts.
            context.SubContractorDocument.Where(d => ids.Contains(d.SubContractorDocumentId)).ExecuteUpdate(u => u.SetProperty(d => d.InSubContractor, 0).SetProperty(d => d.InWorker, 0));
            return true;
        }

        /// <summary>The specific types with what the work asks of them and the states handed in there.</summary>
        public List<ContracatorDocumentModel> GetContractorWorkerDocumentTypeList(int workId)
        {
            using var context = Context();
            // Loads every active row of the work that asks for a document from contractors or from
            // workers, for any contractor.
            var rows = context.SubContractorDocument.Where(d => d.WorkId == workId && d.active != false && (d.InSubContractor == 1 || d.InWorker == 1)).ToList();
            // ToList ends the database query, so the projection below runs in memory with the
            // context still open.
            return context.DocumentType.Where(t => t.Specific == 1).OrderBy(t => t.Name).ToList().Select(t =>
            {
                // With several contractors, the ids and flags come from the first matching row
                // only, in no set order.
                SubContractorDocument row = rows.FirstOrDefault(r => r.DocumentTypeId == t.DocumentTypeId);
                return new ContracatorDocumentModel
                {
                    DocTypeId = t.DocumentTypeId,
                    DocTypeName = t.Name,
                    Abreviation = t.Abreviation,
                    SubContractorDocId = row?.SubContractorDocumentId,
                    SubContractorId = row?.SubContractorId,
                    SubContDocState = rows.Where(r => r.DocumentTypeId == t.DocumentTypeId).Max(r => r.State),
                    SdWorkId = row?.WorkId,
                    InSubContract = row?.InSubContractor ?? 0,
                    InWorker = row?.InWorker ?? 0,
                    WorkerDocState = context.WorkerDocument.Where(w => w.WorkId == workId && w.DocumentTypeId == t.DocumentTypeId && w.active != false).Max(w => w.State)
                };
            }).ToList();
        }

        public List<SubContractorDocument> SubContrDocInSubContractList(int workId, int subContractorId)
        {
            using var context = Context();
            return context.SubContractorDocument.Include(d => d.DocumentType)
                .Where(d => d.WorkId == workId && d.SubContractorId == subContractorId && d.InSubContractor == 1 && d.active != false).ToList();
        }

        /// <summary>Types owed by the contractor's workers on the work, each with the worker's state.</summary>
        public List<ContracatorDocumentModel> GetInWorkerDocumentList(int workId, int workerId, int subContractorId)
        {
            // No worker type is passed, so general types of both freelancer values are listed
            // along with those asked of the contractor's workers.
            return GetAllWorkerDocumentList(workId, workerId, subContractorId).Select(d => new ContracatorDocumentModel
            {
                DocTypeId = d.DocumentTypeId,
                DocTypeName = d.DocName,
                Abreviation = d.DocAbreviation,
                SubContractorDocId = d.SubContractorDocumentId,
                SubContractorId = subContractorId,
                InWorker = 1,
                WorkerDocState = d.WorkerState
            }).ToList();
        }

        #endregion

        #region Documents owed

        /// <summary>The types a contractor owes on the work (the general ones of its stored kind, freelance for an individual business (type 2 or 3), and those the work asks for), each with the contractor's document.</summary>
        public List<DocumentModel> GetAllContractorDocumentList(int workId, int markId, int subContractorId, int parentId, int freelancer)
        {
            using var context = Context();
            // Loads the contractor's active documents at every work; the lookups below pick from
            // these in memory.
            var docs = context.SubContractorDocument.Where(d => d.SubContractorId == subContractorId && d.active != false).ToList();
            // Takes the types any contractor of the work is asked for directly, not only this
            // contractor.
            var asked = context.SubContractorDocument.Where(d => d.WorkId == workId && d.InSubContractor == 1 && d.active != false).Select(d => d.DocumentTypeId).Distinct().ToList();
            // A SubContractorType greater than 1 selects the freelance general types. For example,
            // type 2 or 3 gives 1 and type 1 gives 0; an unknown contractor reads as 0 and so
            // gives 0.
            int flag = context.SubContractor.Where(s => s.SubContractorId == subContractorId).Select(s => s.SubContractorType).FirstOrDefault() > 1 ? 1 : 0;
            return context.DocumentType.Where(t => (t.General == 1 && t.Freelancer == flag) || (t.Specific == 1 && asked.Contains(t.DocumentTypeId))).OrderBy(t => t.Name).ToList().Select(t =>
            {
                // A specific type uses the contractor's row at this work. A general type uses its
                // highest-state row from any work, so a row with State 2 beats one with State 1.
                SubContractorDocument doc = t.Specific == 1
                    ? docs.FirstOrDefault(d => d.DocumentTypeId == t.DocumentTypeId && d.WorkId == workId)
                    : docs.Where(d => d.DocumentTypeId == t.DocumentTypeId).OrderByDescending(d => d.State).FirstOrDefault();
                DocumentModel model = Row(t);
                model.SubContractorDocumentId = doc?.SubContractorDocumentId ?? 0;
                model.ContState = doc?.State;
                model.ContExpirationDate = doc?.ExpirationDate;
                model.ContractorApproved = doc?.Approved;
                // A general document reports the work it was handed in at, or null when there is
                // none.
                model.ContractorWorkId = t.Specific == 1 ? workId : doc?.WorkId;
                return model;
            }).ToList();
        }

        /// <summary>The types a worker owes on the work (the general ones of its worker type, as GetDocumentListByWorkerType, and those the work asks of the contractor's workers), each with the worker's document.</summary>
        public List<DocumentModel> GetAllWorkerDocumentList(int workId, int workerId, int subContractorId, int? workerType = null)
        {
            using var context = Context();
            // Unlike the contractor list, these request rows are limited to this contractor's rows
            // asking for worker documents.
            var asked = context.SubContractorDocument.Where(d => d.WorkId == workId && d.SubContractorId == subContractorId && d.InWorker == 1 && d.active != false).ToList();
            var askedIds = asked.Select(a => a.DocumentTypeId).ToList();
            var docs = context.WorkerDocument.Where(d => d.WorkerId == workerId && d.active != false).ToList();
            // With no worker type, both freelancer values pass. Autonomous maps to 1 and any other
            // type to 0.
            int? flag = workerType == null ? null : workerType == (int)Common.SyvinorEnums.WorkerType.Autonomous ? 1 : 0;
            return context.DocumentType.Where(t => (t.General == 1 && (flag == null || t.Freelancer == flag)) || (t.Specific == 1 && askedIds.Contains(t.DocumentTypeId))).OrderBy(t => t.Name).ToList().Select(t =>
            {
                // The work's request row supplies SubContractorDocumentId and ContState; it is 0
                // and null when the type is not asked for.
                SubContractorDocument ask = asked.FirstOrDefault(a => a.DocumentTypeId == t.DocumentTypeId);
                // A specific type takes only the worker's documents at this work; a general type
                // takes any work. The highest state wins.
                WorkerDocument doc = docs.Where(d => d.DocumentTypeId == t.DocumentTypeId && (t.Specific != 1 || d.WorkId == workId)).OrderByDescending(d => d.State).FirstOrDefault();
                DocumentModel model = Row(t);
                model.CommmonWorkid = workId;
                model.CommmonWorkerid = workerId;
                model.CommmonSubcontractorId = subContractorId;
                model.SubContractorDocumentId = ask?.SubContractorDocumentId ?? 0;
                model.ContState = ask?.State;
                model.WorkerDocumentId = doc?.WorkerDocumentId ?? 0;
                model.WorkerState = doc?.State;
                model.WorkerExpirationDate = doc?.ExpirationDate;
                model.WorkerApproved = doc?.Approved;
                model.WorkerWorkId = t.Specific == 1 ? workId : doc?.WorkId;
                return model;
            }).ToList();
        }

        /// <summary>
        /// Copies the type columns shared by both owed lists; the callers fill in the
        /// document-specific columns.
        /// </summary>
        private static DocumentModel Row(DocumentType type)
        {
            return new DocumentModel
            {
                DocumentTypeId = type.DocumentTypeId,
                DocName = type.Name,
                DocAbreviation = type.Abreviation,
                General = type.General,
                Specific = type.Specific,
                AuthWork = type.AuthWork,
                AuthPay = type.AuthPay,
                Subsanable = type.Subsanable,
                NeverExpired = type.NeverExpired
            };
        }

        #endregion

        #region Contractor documents

        public SubContractorDocument GetSubContractorDocbyId(int id)
        {
            using var context = Context();
            // Includes DocumentType so callers can read the type after the context is gone; gives
            // null for an unknown id.
            return context.SubContractorDocument.Include(d => d.DocumentType).FirstOrDefault(d => d.SubContractorDocumentId == id);
        }

        public SubContractorDocument GetSubContractorDocumentbyId(int id)
        {
            return GetSubContractorDocbyId(id);
        }

        public SubContractor GetSubContractorbyId(int id)
        {
            using var context = Context();
            return context.SubContractor.Find(id);
        }

        /// <summary>Marks the document as delivered on paper (state 1) with its expiry date, unmarks it (state 0) or changes the date.</summary>
        public bool MarkContractorDocument(int subContractorId, int workId, int docTypeId, int state, string expDate, int subContractorDocumentId, int general, int specific, int authpay, int userId)
        {
            using var context = Context();
            // An id of 0 or an unknown id creates a new active row for the contractor, type and
            // work.
            SubContractorDocument doc = subContractorDocumentId > 0 ? context.SubContractorDocument.Find(subContractorDocumentId) : null;
            if (doc == null)
            {
                doc = context.SubContractorDocument.Add(new SubContractorDocument { SubContractorId = subContractorId, DocumentTypeId = docTypeId, WorkId = workId, active = true }).Entity;
            }
            doc.State = state;
            // Unmarking clears the date, and marking parses it, with empty text giving no date.
            // Approval and the stored file are left as they are.
            doc.ExpirationDate = state == 0 ? null : ParseDate(expDate);
            context.SaveChanges();
            return true;
        }

        /// <summary>Stores an uploaded contractor document (state 2, waiting for approval), on its row when it has one.</summary>
        public void SaveSubContractorDocument(SubContractorDocument cd, int general, int specific, int authpay, int userId)
        {
            using var context = Context();
            // With no matching row, the caller's object itself becomes the new row.
            SubContractorDocument doc = cd.SubContractorDocumentId > 0 ? context.SubContractorDocument.Find(cd.SubContractorDocumentId) : null;
            if (doc == null)
            {
                // Resetting the key makes EF insert the object, and clearing DocumentType keeps
                // the attached type from being inserted or attached with it.
                cd.SubContractorDocumentId = 0;
                cd.DocumentType = null;
                doc = context.SubContractorDocument.Add(cd).Entity;
            }
            // On a new row these assignments copy the object onto itself; on an existing row they
            // replace its file and details.
            doc.Document = cd.Document;
            doc.FileName = cd.FileName;
            doc.State = 2;
            doc.RoleId = cd.RoleId;
            doc.Note = cd.Note;
            doc.ExpirationDate = cd.ExpirationDate;
            doc.UploadedDate = DateTime.Now;
            // Any earlier approval is cleared, so every upload goes through approval again.
            doc.Approved = null;
            doc.active = true;
            context.SaveChanges();
        }

        /// <summary>Takes the contractor's document away: a row the work asks by is owed again, any other is kept as history.</summary>
        public bool RemoveSubContractDocument(int subContrDocumentId, int cId, int wId, int userId, int general, int specific, int authPay)
        {
            using var context = Context();
            SubContractorDocument doc = context.SubContractorDocument.Find(subContrDocumentId);
            if (doc == null)
            {
                return false;
            }
            // A request row is copied as an inactive history row and then reset to owed. Its
            // InSubContractor and InWorker flags stay, so the work still asks for the document.
            if (doc.InSubContractor == 1 || doc.InWorker == 1)
            {
                context.SubContractorDocument.Add(new SubContractorDocument
                {
                    SubContractorId = doc.SubContractorId, DocumentTypeId = doc.DocumentTypeId, WorkId = doc.WorkId, State = doc.State,
                    Document = doc.Document, FileName = doc.FileName, Note = doc.Note, ExpirationDate = doc.ExpirationDate, UploadedDate = doc.UploadedDate, Approved = doc.Approved, active = false
                });
                doc.State = 0;
                doc.Document = doc.FileName = doc.Note = null;
                doc.ExpirationDate = doc.UploadedDate = null;
                doc.Approved = null;
            }
            else
            {
                // A row the work does not ask by is only switched off, keeping its file as
                // history.
                doc.active = false;
            }
            // True when at least one row was written.
            return context.SaveChanges() > 0;
        }

        public void UpdateContractorDocumentDetails(SubContractorDocument details)
        {
            using var context = Context();
            // Overwrites only Note, ExpirationDate and RoleId; a null in details clears that
            // column.
            context.SubContractorDocument.Where(d => d.SubContractorDocumentId == details.SubContractorDocumentId).ExecuteUpdate(u => u
                .SetProperty(d => d.Note, details.Note).SetProperty(d => d.ExpirationDate, details.ExpirationDate).SetProperty(d => d.RoleId, details.RoleId));
        }

        #endregion

        #region Worker documents

        public WorkerDocument WorkerDocumentbyId(int id)
        {
            using var context = Context();
            // Includes DocumentType; gives null for an unknown id.
            return context.WorkerDocument.Include(d => d.DocumentType).FirstOrDefault(d => d.WorkerDocumentId == id);
        }

        private static void Replace(RPlanControlContext context, WorkerDocument doc)
        {
            // Every active document of the same worker, type and work is switched off.
            // ExecuteUpdate runs at once, apart from and before the SaveChanges below.
            context.WorkerDocument.Where(d => d.WorkerId == doc.WorkerId && d.DocumentTypeId == doc.DocumentTypeId && d.WorkId == doc.WorkId && d.active != false)
                .ExecuteUpdate(u => u.SetProperty(d => d.active, false));
            // Resetting the key makes the object an insert, and clearing DocumentType keeps the
            // type from being attached. The caller's object is changed and then stored.
            doc.WorkerDocumentId = 0;
            doc.active = true;
            doc.DocumentType = null;
            context.WorkerDocument.Add(doc);
            context.SaveChanges();
        }

        /// <summary>Stores an uploaded worker document (state 2); an earlier one of the same type is kept as history.</summary>
        public void UploadWorkerDocumentFile(WorkerDocument wd, int general, int specific, int authpay)
        {
            using var context = Context();
            // Only UploadedDate is stamped here. State, file and other fields are stored as set on
            // wd by the caller.
            wd.UploadedDate = DateTime.Now;
            Replace(context, wd);
        }

        /// <summary>Puts a new file on an existing worker document.</summary>
        public void UpdateWorkerDocumentFile(WorkerDocument wd)
        {
            using var context = Context();
            // The id must exist: Find returns null otherwise, and the first assignment throws.
            WorkerDocument doc = context.WorkerDocument.Find(wd.WorkerDocumentId);
            doc.Document = wd.Document;
            doc.FileName = wd.FileName;
            doc.State = 2;
            doc.Note = wd.Note;
            doc.ExpirationDate = wd.ExpirationDate;
            doc.UploadedDate = DateTime.Now;
            // A new file clears approval, so the document waits for approval again.
            doc.Approved = null;
            context.SaveChanges();
        }

        /// <summary>Marks a worker's document as delivered on paper (state 1) with its expiry date.</summary>
        public bool MarkWorkerDocument(int workId, int documentTypeId, int workerId, string expDate, int general, int specific, int authpay)
        {
            using var context = Context();
            // The new row carries no file or upload date, and any earlier active row of the type
            // at the work becomes history.
            Replace(context, new WorkerDocument { WorkerId = workerId, DocumentTypeId = documentTypeId, WorkId = workId, State = 1, ExpirationDate = ParseDate(expDate) });
            return true;
        }

        public bool EditWorkerDocument(int workerDocumentId, string expDate, int authpay)
        {
            using var context = Context();
            // Only the expiry date changes; empty text clears it, and text in another format
            // throws before the update.
            return context.WorkerDocument.Where(d => d.WorkerDocumentId == workerDocumentId).ExecuteUpdate(u => u.SetProperty(d => d.ExpirationDate, ParseDate(expDate))) > 0;
        }

        /// <summary>Unmarks or takes away a worker's document (kept as history).</summary>
        public bool UnmarkRemoveWorkerDocument(int workerDocumentId)
        {
            using var context = Context();
            // The row keeps its state and file but drops out of every active-only query; true when
            // the id matched.
            return context.WorkerDocument.Where(d => d.WorkerDocumentId == workerDocumentId).ExecuteUpdate(u => u.SetProperty(d => d.active, false)) > 0;
        }

        public void UpdateWorkerDocumentDetails(WorkerDocument details)
        {
            using var context = Context();
            context.WorkerDocument.Where(d => d.WorkerDocumentId == details.WorkerDocumentId).ExecuteUpdate(u => u
                .SetProperty(d => d.Note, details.Note).SetProperty(d => d.ExpirationDate, details.ExpirationDate).SetProperty(d => d.RoleId, details.RoleId));
        }

        #endregion

        #region Approval

        /// <summary>Approves a contractor's ("CDOC") or a worker's ("WDOC") document.</summary>
        public bool ApproveDocument(int id, string text)
        {
            using var context = Context();
            // Any text other than "CDOC" is treated as a worker document id.
            return text == "CDOC"
                ? context.SubContractorDocument.Where(d => d.SubContractorDocumentId == id).ExecuteUpdate(u => u.SetProperty(d => d.Approved, 1)) > 0
                : context.WorkerDocument.Where(d => d.WorkerDocumentId == id).ExecuteUpdate(u => u.SetProperty(d => d.Approved, 1)) > 0;
        }

        public List<Work> WorkListForSecurityDoc()
        {
            using var context = Context();
            // Lists works that have at least one contractor, ordered by Code.
            return context.Work.Where(w => context.WorkContractor.Any(c => c.WorkId == w.WorkId)).OrderBy(w => w.Code).ToList();
        }

        /// <summary>Contractors with general documents (or, given a work, documents of that work) waiting for approval.</summary>
        public List<SubContractor> SubcontractorContractorDocList(int? workId = null)
        {
            using var context = Context();
            // Union removes duplicates. A worker's contractor is read with a subquery per
            // document, and a missing worker yields 0.
            var contractors = Pending(context.SubContractorDocument, workId).Select(d => d.SubContractorId)
                .Union(Pending(context.WorkerDocument, workId).Select(d => context.Worker.Where(w => w.WorkerId == d.WorkerId).Select(w => w.SubContractorId).FirstOrDefault()))
                .ToList();
            return context.SubContractor.Where(s => contractors.Contains(s.SubContractorId)).OrderBy(s => s.Name).ToList();
        }

        public List<Worker> ContractorWorkerDocList(int subContractorId, int? workId = null)
        {
            using var context = Context();
            var workers = Pending(context.WorkerDocument, workId).Select(d => d.WorkerId).ToList();
            // Lists the contractor's workers that have at least one pending document, ordered by
            // surname.
            return context.Worker.Where(w => w.SubContractorId == subContractorId && workers.Contains(w.WorkerId)).OrderBy(w => w.Surnames).ToList();
        }

        public List<WorkerDocument> WorkerDocForSecurity(int workerId, int? workId = null)
        {
            using var context = Context();
            return Pending(context.WorkerDocument.Include(d => d.DocumentType), workId).Where(d => d.WorkerId == workerId).ToList();
        }

        public List<SubContractorDocument> ContractorDocForSecurity(int subContractorId, int? workId = null)
        {
            using var context = Context();
            return Pending(context.SubContractorDocument.Include(d => d.DocumentType), workId).Where(d => d.SubContractorId == subContractorId).ToList();
        }

        private static IQueryable<SubContractorDocument> Pending(IQueryable<SubContractorDocument> docs, int? workId)
        {
            // Pending means uploaded (2), not approved (Approved other than 1, null included) and
            // active. Without a work only general types count, at any work; with a work only
            // specific types at that work.
            return docs.Where(d => d.State == 2 && d.Approved != 1 && d.active != false && (workId == null ? d.DocumentType.General == 1 : d.WorkId == workId && d.DocumentType.Specific == 1));
        }

        private static IQueryable<WorkerDocument> Pending(IQueryable<WorkerDocument> docs, int? workId)
        {
            // The same rule as the contractor overload, applied to worker documents.
            return docs.Where(d => d.State == 2 && d.Approved != 1 && d.active != false && (workId == null ? d.DocumentType.General == 1 : d.WorkId == workId && d.DocumentType.Specific == 1));
        }

        #endregion

        #region Lists for e-mails

        /// <summary>Names of the contractor's documents with incidences: owed and not handed in, or expired.</summary>
        public List<string> GetEventBasedDocumentsList(int contractorId)
        {
            using var context = Context();
            // A row counts when it is asked for but unfilled, or when it expired before today
            // whether asked or not. A null expiry date never counts as expired.
            return context.SubContractorDocument.Where(d => d.SubContractorId == contractorId && d.active != false
                    && ((d.InSubContractor == 1 && (d.State == null || d.State == 0)) || d.ExpirationDate < DateTime.Today))
                .Select(d => d.DocumentType.Name).Distinct().ToList();
        }

        /// <summary>Names of the general document types, owed by every contractor.</summary>
        public List<string> GetSubContractorDocumentList()
        {
            using var context = Context();
            // Lists general type names only; specific types are not included.
            return context.DocumentType.Where(t => t.General == 1).OrderBy(t => t.Name).Select(t => t.Name).ToList();
        }

        /// <summary>Names of the document types the contractor owes: the general ones and those its works ask of it.</summary>
        public List<string> GetDocumentListByContractor(int contractorId)
        {
            using var context = Context();
            // A type counts if it is general or if any row of the contractor asks for it with
            // InSubContractor = 1, at any work and whether the row is active or not.
            return context.DocumentType.Where(t => t.General == 1 || context.SubContractorDocument.Any(d => d.DocumentTypeId == t.DocumentTypeId && d.SubContractorId == contractorId && d.InSubContractor == 1))
                .OrderBy(t => t.Name).Select(t => t.Name).ToList();
        }

        /// <summary>Names of the general document types for workers of the type: the freelance ones for autonomous workers, the others for salaried ones.</summary>
        public List<string> GetDocumentListByWorkerType(Common.SyvinorEnums.WorkerType workerType)
        {
            // Every worker type other than Autonomous reads as salaried (0).
            int freelancer = workerType == Common.SyvinorEnums.WorkerType.Autonomous ? 1 : 0;
            using var context = Context();
            return context.DocumentType.Where(t => t.General == 1 && t.Freelancer == freelancer).OrderBy(t => t.Name).Select(t => t.Name).ToList();
        }

        #endregion

        #region Expiry

        /// <summary>Workers' documents with an expiry date, of the work and worker (0: any).</summary>
        public List<WorkerDocument> GetExpirationDocumentListbyWorker(int workId, int workerId)
        {
            using var context = Context();
            // Lists active worker documents that have a date, in any state, earliest expiry first.
            return context.WorkerDocument.Include(d => d.DocumentType)
                .Where(d => d.active != false && d.ExpirationDate != null && (workId == 0 || d.WorkId == workId) && (workerId == 0 || d.WorkerId == workerId))
                .OrderBy(d => d.ExpirationDate).ToList();
        }

        /// <summary>Contractors' documents with an expiry date, of the work and contractor (0: any).</summary>
        public List<SubContractorDocument> GetExpirationDocumentListbyContractor(int workId, int contractorId)
        {
            using var context = Context();
            // Only marked or uploaded contractor rows (State > 0) are listed, earliest expiry
            // first.
            return context.SubContractorDocument.Include(d => d.DocumentType)
                .Where(d => d.active != false && d.ExpirationDate != null && d.State > 0 && (workId == 0 || d.WorkId == workId) && (contractorId == 0 || d.SubContractorId == contractorId))
                .OrderBy(d => d.ExpirationDate).ToList();
        }

        /// <summary>Takes away a worker's (docType 1) or contractor's (2) document from the expiry list.</summary>
        public bool ExpireDocumentDelete(int documentId, int docType)
        {
            // A docType of 1 means a worker document; any other value goes to the contractor path.
            if (docType == 1)
            {
                return UnmarkRemoveWorkerDocument(documentId);
            }
            // Zeros fill the contractor path's other arguments, so a request row is archived and
            // reset to owed as in RemoveSubContractDocument.
            return RemoveSubContractDocument(documentId, 0, 0, 0, 0, 0, 0);
        }

        #endregion
    }
}
