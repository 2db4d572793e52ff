/*
 * Gathers subcontract-related data into a SubContractDataItemWrapperSO for the caller by combining
 * searches on other services with helper lookups in this partial class. GetSubContractMasterData
 * loads reference lists, and GetSubContractSampleDataItem loads those same lists plus data for the
 * selected samples. GetSubContractExtendedData chains its lookups so that each one uses results
 * from the one before, and GetManySubContractSampleDetailBySourceSampleIDs works from source
 * sample IDs out to subcontract detail rows, samples and subcontracts. No state is shared between
 * calls: each method creates a new wrapper and new service instances. In all four methods any
 * exception is logged and rethrown.
 */
using BraveNor.LIMS.BusinessLogic;
using BraveNor.LIMS.BusinessLogic.Includes;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BraveNor.LIMS.ServicesLibrary
{
   public partial class DataItemWrapperService
    {
        #region SubContract

        /// <summary>
        /// Fills five reference lists. locationID is used only in the prep admin search, as the
        /// third search string. divisionID sits at index 1 of SearchInts in the email template,
        /// caveat and vendor searches. The searches read positional arrays, so moving an entry or
        /// resizing an array changes which slot a value fills.
        /// </summary>
        public SubContractDataItemWrapperSO GetSubContractMasterData(int locationID, short divisionID)
        {
            // A failure in any one of the five lookups aborts the whole result; no partially
            // filled wrapper is returned.
            try
            {
                // Object initializer assignments run in the order written, so the five service
                // calls run one after another before the wrapper is returned.
                return new SubContractDataItemWrapperSO
                {
                    #region 1. Capacity Unit Reference

                    CapacityUnitSOList = GetUnitByCategoryName("Unit Container"),

                    #endregion

                    #region 2. PrepAdmin - SubContractorEmailSOList

                    SubContractorEmailSOList = new CommonService().PrepAdminSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[4],
                        SearchStrings
                            = new string[]
                            {
                                "SubContractor_Email",
                                "PrepAdminID",
                                locationID.ToString()
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 3. EmailTemplate

                    EmailTemplateSOList = new EmailTemplateService().EmailTemplateSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[]
                            {
                                null,
                                null,
                                null,
                                "EmailTemplateID"
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 4. Caveat- SubContractReasonCaveat.

                    SubContractReasonCaveatSOList = new CaveatService().CaveatSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[]
                            {
                                null,
                                null,
                                "Sub Contract",
                                null,
                                null,
                                null
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 5. Vendor

                    VendorSOList = new VendorService().VendorSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[] { null, null, null, null, null, null, null, null },
                        SearchObjects
                            = new object[] { true, null, null }
                    }),

                    #endregion
                };
            }
            catch (Exception ex)
            {
                // The log text ends with the namespace of the reflected type, not the method name,
                // so messages from all four methods here look alike apart from the exception
                // itself.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> " + MethodBase.GetCurrentMethod().ReflectedType.Namespace, ex);
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers still see the failure after it has been logged.
                throw;
            }
        }


        /// <summary>
        /// Repeats the five reference lookups of GetSubContractMasterData and then adds sample tab
        /// data for selectedSampleIDs. The IDs are joined with commas for the container, storage
        /// regime and test lookups, so [10, 11] becomes "10,11". An empty list becomes an empty
        /// string, and a null list makes string.Join throw, which the catch logs and rethrows.
        /// </summary>
        public SubContractDataItemWrapperSO GetSubContractSampleDataItem(int locationID, short divisionID, List<long> selectedSampleIDs)
        {
            // Any failure in the initializer or in the follow-up caveat and source system steps is
            // logged and rethrown.
            try
            {
                // Steps 11 and 12 below read AllSampleTestSOList from this object, so the
                // initializer must complete first.
                var subContractDataItemWrapperSO = new SubContractDataItemWrapperSO
                {
                    #region 1. Capacity Unit Reference

                    CapacityUnitSOList = GetUnitByCategoryName("Unit Container"),

                    #endregion

                    #region 2. PrepAdmin - SubContractorEmailSOList

                    SubContractorEmailSOList = new CommonService().PrepAdminSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[4],
                        SearchStrings
                            = new string[]
                            {
                                "SubContractor_Email",
                                "PrepAdminID",
                                locationID.ToString()
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 3. EmailTemplate

                    EmailTemplateSOList = new EmailTemplateService().EmailTemplateSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[]
                            {
                                null,
                                null,
                                null,
                                "EmailTemplateID"
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 4. Caveat- SubContractReasonCaveat.

                    SubContractReasonCaveatSOList = new CaveatService().CaveatSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[]
                            {
                                null,
                                null,
                                "Sub Contract",
                                null,
                                null,
                                null
                            },
                        SearchObjects
                            = new object[] { true }
                    }),

                    #endregion

                    #region 5. Vendor

                    VendorSOList = new VendorService().VendorSearch(new WCFSearchParameter
                    {
                        SearchInts
                            = new int?[] { null, (int)divisionID, null, null, null, null, null, null, null, null, null, null },
                        SearchStrings
                            = new string[] { null, null, null, null, null, null, null, null },
                        SearchObjects
                            = new object[] { true, null, null }
                    }),

                    #endregion

                    // Sample Tab Data
                    #region 6. SampleToSpec.

                    SampleToSpecSOList = new SampleToSpecService().GetSampleToSpecsBySampleIDs(selectedSampleIDs),

                    #endregion

                    #region 7. SampleContainer.

                    SampleContainerSOList = GetSampleContainersByFields("SampleID", string.Join(",", selectedSampleIDs)),

                    #endregion

                    #region 8. JobStorageRegime

                    JobStorageRegimeSOList = GetManyJobStorageRegimesByFieldIDs("SampleID", string.Join(",", selectedSampleIDs)),

                    #endregion

                    #region 9. Test

                    AllSampleTestSOList = new TestService().GetManyTestBySampleIDs(string.Join(",", selectedSampleIDs), null),

                    #endregion

                    #region 10. SubContractReportTemplateSettingNVSDSOs

                    SubContractReportTemplateSettingNVSDSOs = new NameValueSetService().GetNameValueSetDetailByNameValueTypeAndName((int)NameValueSetService.NameValueType.ReportTemplateSetting, "SubContract", null),

                    #endregion
                };

                #region 11. Source Test ObjectToCaveat

                // Caveats for source tests are queried only when at least one test was found for
                // the selected samples. Each TestID becomes a string record ID, so 42 becomes
                // "42", and the lookup is made under the "Test" category.
                if (subContractDataItemWrapperSO.AllSampleTestSOList != null && subContractDataItemWrapperSO.AllSampleTestSOList.Count > 0)
                {
                    var sourceTestObjectToCaveatSOList = new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("Test",
                        subContractDataItemWrapperSO.AllSampleTestSOList.Select(t => t.TestID.ToString()).ToList());

                    // When nothing is returned, SourceTestObjectToCaveatSOList keeps the value the
                    // wrapper starts with.
                    if (sourceTestObjectToCaveatSOList != null && sourceTestObjectToCaveatSOList.Count() > 0)
                    {
                        // Copies the returned sequence into a new List so the wrapper holds a
                        // list, not the service's enumerable.
                        subContractDataItemWrapperSO.SourceTestObjectToCaveatSOList =
                            new List<ObjectToCaveatSO>(sourceTestObjectToCaveatSOList);
                    }
                }

                #endregion

                #region 12. SourceSystem

                // Source systems are not filtered by location, division or sample. Only
                // SearchObjects[0] is set to true, and the other arrays are sized but left all
                // null.
                subContractDataItemWrapperSO.SourceSystemSOs = new SourceSystemService().SourceSystemSearch(new WCFSearchParameter
                {
                    SearchObjects
                        = new object[] { true },
                    SearchInts
                        = new int?[5],
                    SearchStrings
                        = new string[3],
                    SearchBigInts
                        = new long?[1]
                });

                #endregion

                // Lists whose lookups were skipped stay at their initial values on the returned
                // wrapper.
                return subContractDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> " + MethodBase.GetCurrentMethod().ReflectedType.Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the subcontract samples and their containers first. Storage regimes are then
        /// looked up by container ID, tests by the loaded samples, and notes by the tests. Each
        /// later step checks the result of the earlier one, so changing the order leaves later
        /// lists unset. Jobs come separately from jobIDList.
        /// </summary>
        public SubContractDataItemWrapperSO GetSubContractExtendedData(List<long> subContractSampleIDList, int subContractTestMessageNoteTypeID, List<long> jobIDList)
        {
            // A failure in any chained lookup aborts the method; the catch logs it and rethrows.
            try
            {
                var subContractDataItemWrapperSO = new SubContractDataItemWrapperSO
                {
                    SubContractSampleSOList = GetSamplesBySampleIDs(subContractSampleIDList),
                    SubContractSampleContainerSOList = GetSampleContainersByFields("SampleID", string.Join(",", subContractSampleIDList))
                };
                // Storage regimes are keyed by field "SampleContainer" with container IDs, not
                // sample IDs. For example, containers 5 and 7 give "5,7".
                if (subContractDataItemWrapperSO.SubContractSampleContainerSOList != null && subContractDataItemWrapperSO.SubContractSampleContainerSOList.Count > 0)
                {
                    subContractDataItemWrapperSO.SubContractJobStorageRegimeSOList = GetManyJobStorageRegimesByFieldIDs("SampleContainer", 
                                                                                    string.Join(",", subContractDataItemWrapperSO.SubContractSampleContainerSOList?.Select(s => s.SampleContainerID)));
                }
                // Tests are fetched only when samples were found.
                if (subContractDataItemWrapperSO.SubContractSampleSOList != null && subContractDataItemWrapperSO.SubContractSampleSOList.Count > 0)
                {
                    subContractDataItemWrapperSO.SubContractTestSOList =  GetTestsBySamples(subContractDataItemWrapperSO.SubContractSampleSOList);
                }

                // Depends on the test step above having run. If no tests were loaded,
                // SubContractTestNoteSOList stays unset.
                if (subContractDataItemWrapperSO.SubContractTestSOList != null && subContractDataItemWrapperSO.SubContractTestSOList.Count > 0)
                {
                    List<string> belongsToRecIDAndIDTypeList = new List<string>();

                    foreach (var test in subContractDataItemWrapperSO.SubContractTestSOList)
                    {
                        // Each key has the form "Test.{TestID}", for example "Test.42". It is
                        // matched on the "BelongsTo" field, and the filter narrows the notes to
                        // the given note type, for example "NoteTypeID=3".
                        belongsToRecIDAndIDTypeList.Add($"Test.{test.TestID}");
                    }

                    subContractDataItemWrapperSO.SubContractTestNoteSOList = GetManyNotesByField(belongsToRecIDAndIDTypeList,
                        "BelongsTo", $"NoteTypeID={subContractTestMessageNoteTypeID}");
                }

                // jobIDList is checked for null and empty before use. subContractSampleIDList, by
                // contrast, is passed to the lookups and to string.Join without a check.
                if (jobIDList != null && jobIDList.Count > 0)
                {
                    subContractDataItemWrapperSO.SubContractJobSOList = new JobService().GetManyJob(jobIDList);
                }

                // The wrapper is returned with only the lists whose lookups ran.
                return subContractDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> " + MethodBase.GetCurrentMethod().ReflectedType.Namespace, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns an empty wrapper, with no service calls, when sourceSampleIDs is null or empty.
        /// Otherwise it loads the subcontract detail rows for those source samples, then the
        /// subcontract samples and subcontracts the rows point to.
        /// </summary>
        public SubContractDataItemWrapperSO GetManySubContractSampleDetailBySourceSampleIDs(List<long> sourceSampleIDs)
        {
            // Any failure in the detail, sample or subcontract lookups is logged and rethrown.
            try
            {
                // The wrapper is created before the input check so that every path returns an
                // object, never null.
                var subContractDataItemWrapperSO = new SubContractDataItemWrapperSO();
                if (sourceSampleIDs != null && sourceSampleIDs.Count > 0)
                {
                    // Source sample IDs are passed as strings, so 100 becomes "100".
                    var subContractSampleDetailSOList = new SubContractSampleDetailService()
                        .GetManySubContractSampleDetailBySourceSampleID(sourceSampleIDs.Select(s => s.ToString()).ToList());

                    if (subContractSampleDetailSOList != null && subContractSampleDetailSOList.Count() > 0)
                    {
                        // Copies the detail rows into a List on the wrapper before the derived
                        // lookups run.
                        subContractDataItemWrapperSO.SubContractSampleDetailSOList = 
                            new List<SubContractSampleDetailSO>(subContractSampleDetailSOList);

                        // Rows without a SubContractSampleID are skipped. No Distinct is applied,
                        // so duplicate IDs from several rows are passed on as they are.
                        var subContractSampleIDList =
                            subContractSampleDetailSOList.Where(s => s.SubContractSampleID.HasValue).
                            Select(s => s.SubContractSampleID.Value).ToList();

                        // Runs even when no row had a subcontract sample ID, in which case it is
                        // given an empty list.
                        var subContractSampleSOList = new SampleService().GetManySamples(subContractSampleIDList);

                        // SubContractSampleSOList is set only when at least one sample comes back.
                        if (subContractSampleSOList != null && subContractSampleSOList.Count() > 0)
                        {
                            subContractDataItemWrapperSO.SubContractSampleSOList =
                                new List<SampleSO>(subContractSampleSOList);
                        }

                        // GetValueOrDefault(0) treats a null SubContractID as 0, so null, zero and
                        // negative IDs are all excluded by the greater-than-zero test.
                        var subContractIDList =
                            subContractSampleDetailSOList.Where(s => s.SubContractID.GetValueOrDefault(0) > 0).
                            Select(s => s.SubContractID.Value).ToList();

                        // Passes "SubContractCaveat" in the name list argument alongside the
                        // subcontract IDs. Like the sample lookup, this call runs even if the ID
                        // list is empty.
                        var subContractSOList = new SubContractService().GetManySubContract(subContractIDList, new List<string> { "SubContractCaveat" });

                        // SubContractSOList is set only when the search returns at least one
                        // subcontract.
                        if (subContractSOList != null && subContractSOList.Count() > 0)
                        {
                            subContractDataItemWrapperSO.SubContractSOList =
                                new List<SubContractSO>(subContractSOList);
                        }
                    }
                }
                // Detail rows that match nothing leave the samples and subcontracts lists at their
                // initial values.
                return subContractDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> " + MethodBase.GetCurrentMethod().ReflectedType.Namespace, ex);
                throw;
            }
        }
        #endregion


    }
}
