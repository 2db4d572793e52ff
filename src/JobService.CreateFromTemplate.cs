/*
 * Copies a template job into a new job of the given division. It loads the template's job record,
 * clients, notes, samples, sample-to-spec links, tests, results, result units and spec limits,
 * plus the latest invoice when the template job carries the Uninvoiced flag. Each copy gets
 * negative IDs, cleared audit, approval and invoicing fields, repointed parent references and
 * fresh sequence numbers, so the whole tree stays linked inside one XML document. That document
 * goes to a single stored procedure call, and the job and division IDs it returns are used to
 * reload the new job through the division's own service.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.Utilities;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        /// <summary>
        /// Creates the job from template.
        /// </summary>
        /// <param name="jobTemplateID">The job template ID.</param>
        /// <param name="divisionID">The division ID.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="jobPrefix">The job prefix.</param>
        /// <param name="newJobName">New name of the job.</param>
        /// <param name="zigContractNo">The zig contract no.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="saveAsTemplate">Whether the new job is saved as a template.</param>
        /// <returns>The newly created job.</returns>
        public JobSO CreateJobFromTemplate(int jobTemplateID, Int16 divisionID, int locationID, string jobPrefix, string newJobName, string zigContractNo, string createdBy, string createdOn, bool saveAsTemplate = false)
        {
            // Stays null, and is returned as null, when the template, its job ID or the template
            // job's data cannot be found.
            JobSO createdJobSO = null;

            // Every failure below is logged by the catch block and then rethrown, so callers still
            // receive the exception.
            try
            {
                #region Variable Declarations

                // These status rows are looked up by name and type further down and may stay null.
                // In that case the fixed fallback IDs at each assignment apply, except for tests,
                // whose status is then left null.
                StatusSO uninvoicedJobStatus = null;
                StatusSO logInJobStatus = null;
                StatusSO plannedTestStatus = null;
                StatusSO InvoicedInvoiceStatus = null;

                TestService testService = null;
                ResultService resultService = null;
                ResultAdditionalUnitService resultAddUnitService = null;
                ResultSpecLimitService resultSpecLimitService = null;
                InvoiceService invService = null;

                // Starts at -1 and is replaced only when the stored procedure returns a non-null
                // first column; otherwise the final reload asks for job -1.
                long jobID = -1;

                JobSO originalJobData = null;
                List<JobClientSO> jobClientSOList = null;
                List<NoteSO> notesSOList = null;
                // Created empty rather than null so every division branch can add to it and the
                // spec lookup below can test its count without a null path.
                List<SampleSO> originalSampleSOList = new List<SampleSO>();
                // Stays empty when the template has no samples, so the per-sample spec filter
                // further down works without a null check of its own.
                List<SampleToSpecSO> originalSampleToSpecSOList = new List<SampleToSpecSO>();
                List<TestSO> originalTestSOList = null;
                List<ResultSO> originalResultSOList = null;
                List<ResultAdditionalUnitSO> originalResultAdditionalUnitSOList = null;
                List<ResultSpecLimitSO> originalResultSpecLimitSOList = null;
                List<InvoiceSO> originalInvoiceSOList = null;

                #endregion Variable Declarations

                #region Fetch the template job id
                // Loads the template record; its JobID names the existing job whose data is
                // copied.
                JobTemplateSO jobTemplateSO = new JobTemplateService().GetJobTemplateByID(jobTemplateID);
                if (jobTemplateSO != null && jobTemplateSO.JobID != null)
                {
                    #region Fetch the job object using the template job id
                    // The division passed in, not the template job's own division, picks which
                    // service loads the job and its samples. Branches 3, 5 and 6 also supply
                    // client links, and only branch 3 supplies instruction notes; 4 and every
                    // other value copy no clients or notes.
                    switch (divisionID)
                    {
                        case 3:
                            if (jobTemplateSO != null)
                            {
                                // The division-specific job is stored in originalJobData as a
                                // JobSO, so the cloning code below treats all divisions alike; the
                                // extra true argument is passed only on branches 3, 5 and 6.
                                JobOPSO jobOPSO = new JobOPService().GetJobOPByJobID((long)jobTemplateSO.JobID, true);
                                if (jobOPSO != null)
                                {
                                    originalJobData = jobOPSO;
                                    jobClientSOList = jobOPSO.JobClients;
                                    notesSOList = jobOPSO.InstructionNotes;
                                }
                                // Samples are collected even when the job lookup returned null,
                                // but nothing is cloned later unless originalJobData was set.
                                foreach (SampleOPSO sampleOPSo in new SampleOPService().GetManySampleOPByJobID((long)jobTemplateSO.JobID))
                                {
                                    originalSampleSOList.Add(sampleOPSo);
                                }
                            }
                            break;
                        case 4:
                            if (jobTemplateSO != null)
                            {
                                // This branch sets only the job data, so clients and notes stay
                                // null and end up as empty XML sections.
                                JobVerifuelSO jobVerifuelSO = new JobVerifuelService().GetJobVerifuelByJobID((long)jobTemplateSO.JobID);
                                if (jobVerifuelSO != null)
                                {
                                    originalJobData = jobVerifuelSO;
                                }
                                foreach (SampleSO sampleSo in new SampleService().GetSamplesByJobID((long)jobTemplateSO.JobID))
                                {
                                    originalSampleSOList.Add(sampleSo);
                                }
                            }
                            break;
                        case 5:
                            if (jobTemplateSO != null)
                            {
                                JobMMTSO jobMMTSO = new JobMMTService().GetJobMMTByJobID((long)jobTemplateSO.JobID, true);
                                if (jobMMTSO != null)
                                {
                                    originalJobData = jobMMTSO;
                                    jobClientSOList = jobMMTSO.JobClients;
                                }
                                foreach (SampleMMTSO sampleMmtSo in new SampleMMTService().GetManySampleMMTByJobID((long)jobTemplateSO.JobID))
                                {
                                    originalSampleSOList.Add(sampleMmtSo);
                                }
                            }
                            break;
                        case 6:
                            if (jobTemplateSO != null)
                            {
                                JobFoodSO jobFoodSO = new JobFoodService().GetJobFoodByJobID((long)jobTemplateSO.JobID, true);
                                if (jobFoodSO != null)
                                {
                                    originalJobData = jobFoodSO;
                                    jobClientSOList = jobFoodSO.JobClients;
                                }
                                foreach (SampleFoodSO sampleFoodSo in new SampleFoodService().GetManySampleFoodByJobID((long)jobTemplateSO.JobID))
                                {
                                    originalSampleSOList.Add(sampleFoodSo);
                                }
                            }
                            break;
                        // Any division other than 3 to 6 loads the template as a plain job with
                        // samples from the generic sample service.
                        default:
                            if (jobTemplateSO != null)
                            {
                                JobSO jobSO = new JobService().GetJobByID((long)jobTemplateSO.JobID);
                                if (jobSO != null)
                                {
                                    originalJobData = jobSO;
                                }
                                foreach (SampleSO sampleSO in new SampleService().GetSamplesByJobID((long)jobTemplateSO.JobID))
                                {
                                    originalSampleSOList.Add(sampleSO);
                                }
                            }
                            break;
                    }
                    #endregion

                    #region Fetch the sample to specifications of each sample
                    if (originalSampleSOList != null && originalSampleSOList.Count() > 0)
                    {
                        // One batch query for all sample IDs; each row is later matched back to
                        // its sample by SampleID.
                        originalSampleToSpecSOList = new SampleToSpecService().GetSampleToSpecsBySampleIDs((originalSampleSOList.Select(x => x.SampleID)).ToList());                        
                    }
                    #endregion
                    

                    testService = new TestService();
                    // Tests and results are fetched for the whole template job, but only those
                    // whose SampleID or TestID matches a cloned sample or test are copied.
                    originalTestSOList = testService.GetTestByJobID((long)jobTemplateSO.JobID);

                    resultService = new ResultService();
                    originalResultSOList = resultService.GetResultsByJobID((long)jobTemplateSO.JobID);

                    // Unit and spec-limit lookups need result IDs, so with no results both lists
                    // stay null and their clone loops are skipped.
                    if (originalResultSOList != null && originalResultSOList.Count() > 0)
                    {
                        resultAddUnitService = new ResultAdditionalUnitService();
                        // Result IDs are passed as strings and matched on the ResultID field; the
                        // last argument is an empty string.
                        originalResultAdditionalUnitSOList = resultAddUnitService.GetManyResultAdditionalUnitsByField(originalResultSOList.Select(x => x.ResultID.ToString()).ToList(), "ResultID", "");

                        resultSpecLimitService = new ResultSpecLimitService();
                        originalResultSpecLimitSOList = resultSpecLimitService.GetManyResultSpecLimitByResultID(originalResultSOList.Select(x => x.ResultID.ToString()).ToList());
                    }

                    #region Fetch Invoice Details                    
                    // Status and invoice data are only needed when there is a job to clone.
                    if (originalJobData != null)
                    {
                        #region Fetch the status IDs
                        // All statuses are loaded once and filtered in memory by both name and
                        // type, so a status with the same name under another type is never picked.
                        List<StatusSO> allstatus = new StatusService().GetAllStatus();
                        if (allstatus != null)
                        {
                            uninvoicedJobStatus = allstatus.FirstOrDefault(x => x.Status == "Uninvoiced" && x.Type == "JOB");
                            logInJobStatus = allstatus.FirstOrDefault(x => x.Status == "Log-In" && x.Type == "JOB");
                            plannedTestStatus = allstatus.FirstOrDefault(x => x.Status == "Planned" && x.Type == "TEST");
                            InvoicedInvoiceStatus = allstatus.FirstOrDefault(x => x.Status == "Invoiced" && x.Type == "INVOICE");
                        }
                        #endregion Fetch the status IDs

                        #region Fetch and Assign the the unmerged fresh invoice, if the jobdata is un invoiced
                        // Tests the template job's flags with a bitwise AND; only an uninvoiced
                        // template brings an invoice into the copy.
                        if ((originalJobData.Flags & (int)JobFlags.Uninvoiced) == (int)JobFlags.Uninvoiced)
                        {
                            invService = new InvoiceService();
                            // Fetches every invoice attached to the template job by its JobID.
                            List<InvoiceSO> originalInvoiceSOs = invService.GetManyInvoicesByField(new List<string>() { originalJobData.JobID.ToString() }, "JobID", true);

                            if (originalInvoiceSOs != null)
                            {
                                // Only the invoice with the highest InvoiceID is kept: for
                                // invoices 12, 15 and 14 the copy is based on 15 alone.
                                InvoiceSO lastInvoiceSO = originalInvoiceSOs.OrderByDescending(x => x.InvoiceID).FirstOrDefault();
                                if (lastInvoiceSO != null)
                                {
                                    originalInvoiceSOList = new List<InvoiceSO>() { lastInvoiceSO };
                                }
                            }
                        }
                        #endregion
                    }                    
                    #endregion

                    // Without template job data nothing is built or saved, and the method returns
                    // null.
                    if (originalJobData != null)
                    {
                        #region Clone a Job object and assent new properties for job creation
                        // Each counter hands out negative IDs from -1 downward, giving records of
                        // one kind distinct keys in the XML that their children point to. Two
                        // samples get -1 and -2; because countTestID is shared across samples,
                        // three tests on the first and one on the second get -1, -2, -3 and -4.
                        int countJobID = -1;
                        int countSampleID = -1;
                        int countTestID = -1;
                        int countResultID = -1;
                        int countInvoiceID = -1;

                        JobSO jobSO = new JobSO();
                        jobSO = CloneJobSO(originalJobData);
                        // The job always takes -1, since only one job is built per call.
                        jobSO.JobID = countJobID--;
                        jobSO.DivisionID = divisionID;
                        jobSO.LocationID = locationID;
                        jobSO.JobName = newJobName;
                        // Uses the Uninvoiced job status when it was found, else status ID 1.
                        jobSO.StatusID = uninvoicedJobStatus == null ? 1 : uninvoicedJobStatus.StatusID;
                        // The AND test followed by XOR clears the bit only when it is set. If
                        // ZIGContract were 2, a Flags value of 6 would become 4, while a value
                        // without that bit is left unchanged.
                        if ((jobSO.Flags & (int)JobFlags.ZIGContract) == (int)JobFlags.ZIGContract)
                        {
                            jobSO.Flags = jobSO.Flags ^ (int)JobFlags.ZIGContract;
                        }
                        // The copy never keeps the Uninvoiced flag, even though the template's
                        // flag decided above whether an invoice is copied.
                        if ((jobSO.Flags & (int)JobFlags.Uninvoiced) == (int)JobFlags.Uninvoiced)
                        {
                            jobSO.Flags = jobSO.Flags ^ (int)JobFlags.Uninvoiced;
                        }
                        // The contract number comes from the caller and replaces the template's.
                        jobSO.ZigContractNo = zigContractNo;
                        // Received and created times come from the current UTC clock; every child
                        // copied below reuses jobSO.CreatedOn, so the tree shares the job's
                        // creation time.
                        jobSO.DateReceived = DateTime.UtcNow;
                        jobSO.CreatedBy = createdBy;
                        jobSO.CreatedOn = DateTime.UtcNow;
                        jobSO.LastUpdatedBy = string.Empty;
                        jobSO.LastUpdatedOn = null;
                        // LockedBy carries the template job's ID as text while IsLocked is false
                        // and LockedOn is cleared.
                        jobSO.LockedBy = originalJobData.JobID.ToString();
                        jobSO.IsLocked = false;
                        jobSO.LockedOn = null;
                        // Finish, prep, target and expected dates are cleared, so the new job
                        // starts with no completion or approval history.
                        jobSO.DateFinished = null;
                        jobSO.PrepFinishedDate = null;
                        jobSO.OriginalDateFinished = null;
                        jobSO.TargetDate = null;
                        jobSO.TargetDateApprovedBy = string.Empty;
                        jobSO.TargetDateApprovedOn = null;
                        jobSO.ExpectedDate = null;

                        #endregion
                        #region Clone a JobClient list contains JobClient object and assent new properties for job creation
                        // Empty lists are used rather than null, so the XML below always writes
                        // JobClients and Notes sections even with nothing in them.
                        List<JobClientSO> jobClients = new List<JobClientSO>();
                        if (jobClientSOList != null)
                        {
                            foreach (JobClientSO originalJobClientSO in jobClientSOList)
                            {
                                // Each client link is repointed to the new job's negative ID and
                                // stamped with the job's creator and time.
                                JobClientSO jobClientSO = CloneJobClientSO(originalJobClientSO);
                                jobClientSO.JobID = jobSO.JobID;
                                jobClientSO.CreatedBy = jobSO.CreatedBy;
                                jobClientSO.CreatedOn = jobSO.CreatedOn;
                                jobClients.Add(jobClientSO);
                            }
                        }
                        #endregion
                        #region Clone a NotesSO list contains NoteSO object and assent new properties for job creation
                        List<NoteSO> notes = new List<NoteSO>();
                        if (notesSOList != null && notesSOList.Count() > 0)
                        {
                            foreach (NoteSO originalNoteSO in notesSOList)
                            {
                                NoteSO noteSO = CloneNoteSO(originalNoteSO);
                                // Every note gets the same -1 ID; nothing else in the XML refers
                                // to a note's ID, so these need not be distinct.
                                noteSO.NoteID = -1;
                                noteSO.LocationID = jobSO.LocationID;
                                noteSO.LastUpdatedBy = string.Empty;
                                noteSO.LastUpdatedOn = null;
                                noteSO.CreatedBy = jobSO.CreatedBy;
                                noteSO.CreatedOn = jobSO.CreatedOn;
                                notes.Add(noteSO);
                            }
                        }

                        #endregion
                        #region Assign new properties and clone a InvoiceSO list contains Invoice object for job creation
                        // Maps each template invoice ID to the negative ID given to its copy;
                        // samples and tests use it to repoint their invoice links.
                        List<InvoiceSO> invoices = new List<InvoiceSO>();
                        Dictionary<int, int> dicInvoiceID = new Dictionary<int, int>();
                        if (originalInvoiceSOList != null && originalInvoiceSOList.Count() > 0)
                        {
                            foreach (InvoiceSO originalInvoiceSO in originalInvoiceSOList)
                            {
                                InvoiceSO invoiceSO = CloneInvoiceSO(originalInvoiceSO);

                                // When the same template invoice appears twice, the map keeps the
                                // first copy's ID.
                                if (!dicInvoiceID.ContainsKey(invoiceSO.InvoiceID))
                                    dicInvoiceID.Add(invoiceSO.InvoiceID, countInvoiceID);

                                // The value is read before the decrement, so the first invoice
                                // gets -1, the same value just stored in the map.
                                invoiceSO.InvoiceID = countInvoiceID--;
                                invoiceSO.LocationID = jobSO.LocationID;
                                invoiceSO.ParentJobID = jobSO.JobID;
                                invoiceSO.InvoiceDate = null;
                                invoiceSO.InvoiceNumber = null;
                                // Uses the Invoiced status when it was found, else the fixed ID
                                // 57.
                                invoiceSO.InvoiceStatus = InvoicedInvoiceStatus == null ? 57 : InvoicedInvoiceStatus.StatusID;
                                invoiceSO.MergeInvoiceNumber = null;
                                invoiceSO.MergeStatus = null;
                                invoiceSO.MergeDate = null;
                                invoiceSO.MergeInvoiceFileName = string.Empty;
                                // Numbering, merge and export fields are cleared, so the copy
                                // carries none of the template invoice's billing history.
                                invoiceSO.ExportedToZIGG = 0;
                                invoiceSO.ExportedToZIGGOn = null;
                                invoiceSO.LastUpdatedBy = string.Empty;
                                invoiceSO.LastUpdatedOn = null;
                                invoiceSO.CreatedBy = jobSO.CreatedBy;
                                invoiceSO.CreatedOn = jobSO.CreatedOn;
                                invoiceSO.InvoiceDueDate = null;

                                // Clears the ZIGGValidated bit with the same AND-then-XOR pattern
                                // used on the job flags.
                                if ((invoiceSO.Flags & (int)InvoicesFlags.ZIGGValidated) == (int)InvoicesFlags.ZIGGValidated)
                                {
                                    invoiceSO.Flags = invoiceSO.Flags ^ (int)InvoicesFlags.ZIGGValidated;
                                }

                                // Details are changed in the list held by the cloned invoice: all
                                // detail IDs become -1, and InvoiceID points at the invoice's new
                                // negative ID.
                                if (invoiceSO.InvoiceDetailSOs != null && invoiceSO.InvoiceDetailSOs.Count() > 0)
                                {
                                    foreach (InvoiceDetailSO invoiceDetailSOs in invoiceSO.InvoiceDetailSOs)
                                    {
                                        invoiceDetailSOs.InvoiceDetailID = -1;
                                        invoiceDetailSOs.InvoiceID = invoiceSO.InvoiceID;
                                        invoiceDetailSOs.LastUpdatedBy = string.Empty;
                                        invoiceDetailSOs.LastUpdatedOn = null;
                                        invoiceDetailSOs.CreatedBy = jobSO.CreatedBy;
                                        invoiceDetailSOs.CreatedOn = jobSO.CreatedOn;
                                    }
                                }

                                invoices.Add(invoiceSO);
                            }
                        }

                        #endregion

                        #region Clone a Sample list and its object and assent new properties for job creation
                        // Flat lists collect every cloned child across all samples; each XML
                        // section below is written from one of them.
                        List<SampleSO> samples = new List<SampleSO>();
                        List<SampleToSpecSO> sampleToSpecs = new List<SampleToSpecSO>();
                        List<TestSO> tests = new List<TestSO>();
                        List<ResultSO> results = new List<ResultSO>();
                        List<ResultAdditionalUnitSO> resultAdditionalUnits = new List<ResultAdditionalUnitSO>();
                        List<ResultSpecLimitSO> resultSpecLimits = new List<ResultSpecLimitSO>();
                        if (originalSampleSOList != null && originalSampleSOList.Count() > 0)
                        {
                            // r3 numbers samples across the whole job, starting at 1, to build
                            // ClientSampleNo.
                            int r3 = 1;
                            // CompanySiteID order fixes both the negative IDs and the client
                            // sample numbers: the sample with the lowest CompanySiteID gets
                            // SampleID -1 and number 001.
                            foreach (SampleSO originalSampleSO in originalSampleSOList.OrderBy(x => x.CompanySiteID).ToList())
                            {

                                SampleSO sampleSO = CloneSampleSO(originalSampleSO);
                                sampleSO.SampleID = countSampleID--;
                                sampleSO.SampleBarcode = null;
                                sampleSO.JobID = jobSO.JobID;
                                // Every copied sample starts in the Log-In status, or fixed ID 10
                                // when that status row is missing.
                                sampleSO.StatusID = logInJobStatus == null ? 10 : logInJobStatus.StatusID;
                                sampleSO.CreatedBy = jobSO.CreatedBy;
                                sampleSO.CreatedOn = jobSO.CreatedOn;
                                sampleSO.LastUpdatedBy = string.Empty;
                                sampleSO.LastUpdatedOn = null;
                                sampleSO.ReceivedBy = string.Empty;
                                sampleSO.ReceivedOn = null;
                                // ApprovedBy carries the template sample's ID as text while
                                // ApprovedOn is cleared.
                                sampleSO.ApprovedBy = originalSampleSO.SampleID.ToString();
                                sampleSO.ApprovedOn = null;
                                sampleSO.ReportedBy = string.Empty;
                                sampleSO.ReportedOn = null;
                                // A sample tied to the copied invoice is relinked to its new
                                // negative ID. A link to any other invoice, or any link when no
                                // invoice was copied, becomes null. For example, a sample on
                                // template invoice 15 moves to -1 when 15 was the invoice copied.
                                if (sampleSO.InvoiceID != null)
                                {
                                    if (dicInvoiceID.ContainsKey((int)sampleSO.InvoiceID))
                                    {
                                        sampleSO.InvoiceID = dicInvoiceID[(int)sampleSO.InvoiceID];
                                    }
                                    else
                                    {
                                        sampleSO.InvoiceID = null;
                                    }
                                }
                                // Invoicing and other lifecycle fields are cleared after the
                                // invoice link is set, so only the remapped InvoiceID survives
                                // from the template's billing data.
                                sampleSO.InvoicedBy = string.Empty;
                                sampleSO.InvoicedOn = null;
                                sampleSO.CancelledBy = string.Empty;
                                sampleSO.CancelledOn = null;
                                sampleSO.VerifiedBy = string.Empty;
                                sampleSO.VerifiedOn = null;
                                sampleSO.DumpEndDate = null;
                                sampleSO.DumpEndDate = null;
                                sampleSO.SampleingDate = null;
                                sampleSO.DispatchDate = null;
                                sampleSO.DueDate = null;
                                sampleSO.CompletedBy = string.Empty;
                                sampleSO.DateCompleted = null;
                                // The post-increment uses the counter before raising it, padded to
                                // three digits: for job name "J100" the first three samples become
                                // "J100-001", "J100-002" and "J100-003", and the thousandth
                                // becomes "J100-1000".
                                sampleSO.ClientSampleNo = $"{newJobName}-{r3++:D3}";
                                
                                samples.Add(sampleSO);
                            

                                #region Clone a SampleToSpec list and its object and assent new properties for job creation
                                if (originalSampleToSpecSOList != null)
                                {
                                    // Specs are matched by the template sample's ID, then
                                    // repointed to the copy's negative SampleID and to the new
                                    // job.
                                    foreach (SampleToSpecSO sampleToSpecSOOriginal in originalSampleToSpecSOList.Where(x => x.SampleID == originalSampleSO.SampleID).ToList())
                                    {
                                        SampleToSpecSO sampleToSpecSO = CloneSampleToSpecSO(sampleToSpecSOOriginal);
                                        sampleToSpecSO.SampleID = sampleSO.SampleID;
                                        sampleToSpecSO.JobID = jobSO.JobID;
                                        sampleToSpecSO.LastUpdatedBy = string.Empty;
                                        sampleToSpecSO.LastUpdatedOn = null;
                                        sampleToSpecSO.CreatedBy = jobSO.CreatedBy;
                                        // CreatedOn comes from the sample, which already copied
                                        // the job's creation time.
                                        sampleToSpecSO.CreatedOn = sampleSO.CreatedOn;
                                        sampleToSpecs.Add(sampleToSpecSO);
                                    }
                                }

                                #endregion

                                #region Clone a Test list and its object and assent new properties for job creation
                                if (originalTestSOList != null)
                                {                                    
                                    // r1 restarts at 1 for each sample, so SequenceNo counts tests
                                    // within one sample.
                                    int r1 = 1;
                                    // Only tests of the current template sample are copied, in
                                    // ProfileTestID order: tests with ProfileTestIDs 30, 10 and 20
                                    // are copied as 10, 20, 30 with SequenceNo 1, 2 and 3.
                                    foreach (TestSO testSOOriginal in originalTestSOList.Where(x => x.SampleID == originalSampleSO.SampleID).OrderBy(y => y.ProfileTestID).ToList())
                                    {
                                        TestSO newTest = CloneTestSO(testSOOriginal);
                                        // countTestID is shared across samples, so test IDs keep
                                        // counting down from where the previous sample stopped.
                                        newTest.TestID = countTestID--;
                                        newTest.SampleID = sampleSO.SampleID;
                                        newTest.JobID = jobSO.JobID;
                                        newTest.SequenceNo = r1++;
                                        // Takes the Planned status when it exists; otherwise the
                                        // null-conditional leaves StatusID null rather than using
                                        // a fixed fallback.
                                        newTest.StatusID = plannedTestStatus?.StatusID;
                                        newTest.StartedBy = string.Empty;
                                        newTest.DateStarted = null;
                                        newTest.FinishedBy = string.Empty;
                                        newTest.DateFinished = null;
                                        newTest.ApprovedBy = string.Empty;
                                        newTest.DateApproved = null;
                                        newTest.ReportedBy = string.Empty;
                                        newTest.ReportedOn = null;

                                        // Holds the copied invoice this test belongs to, if any,
                                        // so its matching detail line can be relinked below.
                                        InvoiceSO invoiceSO = null;
                                        if (newTest.InvoiceID != null)
                                        {
                                            // Same relinking rule as for samples: a known template
                                            // invoice maps to its copy's negative ID, and any
                                            // other ID becomes null.
                                            if (dicInvoiceID.ContainsKey((int)newTest.InvoiceID))
                                            {
                                                newTest.InvoiceID = dicInvoiceID[(int)newTest.InvoiceID];
                                                // Looks the copy up by its new negative ID, which is
                                                // distinct among the copied invoices.
                                                invoiceSO = invoices.Find(x => x.InvoiceID == newTest.InvoiceID);

                                            }
                                            else
                                            {
                                                newTest.InvoiceID = null;
                                            }
                                        }

                                        // Invoicing, cancellation, assignment and sign-off fields
                                        // are cleared so the test starts unassigned; the InvoiceID
                                        // set above is kept.
                                        newTest.InvoicedBy = string.Empty;
                                        newTest.InvoicedOn = null;
                                        newTest.CancelledBy = string.Empty;
                                        newTest.CancelledOn = null;
                                        newTest.LastUpdatedBy = string.Empty;
                                        newTest.LastUpdatedOn = null;
                                        newTest.CreatedBy = jobSO.CreatedBy;
                                        newTest.CreatedOn = sampleSO.CreatedOn;
                                        newTest.AssignedBy = string.Empty;
                                        newTest.AssignedTo = string.Empty;
                                        newTest.PendingSignOffBy = string.Empty;
                                        newTest.PendingSignOffOn = null;
                                        newTest.AnalysisRequiredOn = null;
                                        newTest.AssignedSupervisor = string.Empty;
                                        newTest.TestRunBy = string.Empty;

                                        // The detail line with this test's ProfileTestID gets the
                                        // new test ID as its RecordID. Find returns the first
                                        // match, so when two tests share a ProfileTestID the same
                                        // line is updated twice and keeps the later test's ID.
                                        if (invoiceSO != null && invoiceSO.InvoiceDetailSOs != null)
                                        {
                                            InvoiceDetailSO invoiceDetailSO = invoiceSO.InvoiceDetailSOs.Find(x => x.ProfileTestID == newTest.ProfileTestID);
                                            if (invoiceDetailSO != null)
                                            {
                                                invoiceDetailSO.RecordID = newTest.TestID.ToString();
                                            }
                                        }

                                        tests.Add(newTest);

                                        #region Clone a Result list and its object and assent new properties for job creation
                                        if (originalResultSOList != null)
                                        {                                            
                                            // r2 restarts at 1 for each test and sets ReportOrder
                                            // in ResultTypeID order.
                                            int r2 = 1;
                                            // Results are matched on the template test's ID,
                                            // because the copy's TestID is already negative.
                                            foreach (ResultSO resultSOOriginal in originalResultSOList.Where(x => x.TestID == testSOOriginal.TestID).OrderBy(y => y.ResultTypeID).ToList())
                                            {
                                                // Each result copy takes the next negative ResultID
                                                // from a counter shared across all tests and
                                                // samples.
                                                ResultSO resultSO = CloneResultSO(resultSOOriginal);
                                                resultSO.ResultID = countResultID--;
                                                resultSO.TestID = newTest.TestID;
                                                resultSO.SampleID = sampleSO.SampleID;
                                                resultSO.JobID = jobSO.JobID;
                                                resultSO.ReportOrder = r2++;
                                                // Copied results start with status 0.
                                                resultSO.StatusID = 0;
                                                resultSO.LastUpdatedBy = string.Empty;
                                                resultSO.LastUpdatedOn = null;
                                                resultSO.CreatedBy = jobSO.CreatedBy;
                                                resultSO.CreatedOn = sampleSO.CreatedOn;
                                                results.Add(resultSO);

                                                #region Clone a ResultAdditionalUnit list and its object and assent new properties for job creation
                                                // Units are matched on the template result's ID and
                                                // repointed to the new negative ResultID.
                                                if (originalResultAdditionalUnitSOList != null)
                                                {
                                                    
                                                    foreach (ResultAdditionalUnitSO resultAdditionalUnitSOOriginal in originalResultAdditionalUnitSOList.Where(x => x.ResultID == resultSOOriginal.ResultID).ToList())
                                                    {
                                                        ResultAdditionalUnitSO resultAdditionalUnitSO = CloneResultAdditionalUnitSO(resultAdditionalUnitSOOriginal);
                                                        // Like notes, these rows have no children in the
                                                        // XML, so a shared -1 ID is enough.
                                                        resultAdditionalUnitSO.ResultAdditionalUnitID = -1;
                                                        resultAdditionalUnitSO.ResultID = resultSO.ResultID;
                                                        resultAdditionalUnitSO.LastUpdatedBy = string.Empty;
                                                        resultAdditionalUnitSO.LastUpdatedOn = null;
                                                        resultAdditionalUnitSO.CreatedBy = jobSO.CreatedBy;
                                                        resultAdditionalUnitSO.CreatedOn = sampleSO.CreatedOn;
                                                        resultAdditionalUnits.Add(resultAdditionalUnitSO);
                                                    }
                                                }
                                                #endregion Clone a ResultAdditionalUnit list and its object and assent new properties for job creation

                                                #region Clone a ResultSpecLimit list and its object and assent new properties for job creation
                                                // Spec limits follow the same match-and-repoint
                                                // pattern as the units above, also with a shared -1
                                                // ID.
                                                if (originalResultSpecLimitSOList != null)
                                                {
                                                    foreach (ResultSpecLimitSO resultSpecLimitSOOriginal in originalResultSpecLimitSOList.Where(x => x.ResultID == resultSOOriginal.ResultID).ToList())
                                                    {
                                                        ResultSpecLimitSO resultSpecLimitSO = CloneResultSpecLimitSO(resultSpecLimitSOOriginal);
                                                        resultSpecLimitSO.ResultSpecLimitID = -1;
                                                        resultSpecLimitSO.ResultID = resultSO.ResultID;
                                                        resultSpecLimitSO.LastUpdatedBy = string.Empty;
                                                        resultSpecLimitSO.LastUpdatedOn = null;
                                                        resultSpecLimitSO.CreatedBy = jobSO.CreatedBy;
                                                        resultSpecLimitSO.CreatedOn = sampleSO.CreatedOn;
                                                        resultSpecLimits.Add(resultSpecLimitSO);
                                                    }
                                                }
                                                #endregion Clone a ResultSpesLimit list and its object and assent new properties for job creation

                                            }
                                        }
                                        #endregion Clone a Result list and its object and assent new properties for job creation
                                    }
                                }
                                #endregion Clone a Test list and its object and assent new properties for job creation
                            }
                        }
                        #endregion Clone a sample list and its object and assent new properties for job creation
                        #region Convert list and its objects to XML for Stored procedure CreateJobFromTemplate_LIMS
                        // A single Jobs root holds the job element and then fixed sections in this
                        // order: clients, notes, invoices, samples, specs, tests, results, units
                        // and spec limits. Every section tag is written even when its list is
                        // empty.
                        StringBuilder jobxmlstringBuilder = new StringBuilder("<Jobs>");
                        // When saveAsTemplate is true the template object is withheld from the job
                        // XML; otherwise it is passed along with the job.
                        string jobxml = GetJobXML(jobSO, (saveAsTemplate == true ? null : jobTemplateSO));
                        jobxmlstringBuilder.AppendLine(jobxml);
                        jobxmlstringBuilder.AppendLine("<JobClients>");
                        foreach (JobClientSO jobClient in jobClients)
                        {
                            string jobClientxml = GetJobClientXML(jobClient);
                            jobxmlstringBuilder.AppendLine(jobClientxml);
                        }
                        jobxmlstringBuilder.AppendLine("</JobClients>");

                        jobxmlstringBuilder.AppendLine("<Notes>");
                        foreach (NoteSO note in notes)
                        {
                            string noteXML = GetNoteXML(note);
                            jobxmlstringBuilder.AppendLine(noteXML);
                        }
                        jobxmlstringBuilder.AppendLine("</Notes>");

                        // Invoices are written from the same objects whose detail RecordIDs were
                        // updated in the test loop, so those links appear here.
                        jobxmlstringBuilder.AppendLine("<Invoices>");
                        foreach (InvoiceSO invoice in invoices)
                        {
                            string xml = GetInvoiceXML(invoice);
                            jobxmlstringBuilder.AppendLine(xml);
                        }
                        jobxmlstringBuilder.AppendLine("</Invoices>");


                        // Samples appear in the CompanySiteID order used when they were cloned.
                        jobxmlstringBuilder.AppendLine("<Samples>");
                        foreach (SampleSO sampleSO in samples)
                        {
                            string sampleXML = GetSampleXML(sampleSO);
                            jobxmlstringBuilder.AppendLine(sampleXML);
                        }
                        jobxmlstringBuilder.AppendLine("</Samples>");


                        jobxmlstringBuilder.AppendLine("<SampleToSpecs>");
                        foreach (SampleToSpecSO sampleToSpecSO in sampleToSpecs)
                        {
                            string xml = GetSampleToSpecXML(sampleToSpecSO);
                            jobxmlstringBuilder.AppendLine(xml);
                        }
                        jobxmlstringBuilder.AppendLine("</SampleToSpecs>");

                        jobxmlstringBuilder.AppendLine("<Tests>");
                        // Tests, and the results after them, appear grouped by sample and then by
                        // test, following the nested loops that filled the lists.
                        foreach (TestSO testSO in tests)
                        {
                            string testxml = GetTestXML(testSO);
                            jobxmlstringBuilder.AppendLine(testxml);
                        }
                        jobxmlstringBuilder.AppendLine("</Tests>");

                        jobxmlstringBuilder.AppendLine("<Results>");
                        foreach (ResultSO resultSO in results)
                        {
                            string resultxml = GetResultXML(resultSO);
                            jobxmlstringBuilder.AppendLine(resultxml);
                        }
                        jobxmlstringBuilder.AppendLine("</Results>");

                        jobxmlstringBuilder.AppendLine("<ResultAdditionalUnits>");
                        foreach (ResultAdditionalUnitSO resultAdditionalUnitSO in resultAdditionalUnits)
                        {
                            string resultAdditionalUnitxml = GetResultAdditionalUnitXML(resultAdditionalUnitSO);
                            jobxmlstringBuilder.AppendLine(resultAdditionalUnitxml);
                        }
                        jobxmlstringBuilder.AppendLine("</ResultAdditionalUnits>");

                        jobxmlstringBuilder.AppendLine("<ResultSpecLimits>");
                        foreach (ResultSpecLimitSO resultSpecLimitSO in resultSpecLimits)
                        {
                            string resultSpecLimitxml = GetResultSpecLimitXML(resultSpecLimitSO);
                            jobxmlstringBuilder.AppendLine(resultSpecLimitxml);
                        }
                        jobxmlstringBuilder.AppendLine("</ResultSpecLimits>");

                        jobxmlstringBuilder.AppendLine("</Jobs>");
                        #endregion

                        #region Get Newly created JobID and DivisionID from the DB
                        // Doubles every single quote so the XML fits inside the single-quoted
                        // T-SQL string literal in the query below; text such as it's becomes
                        // it''s.
                        string jobXML = jobxmlstringBuilder.ToString().Replace("'", "''");
                        CommonService commonService = new CommonService();
                        string SP_StoreProcedureName = "";
                        string SP_TableName = "";
                        // Names the three columns expected in each returned row, in the order the
                        // loop below reads them by index.
                        string[] SP_ColumnNameAndDataType = { "NewJobID", "DivisionID", "LocationID" };
                        // The procedure name and table name are left empty, and the whole exec
                        // statement is passed as the query.
                        string SP_SQLQuery = $"exec dbo.CreateJobFromTemplate_LIMS @jobXML='{jobXML}'";
                        WCFSearchParameter wcfSearchParameter = new WCFSearchParameter()
                        {
                            SearchStrings = SP_ColumnNameAndDataType,
                            SearchObjects = new object[] { SP_StoreProcedureName, SP_TableName, SP_SQLQuery }
                        };

                        // Each returned row overwrites jobID and divisionID, so with several rows
                        // the last one wins; with no rows jobID stays -1 and divisionID keeps the
                        // caller's value.
                        var returndata = commonService.GenericSearchILSQL(wcfSearchParameter);
                        foreach (ILSQLSO data in returndata)
                        {                            
                            // A null column leaves the earlier value in place.
                            if (data.Results[0] != null)
                            {
                                jobID = Convert.ToInt64(data.Results[0]);
                            }
                            if (data.Results[1] != null)
                            {
                                // divisionID is replaced by the database value, so the reload
                                // below follows the division the procedure reports.
                                divisionID = Convert.ToInt16(data.Results[1]);
                            }
                            if (data.Results[2] != null)
                            {
                                var locationID1 = Convert.ToInt32(data.Results[2]);
                            }
                                                       
                        }
                        #endregion Get Newly created JobID and DivisionID from the DB

                        #region Fetch the newly created job
                        // Reloads the saved job through the same division services used to read
                        // the template, so the caller gets the division-specific object.
                        switch (divisionID)
                        {
                            case 3:
                                createdJobSO = new JobOPService().GetJobOPByJobID(jobID, true);
                                break;
                            case 4:
                                createdJobSO = new JobVerifuelService().GetJobVerifuelByJobID(jobID);
                                break;
                            case 5:
                                createdJobSO = new JobMMTService().GetJobMMTByJobID(jobID, true);
                                break;
                            case 6:
                                createdJobSO = new JobFoodService().GetJobFoodByJobID(jobID, true);
                                break;
                            default:
                                createdJobSO = new JobService().GetJobByID(jobID);
                                break;
                        }
                        #endregion
                    }
                }
                #endregion 

                // Null here means no template, no template job ID, or no template job data was
                // found.
                return createdJobSO;
            }
            catch (Exception ex)
            {
                // Logs a fixed message with the exception, then throw; rethrows it with its
                // original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

    }
}
