/*
 * Assembles a CommonDataItemWrapperSO by calling other services and this class's own lookup
 * methods, then returns it. The first method reads a list of item keys: a section runs when its
 * key or "LoadAll" is present, except SampleOP, SampleFood, SampleMMT and ClientMessage, which run
 * only when named, and the free-type settings, which run only under "LoadAll". Sections run top to
 * bottom and later ones read collections set by earlier ones, so Scheme, SchemeElement,
 * PreFormedHeader and test caveats need Test, sample-based sections need Sample, and ClientMessage
 * and JobSubContract need Job. The second method loads samples, results with spec limits and extra
 * units, and scheme elements from three ID lists. Both methods log any exception and rethrow it.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class DataItemWrapperService
    {
        #region Public Methods
        /// <summary>
        /// Bring all Entities By JobID.
        /// </summary>
        /// <returns></returns>
        public CommonDataItemWrapperSO GetManageSampleDataItemByJobID(long jobID, List<string> loadableDataItemList, short? divisionID = null, int? locationID = null)
        {
            // Every section sits in one try, so any failure stops the whole load, is logged and is
            // rethrown to the caller.
            try
            {
                // Sections that are skipped or find nothing leave their property as the
                // constructor left it, so callers must handle unset collections.
                CommonDataItemWrapperSO commonDataItemWrapperSO = new CommonDataItemWrapperSO();

                #region Job

                // Keys are matched with List.Contains, which is case-sensitive, so "job" would not
                // load the job; a null key list throws here and goes to the catch block.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Job"))
                {
                    commonDataItemWrapperSO.JobSO = new JobService().GetJobByID(jobID);
                }

                #endregion

                #region Sample

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Sample"))
                {
                    commonDataItemWrapperSO.SampleSOList = GetSamplesByJobID(jobID);

                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        // All sample IDs are gathered so that spec links come back in one call for
                        // the whole job rather than one call per sample.
                        List<long> sampleIDs = commonDataItemWrapperSO.SampleSOList.Select(s => s.SampleID).ToList();

                        //Manage Sample To SpecSO
                        List<SampleToSpecSO> sampleToSpecSOList = new SampleToSpecService().GetSampleToSpecsBySampleIDs(sampleIDs);
                        foreach (SampleSO sampleSO in commonDataItemWrapperSO.SampleSOList)
                        {
                            // The batch is filtered in memory for each sample; the ?. gives null
                            // when the batch is null, which the next check treats as no links.
                            // Example: samples 10 and 11 with links only for 10 give sample 10 its
                            // links and leave 11 unchanged.
                            IEnumerable<SampleToSpecSO> sampleToSpecSOListBySampleID = sampleToSpecSOList?.Where(obj => obj.SampleID == sampleSO.SampleID);
                            if (sampleToSpecSOListBySampleID != null && sampleToSpecSOListBySampleID.Count() > 0)
                            {
                                // The list is created only when there is something to add, and
                                // existing entries are kept because AddRange below appends.
                                if (sampleSO.SampleToSpecs == null)
                                {
                                    sampleSO.SampleToSpecs = new List<SampleToSpecSO>();
                                }

                                sampleSO.SampleToSpecs.AddRange(sampleToSpecSOListBySampleID);
                            }
                        }
                    }
                }

                #endregion

                #region Test

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Test"))
                {
                    // Must stay ahead of the PreFormedHeader, Scheme, SchemeElement and
                    // test-caveat sections, which all read TestSOList.
                    commonDataItemWrapperSO.TestSOList = GetTestsByJobID(jobID);
                }

                #endregion

                #region PreFormedHeader

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("PreFormedHeader"))
                {
                    // PrepReference values of tests that have one are what get passed to the
                    // header lookup; duplicates are kept, so tests with 5, null, 5 and 7 give [5,
                    // 5, 7]. If tests were not loaded, the ?. yields null and this section does
                    // nothing.
                    var testIDList = commonDataItemWrapperSO.TestSOList?.Where(test => test.PrepReference.HasValue).Select(test => test.PrepReference.Value);
                    if (testIDList != null && testIDList.Count() > 0)
                    {
                        commonDataItemWrapperSO.PreFormedHeaderSOList = new PreFormedHeaderService().GetManyPreFormedHeaderByIDIncludedDetail(testIDList.ToList());
                    }
                }

                #endregion

                #region Result

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Result"))
                {
                    commonDataItemWrapperSO.ResultSOList = GetResultsByJobID(jobID);
                }

                #endregion

                #region Scheme

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Scheme"))
                {
                    if (commonDataItemWrapperSO.TestSOList != null && commonDataItemWrapperSO.TestSOList.Count() > 0)
                    {
                        // Distinct scheme IDs are joined with commas, so tests with SchemeID 3, 3
                        // and 8 give "3,8".
                        var schemeIDs = string.Join(",", commonDataItemWrapperSO.TestSOList.Select(obj => obj.SchemeID).Distinct());
                        commonDataItemWrapperSO.SchemeSOList = GetSchemesBySchemeIDs(schemeIDs);
                    }
                }

                #endregion

                #region SchemeElement

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("SchemeElement"))
                {
                    if (commonDataItemWrapperSO.TestSOList != null && commonDataItemWrapperSO.TestSOList.Count() > 0)
                    {
                        var schemeIDs = string.Join(",", commonDataItemWrapperSO.TestSOList.Select(obj => obj.SchemeID).Distinct());
                        // Rebuilds the same joined string as the Scheme section, so elements can
                        // be loaded without the schemes themselves.
                        commonDataItemWrapperSO.SchemeElementSOList = GetSchemeElementsBySchemeIDs(schemeIDs);
                    }
                }

                #endregion

                #region SampleOP

                // "LoadAll" does not trigger this section; only the explicit "SampleOP" key does.
                if (loadableDataItemList.Contains("SampleOP"))
                {
                    commonDataItemWrapperSO.SampleOPSOList = new SampleOPService().GetManySampleOPByJobID(jobID);
                    // Documents are copied onto the OP rows only when samples were loaded in this
                    // same call.
                    if (commonDataItemWrapperSO.SampleSOList != null)
                    {
                        foreach (var sampleOPSO in commonDataItemWrapperSO.SampleOPSOList)
                        {
                            var sampleSO = commonDataItemWrapperSO.SampleSOList?.Find(sampleSO => sampleSO.SampleID == sampleOPSO.SampleID);
                            // With no matching sample the row's DocumentSOs becomes null,
                            // replacing whatever the service returned for it.
                            sampleOPSO.DocumentSOs = sampleSO?.DocumentSOs;
                        }
                    }
                }

                #endregion

                #region SampleFood

                if (loadableDataItemList.Contains("SampleFood"))
                {
                    // The only value set is jobID in the second slot of SearchBigInts; every other
                    // slot is null, and what each position means is decided by SampleFoodSearch.
                    WCFSearchParameter wcfSearchParameter = new WCFSearchParameter()
                    {
                        SearchObjects = new object[4],
                        SearchInts = new int?[18],
                        SearchStrings = new string[16],
                        SearchBigInts = new long?[2] { null, jobID },
                        SearchDates = new DateTime?[2]
                    };
                    commonDataItemWrapperSO.SampleFoodSOList = new SampleFoodService().SampleFoodSearch(wcfSearchParameter);
                    if (commonDataItemWrapperSO.SampleFoodSOList != null)
                    {
                        foreach (var sampleFoodSO in commonDataItemWrapperSO.SampleFoodSOList)
                        {
                            // Unlike the SampleOP section this runs even if samples were not
                            // loaded; the ?. then gives null DocumentSOs to every row.
                            var sampleSO = commonDataItemWrapperSO.SampleSOList?.Find(sampleSO => sampleSO.SampleID == sampleFoodSO.SampleID);
                            sampleFoodSO.DocumentSOs = sampleSO?.DocumentSOs;
                        }
                    }
                }

                #endregion

                #region SampleMMT

                if (loadableDataItemList.Contains("SampleMMT"))
                {
                    commonDataItemWrapperSO.SampleMMTSOList = new SampleMMTService().GetManySampleMMTByJobID(jobID);
                    if (commonDataItemWrapperSO.SampleMMTSOList != null)
                    {
                        foreach (var sampleMMTSO in commonDataItemWrapperSO.SampleMMTSOList)
                        {
                            // Same document matching as the food rows: a row whose SampleID is not
                            // among the loaded samples ends with null DocumentSOs.
                            var sampleSO = commonDataItemWrapperSO.SampleSOList?.Find(sampleSO => sampleSO.SampleID == sampleMMTSO.SampleID);
                            sampleMMTSO.DocumentSOs = sampleSO?.DocumentSOs;
                        }
                    }
                }

                #endregion

                #region Sample Container and JobStorageRegime

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("SampleContainer"))
                {
                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        // IDs are joined with commas, e.g. "10,11,12", and the one string feeds
                        // both the container and storage-regime lookups on the SampleID field.
                        var sampleIDs = string.Join(",", commonDataItemWrapperSO.SampleSOList.Select(obj => obj.SampleID));
                        commonDataItemWrapperSO.SampleContainerSOList = GetSampleContainersByFields("SampleID", sampleIDs);
                        commonDataItemWrapperSO.JobStorageRegimeSOList = GetManyJobStorageRegimesByFieldIDs("SampleID", sampleIDs);
                    }
                }

                #endregion


                #region Locking For Samples

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("SampleObjectLocking"))
                {
                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        // Lock records are looked up by passing the sample IDs as a list of
                        // strings, with "RecordID" and "BelongsTo=Sample" as the other arguments.
                        var sampleIDs = commonDataItemWrapperSO.SampleSOList.Select(obj => obj.SampleID.ToString());
                        commonDataItemWrapperSO.SampleObjectLockingSOList = new ObjectLockingService().GetManyObjectLockingsByField(sampleIDs.ToList(), "RecordID", "BelongsTo=Sample");
                    }
                }

                #endregion

                #region Locking For Tests

                // Loaded under the "TestObjectToCaveat" key; it fetches caveat links for the job's
                // tests, identified by TestID as text.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("TestObjectToCaveat"))
                {
                    if (commonDataItemWrapperSO.TestSOList != null && commonDataItemWrapperSO.TestSOList.Count() > 0)
                    {
                        var testIDs = commonDataItemWrapperSO.TestSOList.Select(obj => obj.TestID.ToString());
                        commonDataItemWrapperSO.TestObjectToCaveatSOList = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("Test",
                            testIDs != null ? testIDs.ToList() : null);
                    }
                }

                #endregion

                #region JobClient

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("JobClient"))
                {
                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        var sampleIDs = string.Join(",", commonDataItemWrapperSO.SampleSOList.Select(obj => obj.SampleID));
                        // Client links are fetched for the job's samples, with "Sample" as the
                        // belongs-to value and the comma-joined sample IDs.
                        commonDataItemWrapperSO.JobClientSOList = new JobClientService().GetJobClientByBelongsToAndRecordID("Sample", sampleIDs);
                    }
                }

                #endregion

                #region Client Message

                // Needs the Job section to have run in this call; without a loaded job, no client
                // notes are fetched.
                if (loadableDataItemList.Contains("ClientMessage"))
                {
                    if (commonDataItemWrapperSO.JobSO != null)
                    {
                        // The relationship key has the form "Client.<ClientID>", e.g. ClientID 42
                        // gives "Client.42", searched in the BelongsTo field.
                        List<string> relationshipList = new List<string>() { string.Format("Client.{0}", commonDataItemWrapperSO.JobSO.ClientID) };
                        commonDataItemWrapperSO.ClientMessageNoteSOList = GetManyNotesByField(relationshipList, "BelongsTo", "");
                    }
                }

                #endregion

                #region Manage table Free Type Setting

                // No individual key selects this section; only "LoadAll" does.
                if (loadableDataItemList.Contains("LoadAll"))
                {
                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        // ClientIDs are passed per sample without removing duplicates, so three
                        // samples of client 4 pass [4, 4, 4].
                        commonDataItemWrapperSO.FreeTypeOnSettingList = GetFreeTypeSettings(commonDataItemWrapperSO.SampleSOList.Select(s => s.ClientID).ToList(), null);
                    }
                }

                #endregion


                #region SubContracts

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("JobSubContract"))
                {
                    if (commonDataItemWrapperSO.JobSO != null)
                    {
                        // Subcontracts are found by the loaded job's division, location and name,
                        // not by the jobID argument.
                        commonDataItemWrapperSO.JobSubContractSOList = GetSubContractsByJobName(commonDataItemWrapperSO.JobSO.DivisionID, commonDataItemWrapperSO.JobSO.LocationID, commonDataItemWrapperSO.JobSO.JobName);
                    }
                }

                #endregion


                #region Sub Contract

                // Three stages: subcontract details where the job's samples are the source, the
                // subcontracts and samples those details point to, and the reverse lookup for job
                // samples that are themselves subcontract samples.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("SubContract"))
                {
                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        var sourceSampleIDs = commonDataItemWrapperSO.SampleSOList.Select(obj => obj.SampleID.ToString());

                        commonDataItemWrapperSO.SubContractSampleDetailSOList = new SubContractSampleDetailService().GetManySubContractSampleDetailBySourceSampleID(sourceSampleIDs != null ? sourceSampleIDs.ToList() : null);
                    }

                    // This check sits outside the block above, so when samples were not loaded it
                    // sees the property as the constructor left it.
                    if (commonDataItemWrapperSO.SubContractSampleDetailSOList != null && commonDataItemWrapperSO.SubContractSampleDetailSOList.Count() > 0)
                    {
                        // Subcontract IDs are de-duplicated, e.g. details with 7, 7 and 9 give [7,
                        // 9], and the relationship names ask for detail and caveat data to come
                        // with each subcontract.
                        IEnumerable<long> subContractIDs = commonDataItemWrapperSO.SubContractSampleDetailSOList.Where(obj => obj.SubContractID.HasValue).Select(obj => obj.SubContractID.Value).Distinct();
                        List<string> relationshipList = new List<string>() {
                            "SubContractSampleDetail", "SubContractCaveat"
                        };
                        commonDataItemWrapperSO.SubContractSOList = new SubContractService().GetManySubContract(subContractIDs != null ? subContractIDs.ToList() : null, relationshipList);

                        // Internal 
                        List<long> internalSampleIDs = commonDataItemWrapperSO.SubContractSampleDetailSOList.Where(obj => obj.ExternalSampleID.HasValue).Select(obj => obj.ExternalSampleID.Value).ToList();
                        // External 
                        List<long> externalSampleIDs = commonDataItemWrapperSO.SubContractSampleDetailSOList.Where(obj => obj.SourceSampleID.HasValue).Select(obj => obj.SourceSampleID.Value).ToList();
                        // ExternalSampleID values come first, then SourceSampleID values, without
                        // de-duplication; details (source 10, external 50) and (source 11, none)
                        // give [50, 10, 11], fetched in one call.
                        List<long> sampleIDs = new List<long>();
                        if (internalSampleIDs != null && internalSampleIDs.Count() > 0)
                        {
                            sampleIDs.AddRange(internalSampleIDs);
                        }
                        if (externalSampleIDs != null && externalSampleIDs.Count() > 0)
                        {
                            sampleIDs.AddRange(externalSampleIDs);
                        }

                        // Each Find below searches only this batch, so an ID that was not merged
                        // into sampleIDs above finds no sample.
                        List<SampleSO> allSampleSOList = new SampleService().GetManySamples(sampleIDs);

                        if (commonDataItemWrapperSO.SubContractSampleSOList == null)
                        {
                            commonDataItemWrapperSO.SubContractSampleSOList = new List<SampleSO>();
                        }

                        // Each subcontract is paired with its own details by SubContractID before
                        // samples are attached.
                        foreach (var subContract in commonDataItemWrapperSO.SubContractSOList)
                        {
                            // The comparison is exact, so any other Type value, including a
                            // different letter case, is handled as not internal.
                            bool isInternalSubContract = subContract.Type == "Internal";

                            foreach (var subContractSampleDetail in commonDataItemWrapperSO.SubContractSampleDetailSOList.Where(obj => obj.SubContractID == subContract.SubContractID))
                            {
                                var subContractSample = allSampleSOList?.Find(sample => sample.SampleID == subContractSampleDetail.OriginalSampleID);
                                // Find returns the same instance from the batch for a given ID, so
                                // the Contains check stops a sample reached through several
                                // details from being added twice.
                                if (subContractSample != null && !commonDataItemWrapperSO.SubContractSampleSOList.Contains(subContractSample))
                                {
                                    commonDataItemWrapperSO.SubContractSampleSOList.Add(subContractSample);
                                }

                                if (isInternalSubContract)
                                {
                                    // Only internal subcontracts get SubContractSample, matched on
                                    // ExternalSampleID; other details keep what the service
                                    // returned.
                                    subContractSampleDetail.SubContractSample = allSampleSOList?.Find(sample => sample.SampleID == subContractSampleDetail.ExternalSampleID);
                                }

                                // OriginalSample is set for every detail, matched on
                                // SourceSampleID, and becomes null when the batch has no match.
                                subContractSampleDetail.OriginalSample = allSampleSOList.Find(sample => sample.SampleID == subContractSampleDetail.SourceSampleID);
                            }
                        }

                        #region Sample Container And JobStorageRegime in SubContract

                        if (commonDataItemWrapperSO.SubContractSampleSOList != null && commonDataItemWrapperSO.SubContractSampleSOList.Count() > 0)
                        {
                            // Uses the same container and storage-regime lookups as the job's own
                            // samples, but keyed on the collected subcontract samples.
                            var sampleIDs2 = string.Join(",", commonDataItemWrapperSO.SubContractSampleSOList.Select(obj => obj.SampleID));
                            commonDataItemWrapperSO.SubContractSampleConteinerSOList = GetSampleContainersByFields("SampleID", sampleIDs2);
                            commonDataItemWrapperSO.SubContractJobStorageRegimeSOList = GetManyJobStorageRegimesByFieldIDs("SampleID", sampleIDs2);
                        }

                        #endregion

                    }

                    if (commonDataItemWrapperSO.SampleSOList != null && commonDataItemWrapperSO.SampleSOList.Count() > 0)
                    {
                        // Only samples whose IsSubContractSample is exactly "T" count as having
                        // come from another job's subcontract.
                        List<string> subContractSampleIDList = commonDataItemWrapperSO.SampleSOList.Where(obj => obj.IsSubContractSample == "T").Select(obj => obj.SampleID.ToString()).ToList();
                        if (subContractSampleIDList != null && subContractSampleIDList.Count > 0)
                        {
                            commonDataItemWrapperSO.SubContractSampleDetailSOForOriginatorList = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractSampleID(
                            subContractSampleIDList, null);
                        }

                        // The property is set only inside the block above, so with no flagged
                        // samples it stays as the constructor left it.
                        if (commonDataItemWrapperSO.SubContractSampleDetailSOForOriginatorList != null && commonDataItemWrapperSO.SubContractSampleDetailSOForOriginatorList.Count() > 0)
                        {
                            // Internal
                            IEnumerable<long?> originatorSampleIDs = commonDataItemWrapperSO.SubContractSampleDetailSOForOriginatorList.Where(obj => obj.SourceSampleID.HasValue).Select(obj => obj.SourceSampleID);
                            // Value is read only after the HasValue filter, so no null reaches the
                            // sample lookup.
                            List<long> originatorSampleIDList = originatorSampleIDs.Select(s => s.Value).ToList();
                            commonDataItemWrapperSO.OriginatorSampleSOList = new SampleService().GetManySamples(originatorSampleIDList);

                            // External
                            IEnumerable<long> subContractIDs = commonDataItemWrapperSO.SubContractSampleDetailSOForOriginatorList.Where(obj => obj.SubContractID.HasValue).Select(obj => obj.SubContractID.Value).Distinct();
                            List<long> subContractIDList = subContractIDs.ToList();
                            // Called without a relationship list, unlike the earlier subcontract
                            // fetch, so only the subcontracts themselves are requested.
                            commonDataItemWrapperSO.SubContractSOForOriginatorList = new SubContractService().GetManySubContract(subContractIDList);

                        }
                    }

                }

                #endregion

                // Only the sections that were requested and found data are filled in.
                return commonDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                // Logs before the bare throw, which rethrows the same exception with its original
                // stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Load subcontract creation dependent data which used in subcontract sample creation,result creation and scheme creation.
        /// </summary>
        /// <returns></returns>
        public CommonDataItemWrapperSO GetSubContractCreationData(List<long> jobIDs, List<long> testIDs, List<int> schemeIDs)
        {
            try
            {
                // A fresh wrapper each call; only SampleSOList, ResultSOList,
                // ResultSpecLimitSOList, ResultAdditionalUnitSOList and SchemeElementSOList can be
                // set here.
                CommonDataItemWrapperSO commonDataItemWrapperSO = new CommonDataItemWrapperSO();

                #region Sample

                // Each ID list is optional: null or empty skips its section without error.
                if (jobIDs != null && jobIDs.Count > 0)
                {
                    commonDataItemWrapperSO.SampleSOList = new SampleService().GetManySamplesByJobID(jobIDs);
                }

                #endregion

                #region Results

                if (testIDs != null && testIDs.Count > 0)
                {
                    // Test IDs are joined with commas, e.g. [1, 2] becomes "1,2".
                    commonDataItemWrapperSO.ResultSOList = new ResultService().GetResultsByTestIDs((string.Join(",", testIDs)));
                }

                // Runs only on results loaded just above, so spec limits and extra units are
                // skipped whenever no test IDs were given or none had results.
                if (commonDataItemWrapperSO.ResultSOList != null && commonDataItemWrapperSO.ResultSOList.Count > 0)
                {
                    commonDataItemWrapperSO.ResultSpecLimitSOList = new ResultSpecLimitService().GetManyResultSpecLimitByResultID(
                            commonDataItemWrapperSO.ResultSOList.Select(s => s.ResultID.ToString()).ToList(),
                            null);

                    var sr = commonDataItemWrapperSO.ResultSOList.Select(r => r.ResultID.ToString());
                    // ResultIDs go in as strings, with "ResultID" as the field name and an empty
                    // string as the last argument.
                    commonDataItemWrapperSO.ResultAdditionalUnitSOList = new ResultAdditionalUnitService().GetManyResultAdditionalUnitsByField(
                        sr.ToList(),
                         "ResultID", ""
                    );
                }

                #endregion

                #region Schemes

                if (schemeIDs != null && schemeIDs.Count > 0)
                {
                    // Only scheme elements are loaded; SchemeSOList stays as the constructor left
                    // it.
                    commonDataItemWrapperSO.SchemeElementSOList = new SchemeService().GetManySchemesElementsBySchemeIDs(string.Join(",", schemeIDs));
                }

                #endregion

                return commonDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                // Same handling as the first method: log, then rethrow unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
    }
}
