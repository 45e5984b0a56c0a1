/*
 * Builds the reports' data from day plan rows. Rows joins each plan row to its worker, its work
 * and, by a left join, the worker's subcontractor, keeps only the works and dates asked for, and
 * adds the worker's authorisation status on that work. Most reports then filter these rows on
 * AssistStatus, Planned or WorkerNote and group them by a "dd/MM/yyyy" day key, by contractor or
 * by work. DayNotes supplies each day's work notes for the attendance and note reports. The Excel
 * reports take their dates as strings and use Days to make one entry per calendar day.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.Common;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    /// <summary>The reports' data, read from the day plans (DayWorkWorker) of the works asked for.</summary>
    public class ReportService
    {
        /// <summary>
        /// Note type whose KeyId is a work id; these notes are read as the work's note for a day.
        /// </summary>
        private const int DayNoteType = 5;
        private readonly IConfiguration _configuration;

        public ReportService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>A day plan row with its worker, contractor and the worker's authorisation on the work.</summary>
        private class Row
        {
            /// <summary>
            /// The plan row as loaded, so reports can read its flags and notes directly.
            /// </summary>
            public DayWorkWorker Day;
            public int WorkId;
            public string Work;
            public string WorkerName;
            public string Contractor;
            /// <summary>
            /// The WorkWorker status, or 0 when there is no row or the status is null. Reports
            /// count 1 as authorised, 2 as IncAuthorized and any other value as not authorised.
            /// </summary>
            public int Status;
        }

        private static int[] WorkIds(WorkersAssistanceSearchCriteria criteria)
        {
            if (!string.IsNullOrEmpty(criteria.WorkIdsWithCommas))
            {
                // The comma string wins over WorkIds, which wins over WorkId. "4,,7" gives [4, 7];
                // a part that is not a number throws FormatException.
                return criteria.WorkIdsWithCommas.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            }
            return criteria.WorkIds ?? new[] { criteria.WorkId };
        }

        private List<Row> Rows(RPlanControlContext context, WorkersAssistanceSearchCriteria criteria)
        {
            int[] works = WorkIds(criteria);
            // The left join keeps workers whose subcontractor has no match, with Contractor null.
            // FromDate is cut to its date, while ToDate is compared exactly as given.
            return (from d in context.DayWorkWorker
                    join w in context.Worker on d.WorkerId equals w.WorkerId
                    join work in context.Work on d.WorkId equals work.WorkId
                    join s in context.SubContractor on w.SubContractorId equals s.SubContractorId into subs
                    from s in subs.DefaultIfEmpty()
                    where works.Contains(d.WorkId) && (criteria.FromDate == null || d.PlanDate >= criteria.FromDate.Value.Date) && (criteria.ToDate == null || d.PlanDate <= criteria.ToDate)
                    orderby d.PlanDate, w.Names, w.Surnames
                    select new Row
                    {
                        Day = d,
                        WorkId = d.WorkId,
                        Work = work.Abbreviation + "-" + work.Code + "-" + work.DisplayName,
                        WorkerName = w.Names + " " + w.Surnames,
                        Contractor = s.Name,
                        Status = context.WorkWorker.Where(ww => ww.WorkerId == d.WorkerId && ww.WorkId == d.WorkId).Select(ww => ww.Status).FirstOrDefault() ?? 0
                    }).ToList();
        }

        private static string Key(DateTime? date)
        {
            // Value throws when the date is null. The same day format is parsed back wherever the
            // reports sort their days.
            return date.Value.ToString("dd/MM/yyyy");
        }

        /// <summary>The day notes of the works, by day.</summary>
        private Dictionary<string, string> DayNotes(RPlanControlContext context, WorkersAssistanceSearchCriteria criteria)
        {
            int[] works = WorkIds(criteria);
            // Keeps only dated, non-empty notes in the range. AsEnumerable moves the grouping into
            // memory, because Key cannot be translated to SQL. Several notes on the same day are
            // joined with a space.
            return context.Note.Where(n => n.TypeId == DayNoteType && works.Contains(n.KeyId) && n.NoteDate != null && n.Notes != null && n.Notes != ""
                    && (criteria.FromDate == null || n.NoteDate >= criteria.FromDate.Value.Date) && (criteria.ToDate == null || n.NoteDate <= criteria.ToDate))
                .AsEnumerable().GroupBy(n => Key(n.NoteDate)).ToDictionary(g => g.Key, g => string.Join(" ", g.Select(n => n.Notes)));
        }

        private static AssistedWorker Worker(Row row, string planNote)
        {
            // Null text fields become empty strings, so the view never receives null for them.
            return new AssistedWorker
            {
                WorkerName = row.WorkerName,
                AssistedBy = row.Day.AssistedBy,
                Categories = row.Day.Categories ?? "",
                Machines = row.Day.Machines ?? "",
                WorkerNote = row.Day.WorkerNote ?? "",
                PlanNote = planNote ?? ""
            };
        }

        /// <summary>Per day with attendance or a note: the workers who came without being planned, by contractor.</summary>
        public Dictionary<string, WorkersAssistanceReportViewModel> GetWorkersAssitanceReport(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            var notes = DayNotes(context, criteria);
            // Keeps rows where the worker came (AssistStatus true) but was not planned (Planned
            // false or null).
            var unplanned = Rows(context, criteria).Where(r => r.Day.AssistStatus == true && r.Day.Planned != true).ToList();
            // The days come from both the unplanned rows and the notes, so a day with only a note
            // is included, with a count of 0 and no contractors. Days are sorted by their parsed
            // date, because sorting the text would put "02/01/2024" before "10/12/2023".
            return unplanned.Select(r => Key(r.Day.PlanDate)).Concat(notes.Keys).Distinct()
                .OrderBy(k => DateTime.ParseExact(k, "dd/MM/yyyy", CultureInfo.InvariantCulture))
                .ToDictionary(k => k, k =>
                {
                    var day = unplanned.Where(r => Key(r.Day.PlanDate) == k).ToList();
                    notes.TryGetValue(k, out string note);
                    return new WorkersAssistanceReportViewModel
                    {
                        TotalNonPlanned = day.Count,
                        Notas = note,
                        WorkersCountByContractors = day.GroupBy(r => r.Contractor).Select(g => new ContractorWorkersCount
                        {
                            ContractorName = g.Key,
                            NonPlannedWorkers = g.Count(),
                            AssistedWorkers = g.Select(r => Worker(r, note)).ToList()
                        }).ToList()
                    };
                });
        }

        /// <summary>Per day: the workers who came, with their authorisation.</summary>
        public Dictionary<string, WorkersAuthorizationReportViewModel> GetWorkersAuthorizationReport(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            // One entry per attended row, so with several works a worker on two of them on the
            // same day appears twice.
            return Rows(context, criteria).Where(r => r.Day.AssistStatus == true).GroupBy(r => Key(r.Day.PlanDate))
                .ToDictionary(g => g.Key, g => new WorkersAuthorizationReportViewModel { Workers = g.Select(r => (r.WorkerName, r.Contractor, r.Status)).ToList() });
        }

        /// <summary>The attended worker-days by authorisation: in total, and per contractor for one work or per work for several.</summary>
        public List<AuthoWorkerViewModel> GetWorkersAuthorizationReport2(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            // The counts are worker-days: a worker who came on three days counts three times.
            var rows = Rows(context, criteria).Where(r => r.Day.AssistStatus == true).ToList();
            int[] works = WorkIds(criteria);
            var report = new AuthoWorkerViewModel
            {
                selectedWorkList = context.Work.Where(w => works.Contains(w.WorkId)).Select(w => w.Abbreviation + "-" + w.Code + "-" + w.DisplayName).ToArray(),
                totalAuthorizedCount = rows.Count(r => r.Status == 1),
                totalIncAuthorizedCount = rows.Count(r => r.Status == 2),
                totalNoAuthorizedCount = rows.Count(r => r.Status != 1 && r.Status != 2),
                authList = rows.GroupBy(r => works.Length == 1 ? r.Contractor : r.Work).Select(g => new AuthCount
                {
                    detail = g.Key,
                    authorizedCount = g.Count(r => r.Status == 1),
                    incAuthorizedCount = g.Count(r => r.Status == 2),
                    noAuthorizedCount = g.Count(r => r.Status != 1 && r.Status != 2),
                    total = g.Count()
                }).ToList()
            };
            return new List<AuthoWorkerViewModel> { report };
        }

        /// <summary>The company's own workers, with the works they are planned on each day.</summary>
        public Dictionary<int, ReportWorkerModel> GetWorkersExcelReport(string st, string end, int syvinorId)
        {
            using var context = new RPlanControlContext(_configuration);
            // Parsed with the invariant culture, so a slashed date is read month first.
            DateTime from = DateTime.Parse(st, CultureInfo.InvariantCulture), to = DateTime.Parse(end, CultureInfo.InvariantCulture);
            // Only planned rows are kept. The end date's whole day is included by comparing with
            // less than the next day. The rows are loaded into memory, because Days filters them
            // again for each day.
            var plans = context.DayWorkWorker.Where(d => d.Planned == true && d.PlanDate >= from && d.PlanDate < to.AddDays(1))
                .Join(context.Work, d => d.WorkId, w => w.WorkId, (d, w) => new { d.WorkerId, d.PlanDate, w.Abbreviation }).ToList();
            // Only workers whose SubContractorId equals the id given, sorted by first name and
            // keyed by WorkerId.
            return context.Worker.Where(w => w.SubContractorId == syvinorId).OrderBy(w => w.Names).ToList().ToDictionary(w => w.WorkerId, w => new ReportWorkerModel
            {
                ContractorType = (int)ContractorType.Tordevan,
                WorkerName = w.Names + " " + w.Surnames,
                KVPList = Days(from, to, day => plans.Where(p => p.WorkerId == w.WorkerId && p.PlanDate.Value.Date == day).Select(p => p.Abbreviation))
            });
        }

        /// <summary>The other contractors planned in the period, with the works they are planned on each day.</summary>
        public Dictionary<int, ReportWorkerModel> GetContractorsExcelReport(string st, string end, int syvinorId)
        {
            using var context = new RPlanControlContext(_configuration);
            DateTime from = DateTime.Parse(st, CultureInfo.InvariantCulture), to = DateTime.Parse(end, CultureInfo.InvariantCulture);
            var plans = context.DayWorkContractor.Where(d => d.ContractorId != syvinorId && d.PlanDate >= from && d.PlanDate < to.AddDays(1))
                .Join(context.Work, d => d.WorkId, w => w.WorkId, (d, w) => new { d.ContractorId, d.PlanDate, w.Abbreviation }).ToList();
            // Only contractors with at least one plan in the period are listed.
            var ids = plans.Select(p => p.ContractorId).Distinct().ToList();
            return context.SubContractor.Where(s => ids.Contains(s.SubContractorId)).OrderBy(s => s.Name).ToList().ToDictionary(s => s.SubContractorId, s => new ReportWorkerModel
            {
                ContractorType = (int)ContractorType.Contractor,
                WorkerName = s.Name,
                KVPList = Days(from, to, day => plans.Where(p => p.ContractorId == s.SubContractorId && p.PlanDate.Date == day).Select(p => p.Abbreviation))
            });
        }

        private static List<KeyValuePair<string, string>> Days(DateTime from, DateTime to, Func<DateTime, IEnumerable<string>> works)
        {
            var days = new List<KeyValuePair<string, string>>();
            // Both ends are included, so equal dates give one entry and a start after the end
            // gives none. Each value holds the day's distinct abbreviations joined by commas, and
            // is empty when there are none.
            for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
            {
                days.Add(new KeyValuePair<string, string>(day.ToString("yyyy-MM-dd"), string.Join(",", works(day).Distinct())));
            }
            return days;
        }

        /// <summary>The work's contractors with their workers by authorisation: all its workers for the current state, else those who came in the dates.</summary>
        public List<ContractorAuthPayModel> GetContractorAuthToPayReport(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            // With HiddenState 1, every WorkWorker row of criteria.WorkId counts, whatever the
            // dates or attendance. Otherwise the attended rows are grouped by worker, so each
            // worker counts once, with the contractor and status of their first row.
            var workers = criteria.HiddenState == 1
                ? context.WorkWorker.Where(ww => ww.WorkId == criteria.WorkId)
                    .Select(ww => new { Contractor = context.SubContractor.Where(c => c.SubContractorId == ww.Worker.SubContractorId).Select(c => c.Name).FirstOrDefault(), Status = ww.Status ?? 0 }).ToList()
                : Rows(context, criteria).Where(r => r.Day.AssistStatus == true).GroupBy(r => r.Day.WorkerId)
                    .Select(g => new { g.First().Contractor, g.First().Status }).ToList();
            // Groups by contractor name and sorts by it; Workers is the size of each group.
            return workers.GroupBy(w => w.Contractor).Select(g => new ContractorAuthPayModel
            {
                ContractorName = g.Key,
                Workers = g.Count(),
                Authorized = g.Count(w => w.Status == 1),
                IncAuthorized = g.Count(w => w.Status == 2),
                NoAuthorized = g.Count(w => w.Status != 1 && w.Status != 2)
            }).OrderBy(c => c.ContractorName).ToList();
        }

        /// <summary>Per day with a note: the work's note and its workers' notes, by contractor.</summary>
        public Dictionary<string, NoteReportModelForList> GetNoteReport(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            var notes = DayNotes(context, criteria);
            // Only rows where the worker wrote a note; days with just a work note come from
            // DayNotes.
            var noted = Rows(context, criteria).Where(r => !string.IsNullOrEmpty(r.Day.WorkerNote)).ToList();
            return noted.Select(r => Key(r.Day.PlanDate)).Concat(notes.Keys).Distinct()
                .OrderBy(k => DateTime.ParseExact(k, "dd/MM/yyyy", CultureInfo.InvariantCulture))
                .ToDictionary(k => k, k =>
                {
                    notes.TryGetValue(k, out string note);
                    return new NoteReportModelForList
                    {
                        Note = note,
                        WorkersCountByContractors = noted.Where(r => Key(r.Day.PlanDate) == k).GroupBy(r => r.Contractor)
                            .Select(g => new ContractorWorkersNote { ContractorName = g.Key, WorkersNote = g.Select(r => Worker(r, note)).ToList() }).ToList()
                    };
                });
        }

        /// <summary>Per user who took attendance: the rows they recorded, with the planned and attended counts.</summary>
        public List<AttendanceReportRow> GetAttendanceReport(WorkersAssistanceSearchCriteria criteria)
        {
            using var context = new RPlanControlContext(_configuration);
            // Attended rows are grouped by the user who took the attendance. All rows that were
            // never attended fall into one group keyed null, whose PlannedCount gives the planned
            // rows where nobody came.
            return Rows(context, criteria).GroupBy(r => r.Day.AssistStatus == true ? r.Day.AssistedBy : null).Select(g => new AttendanceReportRow
            {
                AssistedBy = g.Key,
                AssistedByCount = g.Count(r => r.Day.AssistStatus == true),
                PlannedCount = g.Count(r => r.Day.Planned == true),
                AssistanceCount = g.Count(r => r.Day.AssistStatus == true)
            }).ToList();
        }
    }
}
