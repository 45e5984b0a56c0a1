/*
 * Stores a note text with an optional NoteDate, alongside a KeyId and a TypeId.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Note
    {
        public int NoteId { get; set; }
        public int KeyId { get; set; }
        public int TypeId { get; set; }
        public string Notes { get; set; }
        public DateTime? NoteDate { get; set; }
    }
}
