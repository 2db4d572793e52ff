/*
 * Reads invoice groups through the generic DataController base and adds a single lookup that goes
 * from a contract, through the contract-to-group link table, to its groups.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceGroupDataController : DataController<InvoiceGroup>
    {
        /// <summary>The invoice groups that the contract's ContractInvoiceGroups rows name.</summary>
        public List<InvoiceGroup> GetInvoiceGroupByContractID(int contractID, DbTransaction dbTransaction = null)
        {
            // Because of the IN subquery, a group linked to the contract twice comes back once; a
            // contract with no links gives an empty list.
            return Query("select g.* from " + Table + " g where g.invoicegroupid in (select c.invoicegroupid from contractinvoicegroups c where c.contractid = @contractID) order by g.invoicegroupid",
                new { contractID }, dbTransaction);
        }
    }
}
