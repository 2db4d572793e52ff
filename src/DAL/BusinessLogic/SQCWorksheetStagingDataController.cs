/*
 * Passes SQC worksheet staging rows and the caller's transaction to the base ProcessManyXML,
 * unchanged, and returns its list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCWorksheetStagingDataController : DataController<SQCWorksheetStaging>
    {
        public List<SQCWorksheetStaging> ProcessManySQCWorksheetStagingXML(List<SQCWorksheetStaging> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
