/*
 * InvoiceCalConfigCostItemIdentify data access that adds a lookup of the rows belonging to one
 * invoice calculation configuration detail.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceCalConfigCostItemIdentifyDataController : DataController<InvoiceCalConfigCostItemIdentify>
    {
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID, DbTransaction dbTransaction = null)
        {
            // Table is the inherited table name written into the SQL. The detail ID goes in as a
            // parameter, and rows come back in invoicecalconfigcostitemidentifyid order.
            return Query("select * from " + Table + " where invoicecalconfigdetailid = @invoiceCalConfigDetailID order by invoicecalconfigcostitemidentifyid", new { invoiceCalConfigDetailID }, dbTransaction);
        }
    }
}
