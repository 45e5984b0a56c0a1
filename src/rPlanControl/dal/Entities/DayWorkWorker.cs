/*
 * Stores one worker's day on one work, linked by WorkId and WorkWorkerId. It records the
 * attendance fields (AssistStatus, AssistedBy, AssistFromMobile), a note, and Categories and
 * Machines as strings. The [NotMapped] members are not database columns; they hold data gathered
 * elsewhere for display, such as the name, the photo flags and the select lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace rPlanControl.dal.Entities
{
    /// <summary>A worker's plan for one day on a work: planned, attended, categories and machines.</summary>
    public partial class DayWorkWorker
    {
        /// <summary>
        /// [Key] is required because DayWorkPlanId does not follow the EF naming convention of Id
        /// or DayWorkWorkerId, so EF would not find the key on its own.
        /// </summary>
        [Key]
        public int DayWorkPlanId { get; set; }
        public int WorkId { get; set; }
        public int WorkWorkerId { get; set; }
        public int? WorkerId { get; set; }
        public DateTime? PlanDate { get; set; }
        public bool? Planned { get; set; }
        public bool? AssistStatus { get; set; }
        public string AssistedBy { get; set; }
        public int AssistFromMobile { get; set; }
        public string WorkerNote { get; set; }
        public string Categories { get; set; }
        public string Machines { get; set; }

        /// <summary>
        /// The properties from here down are not read from or written to the table; whatever sets
        /// them must fill them on every load.
        /// </summary>
        [NotMapped]
        public string Name { get; set; }
        [NotMapped]
        public int? Status { get; set; }
        [NotMapped]
        public bool BackPhoto { get; set; }
        [NotMapped]
        public bool FrontPhoto { get; set; }
        [NotMapped]
        public string PlanNote { get; set; }
        [NotMapped]
        public List<SelectListItem> CategoryItemList { get; set; }
        [NotMapped]
        public List<SelectListItem> MachinesList { get; set; }
    }
}
