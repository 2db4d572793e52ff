/*
 * Hands SQC data source series to the inherited ProcessManyXML with no extra logic, returning
 * exactly what it gives back.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCDataSourceSeriesDataController : DataController<SQCDataSourceSeries>
    {
        public List<SQCDataSourceSeries> ProcessManySQCDataSourceSeriesXML(List<SQCDataSourceSeries> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
