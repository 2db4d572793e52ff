/*
 * Builds report data bundles for a job by chaining many lookups and packing the results into
 * wrapper objects. Raw queries are built as stored-procedure text and run through
 * CommonService.GenericSearchILSQL, and each returned row is read by column position.
 * GetLinkTableSOsByParameters reads link rows, and both wrapper builders use it to attach linked
 * template specs to the specs of the job's samples. Each builder loads the samples first, because
 * tests, results and specs are all fetched for those samples. The second builder also gathers
 * templates, clients, batch events, signatures and layouts. Both log any exception and rethrow it.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Constants;
using BraveNor.Utilities;
using BusinessLogic;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Xml.Serialization;
namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class DataItemWrapperService
    {
        /// <summary>
        /// Returns one LinkTableSO for each row that the link procedure yields for the given source
        /// type, target type and source IDs. An empty sourceIDs list is sent as an empty string,
        /// and an empty result gives an empty list, not null.
        /// </summary>
        public List<LinkTableSO> GetLinkTableSOsByParameters(String source, String target, List<String> sourceIDs)
        {
            List<LinkTableSO> linkTableSOs = new List<LinkTableSO>();
                        
            String strOwnership = String.Empty;
            String strDelegate = "";

            // The column names go into SearchStrings, and each row's Results is read by index in
            // this same order: 0 Source, 1 SourceID, 2 Target, 3 TargetID, 4 Active, and 9 Flags;
            // indexes 5 to 8 are not read below.
            String[] arrSearchStrings = new String[10] { "Source", "SourceID", "Target", "TargetID", "Active", "CreatedBy", "CreatedOn", "LastUpdatedBy", "LastUpdatedOn", "Flags" };

            // Every value is passed through EscapeSqlLiteral, which doubles its quotes so it stays
            // inside its quoted literal; the IDs are comma-joined, so ["7","9"] becomes '7,9'.
            String strCondition = String.Format(String.Format(@"exec GetManyLinkTablesBySourceParameters @source = '{0}', @sourceIDs = '{1}', @target='{2}'", EscapeSqlLiteral(source), EscapeSqlLiteral(String.Join(",", sourceIDs)), EscapeSqlLiteral(target)));
            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter();
            wCFSearchParameter.SearchStrings = arrSearchStrings;
            // Only the third search object carries the command text; the first two are empty
            // strings.
            wCFSearchParameter.SearchObjects = new Object[] { strOwnership, strDelegate, strCondition };

            CommonService commonService = new CommonService();
            List<ILSQLSO> ilSQLSOList = commonService.GenericSearchILSQL(wCFSearchParameter);
            foreach (ILSQLSO row in ilSQLSOList)
            {
                LinkTableSO linkTableSO = new LinkTableSO();

                // Each column is null-checked, so a null database value leaves that property at
                // its default instead of being converted.
                if (row.Results[0] != null)
                {
                    linkTableSO.Source = Convert.ToString(row.Results[0]);
                }

                if (row.Results[1] != null)
                {
                    linkTableSO.SourceID = Convert.ToString(row.Results[1]);
                }

                if (row.Results[2] != null)
                {
                    linkTableSO.Target = Convert.ToString(row.Results[2]);
                }

                if (row.Results[3] != null)
                {
                    linkTableSO.TargetID = Convert.ToString(row.Results[3]);
                }

                if (row.Results[4] != null)
                {
                    linkTableSO.Active = Convert.ToBoolean(row.Results[4]);
                }

                // The Count check keeps the Flags read from going out of range when a row returns
                // fewer than ten columns.
                if (row.Results.Count > 9 && row.Results[9] != null)
                {
                    linkTableSO.Flags = Convert.ToInt32(row.Results[9]);
                }

                linkTableSOs.Add(linkTableSO);
            }

            return linkTableSOs;
        }

        /// <summary>
        /// Doubles every single quote, so O'Hara becomes O''Hara; a null input returns null, which
        /// String.Format writes as an empty string.
        /// </summary>
        private static String EscapeSqlLiteral(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the report bundle for a job: its samples, the last samples from the same work
        /// type and terminal, tests, results, specs with their linked template specs, reporting
        /// comments and job reports. Fetches that depend on samples only run when the job has at
        /// least one sample.
        /// </summary>
        public ReportDataItemWrapperSO GetReportDataItemByJobID(long jobID, int? workTypeID, int? terminalID, DateTime? bunkerDateTo, short? divisionID, List<string> reportingCommentBelongsToList)
        {
            try
            {
                ReportDataItemWrapperSO reportDataItemWrapperOH = new ReportDataItemWrapperSO();
                // Every fetch inside the following block depends on this sample list; with no
                // samples, those wrapper properties keep their initial values.
                reportDataItemWrapperOH.SampleSOList = GetSamplesByJobID(jobID);

                if (reportDataItemWrapperOH.SampleSOList != null && reportDataItemWrapperOH.SampleSOList.Count() > 0)
                {
                    CommonService commonService = new CommonService();
                    String strOwnership = String.Empty;
                    String strDelegate = "";

                    String[] arrSearchStrings = new String[3] { "SampleID", "ClientSampleNo", "JobID" };
                    // The first sample of the job is passed to the procedure as the sample to
                    // exclude, so it does not show up among the previous samples.
                    Int64 excludeSampleID = reportDataItemWrapperOH.SampleSOList.First().SampleID;
                    // Missing IDs are sent as 0 through GetValueOrDefault; a null bunkerDateTo is
                    // written as an empty string between the quotes, and a set value is written
                    // as, for example, 2023-05-01 14:30:00.
                    String strCondition = String.Format(@"exec dbo.GetLastThreeSamplesByBunkerDate @workTypeID={0}, @terminalID={1}, @bunkerDateTo='{2}', @excludeSampleID={3}, @divisionID={4}", workTypeID.GetValueOrDefault().ToString(), terminalID.GetValueOrDefault().ToString(), bunkerDateTo == null ? null : bunkerDateTo.HasValue ? bunkerDateTo.Value.ToString("yyyy-MM-dd HH:mm:ss") : null, excludeSampleID, divisionID.GetValueOrDefault().ToString());
                    WCFSearchParameter wCFSearchParameter = new WCFSearchParameter();
                    wCFSearchParameter.SearchStrings = arrSearchStrings;
                    wCFSearchParameter.SearchObjects = new Object[] { strOwnership, strDelegate, strCondition };

                    List<ILSQLSO> ilSQLSOList = commonService.GenericSearchILSQL(wCFSearchParameter);
                    // The list is created before the loop, so it is non-null even when the query
                    // returns nothing; because of this, the check further down always passes and
                    // previous-sample tests are always fetched.
                    reportDataItemWrapperOH.PreviousSampleSOList = new List<SampleSO>();
                    foreach (ILSQLSO row in ilSQLSOList)
                    {
                        SampleSO sampleSO = new SampleSO();

                        if (row.Results[0] != null)
                        {
                            sampleSO.SampleID = Convert.ToInt64(row.Results[0]);
                        }

                        if (row.Results[1] != null)
                        {
                            sampleSO.ClientSampleNo = Convert.ToString(row.Results[1]);
                        }

                        if (row.Results[2] != null)
                        {
                            sampleSO.JobID = Convert.ToInt64(row.Results[2]);
                        }

                        reportDataItemWrapperOH.PreviousSampleSOList.Add(sampleSO);
                    }

                    reportDataItemWrapperOH.TestSOList = GetTestsBySamples(reportDataItemWrapperOH.SampleSOList);

                    List<SampleSO> genericSampleSOList = new List<SampleSO>();

                    if (reportDataItemWrapperOH.SampleSOList != null)
                    {
                        genericSampleSOList.AddRange(reportDataItemWrapperOH.SampleSOList);
                    }

                    if (reportDataItemWrapperOH.PreviousSampleSOList != null)
                    {
                        genericSampleSOList.AddRange(reportDataItemWrapperOH.PreviousSampleSOList);
                        reportDataItemWrapperOH.PreviousTestSOList = GetTestsBySamples(reportDataItemWrapperOH.PreviousSampleSOList);
                    }

                    // Results are fetched for the current and previous samples together, while
                    // result specs, sample specs and specs below are fetched only for the current
                    // samples.
                    reportDataItemWrapperOH.ResultSOList = GetResultsBySamples(genericSampleSOList);
                    reportDataItemWrapperOH.ResultSpecSOList = GetResultSpecsBySamples(reportDataItemWrapperOH.SampleSOList);
                    reportDataItemWrapperOH.SampleSpecSOList = GetSampleSpecsBySamples(reportDataItemWrapperOH.SampleSOList);

                    List < SpecSO> specSOs = GetSpecsBySamples(reportDataItemWrapperOH.SampleSOList);

                    if (specSOs != null && specSOs.Count() > 0)
                    {
                        // get the specs that are not template specs
                        var templateSpecSOs = specSOs.Where(s => (s.Flags.GetValueOrDefault(0) & (int)DataStructureFlags.TemplateSpec) != (int)DataStructureFlags.TemplateSpec);

                        if (templateSpecSOs != null && templateSpecSOs.Count() > 0)
                        {
                            // Asks for link rows from "Spec" to "TemplateSpec" whose source IDs
                            // are those specs' IDs as strings.
                            List<LinkTableSO> templateSpecLinkTableSOs = new DataItemWrapperService().GetLinkTableSOsByParameters("Spec", "TemplateSpec", templateSpecSOs.Select(s => s.SpecID.ToString()).ToList());

                            List<SpecSO> templateSpecSOList = null;
                            if (templateSpecLinkTableSOs != null && templateSpecLinkTableSOs.Count() > 0)
                            {
                                IEnumerable<String> templateSpecIDs = templateSpecLinkTableSOs.Select(l => l.TargetID);

                                if (templateSpecIDs != null && templateSpecIDs.Count() > 0)
                                {
                                    // Loads the template specs named by the links' TargetIDs; if
                                    // two links point to the same template, its ID appears twice
                                    // in the request.
                                    templateSpecSOList = new SpecService().GetManySpecsByField(templateSpecIDs.ToList(), "SpecID", String.Empty, true);
                                }

                                if (templateSpecSOList != null && templateSpecSOList.Count > 0)
                                {
                                    foreach (LinkTableSO templateSpecLinkTableSO in templateSpecLinkTableSOs)
                                    {
                                        // Links are matched back by comparing SpecID as a string
                                        // with SourceID and TargetID; a spec with several links
                                        // collects one entry per link in both of its lists.
                                        SpecSO specSO = specSOs.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.SourceID);
                                        SpecSO templateSpecSO = templateSpecSOList.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.TargetID);
                                        
                                        if (specSO != null && templateSpecSO != null)
                                        {
                                            // Both lists are created on first use, so a spec with
                                            // no matching link keeps null lists rather than empty
                                            // ones.
                                            if (specSO.TemplateSpecLinkTableSOs == null)
                                            {
                                                specSO.TemplateSpecLinkTableSOs = new List<LinkTableSO>();
                                            }

                                            specSO.TemplateSpecLinkTableSOs.Add(templateSpecLinkTableSO);

                                            if (specSO.TemplateSpecSOs == null)
                                            {
                                                specSO.TemplateSpecSOs = new List<SpecSO>();
                                            }

                                            specSO.TemplateSpecSOs.Add(templateSpecSO);
                                        }

                                    }
                                }

                            }

                        }

                     }

                    // The specs are assigned after the loop has changed them, so the wrapper's
                    // specs already carry their template links and template specs.
                    reportDataItemWrapperOH.SpecSOList = specSOs;
                    reportDataItemWrapperOH.SampleToSpecSOList = GetSampleToSpecsBySamples(reportDataItemWrapperOH.SampleSOList);
                }

                List<string> reportingCommentBelongsToWithSampleIDList = new List<string>();
                // Each BelongsTo pattern is expanded into concrete keys. A pattern containing
                // {SampleID} gives one key per sample; with samples 11 and 12, it gives two keys
                // that differ only in that number. A pattern containing {JobID} gives one key with
                // the job ID filled in. A pattern holding both placeholders is handled by both
                // branches, and each branch replaces only its own placeholder.
                foreach (String belongsTo in reportingCommentBelongsToList)
                {
                   //ascertain if 'SampleID' is in the belongsTo  const string then fetch all reporting comments for the sample records
                   if (belongsTo.Contains("{SampleID}"))
                    {
                        foreach (long sampleID in reportDataItemWrapperOH.SampleSOList.Select(s => s.SampleID))
                        {
                            string localBelongsTo = belongsTo.Replace("{SampleID}", sampleID.ToString());
                            reportingCommentBelongsToWithSampleIDList.Add(localBelongsTo);
                        }
                    }

                    //ascertain if 'JobID' is in the belongsTo  const string then fetch all reporting comments for the job record
                    if (belongsTo.Contains("{JobID}"))
                    {
                        var v_belongsTo = belongsTo.Replace("{JobID}", jobID.ToString());
                        reportingCommentBelongsToWithSampleIDList.Add(v_belongsTo);
                    }
                }

                //fetch all reporting comments for the job and sample records
                if (reportingCommentBelongsToWithSampleIDList.Count > 0)
                {
                    ReportingCommentService reportingCommentService = new ReportingCommentService();
                    // Comments are fetched only when at least one key was built, so the comment
                    // list keeps its initial value when there are no keys.
                    reportDataItemWrapperOH.ReportingCommentSOList = reportingCommentService.GetManyReportingCommentsByField(reportingCommentBelongsToWithSampleIDList,"BelongsTo","");
                }


                //fetch all job reports for the job 
                reportDataItemWrapperOH.JobReportsSOList = GetJobReportsByJobID(jobID);

                return reportDataItemWrapperOH;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the original stack trace after the error has been logged.
                throw;
            }

        }

        /// <summary>
        /// Builds the ONP report bundle for a job. It holds the samples, which may be filtered by
        /// category, their tests, results and specs with template specs, plus reporting and email
        /// templates, clients, report batch events with their report events, signature users,
        /// report layouts and report order templates.
        /// </summary>
        public ONPReportDataItemWrapperSO GetONPReportDataItemByJobID_Seqiuencial(long jobID, short? divisionID, short? selectedDivisionID = null,int? locationID=null,int? selectedLocationID=null,List<string> sampleCategoriesToExclude=null )
        {
            try
            {

                CommonService commonService = new CommonService();
                ONPReportDataItemWrapperSO reportDataItemWrapperOH = new ONPReportDataItemWrapperSO();
                List<SampleSO> samplesByJobID = GetSamplesByJobID(jobID);

                // Category filtering applies only to the OilProducts division and only when there
                // are exclusions; in every other case, all of the job's samples are used as they
                // are.
                if (divisionID == (int)DivisionEnum.OilProducts && sampleCategoriesToExclude!=null && sampleCategoriesToExclude.Count>0)
                {
                    SampleOPService sampleOP = new SampleOPService();
                    var manySampleOPByJobID = sampleOP.GetManySampleOPByJobID(jobID);
                    // If there are no SampleOP records, SampleSOList is never assigned in this
                    // branch, so it keeps the wrapper's initial value and the sample-dependent
                    // block below is skipped when that value is null or empty.
                    if (manySampleOPByJobID != null && manySampleOPByJobID.Count() > 0)
                    {
                        reportDataItemWrapperOH.SampleSOList = new List<SampleSO>();
                        // The kept samples follow the order of the SampleOP records. A SampleOP
                        // whose SampleID has no matching sample is skipped.
                        foreach(var sampleOp in manySampleOPByJobID)
                        {
                            if (!sampleCategoriesToExclude.Contains(sampleOp.SampleCategory))
                            {
                                SampleSO sampleSO=samplesByJobID != null ? samplesByJobID.FirstOrDefault(s => s.SampleID == sampleOp.SampleID):null;
                                if (sampleSO != null) 
                                    reportDataItemWrapperOH.SampleSOList.Add(sampleSO);
                            }
                        }
                    }
                }
                else
                    reportDataItemWrapperOH.SampleSOList =samplesByJobID;

                if (reportDataItemWrapperOH.SampleSOList != null && reportDataItemWrapperOH.SampleSOList.Count() > 0)
                {
                    // Unlike the other builder, results here cover only the selected samples, and
                    // no previous samples are fetched.
                    reportDataItemWrapperOH.TestSOList = GetTestsBySamples(reportDataItemWrapperOH.SampleSOList);
                    reportDataItemWrapperOH.ResultSOList = GetResultsBySamples(reportDataItemWrapperOH.SampleSOList);
                 

                    List<SpecSO> specSOs = GetSpecsBySamples(reportDataItemWrapperOH.SampleSOList);

                    if (specSOs != null && specSOs.Count() > 0)
                    {
                        // get the specs that are not template specs
                        var templateSpecSOs = specSOs.Where(s => (s.Flags.GetValueOrDefault(0) & (int)DataStructureFlags.TemplateSpec) != (int)DataStructureFlags.TemplateSpec);

                        if (templateSpecSOs != null && templateSpecSOs.Count() > 0)
                        {
                            List<LinkTableSO> templateSpecLinkTableSOs = new DataItemWrapperService().GetLinkTableSOsByParameters("Spec", "TemplateSpec", templateSpecSOs.Select(s => s.SpecID.ToString()).ToList());

                            List<SpecSO> templateSpecSOList = null;
                            if (templateSpecLinkTableSOs != null && templateSpecLinkTableSOs.Count() > 0)
                            {
                                IEnumerable<String> templateSpecIDs = templateSpecLinkTableSOs.Select(l => l.TargetID);

                                if (templateSpecIDs != null && templateSpecIDs.Count() > 0)
                                {
                                    templateSpecSOList = new SpecService().GetManySpecsByField(templateSpecIDs.ToList(), "SpecID", String.Empty, true);
                                }

                                if (templateSpecSOList != null && templateSpecSOList.Count > 0)
                                {
                                    foreach (LinkTableSO templateSpecLinkTableSO in templateSpecLinkTableSOs)
                                    {
                                        SpecSO specSO = specSOs.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.SourceID);
                                        SpecSO templateSpecSO = templateSpecSOList.FirstOrDefault(s => s.SpecID.ToString() == templateSpecLinkTableSO.TargetID);

                                        if (specSO != null && templateSpecSO != null)
                                        {
                                            if (specSO.TemplateSpecLinkTableSOs == null)
                                            {
                                                specSO.TemplateSpecLinkTableSOs = new List<LinkTableSO>();
                                            }

                                            specSO.TemplateSpecLinkTableSOs.Add(templateSpecLinkTableSO);

                                            if (specSO.TemplateSpecSOs == null)
                                            {
                                                specSO.TemplateSpecSOs = new List<SpecSO>();
                                            }

                                            specSO.TemplateSpecSOs.Add(templateSpecSO);
                                        }

                                    }
                                }

                            }

                        }

                    }

                    reportDataItemWrapperOH.SpecSOList = specSOs;
                    reportDataItemWrapperOH.SampleToSpecSOList = GetSampleToSpecsBySamples(reportDataItemWrapperOH.SampleSOList);
                }

                //fetch all job reports for the job 
                reportDataItemWrapperOH.JobReportsSOList = GetJobReportsByJobID(jobID);

                //fetch reporting templates for the job divisionID
                reportDataItemWrapperOH.ReportingTemplateSOList = new List<ReportingTemplateSO>();            
                // Templates for the given division and location come first. Global-location
                // templates are appended after them, unless the location already is the global
                // one, which prevents fetching the same set twice.
                List<ReportingTemplateSO> listReportingTemplateSO = GetReportingTemplatesByDivisionID(divisionID,locationID);
                if (listReportingTemplateSO != null && listReportingTemplateSO.Count() > 0)
                {       
                    reportDataItemWrapperOH.ReportingTemplateSOList.AddRange(listReportingTemplateSO);
                }
                // This check does not test HasValue, so a null locationID still compares unequal
                // to a non-null GLOBAL_LOCATION_ID and still gets the global templates.
                if(locationID!=GLOBAL_LOCATION_ID)//get all reporting templates defined for global locationID
                {
                    List<ReportingTemplateSO> listReportingTemplateSO_Global = GetReportingTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);
                    if (listReportingTemplateSO_Global != null && listReportingTemplateSO_Global.Count() > 0)
                    {
                        reportDataItemWrapperOH.ReportingTemplateSOList.AddRange(listReportingTemplateSO_Global);
                    }
                }

                //fetch email templates for the job divisionID and locationID
                reportDataItemWrapperOH.EmailTemplateSOList = new List<EmailTemplateSO>();
                // Email templates use the same two-step order: location-specific first, then
                // global when the location differs.
                List<EmailTemplateSO>  listEmailTemplateSO = GetEmailTemplatesByDivisionID(divisionID,locationID);
                if(listEmailTemplateSO != null && listEmailTemplateSO.Count() > 0)
                {
                    reportDataItemWrapperOH.EmailTemplateSOList.AddRange(listEmailTemplateSO);
                }
                if (locationID != GLOBAL_LOCATION_ID)//get all email templates defined for global locationID
                {
                    List<EmailTemplateSO> listEmailTemplateSO_Global = GetEmailTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);
                    if (listEmailTemplateSO_Global != null && listEmailTemplateSO_Global.Count() > 0)
                    {
                        reportDataItemWrapperOH.EmailTemplateSOList.AddRange(listEmailTemplateSO_Global);
                    }
                }

                //fetch clients for the job
                reportDataItemWrapperOH.ClientSOList = GetClientsForJobByJobID(jobID);
          
               
                #region Fetch Spec ReportBatchEventDetails
                WCFSearchParameter reportBatchEventSearchParameter = new WCFSearchParameter();
                // The search parameter arrays are positional. Here the only values set are "Job"
                // in the third string slot and the job ID in the first big-int slot, and all
                // eleven int slots are null.
                reportBatchEventSearchParameter.SearchObjects = new Object[] { null, true };
                reportBatchEventSearchParameter.SearchInts = new int?[11];
                reportBatchEventSearchParameter.SearchStrings = new string[] { null, null, "Job", null };
                reportBatchEventSearchParameter.SearchBigInts = new long?[] { jobID };

                ReportBatchEventService reportBatchEventService = new ReportBatchEventService();
                // Asks the batch event search to also load each event's dependent Spec objects.
                List<string> reportBatchEventFetchDepts = new List<string>() { "Spec" };//defines the dependent objects which to fetch 
                

                var reportBatchEventsSO = reportBatchEventService.ReportBatchEventSearch(reportBatchEventSearchParameter, reportBatchEventFetchDepts);
                reportDataItemWrapperOH.ExistingReportBatchEventSOList = new List<ReportBatchEventSO>();
                // ReportBatchEventSO and ReportEventSOList are set only when batch events exist;
                // ExistingReportBatchEventSOList is always a list, empty or not.
                if (reportBatchEventsSO != null && reportBatchEventsSO.Count() > 0)
                {
                    //found a set of ReportBatchEvent Objects Return Complete Set
                    reportDataItemWrapperOH.ExistingReportBatchEventSOList.AddRange(reportBatchEventsSO);

                    //get the latest ReportBatchEventSO
                    reportDataItemWrapperOH.ReportBatchEventSO = reportBatchEventsSO.OrderByDescending(r => r.ReportBatchEventID).FirstOrDefault( );

                    //get related ReportEvents for Latest ReportBatchEvent
                    WCFSearchParameter reportEventSearchParameter = new WCFSearchParameter();
                    reportEventSearchParameter.SearchObjects = new object[1];
                    // The latest batch event's ID goes in the second of eleven int slots, and the
                    // fifth string slot carries "ReportEventID".
                    reportEventSearchParameter.SearchInts = new int?[] { null, reportDataItemWrapperOH.ReportBatchEventSO.ReportBatchEventID, null, null, null, null, null, null, null, null, null};
                    reportEventSearchParameter.SearchStrings = new string[] { null, null, null,null,"ReportEventID" };
                    reportEventSearchParameter.SearchBigInts = new long?[1];


                    // Each report event is returned with its items, orders and specs loaded.
                    List<string> reportEventFetchDepts = new List<string>() { "ReportEventItem", "ReportEventOrder", "Spec" };//defines the dependent objects which to fetch 
                   
                    ReportEventService reportEventService = new ReportEventService();
                    reportDataItemWrapperOH.ReportEventSOList = reportEventService.ReportEventSearch(reportEventSearchParameter, reportEventFetchDepts);
                }

                #endregion

                //get Users to  SignatureRoles
                reportDataItemWrapperOH.SignatureSOList = GetUserToRoles(selectedDivisionID,selectedLocationID, 1);
               
                //get Report Layouts
                reportDataItemWrapperOH.ReportLayoutSOList = new List<NameValueSetDetailSO>();
                // Global layouts are loaded first. Layouts for the selected location are appended
                // only when that location is set and is not global, and no duplicates are removed.
                List<NameValueSetDetailSO> reportLayoutSO = GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID((int)NameValueSetTypeSystemLOV.ReportLayout, GLOBAL_LOCATION_ID);
                if (reportLayoutSO != null && reportLayoutSO.Count() > 0)
                { reportDataItemWrapperOH.ReportLayoutSOList.AddRange(reportLayoutSO); }
                if (selectedLocationID.HasValue&&selectedLocationID!=GLOBAL_LOCATION_ID)
                { 
                    List<NameValueSetDetailSO> reportLayoutSOList = GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID((int)NameValueSetTypeSystemLOV.ReportLayout, selectedLocationID);
                    if (reportLayoutSOList != null && reportLayoutSOList.Count() > 0)
                        reportDataItemWrapperOH.ReportLayoutSOList.AddRange(reportLayoutSOList);
                }


                //get the report order templates
                reportDataItemWrapperOH.ReportOrderTemplateSOList = new List<NameValueSetSO>();
                // Report order templates follow the same global-then-local order, but they use
                // locationID where layouts use selectedLocationID.
                List<NameValueSetSO> nameValueSetReportOrders = GetNameValueSetsByNameValueSetTypeIDAndLocationID((int)NameValueSetTypeSystemLOV.ReportOrder, GLOBAL_LOCATION_ID);
                if (nameValueSetReportOrders != null && nameValueSetReportOrders.Count() > 0)
                {
                    reportDataItemWrapperOH.ReportOrderTemplateSOList.AddRange(nameValueSetReportOrders);
                }

                if (locationID.HasValue && locationID!=GLOBAL_LOCATION_ID)
                {
                    List<NameValueSetSO> nameValueSetReportOrdersLocational = GetNameValueSetsByNameValueSetTypeIDAndLocationID((int)NameValueSetTypeSystemLOV.ReportOrder, locationID);
                    if (nameValueSetReportOrdersLocational != null && nameValueSetReportOrdersLocational.Count() > 0)
                    {
                        reportDataItemWrapperOH.ReportOrderTemplateSOList.AddRange(nameValueSetReportOrdersLocational);
                    }
                }
                

                return reportDataItemWrapperOH;
            }
            catch(Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // As in the other builder, the error is logged and then rethrown with its stack
                // trace intact.
                throw; 
            }
        }
  
    }
}
