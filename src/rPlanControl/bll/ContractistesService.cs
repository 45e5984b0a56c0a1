using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    public class ContractistesService
    {
        private readonly IConfiguration _configuration;

        public ContractistesService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public SubContractor GetSubContractorById(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.Find(id);
        }

        /// <summary>Subcontractors whose name holds the text; all of them without one.</summary>
        public List<SubContractor> GetAll(string name = null)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.Where(s => string.IsNullOrEmpty(name) || EF.Functions.Like(s.Name, "%" + name + "%")).OrderBy(s => s.Name).ToList();
        }

        /// <summary>The contractor's address and those of its users.</summary>
        public List<string> GetContractorEmailList(int contractorId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.Where(s => s.SubContractorId == contractorId).Select(s => s.Email)
                .Concat(context.User.Where(u => u.ContractorId == contractorId).Select(u => u.Email))
                .Where(e => e != null && e != "").Distinct().ToList();
        }

        /// <summary>The subcontractors a worker of subcontractor id can move to: all the others.</summary>
        public List<SubContractor> SubContractorDropDown(int id)
        {
            return GetAll().Where(s => s.SubContractorId != id).ToList();
        }

        /// <summary>Adds the subcontractor (SubContractorId 0) or updates it.</summary>
        public void SubContractorEdit(SubContractor subContractor)
        {
            using var context = new RPlanControlContext(_configuration);
            context.SubContractor.Update(subContractor);
            context.SaveChanges();
        }

        /// <summary>True while the subcontractor is on a work.</summary>
        public bool CheckWorkExist(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkContractor.Any(w => w.ContractorId == id);
        }

        public void SubContractorDelete(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            context.SubContractor.Where(s => s.SubContractorId == id).ExecuteDelete();
        }

        /// <summary>The contractors of a work as a tree: pid is the contractor above, 0 at the top.</summary>
        public List<TreeDropDown> GetContractorWorkHierarchy(int workId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.WorkContractor.Where(w => w.WorkId == workId)
                .Select(w => new TreeDropDown { id = w.ContractorId, pid = w.ParentId ?? 0, name = w.Contractor.Name, status = w.isactive ? "ts-on" : "ts-off" })
                .ToList();
        }

        /// <summary>The branch of the work's tree that starts at the contractor.</summary>
        public List<TreeDropDown> GetContractorWorkHierarchyByContractor(int workId, int contractorId)
        {
            List<TreeDropDown> all = GetContractorWorkHierarchy(workId);
            List<TreeDropDown> branch = all.Where(t => t.id == contractorId).ToList();
            branch.ForEach(t => t.pid = 0);
            for (int i = 0; i < branch.Count; i++)
            {
                branch.AddRange(all.Where(t => t.pid == branch[i].id && !branch.Contains(t)));
            }
            return branch;
        }
    }
}
