/*
 * Gives chart sets the inherited data access and a named bulk method forwarding to ProcessManyXML
 * unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartSetDataController : DataController<ChartSet>
    {
        public List<ChartSet> ProcessManyChartSetXML(List<ChartSet> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
