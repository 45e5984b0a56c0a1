using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    public class WorkerService
    {
        // The day note of a work, keyed on the WorkId and dated.
        private const int DayNoteType = 5;

        private readonly IConfiguration _configuration;

        public WorkerService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>Workers on the work (0: any) of the subcontractor (0: any).</summary>
        public List<WorkerFilterVM> GetAllByFilterId(int workId, int subContractorId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker
                .Where(w => (subContractorId == 0 || w.SubContractorId == subContractorId)
                    && (workId == 0 || context.WorkWorker.Any(ww => ww.WorkerId == w.WorkerId && ww.WorkId == workId)))
                .OrderBy(w => w.Surnames).ThenBy(w => w.Names)
                .Select(w => new WorkerFilterVM
                {
                    WorkerId = w.WorkerId,
                    Names = w.Names,
                    Surnames = w.Surnames,
                    Dninumber = w.Dninumber,
                    SubContractorId = w.SubContractorId,
                    SubContractorName = context.SubContractor.Where(s => s.SubContractorId == w.SubContractorId).Select(s => s.Name).FirstOrDefault()
                }).ToList();
        }

        public Worker GetWorkerById(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker.Find(id);
        }

        /// <summary>Adds the worker (its WorkerId is filled in) or updates it; the photo names stay as stored.</summary>
        public void WorkerEdit(Worker worker)
        {
            using var context = new RPlanControlContext(_configuration);
            Worker stored = worker.WorkerId == 0 ? null : context.Worker.AsNoTracking().FirstOrDefault(w => w.WorkerId == worker.WorkerId);
            if (stored != null)
            {
                worker.FrontPhotoName = stored.FrontPhotoName;
                worker.BackPhotoName = stored.BackPhotoName;
            }
            context.Worker.Update(worker);
            context.SaveChanges();
        }

        /// <summary>Moves the worker with the posted identity number to the posted subcontractor (or adds it) and returns it.</summary>
        public Worker WorkerReAssign(Worker worker)
        {
            Worker stored = GetWorkerByNif(worker.Dninumber);
            if (stored != null)
            {
                worker.WorkerId = stored.WorkerId;
            }
            WorkerEdit(worker);
            return worker;
        }

        public void WorkerDelete(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            context.WorkWorker.Where(w => w.WorkerId == id).ExecuteDelete();
            context.Worker.Where(w => w.WorkerId == id).ExecuteDelete();
        }

        /// <summary>The subcontractor's workers by surname.</summary>
        public List<Worker> GetWorkersBySubContractorId(int subContractorId, bool all)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker.Where(w => w.SubContractorId == subContractorId).OrderBy(w => w.Surnames).ThenBy(w => w.Names).ToList();
        }

        public List<Worker> GetWorkersBySubContractorWorkerId(int subContractorId, int workerId, bool all)
        {
            return GetWorkersBySubContractorId(subContractorId, all).Where(w => w.WorkerId == workerId).ToList();
        }

        /// <summary>The subcontractor's workers who are not on the work yet.</summary>
        public List<Worker> GetFreeWorkersBySubContractorId(int subContractorId, int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker.Where(w => w.SubContractorId == subContractorId && !context.WorkWorker.Any(ww => ww.WorkerId == w.WorkerId && ww.WorkId == workId))
                .OrderBy(w => w.Names).ToList();
        }

        /// <summary>The subcontractor's workers on the work, each with its worker and its categories ("" for none).</summary>
        public List<WorkWorker> GetWorkersBySubContractorAndWorkId(int subContractorId, int workId, bool planned)
        {
            using var context = new RPlanControlContext(_configuration);
            List<WorkWorker> list = context.WorkWorker.Include(w => w.Worker)
                .Where(w => w.WorkId == workId && w.Worker.SubContractorId == subContractorId).OrderBy(w => w.Worker.Names).ToList();
            list.ForEach(w => w.CategoryName ??= "");
            return list;
        }

        /// <summary>All the subcontractor's workers for planning the work: those on it carry their WorkId and status, the others none.</summary>
        public List<WorkWorker> GetWorkersBySubContractorAndWorkIdForPlan(int subContractorId, int workId)
        {
            List<WorkWorker> onWork = GetWorkersBySubContractorAndWorkId(subContractorId, workId, true);
            return GetWorkersBySubContractorId(subContractorId, false)
                .Select(w => onWork.FirstOrDefault(o => o.WorkerId == w.WorkerId) ?? new WorkWorker { WorkerId = w.WorkerId, Worker = w, CategoryName = "" })
                .ToList();
        }

        public bool IsWorkersAvailableForSubContractor(int subContractorId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker.Any(w => w.SubContractorId == subContractorId);
        }

        /// <summary>True while the worker is on some work.</summary>
        public bool WorkWorkerExist(int workerId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkWorker.Any(w => w.WorkerId == workerId);
        }

        /// <summary>Puts the worker on the work; false when it is there already.</summary>
        public bool SaveWorkWorker(WorkWorker workWorker)
        {
            using var context = new RPlanControlContext(_configuration);
            if (context.WorkWorker.Any(w => w.WorkerId == workWorker.WorkerId && w.WorkId == workWorker.WorkId))
            {
                return false;
            }
            context.WorkWorker.Add(workWorker);
            return context.SaveChanges() > 0;
        }

        public bool SaveWorkWorkerCatergory(WorkWorker workWorker)
        {
            return SaveWorkWorker(workWorker);
        }

        public bool DeleteWorkWorker(int workerId, int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkWorker.Where(w => w.WorkerId == workerId && w.WorkId == workId).ExecuteDelete() > 0;
        }

        /// <summary>Joins the worker to the work (change 1) or takes it off; 1 while it is on the work afterwards, else 0.</summary>
        public int JoinTerminateWorker(int workerId, int workId, int change)
        {
            if (change == 1)
            {
                SaveWorkWorker(new WorkWorker { WorkerId = workerId, WorkId = workId, Status = 0 });
                return 1;
            }
            DeleteWorkWorker(workerId, workId);
            return 0;
        }

        /// <summary>Sets the authorisation status of a worker on a work (by WorkWorkerId).</summary>
        public void ChangeAutorizats(int workWorkerId, int status)
        {
            using var context = new RPlanControlContext(_configuration);
            context.WorkWorker.Where(w => w.WorkWorkerId == workWorkerId).ExecuteUpdate(u => u.SetProperty(w => w.Status, status));
        }

        /// <summary>Sets the categories (comma-separated ids) of the worker on the work.</summary>
        public bool WorkerCategory(int workId, int workerId, string categoryIds)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkWorker.Where(w => w.WorkId == workId && w.WorkerId == workerId)
                .ExecuteUpdate(u => u.SetProperty(w => w.CategoryName, categoryIds)) > 0;
        }

        /// <summary>The day plan rows of the work on the date, each carrying the day's note.</summary>
        public List<DayWorkWorker> GetDayWorkWorker(int workId, DateTime date)
        {
            using var context = new RPlanControlContext(_configuration);
            List<DayWorkWorker> list = context.DayWorkWorker.Where(d => d.WorkId == workId && d.PlanDate.Value.Date == date.Date).ToList();
            string note = new NoteService(_configuration).GetNoteByKeyType(workId, DayNoteType, date)?.Notes;
            list.ForEach(d => d.PlanNote = note);
            return list;
        }

        /// <summary>False while the worker is planned on another work that day.</summary>
        public bool CheckAvailable(int workerId, int workId, DateTime date)
        {
            using var context = new RPlanControlContext(_configuration);
            return !context.DayWorkWorker.Any(d => d.WorkerId == workerId && d.WorkId != workId && d.Planned == true && d.PlanDate.Value.Date == date.Date);
        }

        public bool CheckNifExist(string dni)
        {
            return GetWorkerByNif(dni) != null;
        }

        /// <summary>The subcontractor of the worker with this identity number, or null.</summary>
        public SubContractor CheckNifExistSubc(string dni)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.FirstOrDefault(s => context.Worker.Any(w => w.Dninumber == dni && w.SubContractorId == s.SubContractorId));
        }

        private Worker GetWorkerByNif(string dni)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Worker.AsNoTracking().FirstOrDefault(w => w.Dninumber == dni);
        }

        /// <summary>Stores the photo name that the posted worker carries (front or back).</summary>
        public bool WorkerFotoSave(Worker worker)
        {
            using var context = new RPlanControlContext(_configuration);
            Worker stored = context.Worker.Find(worker.WorkerId);
            if (stored == null)
            {
                return false;
            }
            stored.FrontPhotoName = worker.FrontPhotoName ?? stored.FrontPhotoName;
            stored.BackPhotoName = worker.BackPhotoName ?? stored.BackPhotoName;
            return context.SaveChanges() > 0;
        }

        /// <summary>Forgets the front ("F") or back ("B") photo and deletes its file.</summary>
        public bool WorkerPhotoDelete(int id, string fotoType)
        {
            using var context = new RPlanControlContext(_configuration);
            Worker worker = context.Worker.Find(id);
            string name = fotoType == "F" ? worker?.FrontPhotoName : worker?.BackPhotoName;
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            File.Delete(Path.Combine("ContentRootFiles", "UploadedFile", "DNIPhotos", id.ToString(), name));
            if (fotoType == "F")
            {
                worker.FrontPhotoName = null;
            }
            else
            {
                worker.BackPhotoName = null;
            }
            return context.SaveChanges() > 0;
        }
    }
}
