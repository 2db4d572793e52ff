/*
 * Names a ProcessManyXML entry point for SQC chart types, passing both arguments to the base
 * method unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCChartTypeDataController : DataController<SQCChartType>
    {
        public List<SQCChartType> ProcessManySQCChartTypeXML(List<SQCChartType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
