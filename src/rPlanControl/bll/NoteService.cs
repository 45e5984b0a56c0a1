using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class NoteService
    {
        private readonly IConfiguration _configuration;

        public NoteService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>The note of a key and type; with a date, the note of that day. Null when there is none.</summary>
        public Note GetNoteByKeyType(int keyId, int typeId, DateTime? date = null)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Note.Where(n => n.KeyId == keyId && n.TypeId == typeId && (date == null || n.NoteDate.Value.Date == date.Value.Date))
                .OrderByDescending(n => n.NoteId).FirstOrDefault();
        }

        public Note GetNoteByKeyTypeDate(int keyId, int typeId, DateTime date)
        {
            return GetNoteByKeyType(keyId, typeId, date);
        }

        /// <summary>Updates the note; one without NoteId replaces the note of the same key, type and day, or is added.</summary>
        public void SaveNote(Note note)
        {
            using var context = new RPlanControlContext(_configuration);
            if (note.NoteId == 0)
            {
                note.NoteId = context.Note.Where(n => n.KeyId == note.KeyId && n.TypeId == note.TypeId && n.NoteDate.Value.Date == note.NoteDate.Value.Date)
                    .Select(n => n.NoteId).FirstOrDefault();
            }
            context.Note.Update(note);
            context.SaveChanges();
        }
    }
}
