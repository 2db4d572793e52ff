/*
 * Adds to the inherited operations a lookup of one contract's invoice groups, ordered by their own
 * key, with the contract ID passed as a query parameter.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContractInvoiceGroupsDataController : DataController<ContractInvoiceGroups>
    {
        public List<ContractInvoiceGroups> GetContractInvoiceGroupsByContractID(int contractID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where contractid = @contractID order by contractinvoicegroupsid", new { contractID }, dbTransaction);
        }
    }
}
