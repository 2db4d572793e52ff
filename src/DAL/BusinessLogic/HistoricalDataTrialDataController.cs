/*
 * HistoricalDataTrial data access that adds a named wrapper over the inherited ProcessManyXML and
 * a query for the trials of one historical data record.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HistoricalDataTrialDataController : DataController<HistoricalDataTrial>
    {
        public List<HistoricalDataTrial> ProcessManyHistoricalDataTrialXML(List<HistoricalDataTrial> items, DbTransaction dbTransaction = null)
        {
            // The list and transaction are passed unchanged to the inherited ProcessManyXML.
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The trials of one historical data record.</summary>
        public List<HistoricalDataTrial> GetManyFromHistoricalData(long historicalDataID, DbTransaction dbTransaction = null)
        {
            // The historical data ID is sent as a parameter, and trials come back in
            // historicaldatatrialid order.
            return Query("select * from historicaldatatrial where historicaldataid = @historicalDataID order by historicaldatatrialid", new { historicalDataID }, dbTransaction);
        }
    }
}
