/*
 * Gives chart configurations the inherited data access with the id search column and a named bulk
 * method forwarding to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartConfigurationDataController : DataController<ChartConfiguration>
    {
        /// <summary>SearchBigInts: [0] ChartConfigurationID (SearchChartConfigurationQueryProcessor's ids).</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "ChartConfigurationID" }; } }

        /// <summary>
        /// Hands the list and optional transaction to the base ProcessManyXML and returns its
        /// result as is.
        /// </summary>
        public List<ChartConfiguration> ProcessManyChartConfigurationXML(List<ChartConfiguration> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
