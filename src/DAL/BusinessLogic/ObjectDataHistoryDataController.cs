/*
 * Data access for ObjectDataHistory rows. A batch passes unchanged to the inherited
 * ProcessManyXML, and by-field lookups go to GetManyByField with the caller's extraParameter and
 * transaction. The two overridden column lists give the base class ObjectDataHistoryID as its
 * big-integer search column and BelongsTo, FieldName, CreatedBy and RecordID as its string search
 * columns.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectDataHistoryDataController : DataController<ObjectDataHistory>
    {
        public List<ObjectDataHistory> ProcessManyObjectDataHistoryXML(List<ObjectDataHistory> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose searchField holds one of the values in the XML list.</summary>
        public List<ObjectDataHistory> GetManyObjectDataHistoryByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        protected override string[] SearchBigIntColumns { get { return new[] { "ObjectDataHistoryID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "FieldName", "CreatedBy", "RecordID" }; } }
    }
}
