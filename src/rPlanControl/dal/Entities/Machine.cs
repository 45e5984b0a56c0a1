/*
 * Stores a machine; GetAllMachines lists these by Alias.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Machine
    {
        public int MachineId { get; set; }
        public string Alias { get; set; }
    }
}
