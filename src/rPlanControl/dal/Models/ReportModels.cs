using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Models
{
    /// <summary>What a report is asked for: one work or several, and the days.</summary>
    public class WorkersAssistanceSearchCriteria
    {
        public int WorkId { get; set; }
        public int[] WorkIds { get; set; }
        public string WorkIdsWithCommas { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        /// <summary>1: the current state, without dates; 0: the selected dates.</summary>
        public int HiddenState { get; set; }
    }

    public class WorkersAssistanceModelForList
    {
    }

    public class WorkersAuthorizationModelForList
    {
    }

    /// <summary>A work's day: the workers who came without being planned, by contractor, and the day's note.</summary>
    public class WorkersAssistanceReportViewModel
    {
        public int TotalNonPlanned { get; set; }
        public string Notas { get; set; }
        public List<ContractorWorkersCount> WorkersCountByContractors { get; set; } = new List<ContractorWorkersCount>();
    }

    public class ContractorWorkersCount
    {
        public string ContractorName { get; set; }
        public int NonPlannedWorkers { get; set; }
        public List<AssistedWorker> AssistedWorkers { get; set; } = new List<AssistedWorker>();
    }

    public class AssistedWorker
    {
        public string WorkerName { get; set; }
        public string AssistedBy { get; set; }
        public string Categories { get; set; }
        public string Machines { get; set; }
        public string WorkerNote { get; set; }
        public string PlanNote { get; set; }
    }

    /// <summary>A work's day: the attending workers with their authorisation (0 no, 1 yes, 2 with incidences).</summary>
    public class WorkersAuthorizationReportViewModel
    {
        public List<(string WorkerName, string ContractorName, int Status)> Workers { get; set; } = new List<(string, string, int)>();
    }

    /// <summary>Authorisation counts of the attending worker-days, in total and per contractor or work (authList).</summary>
    public class AuthoWorkerViewModel
    {
        public string[] selectedWorkList { get; set; }
        public string ExcelFileName { get; set; }
        public List<AuthCount> authList { get; set; } = new List<AuthCount>();
        public int totalAuthorizedCount { get; set; }
        public int totalIncAuthorizedCount { get; set; }
        public int totalNoAuthorizedCount { get; set; }
    }

    public class AuthCount
    {
        public string detail { get; set; }
        public int authorizedCount { get; set; }
        public int incAuthorizedCount { get; set; }
        public int noAuthorizedCount { get; set; }
        public int total { get; set; }
    }

    /// <summary>A row of the planning workbook: a name and one value per day, in day order.</summary>
    public class ReportWorkerModel
    {
        public int ContractorType { get; set; }
        public string WorkerName { get; set; }
        public List<KeyValuePair<string, string>> KVPList { get; set; } = new List<KeyValuePair<string, string>>();
    }

    /// <summary>A contractor of the work: its workers by authorisation and whether it may be paid (all of them authorised).</summary>
    public class ContractorAuthPayModel
    {
        public string ContractorName { get; set; }
        public int Workers { get; set; }
        public int Authorized { get; set; }
        public int IncAuthorized { get; set; }
        public int NoAuthorized { get; set; }
        public bool AuthorizedToPay => NoAuthorized == 0;
    }

    /// <summary>A work's day: its note and the notes of its workers, by contractor.</summary>
    public class NoteReportModelForList
    {
        public string Note { get; set; }
        public List<ContractorWorkersNote> WorkersCountByContractors { get; set; } = new List<ContractorWorkersNote>();
    }

    public class ContractorWorkersNote
    {
        public string ContractorName { get; set; }
        public List<AssistedWorker> WorkersNote { get; set; } = new List<AssistedWorker>();
    }

    /// <summary>Who took attendance, with the planned and attended counts of the rows they recorded.</summary>
    public class AttendanceReportRow
    {
        public string AssistedBy { get; set; }
        public int AssistedByCount { get; set; }
        public int PlannedCount { get; set; }
        public int AssistanceCount { get; set; }
    }

    public class AttendanceReportViewModel
    {
        public string[] selectedWorkList { get; set; }
        public int selectWorkCount { get; set; }
        public int selecterDateCount { get; set; }
        public int PlannedCount { get; set; }
        public int AssistanceCount { get; set; }
        public List<AssistedUser> assitedByUser { get; set; }
        public string ExcelFileName { get; set; }
    }

    public class AssistedUser
    {
        public string userName { get; set; }
        public int assistedCount { get; set; }
    }
}
