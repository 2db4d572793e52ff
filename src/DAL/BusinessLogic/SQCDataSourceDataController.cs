/*
 * Sends SQC data source lists, with the optional transaction, straight to the base ProcessManyXML
 * and returns its output.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCDataSourceDataController : DataController<SQCDataSource>
    {
        public List<SQCDataSource> ProcessManySQCDataSourceXML(List<SQCDataSource> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
