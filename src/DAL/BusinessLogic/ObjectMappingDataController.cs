/*
 * Data access for ObjectMapping rows. By-field lookups pass to the inherited GetManyByField. The
 * overridden lists give the base class ObjectMappingID, ParentRecordID and ChildRecordID as int
 * columns, ParentBelongsTo and ChildBelongsTo as string columns, and Active as an object column.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectMappingDataController : DataController<ObjectMapping>
    {

        /// <summary>The rows whose searchField holds one of the values in the XML list.</summary>
        public List<ObjectMapping> GetManyObjectMappingsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "ObjectMappingID", "ParentRecordID", "ChildRecordID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "ParentBelongsTo", "ChildBelongsTo" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
