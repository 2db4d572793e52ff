/*
 * Builds the candidate invoice lines for one job by running several DAL queries in a fixed order
 * and appending each result to one list, which is then mapped to service objects. The job's own
 * charges come first. Next comes one cost-item query for each calculation detail that
 * GetInvoiceCalConfigDetailByContarctIDAndWithNoflag returns for value 4, then per-unit queries
 * chosen by the Flags bits of each detail from the with-flag lookup for value 4. Last comes at
 * most one batch of fixed cost lines, checked against the with-flag details for values 2 and 4.
 * The contract's parent ID and GST are read once and passed to every later query.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using _lims = BraveNor.LIMS.DAL;
using _limsBLL = BraveNor.LIMS.DAL.BusinessLogic;
using _limsBE = BraveNor.LIMS.DAL.BusinessEntities;
using _limsSO = BraveNor.LIMS.ServiceObjects;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class InvoiceService
    {
        /// <summary>
        /// Unlike the CRUD methods, this method has no try/catch, so a DAL exception reaches the
        /// caller without being logged through BVLogger. Lines are not de-duplicated: a line
        /// returned by more than one query appears once for each query.
        /// </summary>
        public List<_limsSO.InvoiceDetailSO> InvoiceDetailGeneration(long jobID, int contractID, int locationID, bool receivedByRequired)
        {
            int costItemCategoryID = 0;
            int parentContractID = 0;
            int gst = 0;
            string costItemCols = "";
            string costItemWhere = "";
            string costItemFromTable = "";
            string criteriaTable = "";
            int noOfIdentifiers = 0;

            _limsBE.Contract contractBE = new _limsBE.Contract();
            _limsBLL.ContractDataController contractBLL = new _limsBLL.ContractDataController();

            contractBE = contractBLL.GetOne(contractID);

            // A missing contract leaves parentContractID and gst at 0, and a found contract with a
            // null GST also gives 0; the queries below still run with those zeros.
            if (contractBE != null)
            {
                parentContractID = contractBE.ParentContractID;
                gst = contractBE.GST ?? 0;
            }


            _limsBLL.InvoiceCalConfigDataController CalConfigBLL = new _limsBLL.InvoiceCalConfigDataController();
            _limsBE.InvoiceCalConfig CalConfigBE = new _limsBE.InvoiceCalConfig();

            List<_limsBE.InvoiceCalConfigDetail> CalConfigDetailBEs = new List<_limsBE.InvoiceCalConfigDetail>();
            _limsBLL.InvoiceCalConfigDetailDataController CalConfigDetailBLL = new _limsBLL.InvoiceCalConfigDetailDataController();

            List<_limsBE.InvoiceDetail> TempInvoiceDetailBEs = new List<_limsBE.InvoiceDetail>();
            List<_limsBE.InvoiceDetail> InvoiceDetailBEs = new List<_limsBE.InvoiceDetail>();
            _limsBLL.InvoiceDetailDataController InvoiceDetailBLL = new _limsBLL.InvoiceDetailDataController();

            List<_limsBE.InvoiceCalConfigDetailCriteria> ConfigCriteriaBEs = new List<_limsBE.InvoiceCalConfigDetailCriteria>();
            _limsBLL.InvoiceCalConfigDetailCriteriaDataController CalConfigDetailCriteriaBLL = new _limsBLL.InvoiceCalConfigDetailCriteriaDataController();

            List<_limsBE.InvoiceCalConfigCostItemIdentify> ConfigIdentifyBEs = new List<_limsBE.InvoiceCalConfigCostItemIdentify>();
            _limsBLL.InvoiceCalConfigCostItemIdentifyDataController CalConfigCostItemIdentifyBLL = new _limsBLL.InvoiceCalConfigCostItemIdentifyDataController();

            TempInvoiceDetailBEs.Clear();
            // The job-charge lines go in first. AddRange copies the element references into
            // InvoiceDetailBEs, so the later Clear calls on TempInvoiceDetailBEs empty only that
            // list and leave the collected lines in place.
            TempInvoiceDetailBEs = InvoiceDetailBLL.GetCostItemFromJobCharge(jobID);
            if (TempInvoiceDetailBEs != null && TempInvoiceDetailBEs.Count > 0)
                InvoiceDetailBEs.AddRange(TempInvoiceDetailBEs);

            // Each detail this no-flag lookup returns for the contract drives one cost-item query
            // in the loop below.
            CalConfigDetailBEs = CalConfigDetailBLL.GetInvoiceCalConfigDetailByContarctIDAndWithNoflag(contractID, 4);

            if (CalConfigDetailBEs != null && CalConfigDetailBEs.Count > 0)
            {
                foreach (_limsBE.InvoiceCalConfigDetail item in CalConfigDetailBEs)
                {
                    // costItemCategoryID and criteriaTable are reset for each detail and only set
                    // when found.
                    costItemCategoryID = 0;
                    criteriaTable = "";
                    CalConfigBE = CalConfigBLL.GetOne(item.InvoiceCalConfigID);

                    if (CalConfigBE != null)
                        costItemCategoryID = CalConfigBE.CostItemCategoryID;

                    ConfigCriteriaBEs = CalConfigDetailCriteriaBLL.GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(item.InvoiceCalConfigDetailID);

                    // Only the first criteria row's FieldName is used, and it goes on as
                    // criteriaTable; any further rows are ignored.
                    if (ConfigCriteriaBEs != null && ConfigCriteriaBEs.Count > 0)
                        criteriaTable = ConfigCriteriaBEs.Select(p => p.FieldName).First();


                    // Reset for each detail, so a detail with no identifier rows sends empty
                    // strings and a count of 0 rather than the previous detail's values.
                    costItemCols = "";
                    costItemWhere = "";
                    costItemFromTable = "";
                    noOfIdentifiers = 0;
                    ConfigIdentifyBEs = CalConfigCostItemIdentifyBLL.GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(item.InvoiceCalConfigDetailID);

                    if (ConfigIdentifyBEs != null && ConfigIdentifyBEs.Count > 0)
                    {
                        // Example: identifiers with FieldName A and B and TableName T1 and T2, in
                        // that order, give costItemCols "A,B", costItemFromTable "T1 T2 " with a
                        // trailing space, and noOfIdentifiers 2.
                        string[] costItemColsParam = ConfigIdentifyBEs.Select(p => p.FieldName).ToArray();

                        costItemCols = String.Join(",", costItemColsParam);

                        noOfIdentifiers = ConfigIdentifyBEs.Count();

                        // Placeholders are numbered from 1, so with two identifiers the filter
                        // reads "A = 'OblavanFieldValue1'  and B = 'OblavanFieldValue2' ".
                        int ident = 1;

                        foreach (_limsBE.InvoiceCalConfigCostItemIdentify cost in ConfigIdentifyBEs)
                        {
                            // costItemFromTable collects the table names of this detail's
                            // identifiers.
                            costItemFromTable = costItemFromTable + cost.TableName + " ";

                            if (ident == 1)
                                costItemWhere = cost.FieldName + " = 'OblavanFieldValue" + ident + "' ";
                            else
                                costItemWhere = costItemWhere + " and " + cost.FieldName + " = 'OblavanFieldValue" + ident + "' ";

                            ident++;
                        }
                    }

                    if (TempInvoiceDetailBEs != null)
                        TempInvoiceDetailBEs.Clear();
                    // Everything built above goes to the DAL as plain strings together with this
                    // detail's ID; costItemWhere still holds the numbered placeholder text, not
                    // actual values.
                    TempInvoiceDetailBEs = InvoiceDetailBLL.GetInvoiceDetailByCostItem(jobID, costItemCategoryID,
                        contractID, parentContractID, locationID, item.InvoiceCalConfigDetailID, receivedByRequired,
                        gst, costItemCols, costItemWhere, costItemFromTable, criteriaTable, noOfIdentifiers);

                    // A null return from the call above is skipped.
                    if (TempInvoiceDetailBEs != null)
                        InvoiceDetailBEs.AddRange(TempInvoiceDetailBEs);
                }
            }

            if (CalConfigDetailBEs != null)
                CalConfigDetailBEs.Clear();
            // Second pass: the details that the with-flag lookup returns for value 4.
            CalConfigDetailBEs = CalConfigDetailBLL.GetInvoiceCalConfigDetailByContarctIDAndWithflag(contractID, 4);

            //loop through all the invoice configuration which has flag 4
            if (CalConfigDetailBEs != null && CalConfigDetailBEs.Count > 0)
            {
                foreach (_limsBE.InvoiceCalConfigDetail item in CalConfigDetailBEs)
                {
                    if (TempInvoiceDetailBEs != null)
                        TempInvoiceDetailBEs.Clear();
                    if (item.Flags.HasValue)
                    {
                        // The test (Flags & F) == F is true only when every bit of F is set. If
                        // both per-unit bits are set, the first branch wins and the query receives
                        // "Charge". If neither bit is set, or Flags is null, no query runs and the
                        // just-cleared list adds nothing.
                        if ((item.Flags.Value & (int)InvoiceCalConfigDetailFlags.CostItemAsperNoOfUnit) == (int)InvoiceCalConfigDetailFlags.CostItemAsperNoOfUnit)
                        {
                            TempInvoiceDetailBEs = InvoiceDetailBLL.GetCostItemForTest(jobID, "Charge",
                            contractID, parentContractID, locationID, gst);
                        }
                        else if ((item.Flags.Value & (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperNoOfUnit) == (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperNoOfUnit)
                        {
                            TempInvoiceDetailBEs = InvoiceDetailBLL.GetCostItemForTest(jobID, String.Empty,
                               contractID, parentContractID, locationID, gst);
                        }
                    }
                    //collect the calculated invoice details
                    if (TempInvoiceDetailBEs != null && TempInvoiceDetailBEs.Count > 0)
                    {
                        InvoiceDetailBEs.AddRange(TempInvoiceDetailBEs);
                    }
                }
            }

            //Check what is the flag for fixed cost item
            if (CalConfigDetailBEs != null)
                CalConfigDetailBEs.Clear();
            // Third pass: the flag-2 details with the flag-4 details appended. A null flag-2
            // result is replaced by an empty list so that AddRange has a target. A detail returned
            // by both lookups is visited twice.
            CalConfigDetailBEs = CalConfigDetailBLL.GetInvoiceCalConfigDetailByContarctIDAndWithflag(contractID, 2);
            if (CalConfigDetailBEs == null)
                CalConfigDetailBEs = new List<_limsBE.InvoiceCalConfigDetail>();

            List<_limsBE.InvoiceCalConfigDetail> AllCalConfigDetailBEs = new List<_limsBE.InvoiceCalConfigDetail>();

            AllCalConfigDetailBEs = CalConfigDetailBLL.GetInvoiceCalConfigDetailByContarctIDAndWithflag(contractID, 4);

            if (AllCalConfigDetailBEs != null && AllCalConfigDetailBEs.Count() > 0)
                CalConfigDetailBEs.AddRange(AllCalConfigDetailBEs);

            if (CalConfigDetailBEs != null && CalConfigDetailBEs.Count > 0)
            {
                foreach (_limsBE.InvoiceCalConfigDetail item in CalConfigDetailBEs)
                {
                    if (TempInvoiceDetailBEs != null)
                        TempInvoiceDetailBEs.Clear();
                    // The cast throws if Flags is null. The fixed-cost query does not depend on
                    // the item, so its lines are added once, for the first matching detail.
                    if (((Int32)item.Flags & (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperTotalNoOfTest) == (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperTotalNoOfTest ||
                            ((Int32)item.Flags & (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperNoOfUnit) == (int)InvoiceCalConfigDetailFlags.FixedNPrepNPakgAsperNoOfUnit)
                    {
                        TempInvoiceDetailBEs = InvoiceDetailBLL.GetFixedNPrepNPakgInvoices(jobID, String.Empty,
                        contractID, parentContractID, locationID, gst);
                    }

                    // A matching detail whose query returns nothing does not end the loop; the
                    // next matching detail runs the same query again.
                    if (TempInvoiceDetailBEs != null && TempInvoiceDetailBEs.Count > 0)
                    {
                        InvoiceDetailBEs.AddRange(TempInvoiceDetailBEs);
                        break;
                    }
                }
            }

            List<_limsSO.InvoiceDetailSO> InvoiceDetailSOs = new List<_limsSO.InvoiceDetailSO>();

            // Lines are mapped in the order they were collected: job charges, cost-item queries,
            // per-unit queries, then fixed lines.
            foreach (_limsBE.InvoiceDetail item in InvoiceDetailBEs)
            {
                _limsSO.InvoiceDetailSO objSO = new _limsSO.InvoiceDetailSO();
                TranslateInvoiceDetailBusinessEntityToServiceObject(item, ref objSO);
                InvoiceDetailSOs.Add(objSO);
            }

            return InvoiceDetailSOs;
        }
    }
}
