/*
 * Gives chart configuration test items the inherited data access, a bulk method forwarding to
 * ProcessManyXML, and a field lookup by XML id list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartConfigurationTestItemDataController : DataController<ChartConfigurationTestItem>
    {
        public List<ChartConfigurationTestItem> ProcessManyChartConfigurationTestItemXML(List<ChartConfigurationTestItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The items whose column fieldName holds one of the ids listed in the XML.</summary>
        public List<ChartConfigurationTestItem> GetManyByIDs(string xmlIDs, string fieldName, DbTransaction dbTransaction = null)
        {
            // fieldName goes straight to GetManyByField as the column to match, and xmlIDs carries
            // the values.
            return GetManyByField(xmlIDs, fieldName, dbTransaction);
        }
    }
}
