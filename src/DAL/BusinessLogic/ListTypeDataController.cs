/*
 * Names the columns for list types that the base search maps its four int slots and two string
 * slots to.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ListTypeDataController : DataController<ListType>
    {
        protected override string[] SearchIntColumns { get { return new[] { "ListTypeID", "LocationID", "DivisionID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "ListTypeName", "DataType" }; } }

    }
}
