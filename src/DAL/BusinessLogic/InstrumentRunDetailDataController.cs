/*
 * InstrumentRunDetail data access whose only change is how the inherited search maps parameter
 * slots to columns. The two leading null entries put InstrumentRunID at SearchInts index 2.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentRunDetailDataController : DataController<InstrumentRunDetail>
    {
        /// <summary>Search: SearchInts[2] is the run, SearchObjects[0] Active (GetInstrumentRunDetailsByInstrumentRunID gives true).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, null, "InstrumentRunID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
