/*
 * Generic data access in which the third big-integer search slot maps to JobID and the first two
 * name no column.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SamplesJobCrossStandardCalculationDataController : DataController<SamplesJobCrossStandardCalculation>
    {
        protected override string[] SearchBigIntColumns { get { return new[] { null, null, "JobID" }; } }
    }
}
