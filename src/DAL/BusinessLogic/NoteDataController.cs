using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NoteDataController : DataController<Note>
    {
        public List<Note> ProcessManyNoteXML(List<Note> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// The notes whose column searchField holds one of the XML list's values and that meet the
        /// extra "Column=value" conditions (such as "NoteTypeID=34").
        /// </summary>
        public List<Note> GetManyNotesByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            var columns = ColumnProperties.ToDictionary(p => p.Name, p => Database.Quote(p.Name), StringComparer.OrdinalIgnoreCase);
            string field;
            if (searchField == null || !columns.TryGetValue(searchField, out field)) throw new ArgumentException("Note has no column " + searchField);
            var parameters = new Dictionary<string, object> { { "values", FieldCondition.Values(xml) } };
            string extra = FieldCondition.Parse(extraParameter, columns, parameters);
            return Query("select * from note where " + field + "::text = any(@values)" + extra + " order by noteid",
                new Dapper.DynamicParameters(parameters), dbTransaction);
        }

        /// <summary>The location's first note (lowest NoteID), or null.</summary>
        public Note GetOneByLocationID(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from note where locationid = @locationID order by noteid limit 1", new { locationID }, dbTransaction).FirstOrDefault();
        }

        /// <summary>The notes of the given type that belong to any of the given records ("Batch.42", ...).</summary>
        public List<Note> SearchByBelongsToListAndNoteType(List<string> belongsTo, int noteTypeID, DbTransaction dbTransaction = null)
        {
            return Query("select * from note where belongsto = any(@belongsTo) and notetypeid = @noteTypeID order by noteid",
                new { belongsTo = (belongsTo ?? new List<string>()).ToArray(), noteTypeID }, dbTransaction);
        }

        /// <summary>The notes of any type that belong to any of the given records ("ReportEvent.15", ...).</summary>
        public List<Note> SearchByBelongsToListAndNoteType(List<string> belongsTo, DbTransaction dbTransaction = null)
        {
            return Query("select * from note where belongsto = any(@belongsTo) order by noteid",
                new { belongsTo = (belongsTo ?? new List<string>()).ToArray() }, dbTransaction);
        }

        /// <summary>The notes that belong to the record ("Job.42"), of the note type when one is given.</summary>
        public List<Note> SearchByBelongsToAndNoteType(string belongsTo, int? noteTypeID = null, DbTransaction dbTransaction = null)
        {
            return Query("select * from note where belongsto = @belongsTo and (@noteTypeID::integer is null or notetypeid = @noteTypeID) order by noteid",
                new { belongsTo, noteTypeID }, dbTransaction);
        }

        public void DeleteByBelongsToAndNoteType(string belongsTo, int noteTypeID, DbTransaction dbTransaction = null)
        {
            Execute("delete from note where belongsto = @belongsTo and notetypeid = @noteTypeID", new { belongsTo, noteTypeID }, dbTransaction);
        }
    }
}
