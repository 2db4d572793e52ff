using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceCalConfigDetailDataController : DataController<InvoiceCalConfigDetail>
    {
        /// <summary>The contract's configuration details whose Flags carry every bit of flag.</summary>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContarctIDAndWithflag(int contractID, int flag, DbTransaction dbTransaction = null)
        {
            return ByContract(contractID, flag, true, dbTransaction);
        }

        /// <summary>The contract's configuration details whose Flags lack flag.</summary>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContarctIDAndWithNoflag(int contractID, int flag, DbTransaction dbTransaction = null)
        {
            return ByContract(contractID, flag, false, dbTransaction);
        }

        /// <summary>
        /// A contract's details are those of the calculation configurations for its cost item
        /// category (the contract's own, else that of its details).
        /// </summary>
        private List<InvoiceCalConfigDetail> ByContract(int contractID, int flag, bool with, DbTransaction dbTransaction)
        {
            return Query("select d.* from " + Table + " d join invoicecalconfig c on c.invoicecalconfigid = d.invoicecalconfigid"
                + " where c.costitemcategoryid in (select k.costitemcategoryid from contract k where k.contractid = @contractID"
                + " union select cd.costitemcategoryid from contractdetail cd where cd.contractid = @contractID)"
                + " and ((coalesce(d.flags, 0) & @flag) = @flag) = @with order by d.invoicecalconfigdetailid",
                new { contractID, flag, with }, dbTransaction);
        }
    }
}
