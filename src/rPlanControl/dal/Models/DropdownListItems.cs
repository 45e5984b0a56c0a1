/*
 * Builds lists of SelectListItem for drop-downs. Every method that queries the database opens its
 * own RPlanControlContext, projects the rows to Value/Text pairs in the query, and calls ToList
 * before the using declaration disposes the context. Without ToList, the list would be read after
 * disposal and fail. GetWorkerTypes and GetEmailStates do not touch the database.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using rPlanControl.MultiLanguageResources;

namespace rPlanControl.dal.Models
{
    /// <summary>The items of the drop-down lists the pages show.</summary>
    public class DropdownListItems
    {
        private readonly IConfiguration _configuration;

        public DropdownListItems(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<SelectListItem> GetAllRoles()
        {
            using var context = new RPlanControlContext(_configuration);
            // Sorted by RoleId, not by name; the Value is the role id as a string.
            return context.Role.OrderBy(r => r.RoleId).Select(r => new SelectListItem { Value = r.RoleId.ToString(), Text = r.Name }).ToList();
        }

        public List<SelectListItem> GetAllSubContractors()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.OrderBy(s => s.Name).Select(s => new SelectListItem { Value = s.SubContractorId.ToString(), Text = s.Name }).ToList();
        }

        /// <summary>Worker types a subcontractor of this type can have: one without workers has only its freelance owner.</summary>
        public List<SelectListItem> GetWorkerTypes(int? subContractorType)
        {
            var types = new List<SelectListItem>();
            // Worked example: a type of 3 gives only "2"; a type of null or 1 gives "1" and then
            // "2".
            if (subContractorType != 3)
            {
                types.Add(new SelectListItem { Value = "1", Text = Resource.docTypeSalaryWorker });
            }
            types.Add(new SelectListItem { Value = "2", Text = Resource.docTypeSelfEmployedWorker });
            return types;
        }

        public List<SelectListItem> GetAllCategory()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Category.OrderBy(c => c.Name).Select(c => new SelectListItem { Value = c.CategoryId.ToString(), Text = c.Name }).ToList();
        }

        public List<SelectListItem> GetAllMachines()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Machine.OrderBy(m => m.Alias).Select(m => new SelectListItem { Value = m.MachineId.ToString(), Text = m.Alias }).ToList();
        }

        public List<SelectListItem> GetAllWorkers(int contractorId)
        {
            using var context = new RPlanControlContext(_configuration);
            // Sorted by surname only; the text reads "Surnames, Names".
            return context.Worker.Where(w => w.SubContractorId == contractorId).OrderBy(w => w.Surnames)
                .Select(w => new SelectListItem { Value = w.WorkerId.ToString(), Text = w.Surnames + ", " + w.Names }).ToList();
        }

        /// <summary>The work's contractors; with notOnWork true, the subcontractors not on the work yet.</summary>
        public List<SelectListItem> GetWorkWorkerSubContractors(int workId, bool? notOnWork = null)
        {
            using var context = new RPlanControlContext(_configuration);
            // The test is onWork != (notOnWork == true). With notOnWork null or false, it keeps
            // rows where onWork is true, which are the contractors on the work. With notOnWork
            // true, it keeps rows where onWork is false.
            return context.SubContractor
                .Where(s => context.WorkContractor.Any(w => w.WorkId == workId && w.ContractorId == s.SubContractorId) != (notOnWork == true))
                .OrderBy(s => s.Name).Select(s => new SelectListItem { Value = s.SubContractorId.ToString(), Text = s.Name }).ToList();
        }

        public List<SelectListItem> GetWorkWorkerSubContractorsForDelete(int workId)
        {
            // Uses the default argument, so it returns the contractors already on the work.
            return GetWorkWorkerSubContractors(workId);
        }

        public List<SelectListItem> GetAllWorks()
        {
            // Passes true, so finished works are included.
            return GetWorkList(true);
        }

        /// <summary>Works by code; finished ones only with includeFinished.</summary>
        public List<SelectListItem> GetWorkList(bool includeFinished)
        {
            using var context = new RPlanControlContext(_configuration);
            // The text joins code and alias, so code "A12" with alias "Depot" gives "A12 - Depot".
            return context.Work.Where(w => includeFinished || w.Status != (int)Globals.WorkStates.Finished).OrderBy(w => w.Code)
                .Select(w => new SelectListItem { Value = w.WorkId.ToString(), Text = w.Code + " - " + w.Alias }).ToList();
        }

        public List<SelectListItem> GetEmailStates()
        {
            // Lists every EmailStatus value in the order Enum.GetValues returns, with the number
            // as the Value and the enum name as the Text.
            return System.Enum.GetValues<Common.SyvinorEnums.EmailStatus>().Select(s => new SelectListItem { Value = ((int)s).ToString(), Text = s.ToString() }).ToList();
        }

        public List<SelectListItem> GetEmailEvents()
        {
            using var context = new RPlanControlContext(_configuration);
            // Makes one item per template row; the Value is EventType, not TemplateId.
            return context.EmailTemplate.OrderBy(t => t.EventType).Select(t => new SelectListItem { Value = t.EventType.ToString(), Text = t.Event }).ToList();
        }

        public List<SelectListItem> GetAllUserGroups()
        {
            using var context = new RPlanControlContext(_configuration);
            // Distinct runs before sorting, so each group name appears once, and it serves as both
            // Value and Text.
            return context.Permission.Select(p => p.GroupName).Distinct().OrderBy(g => g).Select(g => new SelectListItem { Value = g, Text = g }).ToList();
        }
    }
}
