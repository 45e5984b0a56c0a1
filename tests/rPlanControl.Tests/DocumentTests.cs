/*
 * Integration tests take the document features through the signed-in site: document type
 * maintenance, the lists of documents a subcontractor or worker owes on a work, uploads, approval,
 * marking on paper, downloads, expiry handling and type templates. Setup seeds a work, a
 * subcontractor linked to it, a worker of that subcontractor, and a general and a specific
 * document type, all under one name prefix, and returns their keys. Upload builds the multipart
 * form that SaveDocument binds, with four fixed bytes as the file, and the download checks compare
 * against those same bytes. Within a test, later requests check rows that earlier ones created or
 * changed, so the order of calls matters.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using rPlanControl.Common;
using rPlanControl.dal.Entities;
using Xunit;

namespace rPlanControl.Tests
{
    /// <summary>
    /// Shares the SiteFactory fixture with the other classes in the "site" collection, and xUnit
    /// runs them one after another.
    /// </summary>
    [Collection("site")]
    public class DocumentTests
    {
        private readonly SiteFactory _site;

        public DocumentTests(SiteFactory site)
        {
            _site = site;
        }

        /// <summary>
        /// Two SaveChanges calls are needed. The first gives the work, subcontractor and types
        /// their generated keys, and the worker and the WorkContractor link then use those keys.
        /// The name becomes the work's code and alias and the prefix of the other names, e.g. "OWE"
        /// gives "OWE SL", "OWE general" and "OWE specific", which the tests then look for in the
        /// HTML. The link is active, so the subcontractor counts as being on the work.
        /// </summary>
        private (int work, int contractor, int worker, int general, int specific) Setup(string name)
        {
            using var context = _site.Context();
            var work = new Work { Code = name, Alias = name };
            var sub = new SubContractor { Name = name + " SL", SubContractorType = 1 };
            var general = new DocumentType { Name = name + " general", Abreviation = "GEN", General = 1 };
            var specific = new DocumentType { Name = name + " specific", Abreviation = "SPE", Specific = 1 };
            context.AddRange(work, sub, general, specific);
            context.SaveChanges();
            var worker = new Worker { Names = "W", Surnames = name, SubContractorId = sub.SubContractorId, WorkerType = 1 };
            context.Worker.Add(worker);
            context.WorkContractor.Add(new WorkContractor { WorkId = work.WorkId, ContractorId = sub.SubContractorId, isactive = true });
            context.SaveChanges();
            return (work.WorkId, sub.SubContractorId, worker.WorkerId, general.DocumentTypeId, specific.DocumentTypeId);
        }

        /// <summary>
        /// The file part is named uploadFile and carries the given file name. Each extra pair
        /// becomes a string field named by its first item, which is how model binding on
        /// SaveDocument reads it.
        /// </summary>
        private static MultipartFormDataContent Upload(string fileName, params (string, string)[] fields)
        {
            var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 37, 80, 68, 70 }), "uploadFile", fileName } };
            foreach (var (k, v) in fields)
            {
                form.Add(new StringContent(v), k);
            }
            return form;
        }

        [Fact]
        public async Task DocumentTypesAndATypeInUse()
        {
            HttpClient admin = await _site.SignIn();
            Assert.Contains("documentTypeListDiv", await admin.GetStringAsync("/DocumentMaintenance/Index"));
            Assert.Contains("id=\"frm_DocumentType\"", await admin.GetStringAsync("/DocumentMaintenance/AddDocumentType"));
            // Only General is posted, so this type is a general one.
            await SiteFactory.Post(admin, "/DocumentMaintenance/SaveDocumentType", ("Name", "Medical check"), ("Abreviation", "MED"), ("General", "1"));
            int id;
            using (var context = _site.Context())
            {
                id = context.DocumentType.Single(t => t.Name == "Medical check").DocumentTypeId;
            }
            Assert.Contains("Medical check", await admin.GetStringAsync("/DocumentMaintenance/DocumentTypeList"));
            Assert.Contains("value=\"MED\"", await admin.GetStringAsync("/DocumentMaintenance/AddDocumentType?id=" + id));
            // A type with no document rows yet answers "0".
            Assert.Equal("0", await admin.GetStringAsync("/DocumentMaintenance/CheckContractorWorkerDocument?documentTypeId=" + id));

            var (work, contractor, worker, _, _) = Setup("TYPE");
            await admin.GetAsync($"/Document/MarkUnmarkSubContractorDocument?subContractorId={contractor}&workId={work}&docTypeId={id}&state=0&text=Marcar&ExpDate=01/01/2030&subContractorDocumentId=0");
            // Once a subcontractor document uses the type, the answer becomes "2".
            Assert.Equal("2", await admin.GetStringAsync("/DocumentMaintenance/CheckContractorWorkerDocument?documentTypeId=" + id));
            await admin.GetAsync($"/Document/MarkWorkerDocument?workId={work}&workerId={worker}&documentTypeId={id}&ExpDate=01/01/2030");
            // With a worker document also using the type the answer is "1", so the worker case
            // wins when both exist.
            Assert.Equal("1", await admin.GetStringAsync("/DocumentMaintenance/CheckContractorWorkerDocument?documentTypeId=" + id));

            // The antiforgery token is read from a page of the same area, because
            // DeleteDocumentType only acts on a POST that carries it.
            string token = await SiteFactory.Token(admin, "/DocumentMaintenance/Index");
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/DocumentMaintenance/DeleteDocumentType", ("documentTypeId", id.ToString()), ("IsToDelete", "0"), ("__RequestVerificationToken", token))).Content.ReadAsStringAsync());
            // No General or Specific flag is posted here, and nothing uses this type.
            await SiteFactory.Post(admin, "/DocumentMaintenance/SaveDocumentType", ("Name", "Unused"), ("Abreviation", "UNU"));
            using (var context = _site.Context())
            {
                int unused = context.DocumentType.Single(t => t.Name == "Unused").DocumentTypeId;
                // A plain link to the address deletes nothing.
                await admin.GetAsync($"/DocumentMaintenance/DeleteDocumentType?documentTypeId={unused}");
                Assert.Contains("Unused", await admin.GetStringAsync("/DocumentMaintenance/DocumentTypeList"));
                // The same address posted with the token does delete the type, as the list check
                // after the block confirms.
                Assert.Equal("true", await (await SiteFactory.Post(admin, "/DocumentMaintenance/DeleteDocumentType", ("documentTypeId", unused.ToString()), ("__RequestVerificationToken", token))).Content.ReadAsStringAsync());
            }
            Assert.DoesNotContain("Unused", await admin.GetStringAsync("/DocumentMaintenance/DocumentTypeList"));
        }

        [Fact]
        public async Task DocumentsAContractorOwes()
        {
            var (work, contractor, _, general, specific) = Setup("OWE");
            HttpClient admin = await _site.SignIn();
            // Index takes the subcontractor key encrypted with Util.Encrypt. It is URL-escaped so
            // whatever characters the encryption yields survive the query string.
            string page = await admin.GetStringAsync($"/Document/Index?s={Uri.EscapeDataString(Util.Encrypt(contractor.ToString()))}&workid={work}");
            Assert.Contains("OWE SL", page);
            Assert.Contains("btnConfigureDocuments", page);
            using (var context = _site.Context())
            {
                // A freelancer-only general type is added after Setup, so the lists below must
                // tell it apart from the plain general type.
                context.DocumentType.Add(new DocumentType { Name = "OWE freelance", Abreviation = "AUT", General = 1, Freelancer = 1 });
                context.SaveChanges();
            }
            // For this type-1 subcontractor the list shows the general type. The specific type
            // does not appear because it is not yet configured for the work, and the freelancer
            // type does not appear either.
            string list = await admin.GetStringAsync($"/Document/AllContractorDocumentList?workId={work}&subcontractorId={contractor}&freelancer=1");
            Assert.Contains("OWE general", list);
            Assert.DoesNotContain("OWE specific", list);
            Assert.DoesNotContain("OWE freelance", list);
            int business, freelanceType;
            using (var context = _site.Context())
            {
                // A type-2 subcontractor with no link to the work, used to see which types its
                // list offers.
                var sub = new SubContractor { Name = "OWE autonom", SubContractorType = 2 };
                context.SubContractor.Add(sub);
                context.SaveChanges();
                (business, freelanceType) = (sub.SubContractorId, context.DocumentType.Single(t => t.Name == "OWE freelance").DocumentTypeId);
            }
            var saved = await admin.PostAsync("/Document/SaveDocument", Upload("reta.pdf", ("SubContractorDocumentId", "0"), ("SubContractorId", business.ToString()), ("WorkerDocumentId", "0"), ("WorkerId", "0"),
                ("DocumentTypeId", freelanceType.ToString()), ("WorkId", work.ToString()), ("General", "1"), ("Specific", "0"), ("Freelancer", "1"), ("docExpireDate", "31/12/2027")));
            // The client does not follow redirects, as the Location header is read, so the list
            // that SaveDocument redirects to is fetched by hand.
            list = await admin.GetStringAsync(saved.Headers.Location.OriginalString);
            using (var context = _site.Context())
            {
                Assert.Contains($"data-id=\"{context.SubContractorDocument.Single(d => d.SubContractorId == business).SubContractorDocumentId}\"", list);
            }
            Assert.Contains("OWE freelance", list);
            // The type-2 subcontractor's list shows the freelancer type and leaves out the plain
            // general one.
            Assert.DoesNotContain("OWE general", list);

            Assert.Contains("OWE specific", await admin.GetStringAsync("/Document/LoadDocumentTypeConfigurationPartial?workId=" + work));
            // With subContractorId 0 and both flags set to 1, the specific type is configured for
            // the whole work. After that it shows in the contractor and worker lists below.
            Assert.Equal("true", await admin.GetStringAsync($"/Document/SaveContractorDocumentConfig?documentTypeId={specific}&subContractorId=0&inSubContract=1&inWorker=1&subContractorDocumentId=0&workIdRow=0&workId={work}"));
            Assert.Contains("OWE specific", await admin.GetStringAsync($"/Document/AllContractorDocumentList?workId={work}&subcontractorId={contractor}"));
            Assert.Contains("OWE specific", await admin.GetStringAsync($"/Document/ContractorDocumentList?workId={work}&subcontractorId={contractor}"));
            Assert.Contains($"data-contractor=\"{contractor}\"", await admin.GetStringAsync($"/Document/ContractorDocumentList?workId={work}&subcontractorId={contractor}"));
            Assert.Contains("OWE specific", await admin.GetStringAsync($"/Document/WorkerDocumentList?workId={work}&workerId=0&subContractorId={contractor}"));
            Assert.Contains("btnConfigureDocuments", await admin.GetStringAsync("/Document/SubContractorConfigPartial?workId=" + work));
            Assert.Contains("/Document/Index?s=", await admin.GetStringAsync($"/Document/ObresContractorDocumentLinkPartial?workId={work}&subcontractorId={contractor}&alias=A&parentId=0"));

            using (var context = _site.Context())
            {
                // The configuration call stored a SubContractorDocument row keyed by work and
                // type. Passing that row back with both flags at 0 takes the type off the work
                // again.
                int row = context.SubContractorDocument.Single(d => d.WorkId == work && d.DocumentTypeId == specific).SubContractorDocumentId;
                await admin.GetAsync($"/Document/SaveContractorDocumentConfig?documentTypeId={specific}&subContractorId=0&inSubContract=0&inWorker=0&subContractorDocumentId={row}&workIdRow={work}&workId={work}");
            }
            Assert.DoesNotContain("OWE specific", await admin.GetStringAsync($"/Document/AllContractorDocumentList?workId={work}&subcontractorId={contractor}"));
        }

        [Fact]
        public async Task ContractorDocumentIsUploadedApprovedDownloadedAndRemoved()
        {
            var (work, contractor, _, general, _) = Setup("UPL");
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"frm_AttachDocument\"", await admin.GetStringAsync($"/Document/AttachDocumentModelPartial?subContractorDocumentId=0&subContractorId={contractor}&docTypeId={general}&workId={work}"));
            var saved = await admin.PostAsync("/Document/SaveDocument", Upload("insurance.pdf", ("SubContractorDocumentId", "0"), ("SubContractorId", contractor.ToString()), ("WorkerDocumentId", "0"), ("WorkerId", "0"),
                ("DocumentTypeId", general.ToString()), ("WorkId", work.ToString()), ("General", "1"), ("Specific", "0"), ("docExpireDate", "31/12/2027"), ("Note", "Yearly"),
                ("DocumentType.Name", "UPL general"), ("DocumentType.Note", "")));
            // A contractor upload redirects to AllContractorDocumentList.
            Assert.Contains("AllContractorDocumentList", saved.Headers.Location.OriginalString);
            SubContractorDocument doc;
            using (var context = _site.Context())
            {
                doc = context.SubContractorDocument.Single(d => d.SubContractorId == contractor && d.DocumentTypeId == general);
            }
            // The upload gets state 2, and the dd/MM/yyyy expiry "31/12/2027" is read as day 31 of
            // month 12. The original file name is kept, while Document holds a path that exists on
            // disk.
            Assert.Equal((2, new DateTime(2027, 12, 31), "insurance.pdf"), (doc.State.Value, doc.ExpirationDate.Value, doc.FileName));
            Assert.True(File.Exists(doc.Document));

            // Before approval the subcontractor shows in SecurityGenericPartial. After
            // ApprovedDocument it no longer does.
            Assert.Contains("UPL SL", await admin.GetStringAsync("/Document/SecurityGenericPartial"));
            Assert.Contains("divGeneralDoc", await admin.GetStringAsync("/Document/SecurityDocumentView"));
            Assert.Contains("href=\"/Document/SecurityDocumentView\"", await admin.GetStringAsync("/Document/ExpirationDocumentWorke"));
            string info = await (await SiteFactory.Post(admin, "/Document/GetDocumentMoreInfoModal", ("documentId", doc.SubContractorDocumentId.ToString()), ("isContractor", "1"), ("isPendingApprovalView", "1"), ("documentStateClassName", "bg-grey"))).Content.ReadAsStringAsync();
            Assert.Contains("insurance.pdf", info);
            // Text "CDOC" goes with a contractor document id here, and "WDOC" goes with a worker
            // document id later, both posted as id.
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Document/ApprovedDocument", ("id", doc.SubContractorDocumentId.ToString()), ("text", "CDOC"))).Content.ReadAsStringAsync());
            Assert.DoesNotContain("UPL SL", await admin.GetStringAsync("/Document/SecurityGenericPartial"));

            var download = await admin.GetAsync("/Document/DownloadContractorDocument?subContractorDocId=" + doc.SubContractorDocumentId);
            // The download returns exactly the bytes that Upload sent.
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, await download.Content.ReadAsByteArrayAsync());
            Assert.Equal("application/pdf", (await admin.GetAsync($"/Document/ViewDocument?isContractor=1&documentId={doc.SubContractorDocumentId}")).Content.Headers.ContentType.MediaType);
            // An id with no row yields a page saying the documentation is missing, not an error
            // status.
            Assert.Contains("Documentation is missing", await admin.GetStringAsync("/Document/ViewDocument?isContractor=1&documentId=999999"));

            await SiteFactory.Post(admin, "/Document/UpdateDocumentDetails", ("DocumentId", doc.SubContractorDocumentId.ToString()), ("IsContractor", "1"), ("IsPendingApprovalView", "1"), ("Note", "Renewed"), ("ExpirationDate", "01/06/2028"));
            Assert.Equal("true", await admin.GetStringAsync($"/Document/RemoveDocument?subContrDocumentId={doc.SubContractorDocumentId}&workerDocumentId=0"));
            using var check = _site.Context();
            var removed = check.SubContractorDocument.Find(doc.SubContractorDocumentId);
            // RemoveDocument keeps the row, with active set to false. The note saved just before
            // is still on it.
            Assert.Equal(("Renewed", false), (removed.Note, removed.active.Value));
        }

        [Fact]
        public async Task ContractorDocumentMarkedOnPaper()
        {
            var (work, contractor, _, general, _) = Setup("MRK");
            HttpClient admin = await _site.SignIn();
            Assert.Contains("id=\"btnMark\"", await admin.GetStringAsync("/Document/ExpirationDateModalPartial"));
            // State 0, text "Marcar" and row id 0 create a row marked on paper, with state 1 and
            // the given expiry.
            Assert.Equal("true", await admin.GetStringAsync($"/Document/MarkUnmarkSubContractorDocument?subContractorId={contractor}&workId={work}&docTypeId={general}&state=0&text=Marcar&ExpDate=15/03/2027&subContractorDocumentId=0"));
            int id;
            using (var context = _site.Context())
            {
                var doc = context.SubContractorDocument.Single(d => d.SubContractorId == contractor);
                Assert.Equal((1, new DateTime(2027, 3, 15)), (doc.State.Value, doc.ExpirationDate.Value));
                id = doc.SubContractorDocumentId;
            }
            // State 1, text "Desmarcar" and the row id set that row back to state 0 without
            // deleting it.
            await admin.GetAsync($"/Document/MarkUnmarkSubContractorDocument?subContractorId={contractor}&workId={work}&docTypeId={general}&state=1&text=Desmarcar&subContractorDocumentId={id}");
            using var check = _site.Context();
            Assert.Equal(0, check.SubContractorDocument.Find(id).State);
        }

        [Fact]
        public async Task WorkerDocuments()
        {
            var (work, contractor, worker, general, _) = Setup("WRK");
            HttpClient admin = await _site.SignIn();
            using (var context = _site.Context())
            {
                context.DocumentType.Add(new DocumentType { Name = "WRK freelance", Abreviation = "AUT", General = 1, Freelancer = 1 });
                context.SaveChanges();
            }
            // In the worker list for a type-1 subcontractor the freelancer type is left out and
            // the general type is shown.
            string workers = await admin.GetStringAsync($"/Document/ContractorWorkerList?subcontractorId={contractor}&workId={work}");
            Assert.Contains("WRK general", workers);
            Assert.DoesNotContain("WRK freelance", workers);
            Assert.Contains("Marcar", await admin.GetStringAsync($"/Document/ContractorWorkerDocumentList?workerId={worker}&workId={work}&subcontractorId={contractor}"));
            // MarkWorkerDocument creates an active worker document for the type.
            Assert.Equal("true", await admin.GetStringAsync($"/Document/MarkWorkerDocument?workId={work}&workerId={worker}&documentTypeId={general}&ExpDate=01/02/2027"));
            int marked;
            using (var context = _site.Context())
            {
                // Single over active rows: only one marked worker document may exist at this
                // point.
                marked = context.WorkerDocument.Single(d => d.WorkerId == worker && d.active == true).WorkerDocumentId;
            }
            Assert.Equal("true", await admin.GetStringAsync($"/Document/EditWorkerDocument?workerDocumentId={marked}&ExpDate=01/03/2027"));
            Assert.Equal("true", await admin.GetStringAsync($"/Document/UnmarkWorkerDocument?workerDocumentId={marked}"));

            // A worker upload sends Exist "No" and the worker's key, and it redirects to
            // ContractorWorkerList.
            var saved = await admin.PostAsync("/Document/SaveDocument", Upload("dni.png", ("SubContractorDocumentId", "0"), ("SubContractorId", contractor.ToString()), ("WorkerDocumentId", "0"), ("Exist", "No"), ("WorkerId", worker.ToString()),
                ("DocumentTypeId", general.ToString()), ("WorkId", work.ToString()), ("General", "1"), ("Specific", "0"), ("docExpireDate", "01/01/2028"), ("DocumentType.Name", "WRK general")));
            Assert.Contains("ContractorWorkerList", saved.Headers.Location.OriginalString);
            int uploaded;
            using (var context = _site.Context())
            {
                // Single over active rows of this type passes only if the earlier unmark left that
                // row inactive or removed it, so this step also checks UnmarkWorkerDocument.
                uploaded = context.WorkerDocument.Single(d => d.WorkerId == worker && d.active == true && d.DocumentTypeId == general).WorkerDocumentId;
            }
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, await admin.GetByteArrayAsync("/Document/DownloadWorkerDocument?id=" + uploaded));
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Document/ApprovedDocument", ("id", uploaded.ToString()), ("text", "WDOC"))).Content.ReadAsStringAsync());
            Assert.Contains("btnSaveWorker", await admin.GetStringAsync("/Document/AddWorkerPopup?SubId=" + contractor));
        }

        [Fact]
        public async Task ExpiringDocumentsAreListedDownloadedAndDeleted()
        {
            var (work, contractor, worker, general, _) = Setup("EXP");
            HttpClient admin = await _site.SignIn();
            await admin.PostAsync("/Document/SaveDocument", Upload("exp.pdf", ("SubContractorDocumentId", "0"), ("SubContractorId", contractor.ToString()), ("WorkerDocumentId", "0"), ("Exist", "No"), ("WorkerId", worker.ToString()),
                ("DocumentTypeId", general.ToString()), ("WorkId", work.ToString()), ("Specific", "0"), ("docExpireDate", "01/01/2026")));
            string page = await admin.GetStringAsync($"/Document/ExpirationDocumentWorke?ContractorId={contractor}");
            Assert.Contains("EXP", page);
            // Splitting on the empty option and subtracting one counts how often it occurs, e.g.
            // three occurrences give four pieces.
            Assert.Equal(3, page.Split("<option value=\"\"></option>").Length - 1);
            Assert.Contains($"<option value=\"{worker}\">", await admin.GetStringAsync("/Document/GetWorkerListbyContractorDropDown?ContractorId=" + contractor));
            string list = await admin.GetStringAsync($"/Document/GetExpirationDocumentListbyWorker?workId={work}&workerId={worker}&contractorId=0");
            Assert.Contains("EXP general", list);
            // The path is taken from the first quoted argument of the DownloadDocument call in the
            // row's markup.
            string path = System.Text.RegularExpressions.Regex.Match(list, "DownloadDocument\\('([^']+)'").Groups[1].Value;
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, await admin.GetByteArrayAsync("/Document/DownloadDocument?path=" + path));
            // A path that climbs out with ../ is not served. It redirects to
            // /Home/DocumentNotfound instead.
            Assert.Equal("/Home/DocumentNotfound", (await admin.GetAsync("/Document/DownloadDocument?path=../../etc/passwd")).Headers.Location.OriginalString);
            int id;
            using (var context = _site.Context())
            {
                id = context.WorkerDocument.Single(d => d.WorkerId == worker).WorkerDocumentId;
            }
            // A GET to the delete address leaves the document listed, as the next check shows.
            await admin.GetAsync($"/Document/DeleteExpireDocument?documentId={id}&docType=1");
            Assert.Contains("EXP general", await admin.GetStringAsync($"/Document/GetExpirationDocumentListbyWorker?workId={work}&workerId={worker}&contractorId=0"));
            // Only the POST with an antiforgery token deletes it and answers "true".
            Assert.Equal("true", await (await SiteFactory.Post(admin, "/Document/DeleteExpireDocument", ("documentId", id.ToString()), ("docType", "1"), ("__RequestVerificationToken", await SiteFactory.Token(admin, "/Document/ExpirationDocumentWorke")))).Content.ReadAsStringAsync());
            Assert.DoesNotContain("EXP general", await admin.GetStringAsync($"/Document/GetExpirationDocumentListbyWorker?workId={work}&workerId={worker}&contractorId=0"));

            // A file whose extension holds an apostrophe and names no known type: the row's link still opens it, and each download serves it.
            await admin.PostAsync("/Document/SaveDocument", Upload("acta.d'obra", ("SubContractorDocumentId", "0"), ("SubContractorId", contractor.ToString()), ("WorkerDocumentId", "0"), ("Exist", "No"), ("WorkerId", worker.ToString()),
                ("DocumentTypeId", general.ToString()), ("WorkId", work.ToString()), ("Specific", "0"), ("docExpireDate", "01/01/2026")));
            // The same odd file is uploaded a second time as a subcontractor document, with
            // WorkerId 0, so both download endpoints can be checked.
            await admin.PostAsync("/Document/SaveDocument", Upload("acta.d'obra", ("SubContractorDocumentId", "0"), ("SubContractorId", contractor.ToString()), ("WorkerDocumentId", "0"), ("WorkerId", "0"),
                ("DocumentTypeId", general.ToString()), ("WorkId", work.ToString()), ("Specific", "0"), ("docExpireDate", "01/01/2026")));
            // The onclick value is HTML-decoded first, because the attribute encodes characters
            // such as the apostrophe.
            string onclick = WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(await admin.GetStringAsync($"/Document/GetExpirationDocumentListbyWorker?workId={work}&workerId={worker}&contractorId=0"), "onclick=\"(DownloadDocument[^\"]*)\"").Groups[1].Value);
            // The pattern lets backslash-escaped characters sit inside the single-quoted argument,
            // so an escaped apostrophe does not end it early. Regex.Unescape then turns those
            // escapes back into plain characters.
            path = System.Text.RegularExpressions.Regex.Unescape(System.Text.RegularExpressions.Regex.Match(onclick, "^DownloadDocument\\('((?:[^'\\\\]|\\\\.)*)'\\)$").Groups[1].Value);
            // The path holds an apostrophe and separators, so it is escaped for the query string.
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, await admin.GetByteArrayAsync("/Document/DownloadDocument?path=" + Uri.EscapeDataString(path)));
            using (var context = _site.Context())
            {
                Assert.Equal(new byte[] { 37, 80, 68, 70 }, await admin.GetByteArrayAsync("/Document/DownloadWorkerDocument?id=" + context.WorkerDocument.Single(d => d.WorkerId == worker && d.active == true).WorkerDocumentId));
                Assert.Equal(new byte[] { 37, 80, 68, 70 }, await admin.GetByteArrayAsync("/Document/DownloadContractorDocument?subContractorDocId=" + context.SubContractorDocument.Single(d => d.SubContractorId == contractor).SubContractorDocumentId));
            }
        }

        [Fact]
        public async Task DocumentTypeTemplates()
        {
            var (_, _, _, general, _) = Setup("TPL");
            HttpClient admin = await _site.SignIn();
            // The template file goes in the DocumentAttachments part and the type key in
            // DocumentTypeId.
            var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2 }), "DocumentAttachments", "model.docx" }, { new StringContent(general.ToString()), "DocumentTypeId" } };
            Assert.Contains("model.docx", await (await admin.PostAsync("/Document/AttachDocumentTemplates", form)).Content.ReadAsStringAsync());
            // The stored template is served as a static file under the type's key and the file
            // name.
            Assert.Equal(new byte[] { 1, 2 }, await admin.GetByteArrayAsync($"/DocumentTypeAttachments/{general}/model.docx"));
            // Posting an empty Attachments value clears the type's template list. The response
            // text contains "200".
            Assert.Contains("200", await (await SiteFactory.Post(admin, "/Document/UpdateDocumentTemplates", ("DocumentTypeId", general.ToString()), ("Attachments", ""))).Content.ReadAsStringAsync());
            using var context = _site.Context();
            Assert.True(string.IsNullOrEmpty(context.DocumentType.Find(general).Attachments));
            // The folder this test wrote under wwwroot, relative to the working directory, is
            // removed together with its files.
            Directory.Delete(Path.Combine("wwwroot", "DocumentTypeAttachments", general.ToString()), true);
        }
    }
}
