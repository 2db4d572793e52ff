/*
 * HistoricalDataStatistic data access on DataController<HistoricalDataStatistic>, adding one named
 * wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HistoricalDataStatisticDataController : DataController<HistoricalDataStatistic>
    {
        public List<HistoricalDataStatistic> ProcessManyHistoricalDataStatisticXML(List<HistoricalDataStatistic> items, DbTransaction dbTransaction = null)
        {
            // The list and transaction are passed unchanged to the inherited ProcessManyXML, and
            // its result is returned.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
