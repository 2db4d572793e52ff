/*
 * Data access for ObjectToSourceSystem rows. Batches go unchanged to the inherited ProcessManyXML.
 * The overridden lists name four int search columns and one string search column, BelongTo, for
 * the base class.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToSourceSystemDataController : DataController<ObjectToSourceSystem>
    {
        public List<ObjectToSourceSystem> ProcessManyObjectToSourceSystemXML(List<ObjectToSourceSystem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "ObjectToSourceSystemID", "RecordID", "SourceSystemID", "SourceSystemRecordID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "BelongTo" }; } }
    }
}
