/*
 * Cross-standard calculation templates are searched by job and by Active. Position 0 of
 * SearchBigInts names no column, so a value there never filters.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CrossStandardCalculationTemplateDataController : DataController<CrossStandardCalculationTemplate>
    {
        /// <summary>A job's templates: the job in SearchBigInts[1], Active in SearchObjects[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new string[] { null, "JobID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
