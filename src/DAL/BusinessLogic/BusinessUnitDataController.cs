/*
 * Finds the business unit by name when the caller sends no ID. UpdateOne copies the stored row's
 * ID into the item before the base update. DeleteOne uses the ID when there is one and otherwise
 * deletes by name.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A business unit is known to its callers by its name (the service object carries no ID), so
    /// updates and deletes find the row by BusinessUnitName.
    /// </summary>
    public class BusinessUnitDataController : DataController<BusinessUnit>
    {
        public BusinessUnit GetBusinessUnitByBusinessUnitName(string businessUnitName, DbTransaction dbTransaction = null)
        {
            // If several rows share the name, the one with the lowest ID is returned; no match
            // gives null.
            return Query("select * from businessunit where businessunitname = @businessUnitName order by businessunitid",
                new { businessUnitName }, dbTransaction).FirstOrDefault();
        }

        public override BusinessUnit UpdateOne(BusinessUnit item, DbTransaction dbTransaction = null)
        {
            if (item.BusinessUnitID == 0)
            {
                BusinessUnit stored = GetBusinessUnitByBusinessUnitName(item.BusinessUnitName, dbTransaction);
                // If no row has that name, null is returned and nothing is updated.
                if (stored == null) return null;
                // The caller's item is changed, so it keeps the stored ID afterwards.
                item.BusinessUnitID = stored.BusinessUnitID;
            }
            return base.UpdateOne(item, dbTransaction);
        }

        public override bool DeleteOne(BusinessUnit item, DbTransaction dbTransaction = null)
        {
            if (item.BusinessUnitID != 0) return base.DeleteOne(item, dbTransaction);
            // Every row with that name is deleted, and the result is true if any were.
            return Execute("delete from businessunit where businessunitname = @BusinessUnitName", item, dbTransaction) > 0;
        }
    }
}
