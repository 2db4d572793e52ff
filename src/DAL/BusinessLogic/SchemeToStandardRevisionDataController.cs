/*
 * Data access for SchemeToStandardRevision rows that adds only a typed entry point to the base
 * class's batch XML processing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SchemeToStandardRevisionDataController : DataController<SchemeToStandardRevision>
    {
        /// <summary>
        /// Passes the list and transaction unchanged to ProcessManyXML and returns its result.
        /// </summary>
        public List<SchemeToStandardRevision> ProcessManySchemeToStandardRevisionXML(List<SchemeToStandardRevision> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
