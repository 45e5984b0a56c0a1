using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Globals;

namespace rPlanControl.bll
{
    public class WorkService
    {
        private readonly IConfiguration _configuration;

        public WorkService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>All works; with pending true, only those still to accept (Status 0).</summary>
        public List<Work> GetAllWorks(bool? pending = null)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => pending != true || w.Status == (int)WorkStates.NotApproved).ToList();
        }

        public Work GetWorkById(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Find(workId);
        }

        /// <summary>Adds the work (its WorkId is filled in) or updates it, keeping who created it.</summary>
        public bool SaveWork(Work work)
        {
            using var context = new RPlanControlContext(_configuration);
            if (work.WorkId != 0 && work.CreatedBy == 0)
            {
                work.CreatedBy = context.Work.Where(w => w.WorkId == work.WorkId).Select(w => w.CreatedBy).FirstOrDefault();
            }
            context.Work.Update(work);
            return context.SaveChanges() > 0;
        }

        /// <summary>Removes the works that the "new work" page created and nobody filled in.</summary>
        public void DeleteEmptyWork()
        {
            using var context = new RPlanControlContext(_configuration);
            context.Work.Where(w => w.InitialAdd && (w.Alias == null || w.Alias.Trim() == "") && (w.Code == null || w.Code.Trim() == "")).ExecuteDelete();
        }

        /// <summary>Deletes the work with its contractors, workers and day plans.</summary>
        public void DeleteWork(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            context.DayWorkWorker.Where(d => d.WorkId == workId).ExecuteDelete();
            context.DayWorkContractor.Where(d => d.WorkId == workId).ExecuteDelete();
            context.DayPlan.Where(d => d.WorkId == workId).ExecuteDelete();
            context.WorkWorker.Where(w => w.WorkId == workId).ExecuteDelete();
            context.WorkContractor.Where(w => w.WorkId == workId).ExecuteDelete();
            context.Work.Where(w => w.WorkId == workId).ExecuteDelete();
        }

        /// <summary>The names of the work's contractors, comma-separated.</summary>
        public string GetContractorsForWork(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return string.Join(", ", context.WorkContractor.Where(w => w.WorkId == workId).Select(w => w.Contractor.Name).OrderBy(n => n));
        }

        /// <summary>True while the work has workers.</summary>
        public bool WorkWorkerExist(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkWorker.Any(w => w.WorkId == workId);
        }

        /// <summary>Sets the work executing, with its expiry date when one is given.</summary>
        public bool WorkToExecution(int workId, DateTime? exp = null)
        {
            using var context = new RPlanControlContext(_configuration);
            Work work = context.Work.Find(workId);
            if (work == null)
            {
                return false;
            }
            work.Status = (int)WorkStates.Executing;
            work.ExpirationDate = exp ?? work.ExpirationDate;
            context.SaveChanges();
            return true;
        }

        public bool WorkToStatus(int workId, int status)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => w.WorkId == workId).ExecuteUpdate(u => u.SetProperty(w => w.Status, status)) > 0;
        }

        /// <summary>Works the contractor is on; only where it is active when activeOnly.</summary>
        public List<Work> ListWorkByContractor(int contractorId, bool activeOnly)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => context.WorkContractor.Any(c => c.WorkId == w.WorkId && c.ContractorId == contractorId && (!activeOnly || c.isactive)))
                .OrderBy(w => w.Code).ToList();
        }

        /// <summary>The work, when the contractor is on it or onlyOwn is false.</summary>
        public Work GetWorkByContractor(int contractorId, int workId, bool onlyOwn)
        {
            return ListWorkByContractor(contractorId, false).FirstOrDefault(w => w.WorkId == workId) ?? (onlyOwn ? null : GetWorkById(workId));
        }

        /// <summary>Puts the contractor on the work (under ParentId when given), or updates its place and state there.</summary>
        public bool SaveWorkContractor(WorkContractor workContractor)
        {
            using var context = new RPlanControlContext(_configuration);
            WorkContractor stored = context.WorkContractor.FirstOrDefault(w => w.WorkId == workContractor.WorkId && w.ContractorId == workContractor.ContractorId);
            if (stored == null)
            {
                context.WorkContractor.Add(workContractor);
            }
            else
            {
                stored.ParentId = workContractor.ParentId ?? stored.ParentId;
                stored.isactive = workContractor.isactive;
            }
            context.SaveChanges();
            return true;
        }

        /// <summary>Takes the contractor and those under it off the work (eliminate) or leaves them inactive.</summary>
        public bool DeleteWorkContractor(int workId, int contractorId, bool eliminate)
        {
            using var context = new RPlanControlContext(_configuration);
            List<WorkContractor> all = context.WorkContractor.Where(w => w.WorkId == workId).ToList();
            List<WorkContractor> branch = all.Where(w => w.ContractorId == contractorId).ToList();
            for (int i = 0; i < branch.Count; i++)
            {
                branch.AddRange(all.Where(w => w.ParentId == branch[i].ContractorId && !branch.Contains(w)));
            }
            if (eliminate)
            {
                context.WorkContractor.RemoveRange(branch);
            }
            else
            {
                branch.ForEach(w => w.isactive = false);
            }
            return context.SaveChanges() > 0;
        }

        public void SaveWorkPlan(Plan plan)
        {
            using var context = new RPlanControlContext(_configuration);
            context.Plan.Update(plan);
            context.SaveChanges();
        }

        public bool PlanDelete(int planId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Plan.Where(p => p.PlanId == planId).ExecuteDelete() > 0;
        }

        /// <summary>True when the dates clash with days of the work already planned.</summary>
        public bool CheckValidity(DateTime start, DateTime end, int workId)
        {
            return CheckDatePlan(workId, start, end);
        }

        /// <summary>True while the contractor has never been planned on the work.</summary>
        public bool IsInitialWokAssignment(int workId, int contractorId)
        {
            using var context = new RPlanControlContext(_configuration);
            return !context.DayWorkContractor.Any(d => d.WorkId == workId && d.ContractorId == contractorId);
        }

        /// <summary>True when the work has a day planned from start to end.</summary>
        public bool CheckDatePlan(int workId, DateTime start, DateTime end)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.DayPlan.Any(d => d.WorkId == workId && d.Planned && d.PlanDate.Date >= start.Date && d.PlanDate.Date <= end.Date);
        }

        /// <summary>The planned days of works (with the unplanned ones when includeUnplanned), each with its work.</summary>
        public List<DayPlan> GetAllDayPlans(bool includeUnplanned)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.DayPlan.Include(d => d.Work).Where(d => includeUnplanned || d.Planned).OrderBy(d => d.PlanDate).ToList();
        }

        /// <summary>The works planned on the date, each plan with its work.</summary>
        public List<DayPlan> GetAllDayPlans(DateTime date)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.DayPlan.Include(d => d.Work).Where(d => d.Planned && d.PlanDate.Date == date.Date).OrderBy(d => d.Work.Code).ToList();
        }

        public List<DayWorkContractor> GetAllDayPlansContractors()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.DayWorkContractor.ToList();
        }

        public bool IsDayPlannedForWork(DateTime date, int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.DayPlan.Any(d => d.WorkId == workId && d.Planned && d.PlanDate.Date == date.Date);
        }

        /// <summary>The works planned on some day of the week that starts on weekStart, by code.</summary>
        public List<Work> GetAllWeekPlans(DateTime weekStart, int weeks)
        {
            using var context = new RPlanControlContext(_configuration);
            DateTime end = weekStart.Date.AddDays(7 * weeks);
            return context.Work.Where(w => context.DayPlan.Any(d => d.WorkId == w.WorkId && d.Planned && d.PlanDate >= weekStart.Date && d.PlanDate < end))
                .OrderBy(w => w.Code).ToList();
        }

        /// <summary>Plans the work on the day. A day already planned is planned again only with update; false otherwise.</summary>
        public bool SaveDayPlan(DayPlan dayPlan, bool update)
        {
            using var context = new RPlanControlContext(_configuration);
            DayPlan stored = context.DayPlan.FirstOrDefault(d => d.WorkId == dayPlan.WorkId && d.PlanDate.Date == dayPlan.PlanDate.Date);
            if (stored != null && !update)
            {
                return false;
            }
            if (stored == null)
            {
                dayPlan.PlanDate = dayPlan.PlanDate.Date;
                context.DayPlan.Add(dayPlan);
            }
            else
            {
                stored.Planned = dayPlan.Planned;
            }
            context.SaveChanges();
            return true;
        }

        /// <summary>Unplans the work on the day, with its contractors and workers that day.</summary>
        public bool DeleteDayPlan(int workId, DateTime planDate)
        {
            using var context = new RPlanControlContext(_configuration);
            context.DayWorkWorker.Where(d => d.WorkId == workId && d.PlanDate.Value.Date == planDate.Date).ExecuteDelete();
            context.DayWorkContractor.Where(d => d.WorkId == workId && d.PlanDate.Date == planDate.Date).ExecuteDelete();
            return context.DayPlan.Where(d => d.WorkId == workId && d.PlanDate.Date == planDate.Date).ExecuteDelete() > 0;
        }

        /// <summary>The contractors planned on the work that day.</summary>
        public List<SubContractor> GetAssignedContractorsForWorkDay(int workId, DateTime date)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.Where(s => context.DayWorkContractor.Any(d => d.WorkId == workId && d.ContractorId == s.SubContractorId && d.PlanDate.Date == date.Date))
                .OrderBy(s => s.Name).ToList();
        }

        public List<int> GetContractorsForWorkDay(int workId, DateTime date)
        {
            return GetAssignedContractorsForWorkDay(workId, date).Select(s => s.SubContractorId).ToList();
        }

        public void SaveDayWorkContractor(DayWorkContractor dayWorkContractor)
        {
            using var context = new RPlanControlContext(_configuration);
            if (!context.DayWorkContractor.Any(d => d.WorkId == dayWorkContractor.WorkId && d.ContractorId == dayWorkContractor.ContractorId && d.PlanDate.Date == dayWorkContractor.PlanDate.Date))
            {
                context.DayWorkContractor.Add(new DayWorkContractor { WorkId = dayWorkContractor.WorkId, ContractorId = dayWorkContractor.ContractorId, PlanDate = dayWorkContractor.PlanDate.Date });
                context.SaveChanges();
            }
        }

        public void DeleteDayWorkContractor(DayWorkContractor dayWorkContractor)
        {
            using var context = new RPlanControlContext(_configuration);
            context.DayWorkContractor.Where(d => d.WorkId == dayWorkContractor.WorkId && d.ContractorId == dayWorkContractor.ContractorId && d.PlanDate.Date == dayWorkContractor.PlanDate.Date).ExecuteDelete();
        }

        /// <summary>Saves a worker's day: the row it names, or the one of the same worker, work and day. A worker not yet on the work joins it. Returns the row's id.</summary>
        public int SaveDayWorkWorker(DayWorkWorker dayWorkWorker)
        {
            using var context = new RPlanControlContext(_configuration);
            if (dayWorkWorker.WorkWorkerId == 0 && dayWorkWorker.WorkerId != null)
            {
                var workWorker = context.WorkWorker.FirstOrDefault(w => w.WorkerId == dayWorkWorker.WorkerId && w.WorkId == dayWorkWorker.WorkId)
                    ?? context.WorkWorker.Add(new WorkWorker { WorkerId = dayWorkWorker.WorkerId, WorkId = dayWorkWorker.WorkId, Status = 0 }).Entity;
                context.SaveChanges();
                dayWorkWorker.WorkWorkerId = workWorker.WorkWorkerId;
            }
            DateTime day = dayWorkWorker.PlanDate.Value.Date;
            if (dayWorkWorker.DayWorkPlanId == 0)
            {
                dayWorkWorker.DayWorkPlanId = context.DayWorkWorker.Where(d => d.WorkId == dayWorkWorker.WorkId && d.WorkWorkerId == dayWorkWorker.WorkWorkerId && d.PlanDate.Value.Date == day)
                    .Select(d => d.DayWorkPlanId).FirstOrDefault();
            }
            dayWorkWorker.PlanDate = day;
            dayWorkWorker.WorkerId ??= context.WorkWorker.Where(w => w.WorkWorkerId == dayWorkWorker.WorkWorkerId).Select(w => w.WorkerId).FirstOrDefault();
            context.DayWorkWorker.Update(dayWorkWorker);
            context.SaveChanges();
            return dayWorkWorker.DayWorkPlanId;
        }

        public void SaveDayPlanWorkWorker(int dayWorkPlanId, bool planned)
        {
            using var context = new RPlanControlContext(_configuration);
            context.DayWorkWorker.Where(d => d.DayWorkPlanId == dayWorkPlanId).ExecuteUpdate(u => u.SetProperty(d => d.Planned, planned));
        }

        /// <summary>Sets whether the worker is planned that day, creating its day row when there is none (dayWorkPlanId 0).</summary>
        public void SaveDayPlanWorkWorkerFix(int dayWorkPlanId, bool planned, int workId, int workWorkerId, string planDate, int worker)
        {
            if (dayWorkPlanId > 0)
            {
                SaveDayPlanWorkWorker(dayWorkPlanId, planned);
                return;
            }
            SaveDayWorkWorker(new DayWorkWorker { WorkId = workId, WorkWorkerId = workWorkerId, WorkerId = worker == 0 ? null : worker, PlanDate = DateTime.Parse(planDate, System.Globalization.CultureInfo.InvariantCulture), Planned = planned });
        }
    }
}
