using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceDetailDataController : DataController<InvoiceDetail>
    {
        public List<InvoiceDetail> GetManyInvoiceDetailsByField(string xml, string field, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, field, dbTransaction);
        }

        /// <summary>
        /// The invoice's lines with the given Active value, one line per cost code, description and
        /// unit price, their units, sub totals and GST added up.
        /// </summary>
        public List<InvoiceDetail> GetGroupedInvoicesByInvoiceId(int invoiceID, bool isActive, DbTransaction dbTransaction = null)
        {
            return Query("select min(invoicedetailid) as invoicedetailid, invoiceid, costcode, costdesc, costamount, costitemunitid, active,"
                + " sum(coalesce(nullif(noofunits, '')::numeric, 0))::text as noofunits, sum(coalesce(nullif(subtotal, '')::numeric, 0))::text as subtotal,"
                + " sum(coalesce(nullif(gst, '')::numeric, 0))::text as gst"
                + " from " + Table + " where invoiceid = @invoiceID and active = @isActive"
                + " group by invoiceid, costcode, costdesc, costamount, costitemunitid, active order by min(invoicedetailid)",
                new { invoiceID, isActive }, dbTransaction);
        }

        #region Invoice generation (InvoiceService.InvoiceDetailGeneration)
        /// <summary>A line for each of the job's charges that is not invoiced yet.</summary>
        public List<InvoiceDetail> GetCostItemFromJobCharge(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select jc.jobid, ci.costcode, coalesce(jc.description, ci.costdesc) as costdesc, jc.price as costamount, ci.costitemunitid,"
                + " jc.qty as noofunits, coalesce(jc.total, (coalesce(nullif(jc.qty, '')::numeric, 0) * coalesce(jc.price, 0))::text) as subtotal,"
                + " 'JobCharge' as belongsto, jc.jobchargeid::text as recordid, true as active"
                + " from jobcharge jc left join costitem ci on ci.costitemid = jc.costitemid"
                + " where jc.jobid = @jobID and coalesce(jc.invoiceid, 0) = 0 order by jc.jobchargeid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// Lines by cost item identification: the job's records in criteriaTable are counted by the
        /// values of their identifier columns (costItemCols), and each count is charged at the
        /// active detail of the contract (else its parent contract) in the cost item category whose
        /// ObjectKey names those columns and whose ObjectVal holds those values ("A,B"). With
        /// receivedByRequired only the records of received samples (ReceivedOn set) are counted.
        /// </summary>
        public List<InvoiceDetail> GetInvoiceDetailByCostItem(long jobID, int costItemCategoryID, int contractID, int parentContractID, int locationID,
            int invoiceCalConfigDetailID, bool receivedByRequired, int gst, string costItemCols, string costItemWhere, string costItemFromTable,
            string criteriaTable, int noOfIdentifiers, DbTransaction dbTransaction = null)
        {
            if (string.IsNullOrWhiteSpace(criteriaTable) || string.IsNullOrWhiteSpace(costItemCols))
                return new List<InvoiceDetail>();
            string key = string.Join(" || ',' || ", costItemCols.Split(',').Select(c => "coalesce(r." + Database.Quote(c.Trim()) + "::text, '')"));
            return Query("select @jobID as jobid, cd.contractdetailid, cd.costcode, cd.costdesc, cd.costamount, cd.costitemunitid, r.units::text as noofunits,"
                + " (r.units * coalesce(cd.costamount, 0))::text as subtotal, (r.units * coalesce(cd.costamount, 0) * @gst / 100.0)::text as gst, true as active"
                + " from (select " + key + " as identity, count(*) as units from " + Database.Quote(criteriaTable.Trim()) + " r where r.jobid = @jobID"
                + (receivedByRequired ? " and r.sampleid in (select sampleid from sample where receivedon is not null)" : "") + " group by 1) r"
                + " join lateral (select * from contractdetail d where d.active and d.costitemcategoryid = @costItemCategoryID"
                + " and d.contractid in (@contractID, @parentContractID) and replace(d.objectkey, ' ', '') = @columns and d.objectval = r.identity"
                + " order by d.contractid = @contractID desc limit 1) cd on true order by cd.contractdetailid",
                new { jobID, gst, costItemCategoryID, contractID, parentContractID, columns = costItemCols.Replace(" ", "") }, dbTransaction);
        }

        /// <summary>
        /// Per-unit lines for the job's tests: for each suite among its tests that are neither
        /// cancelled nor invoiced, the active contract (else parent contract) detail for that suite
        /// (ObjectKey SuiteID), of object type costType when one is given, times the number of tests.
        /// </summary>
        public List<InvoiceDetail> GetCostItemForTest(long jobID, string costType, int contractID, int parentContractID, int locationID, int gst, DbTransaction dbTransaction = null)
        {
            return Query("select @jobID as jobid, cd.contractdetailid, cd.costcode, cd.costdesc, cd.costamount, cd.costitemunitid, t.units::text as noofunits,"
                + " (t.units * coalesce(cd.costamount, 0))::text as subtotal, (t.units * coalesce(cd.costamount, 0) * @gst / 100.0)::text as gst, true as active"
                + " from (select suiteid, count(*) as units from test where jobid = @jobID and cancelledon is null and invoiceid is null group by suiteid) t"
                + " join lateral (select * from contractdetail d where d.active and d.contractid in (@contractID, @parentContractID)"
                + " and d.objectkey = 'SuiteID' and d.objectval = t.suiteid::text and (coalesce(@costType, '') = '' or d.objecttype = @costType)"
                + " order by d.contractid = @contractID desc limit 1) cd on true order by cd.contractdetailid",
                new { jobID, gst, contractID, parentContractID, costType }, dbTransaction);
        }

        /// <summary>
        /// Fixed preparation and packaging lines: each active contract (else parent contract) detail
        /// of object type Fixed (or costType when one is given), once for each of the job's samples
        /// that is not cancelled.
        /// </summary>
        public List<InvoiceDetail> GetFixedNPrepNPakgInvoices(long jobID, string costType, int contractID, int parentContractID, int locationID, int gst, DbTransaction dbTransaction = null)
        {
            return Query("select @jobID as jobid, d.contractdetailid, d.costcode, d.costdesc, d.costamount, d.costitemunitid, s.units::text as noofunits,"
                + " (s.units * coalesce(d.costamount, 0))::text as subtotal, (s.units * coalesce(d.costamount, 0) * @gst / 100.0)::text as gst, true as active"
                + " from contractdetail d, (select count(*) as units from sample where jobid = @jobID and cancelledon is null) s"
                + " where d.active and d.objecttype = coalesce(nullif(@costType, ''), 'Fixed') and s.units > 0"
                + " and d.contractid = (select c.contractid from contractdetail c where c.active and c.contractid in (@contractID, @parentContractID)"
                + " and c.objecttype = coalesce(nullif(@costType, ''), 'Fixed') order by c.contractid = @contractID desc limit 1)"
                + " order by d.contractdetailid",
                new { jobID, gst, contractID, parentContractID, costType }, dbTransaction);
        }
        #endregion
    

        public List<InvoiceDetail> ProcessManyInvoiceDetailXML(List<InvoiceDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
