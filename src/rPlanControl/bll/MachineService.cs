/*
 * Lists, saves and deletes machines, and tells whether any worker's day plan still lists a
 * machine. Each call opens and disposes its own context.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class MachineService
    {
        private readonly IConfiguration _configuration;

        public MachineService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<Machine> GetAll()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Machine.OrderBy(m => m.MachineId).ToList();
        }

        /// <summary>Adds a new machine (MachineId 0) or updates it.</summary>
        public void MachineEdit(Machine machine)
        {
            using var context = new RPlanControlContext(_configuration);
            context.Machine.Update(machine);
            context.SaveChanges();
        }

        public void MachineDelete(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            // One DELETE statement that loads nothing. It does not call CheckMachineUse itself.
            context.Machine.Where(m => m.MachineId == id).ExecuteDelete();
        }

        /// <summary>True while a worker's day plan names the machine in its comma-separated list.</summary>
        public bool CheckMachineUse(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            string key = "," + id + ",";
            // Wrapping both the id and the list in commas matches whole ids only: id 3 becomes
            // ",3,", which is found in ",12,3," but not in ",13,".
            return context.DayWorkWorker.Any(d => ("," + d.Machines + ",").Contains(key));
        }
    }
}
