using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WeighingDataDataController : DataController<WeighingData>
    {
        /// <summary>Puts the job's captured weights back on its results (see the function ReStoreWeight).</summary>
        public void ReStoreWeight(long jobID, string elementXML, DbTransaction dbTransaction = null)
        {
            Execute("select ReStoreWeight(@jobID, @elementXML)", new { jobID, elementXML }, dbTransaction);
        }

        /// <summary>The job's weighing records that captured any of the elements in the XML (all of them when it is null).</summary>
        public List<WeighingData> GetWeighingDataByJobIDandXML(long jobID, string elementXML, DbTransaction dbTransaction = null)
        {
            return Query("select * from GetWeighingDataByJobIDandXML(@jobID, @elementXML)", new { jobID, elementXML }, dbTransaction);
        }
    }
}
