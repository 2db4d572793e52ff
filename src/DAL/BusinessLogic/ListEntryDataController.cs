/*
 * Exposes the base DataController's XML batch processing and field lookup for list entries under
 * entity-specific names. It also names the columns the base search maps its int and string slots
 * to.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ListEntryDataController : DataController<ListEntry>
    {
        protected override string[] SearchIntColumns { get { return new[] { "ListEntryID", "ListTypeID", "LocationID", "ParentID", "DivisionID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "DisplayValue", "StoreValue" }; } }

        public List<ListEntry> ProcessManyListEntryXML(List<ListEntry> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<ListEntry> GetManyListEntriesByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            // Passes the arguments to the base unchanged; extraParameter defaults to an empty
            // string rather than null.
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
