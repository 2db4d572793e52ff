/*
 * Moves SubContract records between service objects (SubContractSO) and business entities
 * (SubContract), and sends every insert, read, search, update and delete to
 * SubContractDataController. Each public method translates its input with the private Translate
 * helpers, makes one data-controller call, and translates the result back. On any exception it
 * logs through BVLogger and rethrows. Read methods can attach related data: sample details,
 * caveats, jobs and, for "External" records, the vendor whose ID is held in RecordID. The
 * full-object-graph path (GetManySubContractsWithFullObjectGraphs into ConvertToSOs) fetches each
 * kind of related data in one batched call and matches it to each sub-contract in memory, and both
 * XML update methods reuse that path. The class has no fields, so no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic.EventManagerWorkflows;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Represents a SubContract Service Class.
    /// </summary>
    public class SubContractService
    {
        /// <summary>
        /// This function is used to INSERT ONE SubContract with a given data object.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO class.</param>
        /// <returns>The inserted SubContract SO object.</returns>
        public SubContractSO InsertSubContract(SubContractSO SubContract)
        {
            try
            {
                // The entity starts empty and is filled entirely from the service object,
                // SubContractID included, so whatever ID the caller set is passed to InsertOne.
                SubContract subContract = new SubContract();

                //Translate the data from the service object to the business entity 
                TranslateSubContractServiceObjectToBusinessEntity(SubContract, ref subContract);

                SubContractDataController _dataController = new SubContractDataController();
                // InsertOne returns the stored entity. Only CreatedBy, CreatedOn and SubContractID
                // are copied back onto the caller's object, so any other value the store changes
                // is not reflected in the returned object.
                SubContract _objSubContract = _dataController.InsertOne(subContract);

                //Translate the Information from database into the Service Object
                SubContract.CreatedBy = _objSubContract.CreatedBy;
                SubContract.CreatedOn = _objSubContract.CreatedOn;
                SubContract.SubContractID = _objSubContract.SubContractID;

            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace after
                // logging, so callers still see the real failure; every catch block in this class
                // follows the same pattern.
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // This is the same instance the caller passed in, updated in place, not a new object.
            return SubContract;
        }

        /// <summary>
        /// This function is used to INSERT MANY SubContracts with a List of given data objects.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO List class.</param>
        /// <returns>The List of inserted SubContract SO objects.</returns>
        public List<SubContractSO> InsertManySubContract(List<SubContractSO> SubContract)
        {
            // Because every catch rethrows, this list is returned only when the whole batch
            // succeeds, so a partial result is never handed back.
            List<SubContractSO> ret = new List<SubContractSO>();
            try
            {

                SubContractDataController _dataController = new SubContractDataController();
                List<SubContract> _objListSubContract = new List<SubContract>();
                // Each service object becomes a fresh entity in input order. A null input list
                // throws here, and that exception is logged and rethrown.
                foreach (SubContractSO delRec in SubContract)
                {
                    //Instantiate the SubContract business entity
                    SubContract Temp = new SubContract();

                    //Translate the data from the service object to the business entity
                    TranslateSubContractServiceObjectToBusinessEntity(delRec, ref Temp);
                    _objListSubContract.Add(Temp);
                }

                // Unlike InsertSubContract, the results are rebuilt as new service objects from
                // the entities InsertMany returns, so the caller's own objects are not updated
                // with the assigned IDs.
                List<SubContract> retData = _dataController.InsertMany(_objListSubContract);
                foreach (SubContract delRec in retData)
                {
                    // Only the scalar fields copied by the translator are filled. No vendor,
                    // details or caveat are attached here.
                    SubContractSO ProtoTypeCaveat = new SubContractSO();
                    //Translate the data from the business entity to the service object
                    TranslateSubContractBusinessEntityToServiceObject(delRec, ref ProtoTypeCaveat);
                    ret.Add(ProtoTypeCaveat);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Applies an XML batch, reloads the affected sub-contracts with full object graphs,
        /// gathers their job IDs and sample IDs, and asks DataItemWrapperService for extended data
        /// built from them. The reloaded sub-contracts are then attached to that result. It returns
        /// null when nothing was updated, nothing could be reloaded, or the wrapper service returns
        /// null.
        /// </summary>
        public SubContractDataItemWrapperSO GenerateSubContracts(string subContractsXML)
        {
            // Null is the result for every early exit; it is replaced only when the wrapper
            // service returns an object.
            SubContractDataItemWrapperSO retData = null;
            try
            {
                // Only the SubContractID of each returned entity is used; the sub-contracts are
                // read again below so that they carry related data.
                List<SubContract> subContracts = new SubContractDataController().UpdateSubContractsXML(subContractsXML);
                if (subContracts != null && subContracts.Count() > 0)
                {
                    // The reload requests sample details, jobs and caveats, so each reloaded
                    // SubContractSampleDetailSOs list is non-null, although it may be empty.
                    List<SubContractSO> subContractSOs = GetManySubContractsWithFullObjectGraphs(subContracts.Select(s => s.SubContractID).ToList());
                    if (subContractSOs != null && subContractSOs.Count > 0)
                    {
                        // Distinct is applied per sub-contract only. For example, two internal
                        // sub-contracts that both hold samples from job 7 add 7 twice, giving [7,
                        // 7].
                        List<long> jobIDList = new List<long>();
                        foreach (SubContractSO subContractSO in subContractSOs)
                        {
                            // Type is compared case-sensitively. "Internal" takes job IDs from
                            // SubContractSample, "External" takes them from OriginalSample, and
                            // any other Type adds no job IDs.
                            if (subContractSO.Type == "Internal")
                            {
                                // Details without a SubContractSample are skipped, so a missing
                                // sample is never dereferenced.
                                IEnumerable<long> intJobIDs = subContractSO.SubContractSampleDetailSOs.Where(s => s.SubContractSample != null).Select(s => s.SubContractSample.JobID).Distinct();
                                // The sequence is never null; the Count check only avoids adding
                                // an empty range.
                                if (intJobIDs != null && intJobIDs.Count() > 0)
                                {
                                    jobIDList.AddRange(intJobIDs);
                                }
                            }
                            else if (subContractSO.Type == "External")
                            {
                                IEnumerable<long> extJobIDs = subContractSO.SubContractSampleDetailSOs.Where(s => s.OriginalSample != null).Select(s => s.OriginalSample.JobID).Distinct();
                                if (extJobIDs != null && extJobIDs.Count() > 0)
                                {
                                    jobIDList.AddRange(extJobIDs);
                                }
                            }
                        }

                        // Takes SubContractSampleID from details of "Internal" sub-contracts only.
                        // A null ID becomes 0 through GetValueOrDefault and is excluded by the > 0
                        // test.
                        IEnumerable<long> internalSourceSampleIDs = subContractSOs.SelectMany(s => s.SubContractSampleDetailSOs, (s, sd) => new { s, sd }).Where(a => a.sd.SubContractSampleID.GetValueOrDefault(0) > 0 && a.s.Type == "Internal").Select(a => a.sd.SubContractSampleID.Value);
                        // Takes SourceSampleID from details of every sub-contract regardless of
                        // Type, so an internal detail with SourceSampleID 12 contributes 12 here
                        // as well as its SubContractSampleID above.
                        IEnumerable<long> extrenalSourceSampleIDs = subContractSOs.SelectMany(s => s.SubContractSampleDetailSOs, (s, sd) => new { s, sd }).Where(a => a.sd.SourceSampleID.GetValueOrDefault(0) > 0).Select(a => a.sd.SourceSampleID.Value);

                        // Internal sample IDs come first, then source IDs, and duplicates are
                        // kept; both queries are deferred LINQ and are enumerated by Count and
                        // again by AddRange.
                        List<long> extendedDataSampleIDs = new List<long>();
                        if (internalSourceSampleIDs != null && internalSourceSampleIDs.Count() > 0)
                        {
                            extendedDataSampleIDs.AddRange(internalSourceSampleIDs);
                        }

                        if (extrenalSourceSampleIDs != null && extrenalSourceSampleIDs.Count() > 0)
                        {
                            extendedDataSampleIDs.AddRange(extrenalSourceSampleIDs);
                        }

                        DataItemWrapperService dataItemWrapperService = new DataItemWrapperService();
                        // The sample IDs, a constant argument and the job IDs are passed as they
                        // are; what comes back is decided by DataItemWrapperService.
                        retData = dataItemWrapperService.GetSubContractExtendedData(extendedDataSampleIDs, 34, jobIDList);
                        if (retData != null)
                        {
                            // Any list the wrapper already held is replaced by the reloaded
                            // sub-contracts, in the order GetManySubContractsWithFullObjectGraphs
                            // returned them.
                            retData.SubContractSOList = new List<SubContractSO>();
                            retData.SubContractSOList.AddRange(subContractSOs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retData;
        }

        /// <summary>
        /// This function is used to INSERT ONE SubContract XML with a List of given data objects.
        /// </summary>
        /// <param name="items">Represents the instance of the SubContract LIST XML class.</param>
        /// <returns>The List of inserted SubContract SO objects.</returns>
        public List<SubContractSO> ProcessManySubContractXML(List<SubContractSO> items)
        {
            // Returned only if the whole batch succeeds, because the catch rethrows.
            List<SubContractSO> ret = new List<SubContractSO>();
            try
            {
                List<SubContract> _objListSubContract = new List<SubContract>();
                // Each input is translated in order; a null list throws and the exception is
                // logged and rethrown.
                foreach (SubContractSO _objSO in items)
                {
                    //Instantiate the SubContract business entity
                    SubContract Temp = new SubContract();
                    //Translate the data from the service object to the business entity
                    TranslateSubContractServiceObjectToBusinessEntity(_objSO, ref Temp);
                    _objListSubContract.Add(Temp);
                }

                SubContractDataController _dataController = new SubContractDataController();
                // The data controller decides what the XML processing does with the entities; its
                // returned entities drive the result.
                List<SubContract> retData = _dataController.ProcessManySubContractXML(_objListSubContract);
                foreach (SubContract delRec in retData)
                {
                    SubContractSO SubContractSO = new SubContractSO();
                    //Translate the data from the business entity to the service object
                    TranslateSubContractBusinessEntityToServiceObject(delRec, ref SubContractSO);

                    // The service object was just created, so the null check always passes and the
                    // test reduces to Type being "External".
                    if (SubContractSO != null && SubContractSO.Type == "External")
                    {
                        // A vendor is looked up only when RecordID has a value. This makes one
                        // GetVendorByVendorID call per external record, unlike the batched lookup
                        // in GetManySubContract(List<long>).
                        if (SubContractSO.RecordID != null)
                        {
                            VendorService _vendorservice = new VendorService();
                            VendorSO _objVendorSO = new VendorSO();
                            // The VendorSO created on the line above is replaced by whatever the
                            // vendor service returns.
                            _objVendorSO = _vendorservice.GetVendorByVendorID((int)SubContractSO.RecordID);
                            SubContractSO.VendorSO = _objVendorSO;
                        }
                    }
                    ret.Add(SubContractSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// This function is used to GET ONE SubContract.
        /// </summary>
        /// <param name="ID">Represents the instance of id parameters.</param>
        /// <returns>The SubContract SO object to be retrieved.</returns>
        public SubContractSO GetSubContractBySubContractID(long id)
        {
            // The object is created before the lookup, so if GetOne returns null the translator
            // does nothing and an object with default values is returned instead of null.
            SubContractSO SubContractSO = new SubContractSO();
            try
            {
                SubContract _objSubContract = new SubContractDataController().GetOne(id);
                TranslateSubContractBusinessEntityToServiceObject(_objSubContract, ref SubContractSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SubContractSO;
        }
        /// <summary>
        /// This function is used to GET ONE SubContract.
        /// </summary>
        /// <param name="ID">Represents the instance of id parameters.</param>
        /// <returns>The SubContract SO object to be retrieved.</returns>
        public SubContractSO GetOneSubContractWithFullInfor(long id)
        {
            // As in GetSubContractBySubContractID, a missing record yields a default-valued
            // object, not null, and the details, caveat and vendor steps below still run against
            // it.
            SubContractSO SubContractSO = new SubContractSO();
            try
            {
                SubContract _objSubContract = new SubContractDataController().GetOne(id);
                TranslateSubContractBusinessEntityToServiceObject(_objSubContract, ref SubContractSO);

                // Get all sub contract sample details by SubContractID
                List<SubContractSampleDetailSO> subContractSampleDetailSO_List = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractID(new List<string>() { id.ToString() });

                foreach (SubContractSampleDetailSO subContractSampleDetailSO in subContractSampleDetailSO_List)
                {
                    // The object is never null at this point. The detail list is created on the
                    // first detail found and appended to after that, so details are never dropped
                    // when the list already exists.
                    if (SubContractSO != null)
                    {
                        if (SubContractSO.SubContractSampleDetailSOs == null)
                        {
                            SubContractSO.SubContractSampleDetailSOs = new List<SubContractSampleDetailSO>();
                        }

                        SubContractSO.SubContractSampleDetailSOs.Add(subContractSampleDetailSO);
                    }
                }
                // End of getting sub contract sample details by SubContractID

                // Get any linked objectToCaveat by SubContractID
                List<ObjectToCaveatSO> objectToCaveatSOs = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("SubContract", new List<string>() { id.ToString() });

                // Only the first caveat returned is attached, even when several are linked to this
                // sub-contract.
                if (objectToCaveatSOs != null && objectToCaveatSOs.Count() > 0)
                {
                    SubContractSO.SubContractCaveatSO = objectToCaveatSOs.FirstOrDefault();
                }
                // End of getting any linked objectToCaveat by SubContractID
                if (SubContractSO.Type == "External")
                {
                    // The vendor is loaded only for "External" records that have a RecordID;
                    // RecordID is narrowed to int for the vendor service.
                    if (SubContractSO.RecordID != null)
                    {
                        VendorService _vendorservice = new VendorService();

                        // GetValueOrDefault(0) cannot reach its default here, because RecordID was
                        // checked for null just above.
                        SubContractSO.VendorSO = _vendorservice.GetVendorByVendorID((int)SubContractSO.RecordID.GetValueOrDefault(0));
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SubContractSO;
        }

        /// <summary>
        /// This function is used to GET ALL SubContract.
        /// </summary>
        /// <param name="ID">Represents the instance of id parameters.</param>
        /// <returns>The List of SubContract SO object to be retrieved.</returns>
        public List<SubContractSO> GetManySubContract(List<long> id)
        {
            List<SubContractSO> SubContractSOs = new List<SubContractSO>();
            try
            {
                // ManySubContract
                List<SubContract> SubContracts = new SubContractDataController().GetMany(string.Join(",", id.Distinct()));
                // Vendor IDs are collected for every external record first, so a single
                // GetManyVendor call serves the whole list. The IDs were de-duplicated before
                // loading, so [5, 5, 9] is sent as "5,9".
                var extRecordIDs = SubContracts.Where(x => x.RecordID != null && x.Type == "External").Select(x => (int)x.RecordID.Value).ToList();
                // This call is made even when no record is external, in which case the ID list is
                // empty.
                List<VendorSO> Vendors = new VendorService().GetManyVendor(extRecordIDs);
                foreach (SubContract subContract in SubContracts)
                {
                    SubContractSO SubContractSO = new SubContractSO();
                    TranslateSubContractBusinessEntityToServiceObject(subContract, ref SubContractSO);

                    if (SubContractSO != null && SubContractSO.Type == "External")
                    {
                        if (SubContractSO.RecordID != null)
                        {
                            // Find returns the first vendor with a matching ID, or null when the
                            // vendor service did not return one, leaving VendorSO null.
                            SubContractSO.VendorSO = Vendors.Find(x => x.VendorID == (int)SubContractSO.RecordID);
                        }
                    }
                    SubContractSOs.Add(SubContractSO);
                }                    // End of SubContract
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SubContractSOs;
        }

        /// <summary>
        /// This function is used to GET ALL SubContract.
        /// </summary>
        /// <param name="ID">Represents the instance of id parameters.</param>
        /// <param name="extendedItems">Represents the extended items.</param>
        /// <returns>The List of SubContract SO object to be retrieved.</returns>
        public List<SubContractSO> GetManySubContract(List<long> ids, List<string> extendedItems)
        {
            List<SubContractSO> SubContractSOs = new List<SubContractSO>();
            try
            {
                // IDsRequired gains "SubContractID" at most once, and only when sample details or
                // caveats are requested, because both are looked up by sub-contract ID.
                List<string> IDsRequired = new List<string>();

                // This will check through all the extended items and check if it requires the SubContractID from Parent Table Or not
                foreach (string extendedItem in extendedItems)
                {
                    if (extendedItem == "SubContractCaveat" || extendedItem == "SubContractSampleDetail")
                    {
                        if (!IDsRequired.Contains("SubContractID"))
                        {
                            IDsRequired.Add("SubContractID");
                        }
                    }
                }

                // General Item Section
                // ManySubContract
                List<SubContract> SubContracts = new SubContractDataController().GetMany(string.Join(",", ids));

                // Maps each required key name to the string IDs of the loaded sub-contracts, so
                // the child services below can be queried in one batch.
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                bool enabled = false;
                // IDsRequired is always a new list here, so enabled is always true. The dictionary
                // holds a "SubContractID" key only when one of the two extended items was
                // requested.
                if (IDsRequired != null)
                {
                    enabled = true;
                    // Initialize the dictionary with the required parent ids
                    foreach (string reqID in IDsRequired)
                    {
                        if (!items.ContainsKey(reqID))
                        {
                            items.Add(reqID, new List<string>());
                        }
                    }
                }
                // Unlike the other GetManySubContract overload, the IDs are joined without
                // Distinct, so repeated IDs reach GetMany as given.
                foreach (SubContract subContract in SubContracts)
                {
                    SubContractSO SubContractSO = new SubContractSO();
                    TranslateSubContractBusinessEntityToServiceObject(subContract, ref SubContractSO);

                    if (SubContractSO != null && SubContractSO.Type == "External")
                    {
                        if (SubContractSO.RecordID != null)
                        {
                            // One vendor service call is made per external record that has a
                            // RecordID.
                            VendorService _vendorservice = new VendorService();

                            SubContractSO.VendorSO = _vendorservice.GetVendorByVendorID((int)SubContractSO.RecordID);
                        }
                    }
                    SubContractSOs.Add(SubContractSO);

                    if (enabled)
                    {
                        foreach (string reqID in IDsRequired)
                        {
                            if (reqID == "SubContractID")
                            {
                                // Collects each loaded sub-contract's ID as a string, in load
                                // order, for the batched child lookups below.
                                items[reqID].Add(SubContractSO.SubContractID.ToString());
                            }
                        }
                    }
                }
                // End of SubContract

                if (IDsRequired != null)
                {
                    List<SubContractSampleDetailSO> subContractSampleDetailSO_List = null;

                    // Extended Item Section
                    // Dependancy - child
                    // SubContractSampleDetailSO
                    // ObjectToCaveatSO
                    foreach (string extendedItem in extendedItems)
                    {
                        // FindIndex returns -1 when no loaded sub-contract matches, and those
                        // children are skipped.
                        int index = -1;

                        switch (extendedItem)
                        {
                            case "SubContractSampleDetail":

                                // The key is present whenever this case runs, because the first
                                // loop added it for this same extended item, and its list may be
                                // empty.
                                if(items["SubContractID"] != null)
                                {
                                    subContractSampleDetailSO_List = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractID(items["SubContractID"]);
                                }


                                // Each detail goes to the first sub-contract with a matching ID,
                                // and a detail with a null SubContractID matches none. If the same
                                // extended item is listed twice, details are fetched and appended
                                // twice.
                                foreach (SubContractSampleDetailSO subContractSampleDetailSO in subContractSampleDetailSO_List)
                                {
                                    index = SubContractSOs.FindIndex(p => p.SubContractID == subContractSampleDetailSO.SubContractID);

                                    if (index >= 0)
                                    {
                                        if (SubContractSOs[index].SubContractSampleDetailSOs == null)
                                        {
                                            SubContractSOs[index].SubContractSampleDetailSOs = new List<SubContractSampleDetailSO>();
                                        }

                                        SubContractSOs[index].SubContractSampleDetailSOs.Add(subContractSampleDetailSO);
                                    }
                                }
                                break;
                            case "SubContractCaveat":
                                List<ObjectToCaveatSO> subContractObjectToCaveatSO_List = null;

                                if(items["SubContractID"] != null)
                                {
                                    subContractObjectToCaveatSO_List = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("SubContract", items["SubContractID"]);
                                }

                                foreach (ObjectToCaveatSO subContractObjectToCaveatSO in subContractObjectToCaveatSO_List)
                                {
                                    // Matching compares the sub-contract ID as text with the
                                    // caveat's RecordID. Assignment overwrites, so when several
                                    // caveats share a RecordID the last one wins, unlike
                                    // GetOneSubContractWithFullInfor, which keeps the first.
                                    index = SubContractSOs.FindIndex(p => p.SubContractID.ToString() == subContractObjectToCaveatSO.RecordID);

                                    if (index >= 0)
                                    {
                                        SubContractSOs[index].SubContractCaveatSO = subContractObjectToCaveatSO;
                                    }
                                }
                                break;
                        }
                    }
                    // End of Extended Item Section
                }
                // End of General Item Section
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SubContractSOs;
        }

        /// <summary>
        /// Loads the given sub-contracts and builds full service objects through ConvertToSOs,
        /// which attaches sample details with their nested items, jobs, caveats and vendors.
        /// </summary>
        public List<SubContractSO> GetManySubContractsWithFullObjectGraphs(List<long> subContractIDs)
        {
            List<SubContractSO> SubContractSOs = null;

            try
            {
                // Duplicate IDs are removed before joining, so each sub-contract is loaded once.
                IEnumerable<long> subContractSampleDetailIDs = subContractIDs != null ? subContractIDs.Distinct() : null;
                List<SubContract> subContracts = new SubContractDataController().GetMany(string.Join(",", subContractSampleDetailIDs));
                // ConvertToSOs tests only for the named extended items, so these three names
                // decide which related data is loaded.
                SubContractSOs = ConvertToSOs(subContracts, new List<string>() { "SubContractSampleDetail", "SubContractJob", "SubContractCaveat", "" });
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SubContractSOs;
        }

        /// <summary>
        /// This function is used to GET ALL SubContract.
        /// </summary>
        /// <returns>The List of SubContract SO object to be retrieved</returns>
        public List<SubContractSO> GetAllSubContract()
        {
            List<SubContractSO> SubContractSOs = new List<SubContractSO>();
            try
            {

                SubContractDataController _dataController = new SubContractDataController();
                // Every stored sub-contract is returned with scalar fields only; no vendor or
                // extended data is attached.
                List<SubContract> retData = _dataController.GetAll();
                foreach (SubContract delRec in retData)
                {
                    SubContractSO SubContractSO = new SubContractSO();
                    TranslateSubContractBusinessEntityToServiceObject(delRec, ref SubContractSO);
                    SubContractSOs.Add(SubContractSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SubContractSOs;
        }

        /// <summary>
        /// This function is used to Search for a list of SubContract object
        /// </summary>
        /// <param name="parameter">Represents the instance of the SubContract SO search parameter class</param>
        /// <returns>The List of SubContract SO objects</returns>
        public List<SubContractSO> SubContractSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The ID dictionary is not used: with null IDsRequired the search function
                // collects no IDs.
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // The search function still loads a vendor for each external result.
                return SubContractSearchFunction(parameter, null, out items);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to Search for a list of SubContract object with extended – Load related RecordID by default and User can determine extended items to get.
        /// </summary>
        /// <param name="parameter">Represents the instance of the SubContract SO search parameter class</param>
        /// <param name="extendedItems">Represents the extended items</param>
        /// <returns>The List of SubContract SO objects</returns>
        public List<SubContractSO> SubContractSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // As in GetManySubContract with extended items, the single "SubContractID" key is
                // added only when sample details or caveats are requested.
                List<string> IDsRequired = new List<string>();

                // This will check through all the extended items and check if it requires the SubContractID from Parent Table Or not
                foreach (string extendedItem in extendedItems)
                {
                    if (extendedItem == "SubContractCaveat" || extendedItem == "SubContractSampleDetail")
                    {
                        if (!IDsRequired.Contains("SubContractID"))
                        {
                            IDsRequired.Add("SubContractID");
                        }
                    }
                }

                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // Runs the search and, through the out dictionary, receives the string IDs of
                // every result for the child lookups below.
                List<SubContractSO> SubContractSOs = SubContractSearchFunction(parameter, IDsRequired, out items);

                // IDsRequired is always a new list, so this block always runs; cases for extended
                // items that were not requested are never reached.
                if (IDsRequired != null)
                {
                    List<SubContractSampleDetailSO> subContractSampleDetailSO_List = null;

                    // Extended Item Section
                    // Dependancy - child
                    // SubContractSampleDetailSO
                    // ObjectToCaveatSO
                    foreach (string extendedItem in extendedItems)
                    {
                        // Stays -1 for children whose sub-contract is not among the search
                        // results.
                        int index = -1;

                        switch (extendedItem)
                        {
                            case "SubContractSampleDetail":

                                // The key exists whenever this case runs, because the loop above
                                // added it for this extended item.
                                if (items["SubContractID"] != null)
                                {
                                    subContractSampleDetailSO_List = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractID(items["SubContractID"]);
                                }

                                // Details are appended to the first result with a matching
                                // SubContractID, and the detail list is created on first use.
                                foreach (SubContractSampleDetailSO subContractSampleDetailSO in subContractSampleDetailSO_List)
                                {
                                    index = SubContractSOs.FindIndex(p => p.SubContractID == subContractSampleDetailSO.SubContractID);

                                    if (index >= 0)
                                    {
                                        if (SubContractSOs[index].SubContractSampleDetailSOs == null)
                                        {
                                            SubContractSOs[index].SubContractSampleDetailSOs = new List<SubContractSampleDetailSO>();
                                        }

                                        SubContractSOs[index].SubContractSampleDetailSOs.Add(subContractSampleDetailSO);
                                    }
                                }
                                break;
                            case "SubContractCaveat":
                                List<ObjectToCaveatSO> subContractObjectToCaveatSO_List = null;

                                // The caveats are looked up with "SubContract" as the BelongsTo
                                // value and the collected IDs.
                                if (items["SubContractID"] != null)
                                {
                                    subContractObjectToCaveatSO_List = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("SubContract", items["SubContractID"]);
                                }


                                foreach (ObjectToCaveatSO subContractObjectToCaveatSO in subContractObjectToCaveatSO_List)
                                {
                                    // The sub-contract ID is compared as text with RecordID, and a
                                    // later caveat with the same RecordID overwrites an earlier
                                    // one.
                                    index = SubContractSOs.FindIndex(p => p.SubContractID.ToString() == subContractObjectToCaveatSO.RecordID);

                                    if (index >= 0)
                                    {
                                        SubContractSOs[index].SubContractCaveatSO = subContractObjectToCaveatSO;
                                    }
                                }
                                break;
                        }
                    }
                    // End of Extended Item Section
                }

                return SubContractSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to Search for a list of SubContract object
        /// </summary>
        /// <param name="parameter">Represents the instance of the SubContract SO search parameter class</param>
        /// <param name="IDsRequired">Represents whether or not the required parent table ID is needed</param>
        /// <param name="items">Represents a dictionary of IDs </param>
        /// <returns>The List of SubContract SO objects</returns>
        private List<SubContractSO> SubContractSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out dictionary is assigned before any work, as C# requires before it is
                // read. With null IDsRequired it stays empty and no IDs are collected.
                items = new Dictionary<string, List<string>>();
                bool enabled = false;
                if (IDsRequired != null)
                {
                    enabled = true;
                    // Initialize the dictionary with the required parent ids
                    foreach (string reqID in IDsRequired)
                    {
                        if (!items.ContainsKey(reqID))
                        {
                            items.Add(reqID, new List<string>());
                        }
                    }
                }

                List<SubContractSO> SubContractSOs = new List<SubContractSO>();

                // General Item Section
                SubContractDataController _dataController = new SubContractDataController();
                // The data controller applies the search parameter; the results keep the order it
                // returns.
                List<SubContract> retData = _dataController.Search(parameter);
                foreach (SubContract subContract in retData)
                {
                    SubContractSO SubContractSO = new SubContractSO();
                    TranslateSubContractBusinessEntityToServiceObject(subContract, ref SubContractSO);

                    if (SubContractSO != null && SubContractSO.Type == "External")
                    {
                        if (SubContractSO.RecordID != null)
                        {
                            VendorService _vendorservice = new VendorService();

                            // One vendor call is made per external result that has a RecordID.
                            SubContractSO.VendorSO = _vendorservice.GetVendorByVendorID((int)SubContractSO.RecordID.GetValueOrDefault(0));
                        }
                    }

                    SubContractSOs.Add(SubContractSO);

                    if (enabled)
                    {
                        foreach (string reqID in IDsRequired)
                        {
                            if (reqID == "SubContractID")
                            {
                                // Adds one string ID per result for each required key;
                                // "SubContractID" is the only key this loop fills.
                                items[reqID].Add(SubContractSO.SubContractID.ToString());
                            }
                        }
                    }
                }
                // End of General Item Section

                return SubContractSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// This function is used to UPDATE ONE SubContract with a given data object.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO class.</param>
        public void UpdateSubContract(SubContractSO SubContract)
        {
            try
            {
                SubContract subContract = new SubContract();

                //Translate the data from the service object to the business entity
                TranslateSubContractServiceObjectToBusinessEntity(SubContract, ref subContract);

                SubContractDataController _dataController = new SubContractDataController();
                // The entity carries every translated field, CreatedBy and CreatedOn included; how
                // UpdateOne uses them is up to the data controller.
                _dataController.UpdateOne(subContract);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to UPDATE MANY SubContracts with a List of given data objects.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO List class.</param>
        public void UpdateManySubContract(List<SubContractSO> SubContract)
        {
            try
            {
                SubContractDataController _dataController = new SubContractDataController();
                List<SubContract> _objListSubContract = new List<SubContract>();
                foreach (SubContractSO ProtoTypeCaveat_item in SubContract)
                {
                    //Instantiate the SubContract business entity
                    SubContract Temp = new SubContract();

                    //Translate the data from the service object to the business entity
                    TranslateSubContractServiceObjectToBusinessEntity(ProtoTypeCaveat_item, ref Temp);
                    // All inputs are translated before the single UpdateMany call, so a null
                    // element is not caught here, because the translator skips null silently.
                    _objListSubContract.Add(Temp);
                }
                // The whole list goes to the controller in one call; nothing is returned to the
                // caller.
                _dataController.UpdateMany(_objListSubContract);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to UPDATE SubContracts from an XML string.
        /// </summary>
        /// <param name="specsXML">Represents the SubContracts XML.</param>
        /// <returns>The List of updated SubContract SO objects.</returns>
        public List<SubContractSO> UpdateSubContractsXML(string specsXML)
        {
            List<SubContractSO> newSubContracts = new List<SubContractSO>();
            try
            {
                SubContractDataController specDataController = new SubContractDataController();
                // This is the same XML update GenerateSubContracts starts with; only the returned
                // SubContractIDs are used.
                List<SubContract> subContractIDInfo = specDataController.UpdateSubContractsXML(specsXML);

                // When nothing is updated the result stays an empty list rather than null.
                if (subContractIDInfo != null && subContractIDInfo.Count() > 0)
                {
                    List<long> subContractIDList = subContractIDInfo.Select(s => s.SubContractID).ToList();
                    // The reload attaches sample details, jobs, caveats and vendors to each
                    // updated sub-contract.
                    newSubContracts = GetManySubContractsWithFullObjectGraphs(subContractIDList);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return newSubContracts;
        }

        /// <summary>
        /// This function is used to DELETE ONE SubContract with a given data object.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO class.</param>
        public void DeleteSubContract(SubContractSO SubContract)
        {
            try
            {
                SubContract subContract = new SubContract();

                //Translate the data from the service object to the business entity
                TranslateSubContractServiceObjectToBusinessEntity(SubContract, ref subContract);

                SubContractDataController _dataController = new SubContractDataController();
                // The whole translated entity is passed; which fields identify the row to delete
                // is decided by the data controller.
                _dataController.DeleteOne(subContract);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to DELETE MANY SubContracts with a List of given data objects.
        /// </summary>
        /// <param name="SubContract">Represents the instance of the SubContract SO List class.</param>
        public void DeleteManySubContract(List<SubContractSO> SubContract)
        {
            try
            {
                SubContractDataController _dataController = new SubContractDataController();
                List<SubContract> _objListSubContract = new List<SubContract>();
                foreach (SubContractSO ProtoTypeCaveat_item in SubContract)
                {
                    //Instantiate the SubContract business entity
                    SubContract Temp = new SubContract();

                    //Translate the data from the service object to the business entity
                    TranslateSubContractServiceObjectToBusinessEntity(ProtoTypeCaveat_item, ref Temp);
                    _objListSubContract.Add(Temp);
                }
                // Every input is translated first, then the data controller receives the list in
                // one call.
                _dataController.DeleteMany(_objListSubContract);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SubContractService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This function us used to convert SubContractBE-Business Entity to SubContractSO-Service Object
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSubContractBusinessEntityToServiceObject(SubContract _objBE, ref SubContractSO _objSO)
        {
            // Does nothing when either argument is null, so the target keeps its prior values. It
            // copies the same 24 scalar fields as the reverse translator and no related lists,
            // vendor or caveat, so a new column must be added to both methods.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SubContractID = _objBE.SubContractID;
                _objSO.SubContractNumber = _objBE.SubContractNumber;
                _objSO.Type = _objBE.Type;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SubContractDate = _objBE.SubContractDate;
                _objSO.Reason = _objBE.Reason;
                _objSO.Info = _objBE.Info;
                _objSO.Remark = _objBE.Remark;
                _objSO.EmailTemplateID = _objBE.EmailTemplateID;
                _objSO.SubContractEmail = _objBE.SubContractEmail;
                _objSO.Overtime = _objBE.Overtime;
                _objSO.Flags = _objBE.Flags;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Customer = _objBE.Customer;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.Attention = _objBE.Attention;
                _objSO.InstructedBy = _objBE.InstructedBy;
            }
        }
        /// <summary>
        /// This function us used to convert SubContractSO-Service Object to SubContractBE-Business Entity
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSubContractServiceObjectToBusinessEntity(SubContractSO _objSO, ref SubContract _objBE)
        {
            // Mirrors the entity-to-object translator field for field; skipping on null means a
            // null input leaves the fresh entity at its defaults.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SubContractID = _objSO.SubContractID;
                _objBE.SubContractNumber = _objSO.SubContractNumber;
                _objBE.Type = _objSO.Type;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SubContractDate = _objSO.SubContractDate;
                _objBE.Reason = _objSO.Reason;
                _objBE.Info = _objSO.Info;
                _objBE.Remark = _objSO.Remark;
                _objBE.EmailTemplateID = _objSO.EmailTemplateID;
                _objBE.SubContractEmail = _objSO.SubContractEmail;
                _objBE.Overtime = _objSO.Overtime;
                _objBE.Flags = _objSO.Flags;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Customer = _objSO.Customer;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.Attention = _objSO.Attention;
                _objBE.InstructedBy = _objSO.InstructedBy;
            }
        }

        #region Convert to SO's
        /// <summary>
        /// Builds service objects for already-loaded entities. Each requested kind of related data
        /// is fetched once for the whole list, then matched to each sub-contract in memory. Vendors
        /// for external records are always fetched, but they are attached only when extendedItems
        /// is not null.
        /// </summary>
        private List<SubContractSO> ConvertToSOs(List<SubContract> subContracts, List<string> extendedItems)
        {
            List<SubContractSO> SubContractSOs = new List<SubContractSO>();
            // These start as empty lists so that the later Where and Find calls work even when the
            // matching item was not requested.
            List<SubContractSampleDetailSO> subcontractSampleDetailSOs = new List<SubContractSampleDetailSO>();
            Dictionary<long, List<long>> subContractJobIDs_Dict = new Dictionary<long, List<long>>();
            List<JobSO> jobs = new List<JobSO>();
            List<ObjectToCaveatSO> subContractObjectToCaveats = new List<ObjectToCaveatSO>();
            List<VendorSO> vendorSOs = new List<VendorSO>();

            // Details are fetched for all sub-contracts at once, each with its test details,
            // source sample and sub-contract sample.
            if (extendedItems != null && extendedItems.Contains("SubContractSampleDetail"))
            {
                subcontractSampleDetailSOs = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractIDExtended(
                    subContracts.Select(s => s.SubContractID.ToString()).ToList(),
                    new List<string>()
                    {
                        "SubContractTestDetail",
                        "SourceSample",
                        "SubContractSample"
                    });
            }

            if (extendedItems != null && extendedItems.Contains("SubContractJob"))
            {
                List<long> jobIDList = new List<long>();

                // Jobs depend on sample details, so details are fetched here when they were not
                // requested; they are then used only for job IDs and are not attached.
                if (!extendedItems.Contains("SubContractSampleDetail"))
                {
                    subcontractSampleDetailSOs = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractIDExtended(subContracts.Select(s => s.SubContractID.ToString()).ToList(),
                        new List<string>()
                        {
                            "SubContractTestDetail",
                            "SourceSample",
                            "SubContractSample"
                        });
                }

                if (subcontractSampleDetailSOs != null && subcontractSampleDetailSOs.Count > 0)
                {
                    foreach (SubContractSampleDetailSO subcontractSampleDetailSO in subcontractSampleDetailSOs)
                    {
                        // A detail with a null SubContractID is grouped under key 0, so it never
                        // matches a loaded sub-contract.
                        if (!subContractJobIDs_Dict.ContainsKey(subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0)))
                        {
                            subContractJobIDs_Dict.Add(subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0), new List<long>());
                        }

                        // Job IDs from OriginalSample and from SubContractSample are both
                        // gathered, with no duplicates per sub-contract or overall. For example, a
                        // detail of sub-contract 3 with OriginalSample job 10 and
                        // SubContractSample job 11 gives dict[3] = [10, 11] and jobIDList = [10,
                        // 11].
                        if (subcontractSampleDetailSO.OriginalSample != null)
                        {
                            if (!subContractJobIDs_Dict[subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0)].Contains(subcontractSampleDetailSO.OriginalSample.JobID))
                            {
                                subContractJobIDs_Dict[subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0)].Add(subcontractSampleDetailSO.OriginalSample.JobID);
                            }

                            if (!jobIDList.Contains(subcontractSampleDetailSO.OriginalSample.JobID))
                            {
                                jobIDList.Add(subcontractSampleDetailSO.OriginalSample.JobID);
                            }
                        }

                        if (subcontractSampleDetailSO.SubContractSample != null)
                        {
                            if (!subContractJobIDs_Dict[subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0)].Contains(subcontractSampleDetailSO.SubContractSample.JobID))
                            {
                                subContractJobIDs_Dict[subcontractSampleDetailSO.SubContractID.GetValueOrDefault(0)].Add(subcontractSampleDetailSO.SubContractSample.JobID);
                            }

                            if (!jobIDList.Contains(subcontractSampleDetailSO.SubContractSample.JobID))
                            {
                                jobIDList.Add(subcontractSampleDetailSO.SubContractSample.JobID);
                            }
                        }
                    }
                }

                // The job service is called once, and only when at least one job ID was found.
                if(jobIDList != null && jobIDList.Count > 0)
                {
                    jobs = new JobService().GetManyJob(jobIDList);
                }
            }

            if (extendedItems != null && extendedItems.Contains("SubContractCaveat"))
            {
                // One caveat call covers all sub-contracts, using their IDs as text.
                subContractObjectToCaveats = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("SubContract", subContracts.Select(s => s.SubContractID.ToString()).ToList());
            }

            // Vendor IDs come from external records with a RecordID, narrowed to int, and
            // GetManyVendor is called even when the list is empty.
            List<int> vendorIDList = subContracts.Where(s => s.Type == "External" && s.RecordID != null).Select(s => (int)s.RecordID.Value).ToList();
            vendorSOs = new VendorService().GetManyVendor(vendorIDList);
            

            foreach (SubContract subContract in subContracts)
            {
                SubContractSO subContractSO = new SubContractSO();
                TranslateSubContractBusinessEntityToServiceObject(subContract, ref subContractSO);

                // With a null extendedItems every branch below is skipped, including the vendor,
                // so only scalar fields are returned.
                if (extendedItems != null)
                {
                    if (extendedItems.Contains("SubContractSampleDetail"))
                    {
                        // Where never returns null, so a sub-contract without details gets an
                        // empty list, not null.
                        IEnumerable<SubContractSampleDetailSO> subcontractSampleDetailSOs_filtered = subcontractSampleDetailSOs.Where(s => s.SubContractID == subContract.SubContractID);
                        if (subcontractSampleDetailSOs_filtered != null)
                        {
                            subContractSO.SubContractSampleDetailSOs = new List<SubContractSampleDetailSO>(subcontractSampleDetailSOs_filtered);
                        }
                    }

                    List<long> jobIDs_filtered;
                    // A sub-contract with no details has no dictionary entry, so its
                    // SubContractJobSOs is left untouched.
                    if (extendedItems.Contains("SubContractJob") && subContractJobIDs_Dict.TryGetValue(subContract.SubContractID, out jobIDs_filtered))
                    {
                        subContractSO.SubContractJobSOs = new List<JobSO>();
                        foreach (long jobID in jobIDs_filtered)
                        {
                            // Job IDs the job service did not return are skipped rather than added
                            // as null.
                            JobSO job = jobs?.Find(j => j.JobID == jobID);
                            if (job != null)
                            {
                                subContractSO.SubContractJobSOs.Add(job);
                            }
                        }
                    }

                    if(subContract.Type == "External")
                    {
                        if (subContract.RecordID != null)
                        {
                            // Find returns null when the vendor service did not return that ID.
                            subContractSO.VendorSO = vendorSOs?.Find(v => v.VendorID == (int)subContract.RecordID.Value);
                        }
                    }

                    if (extendedItems.Contains("SubContractCaveat"))
                    {
                        // Takes the first caveat whose BelongsTo is "SubContract" and whose
                        // RecordID equals this sub-contract's ID as text.
                        subContractSO.SubContractCaveatSO = subContractObjectToCaveats?.Find(c => c.BelongsTo == "SubContract" && c.RecordID == subContract.SubContractID.ToString());
                    }
                }

                SubContractSOs.Add(subContractSO);
            }
            // The result keeps the order of the input entities, with one service object for each.
            return SubContractSOs;
        }
        #endregion
    }
}
