/*
 * Converts sub-contract test detail records between the service-layer objects callers use and the
 * data-layer entities, and hands persistence to a SubContractTestDetailDataController built fresh
 * for each call. Writes translate every incoming object field by field and pass the batch to the
 * controller. Reads that go through ConvertToSOs also attach notes, the source and sub-contract
 * tests, schemes, scheme elements and caveats. These are fetched once per batch and then matched
 * to each record in memory. GetAll, InsertMany and ProcessMany translate without that enrichment.
 * The class keeps no state between calls, and every public method logs any exception and rethrows
 * it.
 */
#region Using directives.

using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using DALEntities = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion Using directives.

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade: each public method builds its own controller or helper services, so calls
    /// do not share data and can be made in any order.
    /// </summary>
    public class SubContractTestDetailService
    {
        #region Insert

        /// <summary>
        /// To Insert SubContractTestDetail
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        /// <returns></returns>
        public SubContractTestDetailSO InsertSubContractTestDetail(SubContractTestDetailSO SubContractTestDetail)
        {
            // Every public method follows the same pattern: exceptions are logged with a fixed
            // context message and rethrown with a bare throw, which keeps the original stack trace
            // for the caller.
            try
            {
                // The entity starts empty and receives every field from the service object,
                // including the ID and audit fields as the caller supplied them.
                DALEntities.SubContractTestDetail subcontracttest = new DALEntities.SubContractTestDetail();
                TranslateSubContractTestDetailServiceObjectToBusinessEntity(SubContractTestDetail, ref subcontracttest);
                // The controller returns a separate entity carrying values filled in on insert;
                // the code treats it as the source of the new ID and creation audit data.
                DALEntities.SubContractTestDetail newsubcontracttest = new SubContractTestDetailDataController().InsertOne(subcontracttest);
                // Only CreatedBy, CreatedOn and the new ID are copied back onto the caller's own
                // object, so any other value the insert produced is not reflected.
                SubContractTestDetail.CreatedBy = newsubcontracttest.CreatedBy;
                SubContractTestDetail.CreatedOn = newsubcontracttest.CreatedOn;
                SubContractTestDetail.SubContractTestDetailID = newsubcontracttest.SubContractTestDetailID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The same instance passed in is returned, now carrying the inserted ID, so callers
            // holding that reference see the change too.
            return SubContractTestDetail;
        }

        /// <summary>
        /// To Insert Many SubContractTestDetails
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> InsertManySubContractTestDetail(List<SubContractTestDetailSO> SubContractTestDetail)
        {
            // Unlike the single insert, this builds brand-new service objects from the
            // controller's result, so the objects in the input list are left unchanged.
            List<SubContractTestDetailSO> subcontracttestdetails = new List<SubContractTestDetailSO>();
            try
            {
                // All inputs are translated first and sent in one InsertMany call rather than one
                // call per item.
                List<DALEntities.SubContractTestDetail> dalSubContractTestDetails = new List<DALEntities.SubContractTestDetail>();
                foreach (SubContractTestDetailSO subcontracttest in SubContractTestDetail)
                {
                    DALEntities.SubContractTestDetail subcontracttestdetail = new DALEntities.SubContractTestDetail();
                    TranslateSubContractTestDetailServiceObjectToBusinessEntity(subcontracttest, ref subcontracttestdetail);
                    dalSubContractTestDetails.Add(subcontracttestdetail);
                }
                List<DALEntities.SubContractTestDetail> newsubcontracttestdetails = new SubContractTestDetailDataController().InsertMany(dalSubContractTestDetails);
                // The result follows the controller's returned list in order and count, not the
                // input list; no notes, tests or caveats are attached here.
                foreach (var insertedItem in newsubcontracttestdetails)
                {
                    SubContractTestDetailSO subcontracttestdetail = new SubContractTestDetailSO();
                    TranslateSubContractTestDetailBusinessEntityToServiceObject(insertedItem, ref subcontracttestdetail);
                    subcontracttestdetails.Add(subcontracttestdetail);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return subcontracttestdetails;
        }

        /// <summary>
        /// To Process Many SubContract Details XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> ProcessManySubContractTestDetailXML(List<SubContractTestDetailSO> items)
        {
            // Same translate-in, translate-out shape as InsertManySubContractTestDetail, but the
            // batch goes to the controller's ProcessManySubContractTestDetailXML path instead of
            // InsertMany.
            List<SubContractTestDetailSO> subContractTestDetails = new List<SubContractTestDetailSO>();
            try
            {
                List<DALEntities.SubContractTestDetail> dalSubContractTestDetails = new List<DALEntities.SubContractTestDetail>();
                foreach (SubContractTestDetailSO subContractTest in items)
                {
                    DALEntities.SubContractTestDetail subContractTestDetail = new DALEntities.SubContractTestDetail();
                    TranslateSubContractTestDetailServiceObjectToBusinessEntity(subContractTest, ref subContractTestDetail);
                    dalSubContractTestDetails.Add(subContractTestDetail);
                }
                List<DALEntities.SubContractTestDetail> newsubcontracttestdetails = new SubContractTestDetailDataController().ProcessManySubContractTestDetailXML(dalSubContractTestDetails);
                foreach (var insertedItem in newsubcontracttestdetails)
                {
                    SubContractTestDetailSO subcontracttestdetail = new SubContractTestDetailSO();
                    // Plain field translation only; the returned objects carry no notes, tests,
                    // schemes or caveats.
                    TranslateSubContractTestDetailBusinessEntityToServiceObject(insertedItem, ref subcontracttestdetail);
                    subContractTestDetails.Add(subcontracttestdetail);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return subContractTestDetails;
        }
        #endregion Insert

        #region Get

        /// <summary>
        /// Get SubContractTestDetail by SubContractTestDetailID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SubContractTestDetailSO GetSubContractTestDetailBySubContractTestDetailID(long id)
        {
            SubContractTestDetailSO subContractMessageNoteSO = new SubContractTestDetailSO();
            try
            {
                DALEntities.SubContractTestDetail subcontracttest = new SubContractTestDetailDataController().GetOne(id);
                // The single entity is wrapped in a one-item list so it goes through the same
                // batch enrichment as the multi-record reads, gaining its notes, tests, schemes
                // and caveats.
                List<SubContractTestDetailSO> SO = ConvertToSOs(new List<DALEntities.SubContractTestDetail>() { subcontracttest });
                // ConvertToSOs returns one object per entity, so this yields the object built from
                // the fetched record.
                subContractMessageNoteSO = SO?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return subContractMessageNoteSO;
        }

        /// <summary>
        /// Get Many SubContractTestDetail by SubContractTestDetailID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> GetManySubContractTestDetail(List<long> id)
        {
            // The parameter is a list of record IDs despite its singular name; the result is
            // enriched through ConvertToSOs.
            List<SubContractTestDetailSO> subContractMessageNoteSO = new List<SubContractTestDetailSO>();
            try
            {
                List<DALEntities.SubContractTestDetail> subcontracttest = new SubContractTestDetailDataController().GetMany(id);
                subContractMessageNoteSO = ConvertToSOs(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return subContractMessageNoteSO;
        }

        /// <summary>
        /// Get all SubContractTestDetails
        /// </summary>
        /// <returns></returns>
        public List<SubContractTestDetailSO> GetAllSubContractTestDetail()
        {
            // Returns every record with plain field translation only, so unlike the other reads
            // these objects have no notes, tests, schemes or caveats attached.
            List<SubContractTestDetailSO> subContractMessageNoteSO = new List<SubContractTestDetailSO>();
            try
            {
                List<DALEntities.SubContractTestDetail> subcontracttest = new SubContractTestDetailDataController().GetAll();
                foreach (var con in subcontracttest)
                {
                    SubContractTestDetailSO subconttest = new SubContractTestDetailSO();
                    TranslateSubContractTestDetailBusinessEntityToServiceObject(con, ref subconttest);
                    subContractMessageNoteSO.Add(subconttest);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return subContractMessageNoteSO;
        }

        /// <summary>
        /// Get Many SubContractTestDetail by SubContractID
        /// </summary>
        /// <param name="subContractIDs"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> GetManySubContractTestDetailBySubContractID(List<string> subContractIDs)
        {
            // Wraps the string IDs in an XML string through HelperMethods.XMLStringBuilder, and
            // the ByID selector tells the controller which lookup to run.
            List<SubContractTestDetailSO> subContractMessageNoteSO = new List<SubContractTestDetailSO>();
            try
            {
                // The element and attribute names passed to the builder are the same in all three
                // ID-list reads; only the SubContractTestDetailGetMany value differs between them.
                List<DALEntities.SubContractTestDetail> subcontracttest = new SubContractTestDetailDataController().
                    GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractTestDetail", "ID", subContractIDs), SubContractTestDetailGetMany.ByID);
                subContractMessageNoteSO = ConvertToSOs(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return subContractMessageNoteSO;
        }

        /// <summary>
        /// Get Many SubContractTestDetail by SubContractSampleDetailID
        /// </summary>
        /// <param name="subContractSampleDetailIDs"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> GetManySubContractTestDetailBySubContractSampleDetailID(List<string> subContractSampleDetailIDs)
        {
            // The IDs given here are sub-contract sample detail IDs, and the
            // BySubContractSampleDetailID selector makes the controller match them against that
            // column.
            List<SubContractTestDetailSO> subContractTestDetailSO = new List<SubContractTestDetailSO>();
            try
            {
                // Builds XML in the same shape as the other ID-list reads; the selector decides
                // the column that is matched.
                List<DALEntities.SubContractTestDetail> subcontracttest = new SubContractTestDetailDataController().
                    GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractTestDetail", "ID", subContractSampleDetailIDs), SubContractTestDetailGetMany.BySubContractSampleDetailID);
                subContractTestDetailSO = ConvertToSOs(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return subContractTestDetailSO;
        }

        /// <summary>
        /// Get Many SubContractTestDetail by SubContractTestDetailID
        /// </summary>
        /// <param name="subContractTestDetailIDs"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> GetManySubContractTestDetailBySubContractTestDetailID(List<string> subContractTestDetailIDs)
        {
            // Takes string IDs and matches them through the BySubContractTestDetailID selector,
            // unlike GetManySubContractTestDetail, which takes long IDs and calls GetMany.
            List<SubContractTestDetailSO> subContractTestDetailSO = new List<SubContractTestDetailSO>();
            try
            {
                List<DALEntities.SubContractTestDetail> subcontracttest = new SubContractTestDetailDataController().
                    GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractTestDetail", "ID", subContractTestDetailIDs), SubContractTestDetailGetMany.BySubContractTestDetailID);
                subContractTestDetailSO = ConvertToSOs(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return subContractTestDetailSO;
        }

        /// <summary>
        /// To Search SubContractTestDetails
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SubContractTestDetailSO> SubContractTestDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter is passed to the controller unchanged; matching records are
                // then enriched through ConvertToSOs.
                List<DALEntities.SubContractTestDetail> subContractTestDetails = new SubContractTestDetailDataController().Search(parameter);
                return ConvertToSOs(subContractTestDetails);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Get

        #region Update

        /// <summary>
        /// To Update SubContractTestDetail
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        public void UpdateSubContractTestDetail(SubContractTestDetailSO SubContractTestDetail)
        {
            try
            {
                // The entity is built entirely from the service object, so every field, the audit
                // fields included, goes to the update as the caller set it.
                DALEntities.SubContractTestDetail subcontracttest = new DALEntities.SubContractTestDetail();
                TranslateSubContractTestDetailServiceObjectToBusinessEntity(SubContractTestDetail, ref subcontracttest);
                new SubContractTestDetailDataController().UpdateOne(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Update Many SubContractTestDetails
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        public void UpdateManySubContractTestDetail(List<SubContractTestDetailSO> SubContractTestDetail)
        {
            try
            {
                // Every item is translated before the single UpdateMany call, so the whole batch
                // reaches the controller in one request.
                List<DALEntities.SubContractTestDetail> dalSubContractTestDetails = new List<DALEntities.SubContractTestDetail>();
                foreach (SubContractTestDetailSO subcontracttest in SubContractTestDetail)
                {
                    DALEntities.SubContractTestDetail subcontracttestdetails = new DALEntities.SubContractTestDetail();
                    TranslateSubContractTestDetailServiceObjectToBusinessEntity(subcontracttest, ref subcontracttestdetails);
                    dalSubContractTestDetails.Add(subcontracttestdetails);
                }
                new SubContractTestDetailDataController().UpdateMany(dalSubContractTestDetails);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// To Delete SubContractTestDetail
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        public void DeleteSubContractTestDetail(SubContractTestDetailSO SubContractTestDetail)
        {
            try
            {
                // The delete receives a fully translated entity rather than just an ID; the
                // controller decides which fields identify the row.
                DALEntities.SubContractTestDetail subcontracttest = new DALEntities.SubContractTestDetail();
                TranslateSubContractTestDetailServiceObjectToBusinessEntity(SubContractTestDetail, ref subcontracttest);
                new SubContractTestDetailDataController().DeleteOne(subcontracttest);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete Many SubContractTestDetails
        /// </summary>
        /// <param name="SubContractTestDetail"></param>
        public void DeleteManySubContractTestDetail(List<SubContractTestDetailSO> SubContractTestDetail)
        {
            try
            {
                // Builds the whole batch first and deletes it with one DeleteMany call.
                List<DALEntities.SubContractTestDetail> dalSubContractTestDetails = new List<DALEntities.SubContractTestDetail>();
                foreach (SubContractTestDetailSO subcontracttest in SubContractTestDetail)
                {
                    DALEntities.SubContractTestDetail subcontracttestdetail = new DALEntities.SubContractTestDetail();
                    TranslateSubContractTestDetailServiceObjectToBusinessEntity(subcontracttest, ref subcontracttestdetail);
                    dalSubContractTestDetails.Add(subcontracttestdetail);
                }
                new SubContractTestDetailDataController().DeleteMany(dalSubContractTestDetails);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractTestDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Delete

        #region Private

        /// <summary>
        /// Translate Business Entity To ServiceObject
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSubContractTestDetailBusinessEntityToServiceObject(DALEntities.SubContractTestDetail _objBE, ref SubContractTestDetailSO _objSO)
        {
            // If either side is null the method does nothing and the target keeps its existing
            // values; the ref parameter is never reassigned, only its fields are set.
            if (_objBE != null && _objSO != null)
            {
                // Copies the same set of fields as the reverse translation below, so a round trip
                // keeps all of them; related objects such as tests and notes are not touched here.
                _objSO.RCount = _objBE.RCount;
                _objSO.SubContractTestDetailID = _objBE.SubContractTestDetailID;
                _objSO.SubContractSampleDetailID = _objBE.SubContractSampleDetailID;
                _objSO.SubContractID = _objBE.SubContractID;
                _objSO.SourceTestID = _objBE.SourceTestID;
                _objSO.SubContractTestID = _objBE.SubContractTestID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CostAmount = _objBE.CostAmount;
                _objSO.CurrencyID = _objBE.CurrencyID;
                _objSO.ActionRequired = _objBE.ActionRequired;
                
            }
        }

        /// <summary>
        /// Translate Service Object To Business Entity
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSubContractTestDetailServiceObjectToBusinessEntity(SubContractTestDetailSO _objSO, ref DALEntities.SubContractTestDetail _objBE)
        {
            // Mirror of the entity-to-object translation, with the same null check: a null on
            // either side leaves the entity unchanged.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SubContractTestDetailID = _objSO.SubContractTestDetailID;
                _objBE.SubContractSampleDetailID = _objSO.SubContractSampleDetailID;
                _objBE.SubContractID = _objSO.SubContractID;
                _objBE.SourceTestID = _objSO.SourceTestID;
                _objBE.SubContractTestID = _objSO.SubContractTestID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CostAmount = _objSO.CostAmount;
                _objBE.CurrencyID = _objSO.CurrencyID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        /// <summary>
        /// Convert to SOs
        /// </summary>
        /// <param name="subContractTestDetails"></param>
        /// <returns></returns>
        private List<SubContractTestDetailSO> ConvertToSOs(List<DALEntities.SubContractTestDetail> subContractTestDetails)
        {
            // Each lookup list starts empty, so the per-record matching below still works when a
            // batch fetch is skipped and simply finds nothing.
            List<SubContractTestDetailSO> subContractTestDetailsSOs = new List<SubContractTestDetailSO>();
            List<NoteSO> lstNotes = new List<NoteSO>();
            List<NoteSO> lstSubContractTestNotes = new List<NoteSO>();
            List<ObjectToCaveatSO> lstObjectToCaveats = new List<ObjectToCaveatSO>();
            List<ObjectToCaveatSO> lstSubContractTestObjectToCaveats = new List<ObjectToCaveatSO>();
            List<TestSO> lstSourceTests = new List<TestSO>();
            List<TestSO> lstSubContractTests = new List<TestSO>();
            List<SchemeSO> lstSchemes = new List<SchemeSO>();
            List<SchemeElementSO> lstSchemesElements = new List<SchemeElementSO>();
            // The related data is fetched only for a non-empty input, with one service call per
            // kind of data for the whole batch rather than one per record.
            if (subContractTestDetails != null && subContractTestDetails.Count > 0)
            {
                // Message notes are keyed by the detail record's own ID; the matching loop below
                // compares each note's BelongsTo against the same prefix and ID.
                List<long> subContractTestDetailIDs = subContractTestDetails.Select(s => s.SubContractTestDetailID).ToList();
                lstSubContractTestNotes = GetSubContractTestMessageNotes(subContractTestDetailIDs);
                // Only details that have a SourceTestID take part; those without one later get a
                // null SourceTestSO.
                lstSourceTests = new TestService().GetManyTest(subContractTestDetails.Where(s => s.SourceTestID != null).Select(s => s.SourceTestID.Value).ToList());
                // One caveat service instance serves both the source-test and the
                // sub-contract-test caveat lookups.
                ObjectToCaveatService objectToCaveatService = new ObjectToCaveatService();
                // Schemes, scheme elements and source-test caveats are fetched only when at least
                // one source test came back.
                if (lstSourceTests != null && lstSourceTests.Count() > 0)
                {
                    // The distinct SuiteIDs of the source tests become the scheme ID list; for
                    // example suites 3, 3 and 5 give the string "3,5".
                    IEnumerable<int> lstSuiteID = lstSourceTests.Select(s => s.SuiteID).Distinct();
                    var lstSchemeIDs = string.Join(",", lstSuiteID);
                    lstSchemes = new SchemeService().GetManySchemesBySchemeIDs(lstSchemeIDs);
                    lstSchemesElements = new SchemeService().GetManySchemesElementsBySchemeIDs(lstSchemeIDs);
                    // Test IDs are turned into strings because caveats are looked up by the table
                    // name "Test" and a string RecordID.
                    List<string> lstTestID = lstSourceTests.Select(s => s.TestID.ToString()).ToList();
                    lstObjectToCaveats = objectToCaveatService.GetManyObjectToCaveatsByBelongsToAndRecordIDs("Test", lstTestID);
                }
                // Sub-contract tests are fetched the same way from SubContractTestID; their notes
                // and caveats are fetched only when some tests were found.
                lstSubContractTests = new TestService().GetManyTest(subContractTestDetails.Where(s => s.SubContractTestID != null).Select(s => s.SubContractTestID.Value).ToList()); if (lstSubContractTests != null && lstSubContractTests.Count() > 0)
                {
                    // Notes are requested for the IDs of the tests actually returned, not for
                    // every SubContractTestID in the input.
                    lstNotes = GetSubContractTestNotes(lstSubContractTests.Select(s => s.TestID).ToList());
                    List<string> lstSubContractTestID = lstSubContractTests.Select(s => s.TestID.ToString()).ToList();
                    lstSubContractTestObjectToCaveats = objectToCaveatService.GetManyObjectToCaveatsByBelongsToAndRecordIDs("Test", lstSubContractTestID);
                }
            }
            // One service object is built per entity, in input order.
            foreach (DALEntities.SubContractTestDetail subContractTestDetail in subContractTestDetails)
            {
                SubContractTestDetailSO subContractTestDetailSO = new SubContractTestDetailSO();
                TranslateSubContractTestDetailBusinessEntityToServiceObject(subContractTestDetail, ref subContractTestDetailSO);
                // Matches message notes on BelongsTo in the form "SubContractTestDetail.{id}"; for
                // example detail 17 takes the notes whose BelongsTo is "SubContractTestDetail.17".
                var subContractTestDetailMessageNotes = lstSubContractTestNotes.Where(n => n.BelongsTo == string.Format("{0}.{1}", "SubContractTestDetail", subContractTestDetailSO.SubContractTestDetailID));
                // The note list is set only when at least one note matched; otherwise the property
                // keeps whatever the new service object started with.
                if (subContractTestDetailMessageNotes != null && subContractTestDetailMessageNotes.Count() > 0)
                {
                    subContractTestDetailSO.SubContractTestItemMessageNoteSOs = new List<NoteSO>();
                    subContractTestDetailSO.SubContractTestItemMessageNoteSOs.AddRange(subContractTestDetailMessageNotes);
                }
                // Test notes and caveats are attached only for details that point at a
                // sub-contract test.
                if (subContractTestDetail.SubContractTestID != null)
                {
                    // When lstNotes is not null, Where and ToList give a list even with no
                    // matches, so SubContractTestNoteSO receives an empty list rather than being
                    // left unset; notes match "Test.{id}", for example "Test.42".
                    List<NoteSO> testNote = lstNotes != null ? lstNotes.Where(s => s.BelongsTo == string.Format("{0}.{1}", "Test", subContractTestDetail.SubContractTestID.Value))?.ToList() : null;
                    if(testNote != null)
                    {
                        subContractTestDetailSO.SubContractTestNoteSO = new List<NoteSO>(testNote);
                    }
                    // Caveats match on BelongsTo "Test" and a RecordID equal to the sub-contract
                    // test ID written as a string; an empty match still sets an empty list.
                    List<ObjectToCaveatSO> testCaveats = lstSubContractTestObjectToCaveats != null ? lstSubContractTestObjectToCaveats.Where(s => s.BelongsTo == "Test"
                        && s.RecordID == subContractTestDetail.SubContractTestID.Value.ToString())?.ToList() : null;
                    if (testCaveats != null)
                    {
                        subContractTestDetailSO.SubContractTestCaveatSOs = new List<ObjectToCaveatSO>(testCaveats);
                    }
                }
                // Comparing the long TestID with the nullable SourceTestID is false when the ID is
                // null, so details without a source test, or whose test was not returned, get
                // null.
                subContractTestDetailSO.SourceTestSO = lstSourceTests != null ? lstSourceTests.FirstOrDefault(s => s.TestID == subContractTestDetail.SourceTestID) : null;
                // Same lookup for the sub-contract test; a missing or unmatched SubContractTestID
                // leaves SubContractTestSO null.
                subContractTestDetailSO.SubContractTestSO = lstSubContractTests != null ? lstSubContractTests.FirstOrDefault(s => s.TestID == subContractTestDetail.SubContractTestID) : null;
                // Schemes, scheme elements and source caveats depend on the resolved source test,
                // because they are keyed by its SuiteID and TestID.
                if (subContractTestDetailSO.SourceTestSO != null)
                {
                    // The source test's SuiteID is compared with SchemeID, which is the same
                    // pairing used when the scheme IDs were fetched.
                    subContractTestDetailSO.SchemeSO = lstSchemes != null ? lstSchemes.FirstOrDefault(s => s.SchemeID == subContractTestDetailSO.SourceTestSO.SuiteID) : null;
                    // All elements of that scheme are attached; no match gives an empty list, not
                    // null.
                    subContractTestDetailSO.SchemeElementSOs = lstSchemesElements != null ? 
                        lstSchemesElements.Where(s => s.SchemeID == subContractTestDetailSO.SourceTestSO.SuiteID)?.ToList() : null;
                    // Source-test caveats come from the separate list fetched for source tests and
                    // match on the source test's own ID.
                    List<ObjectToCaveatSO> testCaveats = lstObjectToCaveats != null ? lstObjectToCaveats.Where(s => s.BelongsTo == "Test"
                        && s.RecordID == subContractTestDetailSO.SourceTestSO.TestID.ToString())?.ToList() : null;
                    if (testCaveats != null)
                    {
                        subContractTestDetailSO.SourceTestCaveatSOs = new List<ObjectToCaveatSO>(testCaveats);
                    }
                }
                // Every input entity yields exactly one output object, whether or not any related
                // data was found for it.
                subContractTestDetailsSOs.Add(subContractTestDetailSO);
            }
            return subContractTestDetailsSOs;
        }

        /// <summary>
        /// Get SubContractTestMessageNotes
        /// </summary>
        /// <param name="subContractTestDetailIDs"></param>
        /// <returns></returns>
        private List<NoteSO> GetSubContractTestMessageNotes(List<long> subContractTestDetailIDs)
        {
            // An empty list is returned when no IDs are given, so callers can filter the result
            // without a null check.
            List<NoteSO> subContractTestNoteSOs = new List<NoteSO>();
            if (subContractTestDetailIDs != null && subContractTestDetailIDs.Count > 0)
            {
                List<string> lstBelongsTo = new List<string>();
                foreach (long id in subContractTestDetailIDs)
                {
                    // Builds the BelongsTo keys in the same "SubContractTestDetail.{id}" form that
                    // ConvertToSOs matches against.
                    lstBelongsTo.Add(string.Format("{0}.{1}", "SubContractTestDetail", id));
                }
                NoteService noteService = new NoteService();
                // Searches notes whose BelongsTo field is one of these keys, passing the
                // NoteTypeID filter text to the note service as written.
                subContractTestNoteSOs = noteService.GetManyNotesByField(lstBelongsTo, "BelongsTo", "NoteTypeID=49", null);
            }
            return subContractTestNoteSOs;
        }
        /// <summary>
        /// Get SubContractTestNotes
        /// </summary>
        /// <param name="subContractTestIDs"></param>
        /// <returns></returns>
        private List<NoteSO> GetSubContractTestNotes(List<long> subContractTestIDs)
        {
            // Same pattern as GetSubContractTestMessageNotes, but keyed on test IDs and with a
            // different note type filter.
            List<NoteSO> subContractTestNoteSOs = new List<NoteSO>();
            if (subContractTestIDs != null && subContractTestIDs.Count > 0)
            {
                List<string> lstBelongsTo = new List<string>();
                foreach (long id in subContractTestIDs)
                {
                    // Keys take the form "Test.{id}", for example "Test.42", which matches the
                    // comparison ConvertToSOs makes for SubContractTestNoteSO.
                    lstBelongsTo.Add(string.Format("{0}.{1}", "Test", id));
                }
                NoteService noteService = new NoteService();
                // Same BelongsTo field search, with its own NoteTypeID filter text, so these notes
                // are kept apart from the detail message notes.
                subContractTestNoteSOs = noteService.GetManyNotesByField(lstBelongsTo, "BelongsTo", "NoteTypeID=34", null);
            }
            return subContractTestNoteSOs;
        }
        #endregion Private
    }
}
