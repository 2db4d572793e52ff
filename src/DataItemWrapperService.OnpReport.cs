/*
 * Assembles the data an ONP report needs for one job: the job's samples, optionally narrowed by
 * sample category for the Oilphase division, followed by twelve loader actions run through
 * Parallel.Invoke. The samples are chosen first because the test, result, spec and sample-to-spec
 * loaders all read that list. The other loaders need only the job, division or location IDs. Each
 * loader fills its own properties of the single wrapper object, and naming its key in
 * dataItemsToExclude skips it. Any failure is logged and rethrown to the caller.
 */
#region NameSpaces

using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    #region DataItemWrapperService

    /// <summary>
    /// Represents the Data Item Wrapper Service.
    /// </summary>
    public partial class DataItemWrapperService
    {
        /// <summary>
        /// Gets the ONP Report Data Item Wrapper by Job ID.
        /// </summary>
        /// <param name="jobID">The Job ID.</param>
        /// <param name="divisionID">The Division ID.</param>
        /// <param name="selectedDivisionID">The Selected Division ID.</param>
        /// <param name="locationID">The Location ID.</param>
        /// <param name="selectedLocationID">The Selected Location ID.</param>
        /// <param name="sampleCategoriesToExclude">The Sample Categories to Exclude.</param>
        /// <param name="dataItemsToExclude">The Data Items to Exclude.</param>
        /// <returns>The ONP Report Data Item Wrapper.</returns>
        public ONPReportDataItemWrapperSO GetONPReportDataItemByJobID(long jobID, short? divisionID, short? selectedDivisionID = null, int? locationID = null, int? selectedLocationID = null, List<string> sampleCategoriesToExclude = null, List<string> dataItemsToExclude = null)
        {
            try
            {
                CommonService objComSer = new CommonService();
                ONPReportDataItemWrapperSO oNPReportDataItemWrapperSO = new ONPReportDataItemWrapperSO();


                // Every sample on the job. In the Oilphase branch these serve only as a lookup by
                // SampleID; otherwise they become the wrapper's sample list unchanged.
                List<SampleSO> sampleSOList = this.GetSamplesByJobID(jobID);

                // A null divisionID compares unequal under lifted equality, so null takes the else
                // branch. A null or empty exclusion list also takes the else branch, even for
                // Oilphase.
                if (divisionID == (int)Enumerators.Division.Oilphase && sampleCategoriesToExclude != null && sampleCategoriesToExclude.Count > 0)
                {
                    SampleOPService sampleOPService = new SampleOPService();
                    // Sample categories live on the SampleOPSO records, not on SampleSO. Each kept
                    // SampleOPSO is mapped back to its SampleSO by SampleID. If this lookup
                    // returns null or nothing, SampleSOList is not assigned on this path at all.
                    List<SampleOPSO> sampleOPSOList = sampleOPService.GetManySampleOPByJobID(jobID);
                    if (sampleOPSOList != null && sampleOPSOList.Count() > 0)
                    {
                        oNPReportDataItemWrapperSO.SampleSOList = new List<SampleSO>();
                        foreach (SampleOPSO sampleOP in sampleOPSOList)
                        {
                            // List.Contains uses exact, case-sensitive string equality. A sample
                            // whose category is null is therefore kept unless the exclusion list
                            // itself holds a null.
                            if (!sampleCategoriesToExclude.Contains(sampleOP.SampleCategory))
                            {
                                // A SampleOPSO with no matching SampleSO is dropped. The result
                                // follows the order of sampleOPSOList, and two SampleOPSO rows
                                // with the same SampleID would add the same SampleSO twice.
                                SampleSO sampleSO = sampleSOList != null ? sampleSOList.FirstOrDefault(s => s.SampleID == sampleOP.SampleID) : null;
                                if (sampleSO != null)
                                    oNPReportDataItemWrapperSO.SampleSOList.Add(sampleSO);
                            }
                        }
                    }
                }
                else
                {
                    oNPReportDataItemWrapperSO.SampleSOList = sampleSOList;
                }
                // Parallel.Invoke returns only after every action has finished, so the return
                // below sees all properties filled. The actions may run concurrently and in any
                // order. That is why each one writes only its own wrapper properties, while
                // SampleSOList, set before this call, is only read. An action that throws does not
                // stop the others; their exceptions are collected into an AggregateException.
                Parallel.Invoke(() =>
                    {
                        // Every action follows this pattern: its key in dataItemsToExclude, or an
                        // empty sample list, leaves its property untouched rather than setting an
                        // empty list.
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("Test"))
                        {
                            executeTask = false;
                        }
                        if (executeTask && oNPReportDataItemWrapperSO.SampleSOList != null && oNPReportDataItemWrapperSO.SampleSOList.Count() > 0)
                        {
                            oNPReportDataItemWrapperSO.TestSOList = this.GetTestsBySamples(oNPReportDataItemWrapperSO.SampleSOList);
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        // The "Result" key only suppresses this loader; the test loader above is
                        // governed separately by "Test".
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("Result"))
                        {
                            executeTask = false;
                        }
                        if (executeTask && oNPReportDataItemWrapperSO.SampleSOList != null && oNPReportDataItemWrapperSO.SampleSOList.Count() > 0)
                        {
                            oNPReportDataItemWrapperSO.ResultSOList = this.GetResultsBySamples(oNPReportDataItemWrapperSO.SampleSOList);
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("Spec"))
                        {
                            executeTask = false;
                        }
                        if (executeTask && oNPReportDataItemWrapperSO.SampleSOList != null && oNPReportDataItemWrapperSO.SampleSOList.Count() > 0)
                        {
                            // The specs found here include template specs. The full list is stored
                            // on the wrapper at the end, and links below are attached to its
                            // members.
                            List<SpecSO> specSOList = this.GetSpecsBySamples(oNPReportDataItemWrapperSO.SampleSOList);
                            if (specSOList != null && specSOList.Count() > 0)
                            {
                                // Keeps only specs whose Flags lack the TemplateSpec bit. A null
                                // Flags counts as zero, so such a spec is kept.
                                IEnumerable<SpecSO> specs = specSOList.Where(s => (s.Flags.GetValueOrDefault() & (long)Enumerators.SpecFlag.TemplateSpec) != (long)Enumerators.SpecFlag.TemplateSpec);
                                if (specs != null && specs.Count() > 0)
                                {
                                    DataItemWrapperService dataItemWrapperService = new DataItemWrapperService();
                                    // Looks up links from the non-template specs to template
                                    // specs. The spec IDs are passed as strings because the link
                                    // records hold their source and target IDs as strings.
                                    List<LinkTableSO> targetLinkTableSOList = dataItemWrapperService.GetLinkTableSOsByParameters(Enumerators.LinkTable.Spec.ToString(), Enumerators.LinkTable.TemplateSpec.ToString(), specs.Select(s => s.SpecID.ToString()).ToList());
                                    List<SpecSO> targetSpecSOList = null;
                                    if (targetLinkTableSOList != null && targetLinkTableSOList.Count() > 0)
                                    {
                                        // Each link's TargetID names a template spec, which is
                                        // fetched in one batch by SpecID.
                                        IEnumerable<string> targetLinkTableTargetIDList = targetLinkTableSOList.Select(l => l.TargetID);
                                        if (targetLinkTableTargetIDList != null && targetLinkTableTargetIDList.Count() > 0)
                                        {
                                            targetSpecSOList = new SpecService().GetManySpecsByField(targetLinkTableTargetIDList.ToList<string>(), Enumerators.SearchField.SpecID.ToString(), string.Empty, true);
                                        }

                                        if (targetSpecSOList != null && targetSpecSOList.Count > 0)
                                        {
                                            foreach (LinkTableSO templateSpecLinkTableSO in targetLinkTableSOList)
                                            {
                                                // Both sides are matched by comparing
                                                // SpecID.ToString() with the link's string IDs. A
                                                // link whose source or target spec was not found is
                                                // skipped.
                                                SpecSO sourceSpecSO = specSOList.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.SourceID);
                                                SpecSO targetSpecSO = targetSpecSOList.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.TargetID);
                                                if (sourceSpecSO != null && targetSpecSO != null)
                                                {
                                                    // Each match adds one entry to both lists together,
                                                    // so entries added here stay paired by position: the
                                                    // nth link added goes with the nth template spec
                                                    // added. A spec with several links gets several
                                                    // pairs, in link order.
                                                    if (sourceSpecSO.TemplateSpecLinkTableSOs == null)
                                                    {
                                                        sourceSpecSO.TemplateSpecLinkTableSOs = new List<LinkTableSO>();
                                                    }
                                                    sourceSpecSO.TemplateSpecLinkTableSOs.Add(templateSpecLinkTableSO);
                                                    if (sourceSpecSO.TemplateSpecSOs == null)
                                                    {
                                                        sourceSpecSO.TemplateSpecSOs = new List<SpecSO>();
                                                    }
                                                    sourceSpecSO.TemplateSpecSOs.Add(targetSpecSO);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Runs whenever the spec loader is not skipped, so SpecSOList is set
                            // even when GetSpecsBySamples returned null or an empty list.
                            oNPReportDataItemWrapperSO.SpecSOList = specSOList;
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("SampleToSpec"))
                        {
                            executeTask = false;
                        }
                        if (executeTask && oNPReportDataItemWrapperSO.SampleSOList != null && oNPReportDataItemWrapperSO.SampleSOList.Count() > 0)
                        {
                            oNPReportDataItemWrapperSO.SampleToSpecSOList = this.GetSampleToSpecsBySamples(oNPReportDataItemWrapperSO.SampleSOList);
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("JobReports"))
                        {
                            executeTask = false;
                        }
                        if(executeTask)
                        {
                            // Job reports and clients are keyed only by jobID, so unlike the
                            // sample-based loaders they run even when no samples were selected.
                            oNPReportDataItemWrapperSO.JobReportsSOList = this.GetJobReportsByJobID(jobID);
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("ReportingTemplate"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // The list starts empty, so when not excluded the property is never
                            // null, even if neither lookup returns anything.
                            oNPReportDataItemWrapperSO.ReportingTemplateSOList = new List<ReportingTemplateSO>();
                            // Templates for the given location come first, then global ones are
                            // appended.
                            List<ReportingTemplateSO> reportingTemplateSOList = this.GetReportingTemplatesByDivisionID(divisionID, locationID);
                            if (reportingTemplateSOList != null && reportingTemplateSOList.Count() > 0)
                            {
                                oNPReportDataItemWrapperSO.ReportingTemplateSOList.AddRange(reportingTemplateSOList);
                            }
                            // A null locationID is unequal to GLOBAL_LOCATION_ID under lifted
                            // comparison. So with no location, both the null-location lookup and
                            // the global lookup run.
                            if (locationID != GLOBAL_LOCATION_ID)
                            {
                                List<ReportingTemplateSO> globalReportingTemplateSOList = this.GetReportingTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);
                                if (globalReportingTemplateSOList != null && globalReportingTemplateSOList.Count() > 0)
                                {
                                    oNPReportDataItemWrapperSO.ReportingTemplateSOList.AddRange(globalReportingTemplateSOList);
                                }
                            }
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("EmailTemplate"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // Same ordering as the reporting templates: location-specific entries
                            // first, then global ones unless the location is already the global
                            // one.
                            oNPReportDataItemWrapperSO.EmailTemplateSOList = new List<EmailTemplateSO>();
                            List<EmailTemplateSO> emailTemplateSOList = this.GetEmailTemplatesByDivisionID(divisionID, locationID);
                            if(emailTemplateSOList != null && emailTemplateSOList.Count() > 0)
                            {
                                oNPReportDataItemWrapperSO.EmailTemplateSOList.AddRange(emailTemplateSOList);
                            }
                            if(locationID != GLOBAL_LOCATION_ID)
                            {
                                List<EmailTemplateSO> globalEmailTemplateSOList = this.GetEmailTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);
                                if(globalEmailTemplateSOList !=null && globalEmailTemplateSOList.Count() > 0)
                                {
                                    oNPReportDataItemWrapperSO.EmailTemplateSOList.AddRange(globalEmailTemplateSOList);
                                }
                            }
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("Client"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            oNPReportDataItemWrapperSO.ClientSOList = this.GetClientsForJobByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("ReportBatchEvent"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // These search arrays are positional and interpreted by
                            // ReportBatchEventService. Here only the job ID and the "Job" string
                            // are supplied; SearchInts is eleven nulls.
                            WCFSearchParameter searchReportBatchEvent = new WCFSearchParameter()
                            {
                                SearchObjects = new Object[] { null, true },
                                SearchInts = new int?[11],
                                SearchStrings = new String[] { null, null, "Job", null },
                                SearchBigInts = new long?[] { jobID }
                            };
                            // Asks for each batch event's related spec data to be loaded along
                            // with it.
                            List<String> includes = new List<string>
                            {
                                Enumerators.ReportBatchEventCode.Spec.ToString()
                            };
                            List<ReportBatchEventSO> reportBatchEventSOList = new ReportBatchEventService().ReportBatchEventSearch(searchReportBatchEvent, includes);
                            // Set to an empty list even when the search finds nothing.
                            // ReportBatchEventSO and ReportEventSOList stay unassigned in that
                            // case.
                            oNPReportDataItemWrapperSO.ExistingReportBatchEventSOList = new List<ReportBatchEventSO>();

                            if (reportBatchEventSOList != null && reportBatchEventSOList.Count > 0)
                            {
                                oNPReportDataItemWrapperSO.ExistingReportBatchEventSOList.AddRange(reportBatchEventSOList);
                                // The batch event with the highest ID is treated as current. For
                                // IDs 3, 7 and 5, the event with ID 7 is chosen.
                                oNPReportDataItemWrapperSO.ReportBatchEventSO = reportBatchEventSOList.OrderByDescending(r => r.ReportBatchEventID).FirstOrDefault();
                                Boolean executeEvent = true;
                                // "ReportEvent" is checked only inside the batch-event loader.
                                // Excluding "ReportBatchEvent" therefore also suppresses report
                                // events, whatever this key says.
                                if (dataItemsToExclude != null && dataItemsToExclude.Contains("ReportEvent"))
                                {
                                    executeEvent = false;
                                }
                                if (executeEvent)
                                {
                                    // The chosen batch event's ID goes in the second SearchInts
                                    // slot. The other slots stay null, and "ReportEventID" fills
                                    // the fifth string slot.
                                    WCFSearchParameter searchReportEvent = new WCFSearchParameter()
                                    {
                                        SearchObjects = new Object[] { null },
                                        SearchInts = new int?[] { null, oNPReportDataItemWrapperSO.ReportBatchEventSO.ReportBatchEventID, null, null, null, null, null, null, null, null, null },
                                        SearchStrings = new String[] { null, null, null, null, "ReportEventID" },
                                        SearchBigInts = new long?[] { null }
                                    };
                                    List<String> reportEventIncludes = new List<string>
                                    {
                                        Enumerators.ReportEventCode.ReportEventItem.ToString(),
                                        Enumerators.ReportEventCode.ReportEventOrder.ToString(),
                                        Enumerators.ReportEventCode.Spec.ToString()
                                    };
                                    // Fetches the report events of the latest batch only, with
                                    // their items, order and spec data included.
                                    oNPReportDataItemWrapperSO.ReportEventSOList = new ReportEventService().ReportEventSearch(searchReportEvent, reportEventIncludes);
                                }
                            }
                        }
                    },
                    () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("Signature"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // Unlike the template loaders, this uses the selected division and
                            // location rather than divisionID and locationID, filtered to the
                            // Signatory role.
                            oNPReportDataItemWrapperSO.SignatureSOList = this.GetUserToRoles(selectedDivisionID, selectedLocationID, (int)Enumerators.Role.Signatory);
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("ReportLayout"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // The order is the reverse of the templates: global layouts first,
                            // then those of the selected location.
                            oNPReportDataItemWrapperSO.ReportLayoutSOList = new List<NameValueSetDetailSO>();
                            List<NameValueSetDetailSO> globalReportLayoutSOList = this.GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID((int)Enumerators.NameValueSet.ReportLayout, GLOBAL_LOCATION_ID);
                            if (globalReportLayoutSOList != null && globalReportLayoutSOList.Count > 0)
                            {
                                oNPReportDataItemWrapperSO.ReportLayoutSOList.AddRange(globalReportLayoutSOList);
                            }
                            // The extra lookup runs only for a non-null selected location that is
                            // not the global one. So a null selected location yields the global
                            // layouts alone.
                            if (selectedLocationID != null && selectedLocationID != GLOBAL_LOCATION_ID)
                            {
                                List<NameValueSetDetailSO> reportLayoutSOList = this.GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID((int)Enumerators.NameValueSet.ReportLayout, selectedLocationID);
                                if (reportLayoutSOList != null && reportLayoutSOList.Count > 0)
                                {
                                    oNPReportDataItemWrapperSO.ReportLayoutSOList.AddRange(reportLayoutSOList);
                                }
                            }
                        }
                    }, () =>
                    {
                        Boolean executeTask = true;
                        if (dataItemsToExclude != null && dataItemsToExclude.Contains("ReportOrderTemplate"))
                        {
                            executeTask = false;
                        }
                        if (executeTask)
                        {
                            // Global order templates come first. Location-specific ones are added
                            // for locationID (not selectedLocationID) when it is non-null and not
                            // global.
                            oNPReportDataItemWrapperSO.ReportOrderTemplateSOList = new List<NameValueSetSO>();
                            List<NameValueSetSO> globalReportOrderTemplateSOList = this.GetNameValueSetsByNameValueSetTypeIDAndLocationID((int)Enumerators.NameValueSet.ReportOrderTemplate, GLOBAL_LOCATION_ID);
                            if (globalReportOrderTemplateSOList != null && globalReportOrderTemplateSOList.Count > 0)
                            {
                                oNPReportDataItemWrapperSO.ReportOrderTemplateSOList.AddRange(globalReportOrderTemplateSOList);

                            }
                            if (locationID != null && locationID != GLOBAL_LOCATION_ID)
                            {
                                List<NameValueSetSO> reportOrderTemplateSOList = this.GetNameValueSetsByNameValueSetTypeIDAndLocationID((int)Enumerators.NameValueSet.ReportOrderTemplate, locationID);
                                if (reportOrderTemplateSOList != null && reportOrderTemplateSOList.Count > 0)
                                {
                                    oNPReportDataItemWrapperSO.ReportOrderTemplateSOList.AddRange(reportOrderTemplateSOList);
                                }
                            }
                        }
                    }
                );
                // Every loader has finished by this point. Properties whose loaders were excluded
                // or skipped keep whatever value the wrapper was created with.
                return oNPReportDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                // Failures inside Parallel.Invoke arrive here wrapped in an AggregateException.
                // The bare throw rethrows that exception with its stack trace intact after
                // logging.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
    #endregion
}
