/*
 * Invoice data access that adds named wrappers over two inherited lookups: one by a list of
 * invoice IDs, one by a field's values in an XML list.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceDataController : DataController<Invoice>
    {
        public List<Invoice> GetManyInvoicesByInvoiceIDs(List<int> invoiceIDs, DbTransaction dbTransaction = null)
        {
            // The ID list and transaction go straight to the inherited GetMany.
            return GetMany(invoiceIDs, dbTransaction);
        }

        public List<Invoice> GetManyInvoicesByField(string xml, string field, DbTransaction dbTransaction = null)
        {
            // This calls the GetManyByField overload without an extraParameter, so no extra filter
            // is passed.
            return GetManyByField(xml, field, dbTransaction);
        }
    }
}
