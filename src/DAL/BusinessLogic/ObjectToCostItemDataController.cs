/*
 * Data access for ObjectToCostItem rows. A batch passes unchanged to the inherited ProcessManyXML.
 * The overridden lists give the base class ObjectToCostItemID and CostItemID as int search columns
 * and BelongsTo and RecordID as string search columns.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectToCostItemDataController : DataController<ObjectToCostItem>
    {
        public List<ObjectToCostItem> ProcessManyObjectToCostItemXML(List<ObjectToCostItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "ObjectToCostItemID", "CostItemID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "RecordID" }; } }
    }
}
