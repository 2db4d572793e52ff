/*
 * Data access for SourceSystem rows that only names, by value kind, the columns the base search
 * uses.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SourceSystemDataController : DataController<SourceSystem>
    {

        /// <summary>
        /// SourceSystemID is a bigint rather than an int column here, and Active is the only
        /// object-kind column.
        /// </summary>
        protected override string[] SearchStringColumns { get { return new[] { "SourceSystemName", "UserName", "UserPassward", "ConnectionString", "MethodType", "LastUpdatedBy" }; } }
        protected override string[] SearchBigIntColumns { get { return new[] { "SourceSystemID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
