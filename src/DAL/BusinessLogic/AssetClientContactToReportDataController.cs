/*
 * Gives asset-contact-to-report links the inherited data access, plus a named bulk method that
 * passes the list and optional transaction straight to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetClientContactToReportDataController : DataController<AssetClientContactToReport>
    {
        public List<AssetClientContactToReport> ProcessManyAssetClientContactToReportXML(List<AssetClientContactToReport> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
