/*
 * InvoiceCalConfigDetailCriteria data access that adds a lookup of the criteria belonging to one
 * invoice calculation configuration detail.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceCalConfigDetailCriteriaDataController : DataController<InvoiceCalConfigDetailCriteria>
    {
        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID, DbTransaction dbTransaction = null)
        {
            // The inherited Table name is written into the SQL. The detail ID goes in as a
            // parameter, and rows come back in invoicecalconfigdetailcriteriaid order.
            return Query("select * from " + Table + " where invoicecalconfigdetailid = @invoiceCalConfigDetailID order by invoicecalconfigdetailcriteriaid", new { invoiceCalConfigDetailID }, dbTransaction);
        }
    }
}
