/*
 * Stores vendor items through the DataController base. ProcessManyVendorItemXML forwards its list
 * and optional transaction to ProcessManyXML.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class VendorItemDataController : DataController<VendorItem>
    {
        public List<VendorItem> ProcessManyVendorItemXML(List<VendorItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
