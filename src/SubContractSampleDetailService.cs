/*
 * Sits between callers that work with SubContractSampleDetailSO objects and the
 * SubContractSampleDetailDataController, which works with SubContractSampleDetail entities. Every
 * public method follows the same path: it copies each incoming service object into a fresh entity,
 * calls one controller method, and copies the returned entities back into new service objects. The
 * lookup methods can also attach related data fetched from SubContractTestDetailService,
 * SampleService and DataItemWrapperService, matched to each row by ID. Any exception is logged
 * through BVLogger and then rethrown unchanged. No state is kept between calls, because each call
 * builds its own controller and helper services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
// Oblavan Custom DLLS
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. Each method creates the
    /// collaborators it needs and drops them when it returns.
    /// </summary>
    public class SubContractSampleDetailService
    {
        /// <summary>
        /// Function to insert a single SubContractSampleDetail 
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO InsertSubContractSampleDetail(BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO SubContractSampleDetail)
        {
            // The try block only adds logging. The catch rethrows, so callers still see the
            // original failure.
            try
            {
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                // Set the Business Entity parameter
                var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                // Translate passed Service Object to Business Entity     
                TranslateSubContractSampleDetailServiceObjectToBusinessEntity(SubContractSampleDetail, ref pBEParam);
                // Run Service
                var pReturnBE = pObjSMgr.InsertOne(pBEParam);
                //Set Audit fields
                SubContractSampleDetail.CreatedBy = pReturnBE.CreatedBy;
                // Only the creator, the creation time and the generated key are copied back from
                // the stored entity. Every other field on the caller's object keeps the value the
                // caller gave it, so LastUpdatedBy and LastUpdatedOn are not refreshed from the
                // store.
                SubContractSampleDetail.CreatedOn = pReturnBE.CreatedOn;
                // Get the auto generated key
                SubContractSampleDetail.SubContractSampleDetailID = pReturnBE.SubContractSampleDetailID;

            }
            catch (Exception e)
            {
                // The message is logged together with the exception before it propagates, so each
                // failure is recorded once at this layer.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw keeps the original stack trace. Replacing it with "throw e" would
                // reset the trace to this line.
                throw;
            }
            // Returns the same instance the caller passed in, now changed in place, rather than a
            // new object.
            return SubContractSampleDetail;
        }


        /// <summary>
        /// Function to insert multiple SubContractSampleDetails 
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> InsertManySubContractSampleDetail(List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetail)
        {
            // Created before the try so it can be returned after it. Any exception rethrows first,
            // so a partly filled list never reaches the caller.
            List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> pSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            // Unlike the single insert, the caller's objects are not changed. The result is a new
            // list built from what the controller returns.
            try
            {                
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                //Create a BusinessEntity list
                var forInsertList = new List<BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail>();
                //Iterate thru the Service Object List
                foreach (var serviceObj in SubContractSampleDetail)
                {
                    // Set the Business Entity parameter
                    var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                    // Translate passed Service Object to Business Entity     
                    TranslateSubContractSampleDetailServiceObjectToBusinessEntity(serviceObj, ref pBEParam);
                    //Add to List
                    forInsertList.Add(pBEParam);
                }
                // Run Service
                foreach (var item in pObjSMgr.InsertMany(forInsertList))
                {
                    // A fresh service object is made for each returned entity, so the returned
                    // items are distinct from the input objects. The order and count follow the
                    // controller's result, not the input list.
                    var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translate returned Business Entity to Service Object
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref pSO);
                    // An empty input list produces an empty entity list, and the result depends
                    // only on what InsertMany returns for it.
                    pSOList.Add(pSO);
                }
            }
            catch (Exception e)
            {
                // Rethrowing after logging means the caller never receives pSOList when any
                // translation or insert step fails.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // Holds one translated object for each entity the controller returned from the batch
            // insert.
            return pSOList;
        }

		  /// <summary>
		  /// Sends the whole batch to the controller's ProcessManySubContractSampleDetailXML in one
		  /// call. What that call does to each entity is decided by the controller. The result is
		  /// mapped back into new service objects in the order the controller returns them.
		  /// </summary>
		  public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> ProcessManySubContractSampleDetailXML(List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> items)
        {
            // Stays empty if the controller returns no entities.
            List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> pSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            try
            {
                // Built from the caller's items in input order. Each entry is a separate entity,
                // so the caller's service objects are not referenced by the data layer.
                var forProcessList = new List<BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail>();
                // The items list must be non-null, because it is enumerated directly.
                foreach (var serviceObj in items)
                {
                    // Set the Business Entity parameter
                    var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                    // Translate passed Service Object to Business Entity     
                    TranslateSubContractSampleDetailServiceObjectToBusinessEntity(serviceObj, ref pBEParam);
                    //Add to List
                    forProcessList.Add(pBEParam);
                }

                // The controller is created inline for this one call and is not reused.
                foreach(var item in new SubContractSampleDetailDataController().ProcessManySubContractSampleDetailXML(forProcessList))
                {
                    // The translation fills in a blank object, so any field it does not copy keeps
                    // the service object's defaults.
                    var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translate returned Business Entity to Service Object
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref pSO);
                    // Only entities returned by the controller are added; the caller's input
                    // objects are not placed in the result.
                    pSOList.Add(pSO); 
                }
            }
            catch (Exception e)
            {
                // The exception is logged with a fixed message and then rethrown as is.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // The returned list is independent of the input list passed by the caller.
            return pSOList;
        }

        /// <summary>
        /// Function to query a single SubContractSampleDetail by Key
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO GetSubContractSampleDetailBySubContractSampleDetailID(long id)
        {
            // Created up front and returned even when the controller finds nothing. If GetOne
            // returns null, the translation skips it and the caller receives an object with
            // default field values, not null.
            var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
            // Callers that need to detect a missing row should check the key on the result: a
            // value copied from a found entity, or the default when nothing was copied.
            try
            {

                // Each lookup uses its own controller instance.
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                // Run Service
                var pBE = pObjSMgr.GetOne(id);
                // Translate returned Business Entity to Service Object
                TranslateSubContractSampleDetailBusinessEntityToServiceObject(pBE, ref pSO);
            }
            catch (Exception e)
            {
                // The failure is recorded before it is passed back to the caller.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // Returns the filled object, or the blank one described above when no entity came
            // back.
            return pSO;
        }


        /// <summary>
        /// Function to query SubContractSampleDetail by ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetail(List<Int64> id)
        {
            //Create Service Object
            var pSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            // The ID list goes straight to the controller's GetMany. Which rows match, and in what
            // order, is decided there.
            try
            {
                // Run Service
                var pBEList = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController().GetMany(id);
                //Iterate thru the Business Entity List
                foreach (var item in pBEList)
                {
                    // One new service object is made for each entity, so the result has exactly as
                    // many items as the controller returned.
                    var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translate passed BE to Service Object
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref pSO);
                    //Add to list
                    pSOList.Add(pSO);
                }
            }
            catch (Exception e)
            {
                // A failure partway through the loop loses the items built so far, because the
                // exception is rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // Empty when the controller returns an empty list.
            return pSOList;
        }

        /// <summary>
        /// Function to query all SubContractSampleDetails
        /// </summary>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetAllSubContractSampleDetail()
        {
            //Create Service Object
            var pSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            // Loads every row the controller's GetAll returns and maps each one. The size of the
            // result is bounded only by the data store.
            try
            {
                // Run Service
                var pBEList = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController().GetAll();
                //Iterate thru the Business Entity List
                foreach (var item in pBEList)
                {
                    // The mapping copies the same twelve fields as every other read in this class.
                    var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translate passed BE to Service Object
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref pSO);
                    //Add to list
                    pSOList.Add(pSO);
                }
            }
            catch (Exception e)
            {
                // The error is logged, then rethrown so the caller can handle it.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // Order follows the controller's GetAll result.
            return pSOList;
        }

        /// <summary>
        /// Loads the detail rows for the given subcontract IDs and attaches to each row its
        /// subcontract test details and both sample records. The samples are fetched in one batch
        /// and looked up through a dictionary keyed by SampleID. Unlike the Extended variant, it
        /// always loads tests and samples, and it does not load containers or storage regimes.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetailBySubContractID(List<string> subContractIDs)
        {
            // Filled with one enriched object for each row returned from the data layer.
            var subContractSampleDetailSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            // Four data calls can run in here: the detail rows, their test details, their samples,
            // and nothing else.
            try
            {
                // The IDs are turned into a string by HelperMethods.XMLStringBuilder, and the enum
                // argument selects the BySubContractID lookup in the controller.
                var data = new SubContractSampleDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractSampleDetail", "ID", subContractIDs), SubContractSampleDetailGetMany.BySubContractID);

                // Stays null when no detail rows were found. The per-row matching below treats
                // null as having no test details.
                List<BraveNor.LIMS.ServiceObjects.SubContractTestDetailSO> subcontractTestDetailSOList = null;

                // The test detail service is only called when there is at least one detail row to
                // ask about.
                if (data != null && data.Count > 0)
                {
                    // A new service instance is used for this one batched lookup.
                    SubContractTestDetailService subcontractTestDetailService = new SubContractTestDetailService();
                    // One call fetches the tests for all found rows, keyed by their
                    // SubContractSampleDetailID as strings. For example, rows 7 and 12 produce the
                    // list "7", "12".
                    subcontractTestDetailSOList = subcontractTestDetailService.GetManySubContractTestDetailBySubContractSampleDetailID(data.Select(s => s.SubContractSampleDetailID.ToString()).ToList());
                }

                // Rows with no source sample are left out, so only real IDs reach the sample
                // lookup.
                List<long> originalSampleIDs = data.Where(x => x.SourceSampleID != null).Select(x => x.SourceSampleID.Value).ToList();
                // The same filtering is applied to the subcontract sample IDs.
                List<long> subcontractSampleIDs = data.Where(x => x.SubContractSampleID != null).Select(x => x.SubContractSampleID.Value).ToList();
                // Union merges both ID lists without duplicates, so a sample that is a source on
                // one row and a subcontract sample on another is fetched once. ToDictionary needs
                // each returned SampleID to be unique, and it throws if one repeats.
                var sampleDictionary = new SampleService().GetManySamples(originalSampleIDs.Union(subcontractSampleIDs).Distinct().ToList()).ToDictionary(x => x.SampleID);

                // The rows are mapped in the order the controller returned them.
                foreach (SubContractSampleDetail item in data)
                {
                    // Each row gets its own service object, and the related data is attached to it
                    // after translation.
                    var subContractSampleDetailSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translation must come first, because the checks below read the IDs from the
                    // service object.
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref subContractSampleDetailSO);

                    // GetValueOrDefault(0) turns a null ID into 0, so null and non-positive IDs
                    // skip the lookup. An ID whose sample was not returned is skipped by
                    // ContainsKey, which leaves SubContractSample null.
                    if (subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0) > 0)
                        if (sampleDictionary.ContainsKey(subContractSampleDetailSO.SubContractSampleID.Value))
                            subContractSampleDetailSO.SubContractSample = sampleDictionary[subContractSampleDetailSO.SubContractSampleID.Value];
                    // The same guard sets OriginalSample from the source sample ID. For example, a
                    // SourceSampleID of 15 sets OriginalSample only if sample 15 came back.
                    if (subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0) > 0)
                        if (sampleDictionary.ContainsKey(subContractSampleDetailSO.SourceSampleID.Value))
                            subContractSampleDetailSO.OriginalSample = sampleDictionary[subContractSampleDetailSO.SourceSampleID.Value];


                    // Where is deferred, so the filter runs again each time this sequence is
                    // enumerated. It runs once for Count() and once for the foreach below.
                    IEnumerable<SubContractTestDetailSO> sampleSubcontractTestDetailSOList = subcontractTestDetailSOList != null ? subcontractTestDetailSOList.Where(s => s.SubContractSampleDetailID == subContractSampleDetailSO.SubContractSampleDetailID) : null;
                    // When a row has no matching tests, SubContractTestDetailSOs is left at
                    // whatever the translated object had, instead of being set to an empty list.
                    if (sampleSubcontractTestDetailSOList != null && sampleSubcontractTestDetailSOList.Count() > 0)
                    {
                        // A new list is made for each row, so rows never share a test list.
                        subContractSampleDetailSO.SubContractTestDetailSOs = new List<SubContractTestDetailSO>();
                        // The same test objects are added by reference, not copied. Each test
                        // belongs to one row because it matches on SubContractSampleDetailID.
                        foreach(var test in sampleSubcontractTestDetailSOList)
                        {
                            subContractSampleDetailSO.SubContractTestDetailSOs.Add(test);
                        }
                    }

                    // Rows are added after enrichment, and the input order is kept.
                    subContractSampleDetailSOList.Add(subContractSampleDetailSO);
                }
            }
            catch (Exception e)
            {
                // Logs the failure with a fixed message and rethrows it.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
            // Empty when no rows matched the subcontract IDs.
            return subContractSampleDetailSOList;
        }

        /// <summary>
        /// Works like the subcontract lookup, but loads related data only when it is asked for.
        /// "SubContractTestDetail" attaches tests. "SourceSample" and "SubContractSample" attach
        /// the matching sample together with its containers and storage regimes. When extendedItems
        /// is null, only the plain translated rows are returned.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetailBySubContractIDExtended(List<string> subContractIDs, List<string> extendedItems)
        {
            // One entry is added for each detail row, whichever extended items were asked for.
            var subContractSampleDetailSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            try
            {
                // Uses the same BySubContractID lookup as the method above.
                var data = new SubContractSampleDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractSampleDetail", "ID", subContractIDs), SubContractSampleDetailGetMany.BySubContractID);

                // Stays null unless tests were asked for and rows exist.
                List<BraveNor.LIMS.ServiceObjects.SubContractTestDetailSO> subcontractTestDetailSOList = null;

                // The test lookup is gated on the extended item, so callers that do not ask for
                // tests avoid that call entirely.
                if (extendedItems != null && extendedItems.Contains("SubContractTestDetail"))
                {
                    if (data != null && data.Count > 0)
                    {
                        // One test detail service instance serves the single batch request.
                        SubContractTestDetailService subcontractTestDetailService = new SubContractTestDetailService();
                        // Converts each found row's key to a string for the test detail lookup.
                        subcontractTestDetailSOList = subcontractTestDetailService.GetManySubContractTestDetailBySubContractSampleDetailID(data.Select(s => s.SubContractSampleDetailID.ToString()).ToList());
                    }
                }

                // These three start empty, not null. With no extended samples, the Where calls
                // below still work and give empty lists.
                List<SampleSO> sampleSOList = new List<SampleSO>();
                List<SampleContainerSO> sampleContainerSOList = new List<SampleContainerSO>();
                // Storage regimes are matched per row by SampleID, just like samples and
                // containers.
                List<JobStorageRegimeSO> jobStorageRegimeSOList = new List<JobStorageRegimeSO>();

                // The three sample-related fetches run only when at least one of the two sample
                // kinds is asked for.
                if (extendedItems != null && (extendedItems.Contains("SourceSample") || extendedItems.Contains("SubContractSample")))
                {
                    // With no detail rows there is nothing to look up, so the empty lists above
                    // are kept.
                    if (data != null && data.Count > 0)
                    {
                        // Starts empty, so asking only for "SubContractSample" still has a list to
                        // add to.
                        List<long> sampleIDs = new List<long>();

                        // When asked for, this assignment replaces the empty list with the source
                        // IDs.
                        if (extendedItems.Contains("SourceSample"))
                        {
                            // Null source IDs are filtered out before Value is read.
                            sampleIDs = data.Where(s => s.SourceSampleID != null).Select(s => s.SourceSampleID.Value).ToList();
                        }
                        // Adds to whatever the source step left. The combined list is not
                        // de-duplicated, so an ID can appear twice when it is used in both roles.
                        if (extendedItems.Contains("SubContractSample"))
                        {
                            // For example, source IDs 5 and 9 plus subcontract ID 9 give the list
                            // 5, 9, 9.
                            sampleIDs.AddRange(data.Where(s => s.SubContractSampleID != null).Select(s => s.SubContractSampleID.Value).ToList());
                        }
                        // Get the sample & Sample Container

                        sampleSOList = new SampleService().GetManySamples(sampleIDs);
                        // The IDs are joined with commas into one field value. The list 5, 9
                        // becomes "5,9", which is matched against the SampleID field.
                        sampleContainerSOList = new DataItemWrapperService().GetSampleContainersByFields("SampleID", String.Join(",", sampleIDs));
                        // Storage regimes are fetched with the same comma-joined SampleID list.
                        jobStorageRegimeSOList = new DataItemWrapperService().GetManyJobStorageRegimesByFieldIDs("SampleID", string.Join(",", sampleIDs));
                    }
                }

                // Each row is mapped and enriched in the controller's order.
                foreach (SubContractSampleDetail item in data)
                {
                    // A fresh object is made for each row before enrichment.
                    var subContractSampleDetailSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translation sets the IDs that the sample and test matching below depend on.
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref subContractSampleDetailSO);

                    // With no extended items, none of the sample or container properties are set,
                    // and they keep their defaults.
                    if (extendedItems != null)
                    {
                        // Only the kinds that were asked for are attached, even if samples of the
                        // other kind were fetched.
                        if (extendedItems.Contains("SourceSample"))
                        {
                            // A null SourceSampleID becomes 0, so it matches only a sample whose
                            // SampleID is 0. If no sample matches, OriginalSample is null.
                            subContractSampleDetailSO.OriginalSample = sampleSOList != null ? sampleSOList.FirstOrDefault(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)) : null;
                            // Where followed by ToList gives an empty list, never null, when the
                            // sample has no containers.
                            subContractSampleDetailSO.SourceSampleContainerSOs = sampleContainerSOList.Where(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)).ToList();
                            // The storage regimes are filtered by the same source sample ID.
                            subContractSampleDetailSO.SourceJobStorageRegimeSOs = jobStorageRegimeSOList.Where(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)).ToList();
                        }

                        // The same matching is applied to the subcontract sample.
                        if (extendedItems.Contains("SubContractSample"))
                        {
                            // FirstOrDefault takes the first sample with this ID, so repeated IDs
                            // in the fetched list are harmless here.
                            subContractSampleDetailSO.SubContractSample = sampleSOList != null ? sampleSOList.FirstOrDefault(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)) : null;
                            // An empty container list means none were found for this subcontract
                            // sample ID.
                            subContractSampleDetailSO.SubContractSampleContainerSOs = sampleContainerSOList.Where(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)).ToList();
                            // Each row gets its own filtered list of storage regimes.
                            subContractSampleDetailSO.SubContractJobStorageRegimeSOs = jobStorageRegimeSOList.Where(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)).ToList();
                        }
                    }
                    // Tests are attached only when asked for, which matches the gated fetch above.
                    if (extendedItems != null && extendedItems.Contains("SubContractTestDetail"))
                    {
                        // When the fetch was skipped because there were no rows, the list is null,
                        // and this gives null with nothing attached.
                        IEnumerable<SubContractTestDetailSO> sampleSubcontractTestDetailSOList = subcontractTestDetailSOList != null ? subcontractTestDetailSOList.Where(s => s.SubContractSampleDetailID == subContractSampleDetailSO.SubContractSampleDetailID) : null;
                        // Count() runs the deferred filter once just to test for emptiness.
                        if (sampleSubcontractTestDetailSOList != null && sampleSubcontractTestDetailSOList.Count() > 0)
                        {
                            // Each row with tests gets its own new list.
                            subContractSampleDetailSO.SubContractTestDetailSOs = new List<SubContractTestDetailSO>();
                            foreach (var test in sampleSubcontractTestDetailSOList)
                            {
                                // The added test objects are shared by reference with the fetched
                                // list.
                                subContractSampleDetailSO.SubContractTestDetailSOs.Add(test);
                            }
                        }
                    }

                    // Every row is added, whether or not any extended data was found for it.
                    subContractSampleDetailSOList.Add(subContractSampleDetailSO);
                }
            }
            catch (Exception e)
            {
                // Logs the failure with a fixed message, then rethrows it.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
            // One entry for each row from the BySubContractID lookup.
            return subContractSampleDetailSOList;
        }

        /// <summary>
        /// Loads detail rows by their own keys and always attaches their subcontract tests. No
        /// samples are loaded here.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetailBySubContractSampleDetailID(List<string> subContractSampleDetailIDs)
        {
            // Holds one service object for each row found.
            var subContractSampleDetailSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            try
            {
                // The enum selects lookup by SubContractSampleDetailID, so the same string IDs
                // here are keys of the detail rows themselves.
                var data = new SubContractSampleDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractSampleDetail", "ID", subContractSampleDetailIDs), SubContractSampleDetailGetMany.BySubContractSampleDetailID);

                // Stays null when no rows were found.
                List<BraveNor.LIMS.ServiceObjects.SubContractTestDetailSO> subcontractTestDetailSOList = null;

                // Tests are fetched only when at least one row exists.
                if (data != null && data.Count > 0)
                {
                    // One service instance handles the batch test lookup.
                    SubContractTestDetailService subcontractTestDetailService = new SubContractTestDetailService();
                    // The keys passed on are those of the rows actually found, which can be fewer
                    // than the IDs that were asked for.
                    subcontractTestDetailSOList = subcontractTestDetailService.GetManySubContractTestDetailBySubContractSampleDetailID(data.Select(s => s.SubContractSampleDetailID.ToString()).ToList());
                }

                // Rows are translated in the order they came back from the data layer.
                foreach (SubContractSampleDetail item in data)
                {
                    // Each row gets its own new service object.
                    var subContractSampleDetailSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translation sets SubContractSampleDetailID, which the test matching below
                    // uses.
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref subContractSampleDetailSO);

                    // Keeps only the tests whose SubContractSampleDetailID equals this row's key.
                    IEnumerable<SubContractTestDetailSO> sampleSubcontractTestDetailSOList = subcontractTestDetailSOList != null ? subcontractTestDetailSOList.Where(s => s.SubContractSampleDetailID == subContractSampleDetailSO.SubContractSampleDetailID) : null;
                    // Rows without tests keep the translated default for SubContractTestDetailSOs.
                    if (sampleSubcontractTestDetailSOList != null && sampleSubcontractTestDetailSOList.Count() > 0)
                    {
                        // A separate list is made for each row.
                        subContractSampleDetailSO.SubContractTestDetailSOs = new List<SubContractTestDetailSO>();
                        foreach (var test in sampleSubcontractTestDetailSOList)
                        {
                            // The tests are shared by reference with the fetched list.
                            subContractSampleDetailSO.SubContractTestDetailSOs.Add(test);
                        }
                    }

                    // Added after tests are attached.
                    subContractSampleDetailSOList.Add(subContractSampleDetailSO);
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
            // Empty when none of the given keys matched a row.
            return subContractSampleDetailSOList;
        }

        /// <summary>
        /// Finds the detail rows whose source sample is among the given IDs and attaches their
        /// tests. Several rows can share one source sample.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetailBySourceSampleID(List<string> sourceSampleIDs)
        {
            // Gets one entry for each matching detail row, not one for each source ID.
            var subContractSampleDetailSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            try
            {
                // The BySourceSampleID mode makes the data layer treat these strings as sample
                // IDs, not detail keys.
                var data = new SubContractSampleDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractSampleDetail", "ID", sourceSampleIDs), SubContractSampleDetailGetMany.BySourceSampleID);

                // Stays null when no rows matched.
                List<BraveNor.LIMS.ServiceObjects.SubContractTestDetailSO> subcontractTestDetailSOList = null;

                // Skips the test lookup when there are no rows.
                if (data != null && data.Count > 0)
                {
                    // Batch test lookup for the rows that were found.
                    SubContractTestDetailService subcontractTestDetailService = new SubContractTestDetailService();
                    // The keys passed are the detail keys of the found rows, not the source sample
                    // IDs from the caller.
                    subcontractTestDetailSOList = subcontractTestDetailService.GetManySubContractTestDetailBySubContractSampleDetailID(data.Select(s => s.SubContractSampleDetailID.ToString()).ToList());
                }

                // Same mapping and enrichment loop as the other lookups.
                foreach (SubContractSampleDetail item in data)
                {
                    // A fresh object is made for each row.
                    var subContractSampleDetailSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Copies the row's fields, including the key used for test matching.
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref subContractSampleDetailSO);

                    // Tests are grouped to each row by its detail key.
                    IEnumerable<SubContractTestDetailSO> sampleSubcontractTestDetailSOList = subcontractTestDetailSOList != null ? subcontractTestDetailSOList.Where(s => s.SubContractSampleDetailID == subContractSampleDetailSO.SubContractSampleDetailID) : null;
                    // Left unchanged when no tests match.
                    if (sampleSubcontractTestDetailSOList != null && sampleSubcontractTestDetailSOList.Count() > 0)
                    {
                        // A new list is made for this row.
                        subContractSampleDetailSO.SubContractTestDetailSOs = new List<SubContractTestDetailSO>();
                        foreach (var test in sampleSubcontractTestDetailSOList)
                        {
                            // Added by reference.
                            subContractSampleDetailSO.SubContractTestDetailSOs.Add(test);
                        }
                    }

                    // Every matching row is returned.
                    subContractSampleDetailSOList.Add(subContractSampleDetailSO);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
            // Empty when no row uses any of the given source samples.
            return subContractSampleDetailSOList;
        }

        /// <summary>
        /// Finds detail rows by subcontract sample ID. Tests are always attached, and samples,
        /// containers and storage regimes are attached when asked for through extendedItems. The
        /// optional extendedItems defaults to null, which skips all sample enrichment but not the
        /// test lookup.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> GetManySubContractSampleDetailBySubContractSampleID(List<string> subContractSampleIDs, List<string> extendedItems = null)
        {
            // One entry for each matching row.
            var subContractSampleDetailSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
            try
            {
                // The BySubContractSampleID mode matches the given strings against each row's
                // subcontract sample.
                var data = new SubContractSampleDetailDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SubContractSampleDetail", "ID", subContractSampleIDs), SubContractSampleDetailGetMany.BySubContractSampleID);

                // Null until the test lookup below runs.
                List<BraveNor.LIMS.ServiceObjects.SubContractTestDetailSO> subcontractTestDetailSOList = null;

                // Unlike the Extended method, the test fetch here does not depend on
                // extendedItems.
                if (data != null && data.Count > 0)
                {
                    // One service handles the batch request.
                    SubContractTestDetailService subcontractTestDetailService = new SubContractTestDetailService();
                    // Fetches tests for the detail keys of the found rows.
                    subcontractTestDetailSOList = subcontractTestDetailService.GetManySubContractTestDetailBySubContractSampleDetailID(data.Select(s => s.SubContractSampleDetailID.ToString()).ToList());
                }

                // These start empty so the per-row Where calls work even when no sample data was
                // requested.
                List<SampleSO> sampleSOList = new List<SampleSO>();
                List<SampleContainerSO> sampleContainerSOList = new List<SampleContainerSO>();
                // Regimes are filtered by SampleID per row, like containers.
                List<JobStorageRegimeSO> jobStorageRegimeSOList = new List<JobStorageRegimeSO>();

                // A null extendedItems skips every sample-related fetch.
                if (extendedItems != null)
                {
                    // Either sample kind is enough to trigger all three related fetches.
                    if (extendedItems.Contains("SourceSample") || extendedItems.Contains("SubContractSample"))
                    {
                        // No rows means no IDs to fetch, so the empty lists are kept.
                        if (data != null && data.Count > 0)
                        {
                            // Starts empty so the subcontract-only case can add to it.
                            List<long> sampleIDs = new List<long>();

                            // Replaces the list with the source IDs when they are asked for.
                            if (extendedItems.Contains("SourceSample"))
                            {
                                // Only non-null source IDs are kept.
                                sampleIDs = data.Where(s => s.SourceSampleID != null).Select(s => s.SourceSampleID.Value).ToList();
                            }
                            // Adds the subcontract IDs. Duplicates across the two kinds are kept.
                            if (extendedItems.Contains("SubContractSample"))
                            {
                                // For example, a row with source 3 and subcontract 8 gives 3, 8
                                // when both kinds are asked for.
                                sampleIDs.AddRange(data.Where(s => s.SubContractSampleID != null).Select(s => s.SubContractSampleID.Value).ToList());
                            }
                            // Get the sample & Sample Container

                            sampleSOList = new SampleService().GetManySamples(sampleIDs);
                            // The IDs are joined into a single comma-separated field value such as
                            // "3,8".
                            sampleContainerSOList = new DataItemWrapperService().GetSampleContainersByFields("SampleID", String.Join(",", sampleIDs));
                            // The same joined value selects storage regimes by SampleID.
                            jobStorageRegimeSOList = new DataItemWrapperService().GetManyJobStorageRegimesByFieldIDs("SampleID", string.Join(",", sampleIDs));
                        }
                    }
                }

                // Rows are enriched in the order the controller returned them.
                foreach (SubContractSampleDetail item in data)
                {
                    // Each row gets its own service object.
                    var subContractSampleDetailSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Sets the IDs used for matching below.
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref subContractSampleDetailSO);

                    // Sample enrichment depends only on extendedItems; the tests are handled
                    // separately below.
                    if (extendedItems != null)
                    {
                        // Only the requested kind is attached to each row.
                        if (extendedItems.Contains("SourceSample"))
                        {
                            // A null source ID becomes 0 for the comparison. OriginalSample is
                            // null when nothing matches.
                            subContractSampleDetailSO.OriginalSample = sampleSOList != null ? sampleSOList.FirstOrDefault(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)) : null;
                            // Gives an empty list when the source sample has no containers.
                            subContractSampleDetailSO.SourceSampleContainerSOs = sampleContainerSOList.Where(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)).ToList();
                            // Filtered by the same source ID.
                            subContractSampleDetailSO.SourceJobStorageRegimeSOs = jobStorageRegimeSOList.Where(s => s.SampleID == subContractSampleDetailSO.SourceSampleID.GetValueOrDefault(0)).ToList();
                        }

                        // The same three attachments are made for the subcontract sample.
                        if (extendedItems.Contains("SubContractSample"))
                        {
                            // The first sample whose ID matches is used.
                            subContractSampleDetailSO.SubContractSample = sampleSOList != null ? sampleSOList.FirstOrDefault(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)) : null;
                            // Empty when nothing matches.
                            subContractSampleDetailSO.SubContractSampleContainerSOs = sampleContainerSOList.Where(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)).ToList();
                            // Each row gets its own list.
                            subContractSampleDetailSO.SubContractJobStorageRegimeSOs = jobStorageRegimeSOList.Where(s => s.SampleID == subContractSampleDetailSO.SubContractSampleID.GetValueOrDefault(0)).ToList();
                        }
                    }

                    // Runs whatever extendedItems holds, because the tests were always fetched
                    // when rows exist.
                    IEnumerable<SubContractTestDetailSO> sampleSubcontractTestDetailSOList = subcontractTestDetailSOList != null ? subcontractTestDetailSOList.Where(s => s.SubContractSampleDetailID == subContractSampleDetailSO.SubContractSampleDetailID) : null;
                    // Rows with no tests keep their default value.
                    if (sampleSubcontractTestDetailSOList != null && sampleSubcontractTestDetailSOList.Count() > 0)
                    {
                        // A new list is made for each row.
                        subContractSampleDetailSO.SubContractTestDetailSOs = new List<SubContractTestDetailSO>();
                        foreach (var test in sampleSubcontractTestDetailSOList)
                        {
                            // Shared by reference with the fetched test list.
                            subContractSampleDetailSO.SubContractTestDetailSOs.Add(test);
                        }
                    }

                    // All rows are returned, whether or not they were enriched.
                    subContractSampleDetailSOList.Add(subContractSampleDetailSO);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
            // Empty when no row references the given subcontract samples.
            return subContractSampleDetailSOList;
        }

        /// <summary>
        /// Function to search SubContractSampleDetails
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetailSearch(WCFSearchParameter parameter)
        {
            // Delegates to the shared search with no required IDs, so no keys are collected.
            try
            {
                // This dictionary is replaced by the out argument, and the IDs collected there are
                // discarded.
                var items = new Dictionary<string, List<string>>();
                // The rows come back with only the translated fields and no related data.
                return SubContractSampleDetailSearchFunction(parameter, null, out items);
            }
            catch (Exception e)
            {
                // Failures inside the search function are logged there and logged again here
                // before being rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Function to search SubContractSampleDetails with extended data
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetailSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            // extendedItems must be non-null, because it is enumerated directly below.
            try
            {
                //Build the required IDs
                List<string> IDsRequired = new List<string>();

                //Iterate thru the extended data items
                foreach (var item in extendedItems)
                {
                    //Check for extended datas
                    if (item == "SubContractTestDetail")
                    {
                        //Check if the IDs required exists
                        if (!IDsRequired.Contains("SubContractSampleDetailID"))
                        {
                            // Added once even if "SubContractTestDetail" appears more than once,
                            // because of the Contains check.
                            IDsRequired.Add("SubContractSampleDetailID");
                        }
                    }
                }
                //Variable that contains the IDs required for the extended tables
                var items = new Dictionary<string, List<string>>();
                // The search fills items with the detail keys of every row it returns, which feeds
                // the batched test lookup below.
                var formTimeLogsSO = SubContractSampleDetailSearchFunction(parameter, IDsRequired, out items);

                //Check if ids has value
                if (IDsRequired != null)
                {
                    // Assigned only inside the "SubContractTestDetail" branch, before it is
                    // enumerated.
                    List<SubContractTestDetailSO> SubContractTestDetailSOs = null;
                    foreach (var item in extendedItems)
                    {
                        // Reset for each extended item. It holds the position of the matching row
                        // for the current test.
                        int index = -1;
                        // That key exists in items whenever this branch runs, because the first
                        // loop added it to IDsRequired and the search function creates a list for
                        // every required ID.
                        if (item == "SubContractTestDetail")
                        {
                            //Get the SubContractTestDetail SOs
                            if (items["SubContractSampleDetailID"] != null)
                            {
                                // One call fetches the tests for all found rows by their string
                                // keys.
                                SubContractTestDetailSOs = new SubContractTestDetailService().GetManySubContractTestDetailBySubContractSampleDetailID(items["SubContractSampleDetailID"]);
                            }

                            // Each test is placed into the row whose key it carries.
                            foreach (var formTimeLogToEventSO in SubContractTestDetailSOs)
                            {
                                // FindIndex returns the first row with a matching key, or -1 when
                                // none matches. Each call scans the whole result list.
                                index = formTimeLogsSO.FindIndex(p => p.SubContractSampleDetailID == formTimeLogToEventSO.SubContractSampleDetailID);

                                // A test for a row that is not in the results is ignored.
                                if (index >= 0)
                                {
                                    // The list is created lazily, so rows without tests keep a
                                    // null SubContractTestDetailSOs.
                                    if (formTimeLogsSO[index].SubContractTestDetailSOs == null)
                                        formTimeLogsSO[index].SubContractTestDetailSOs = new List<SubContractTestDetailSO>();

                                    // Tests are added in the order the test service returned them.
                                    formTimeLogsSO[index].SubContractTestDetailSOs.Add(formTimeLogToEventSO);
                                }
                            }
                        }
                    }
                }
                // Returns the search rows, with tests attached when they were asked for.
                return formTimeLogsSO;
            }
            catch (Exception e)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller search and translates each result. For each name in IDsRequired, it
        /// also builds a list in items, and only "SubContractSampleDetailID" is ever filled, with
        /// one string key for each result row. When IDsRequired is null, items is returned empty.
        /// </summary>
        private List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetailSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // An out parameter must be assigned before any return. Assigning it first means it
                // is set on every path that returns normally.
                items = new Dictionary<string, List<string>>();
                // Records whether IDs must be collected, so the per-row loop can skip the check
                // when none are required.
                var contain_ID = false;

                //Check if ids has value
                if (IDsRequired != null)
                {
                    //Makes true
                    contain_ID = true;

                    //Iterate thru IDsRequired List
                    foreach (var id in IDsRequired)
                    {
                        //Check if it exist in the dictionary
                        if (!items.ContainsKey(id))
                        {
                            // Each required name gets an empty list up front, so callers can index
                            // the dictionary even when the search returns no rows.
                            items.Add(id, new List<string>());
                        }
                    }
                }

                //Create Service Object
                var pSOList = new List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO>();
                // Get the data
                var pBEList = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController().Search(parameter);
                //Iterate thru the Business Entity List
                foreach (var item in pBEList)
                {
                    // One new service object is made for each search result.
                    var pSO = new BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO();
                    // Translate passed BE to Service Object
                    TranslateSubContractSampleDetailBusinessEntityToServiceObject(item, ref pSO);
                    //Add to list
                    pSOList.Add(pSO);

                    //Check if contains ID
                    if (contain_ID)
                    {
                        //Iterate thru IDsRequired List
                        foreach (var id in IDsRequired)
                        {
                            // Other required names keep their empty lists, because only this key
                            // has a collector.
                            if (id == "SubContractSampleDetailID")
                            {
                                // Stores the key as a string. For example, a row with key 42 adds
                                // "42".
                                items["SubContractSampleDetailID"].Add(pSO.SubContractSampleDetailID.ToString());
                            }
                        }
                    }
                }
                // The order follows the controller's Search result.
                return pSOList;
            }
            catch (Exception e)
            {
                // Logged and rethrown to the calling search method.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Function to update a single SubContractSampleDetail 
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        public void UpdateSubContractSampleDetail(BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO SubContractSampleDetail)
        {
            // The whole object is translated, so every copied field, including the audit fields,
            // is handed to UpdateOne as the caller set it.
            try
            {
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                // Set the Business Entity parameter
                var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                // Translate passed Service Object to Business Entity     
                TranslateSubContractSampleDetailServiceObjectToBusinessEntity(SubContractSampleDetail, ref pBEParam);
                // Run Service
                pObjSMgr.UpdateOne(pBEParam);
            }
            catch (Exception e)
            {
                // Logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }


        /// <summary>
        /// Function to update a multiple SubContractSampleDetails 
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        public void UpdateManySubContractSampleDetail(List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetail)
        {
            // The caller's list must be non-null, because it is enumerated directly.
            try
            {
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                //Create a BusinessEntity list
                var forUpdateList = new List<BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail>();
                //Iterate thru the Service Object List
                foreach (var serviceObj in SubContractSampleDetail)
                {
                    // Set the Business Entity parameter
                    var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                    // Translate passed Service Object to Business Entity     
                    TranslateSubContractSampleDetailServiceObjectToBusinessEntity(serviceObj, ref pBEParam);
                    //Add to List
                    forUpdateList.Add(pBEParam);
                }
                // Run Service
                pObjSMgr.UpdateMany(forUpdateList);
            }
            catch (Exception e)
            {
                // Logged and rethrown, after which the caller cannot tell which items were
                // updated.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }


        /// <summary>
        /// Function to delete a single SubContractSampleDetail by Key
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        public void DeleteSubContractSampleDetail(BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO SubContractSampleDetail)
        {
            // The full entity is passed to DeleteOne, not just its key.
            try
            {
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                // Set the Business Entity parameter
                var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                // Translate passed Service Object to Business Entity     
                TranslateSubContractSampleDetailServiceObjectToBusinessEntity(SubContractSampleDetail, ref pBEParam);
                // Run Service
                pObjSMgr.DeleteOne(pBEParam);
            }
            catch (Exception e)
            {
                // Logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Function to delete multiple SubContractSampleDetails 
        /// </summary>
        /// <param name="SubContractSampleDetail"></param>
        public void DeleteManySubContractSampleDetail(List<BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO> SubContractSampleDetail)
        {
            // Each item is translated into a new entity before the single batch delete call.
            try
            {
                // Instantiate service manager object to access service
                var pObjSMgr = new BraveNor.LIMS.DAL.BusinessLogic.SubContractSampleDetailDataController();
                //Create a BusinessEntity list
                var forDeleteList = new List<BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail>();
                //Iterate thru the Service Object List
                foreach (var serviceObj in SubContractSampleDetail)
                {
                    // Set the Business Entity parameter
                    var pBEParam = new BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail();
                    // Translate passed Service Object to Business Entity     
                    TranslateSubContractSampleDetailServiceObjectToBusinessEntity(serviceObj, ref pBEParam);
                    //Add to List
                    forDeleteList.Add(pBEParam);
                }
                // Run Service
                pObjSMgr.DeleteMany(forDeleteList);

            }
            catch (Exception e)
            {
                // Logged and rethrown.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SubContractSampleDetailService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Function to translate Business Entity to Service Object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSubContractSampleDetailBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail _objBE, ref BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO _objSO)
        {
            // When either argument is null, nothing is copied and the target keeps its current
            // values. Both directions copy the same twelve fields, so a field added to one type
            // must be added to both translations to survive a round trip.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied along with the row data.
                _objSO.RCount = _objBE.RCount;
                _objSO.SubContractSampleDetailID = _objBE.SubContractSampleDetailID;
                _objSO.SubContractID = _objBE.SubContractID;
                _objSO.SourceSampleID = _objBE.SourceSampleID;
                _objSO.SubContractSampleID = _objBE.SubContractSampleID;
                _objSO.SampleContainerID = _objBE.SampleContainerID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                // ActionRequired is the last of the twelve copied fields.
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Function to Translate Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSubContractSampleDetailServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.SubContractSampleDetailSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.SubContractSampleDetail _objBE)
        {
            // Mirrors the read translation. With a null service object, the new entity stays at
            // its defaults and is still passed to the controller.
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried into the entity as well.
                _objBE.RCount = _objSO.RCount;
                _objBE.SubContractSampleDetailID = _objSO.SubContractSampleDetailID;
                _objBE.SubContractID = _objSO.SubContractID;
                _objBE.SourceSampleID = _objSO.SourceSampleID;
                _objBE.SubContractSampleID = _objSO.SubContractSampleID;
                _objBE.SampleContainerID = _objSO.SampleContainerID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                // CreatedBy and CreatedOn come from the caller's object, and on insert they are
                // then replaced by the values the store returns.
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
    }
}
