/*
 * Weighing alerts add nothing but the column names behind the base class's big-int search slots;
 * every other operation is inherited.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WeighingAlertDataController : DataController<WeighingAlert>
    {
        /// <summary>Search: SearchBigInts[0] is the job, [1] the weighing record.</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID", "WeighingDataID" }; } }
    }
}
