/*
 * Data access for ObjectXML rows. Batches go to the inherited ProcessManyXML, and the overridden
 * lists give the base class its int, string and date search columns.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectXMLDataController : DataController<ObjectXML>
    {
        public List<ObjectXML> ProcessManyObjectXMLXML(List<ObjectXML> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "ObjectXMLID", "ObjectXMLTypeID", "LocationID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "ObjectXMLData", "BelongsTo", "CreatedBy", "LastUpdatedBy" }; } }
        protected override string[] SearchDateColumns { get { return new[] { "CreatedOn", "LastUpdatedOn" }; } }

        /// <summary>The rows of the given type whose BelongsTo is one of the values in the XML list.</summary>
        public List<ObjectXML> GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(string xml, int objectXMLTypeID, DbTransaction dbTransaction = null)
        {
            // BelongsTo is matched against the XML list by GetManyByField. The type filter then
            // runs in memory, so rows of other types are fetched and dropped.
            return GetManyByField(xml, "BelongsTo", dbTransaction).Where(x => x.ObjectXMLTypeID == objectXMLTypeID).ToList();
        }
    }
}
