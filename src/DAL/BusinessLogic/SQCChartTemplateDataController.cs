/*
 * Passes SQC chart templates to the base ProcessManyXML, and adds a GetMany overload that takes
 * short IDs.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCChartTemplateDataController : DataController<SQCChartTemplate>
    {
        public List<SQCChartTemplate> ProcessManySQCChartTemplateXML(List<SQCChartTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>
        /// Each short ID is widened to long for the base GetMany; a null list stays null and is
        /// left to that overload to handle.
        /// </summary>
        public List<SQCChartTemplate> GetMany(List<short> ids, DbTransaction dbTransaction = null)
        {
            return GetMany(ids == null ? null : ids.Select(i => (long)i).ToList(), dbTransaction);
        }
    }
}
