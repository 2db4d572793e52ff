/*
 * Converts job, job type and invoice detail data between the data layer's business entities and
 * the service objects handed to callers, and wraps job type reads and writes around
 * JobTypeDataController. The translators copy properties one at a time. The
 * service-object-to-entity direction also converts any attached location, Verifuel and tank
 * objects through their own services. CreateSubJobs runs a fixed order of steps: update the main
 * job, read it back, bulk insert the sub jobs, add an owner location for each new sub job, then
 * point insert history records at the new job IDs before processing them. Every job type method
 * logs any exception and rethrows it to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The JobService.cs class is the service class is used by the entire LIMS application.
    /// For all Get/Insert/Set/Delete calls all the services are defined in this class.
    /// <br />Service class includes the GetOneByID,GetManyByID, GetAll, InsertOne,InsertMany, UpdateOne, DeleteByID and wherever the implementation of the other methods is required.
    /// Exceptions are logged by calling :
    ///             
    ///             BraveNor.Utilities.BVLogger.LogException(message, ex);
    /// <br />and then rethrown to the caller.
    /// </summary>
    public partial class JobService
    {
        /// <summary>
        /// Summary: Clones invoicedetail for processing. This way there is no link between objects
        /// </summary>
        private InvoiceDetailSO CloneInvoiceDetailSO(InvoiceDetailSO fromInvoiceDetailSO)
        {
            // Builds a fresh InvoiceDetailSO and assigns each listed property from the source, so
            // reassigning a property on the returned object does not change the source object. Any
            // InvoiceDetailSO property not named in this initializer keeps whatever the
            // parameterless constructor gives it. Nothing checks the argument first, so a null
            // fromInvoiceDetailSO throws NullReferenceException at the first property read.
            return new InvoiceDetailSO()
            {
                Active = fromInvoiceDetailSO.Active,
                ContractDetailID = fromInvoiceDetailSO.ContractDetailID,
                CostAmount = fromInvoiceDetailSO.CostAmount,
                CostCode = fromInvoiceDetailSO.CostCode,
                CostDesc = fromInvoiceDetailSO.CostDesc,
                CostItemUnitID = fromInvoiceDetailSO.CostItemUnitID,
                CreatedBy = fromInvoiceDetailSO.CreatedBy,
                CreatedOn = fromInvoiceDetailSO.CreatedOn,
                InvoiceDetailID = fromInvoiceDetailSO.InvoiceDetailID,
                InvoiceID = fromInvoiceDetailSO.InvoiceID,
                JobID = fromInvoiceDetailSO.JobID,
                LastUpdatedBy = fromInvoiceDetailSO.LastUpdatedBy,
                LastUpdatedOn = fromInvoiceDetailSO.LastUpdatedOn,
                SubTotal = fromInvoiceDetailSO.SubTotal,
                UnitNum = fromInvoiceDetailSO.UnitNum,
                GST = fromInvoiceDetailSO.GST,
                StorageMaterialTypeID = fromInvoiceDetailSO.StorageMaterialTypeID,
                StorageActionID = fromInvoiceDetailSO.StorageActionID,
                StorageDaysBillable = fromInvoiceDetailSO.StorageDaysBillable,
                StorageDaysHeld = fromInvoiceDetailSO.StorageDaysHeld,
                StorageSampleCount = fromInvoiceDetailSO.StorageSampleCount,
                StorageFlag = fromInvoiceDetailSO.StorageFlag,
                JobStorageRegimeID = fromInvoiceDetailSO.JobStorageRegimeID,
                NoOfUnits = fromInvoiceDetailSO.NoOfUnits,
                ExtraData = fromInvoiceDetailSO.ExtraData,
                Discount = fromInvoiceDetailSO.Discount,
                DiscountType = fromInvoiceDetailSO.DiscountType,
                DiscountValue = fromInvoiceDetailSO.DiscountValue,
                ActionRequired = fromInvoiceDetailSO.ActionRequired,
                ClientSampleNo = fromInvoiceDetailSO.ClientSampleNo,
                BusinessUnitName = fromInvoiceDetailSO.BusinessUnitName,
                BelongsTo = fromInvoiceDetailSO.BelongsTo,
                RecordID = fromInvoiceDetailSO.RecordID,
                TaxRateCode = fromInvoiceDetailSO.TaxRateCode
            };
        }

        /// <summary>
        /// Summary:
        ///     Translates Job business entity to Job service object. To transfer the values from business 
        ///     entity to service object.
        /// 
        /// Parameters:
        ///   job:
        ///     The parameter job of Job type which contains the value from business entity.
        ///   
        ///   jobSO:
        ///     The parameter jobSO of JobSO type which contains the values in the service object.
        /// </summary>
        public void TranslateJobBusinessEntityToServiceObject(Job job, ref JobSO jobSO)
        {
            // A null job returns without raising an exception and leaves jobSO exactly as the
            // caller passed it, including any defaults or earlier values.
            if (job == null)
            {
                return;
            }

            // From here on jobSO is only changed, never reassigned, so the ref keyword does not
            // replace the caller's object. The caller must pass a non-null jobSO, or this first
            // assignment throws NullReferenceException.
            jobSO.RCount = job.RCount;
            jobSO.CreatedBy = job.CreatedBy;
            jobSO.CreatedOn = job.CreatedOn;
            jobSO.LastUpdatedBy = job.LastUpdatedBy;
            jobSO.LastUpdatedOn = job.LastUpdatedOn;
            jobSO.Flags = job.Flags;
            jobSO.ConsignmentNote = job.ConsignmentNote;
            jobSO.CourierID = job.CourierID;
            jobSO.ClientID = job.ClientID;
            jobSO.ClientOrderNO = job.ClientOrderNO;
            jobSO.DateReceived = job.DateReceived;
            jobSO.DepartmentsID = job.DepartmentsID;
            jobSO.EstimatedDaysToFinish = job.EstimatedDaysToFinish;
            jobSO.Fibrous = job.Fibrous;
            jobSO.Flags = job.Flags;
            jobSO.JobDescription = job.JobDescription;
            jobSO.JobID = job.JobID;
            jobSO.JobTypeID = job.JobTypeID;
            jobSO.JobPrefix = job.JobPrefix;
            jobSO.JobSuffix = job.JobSuffix;
            jobSO.LocationID = job.LocationID;
            jobSO.Project = job.Project;
            jobSO.SamplePrepTypeID = job.SamplePrepTypeID;
            jobSO.SampleTypeID = job.SampleTypeID;
            jobSO.StatusID = job.StatusID;
            jobSO.TargetDaysToFinish = job.TargetDaysToFinish;
            jobSO.YardLocationID = job.YardLocationID;
            jobSO.ExtraBlankAt = job.ExtraBlankAt;
            jobSO.CycleSize = job.CycleSize;
            jobSO.FixedStandardAt = job.FixedStandardAt;
            jobSO.FixedDuplicateAt = job.FixedDuplicateAt;
            jobSO.RandomStandardPerCycle = job.RandomStandardPerCycle;
            jobSO.RandomSplitPerCycle = job.RandomSplitPerCycle;
            jobSO.RandomDuplicatePerCycle = job.RandomDuplicatePerCycle;
            jobSO.NumberInRanges = job.NumberInRanges;
            jobSO.IncrementBetween = job.IncrementBetween;
            jobSO.PriorityStatusID = job.PriorityStatusID;
            jobSO.SampleStatusID = job.SampleStatusID;
            // TotalSamples and TotalMessages, like RCount and SamplesCount, are copied only in
            // this direction. TranslateJobServiceObjectToBusinessEntity does not set them on the
            // entity.
            jobSO.TotalSamples = job.TotalSamples;
            jobSO.TotalMessages = job.TotalMessages;
            jobSO.PrebookSummaryOrder = job.PrebookSummaryOrder;
            jobSO.ParentJobID = job.ParentJobID;
            jobSO.WorkflowID = job.WorkflowID;
            jobSO.JobName = job.JobName;
            jobSO.ClientAddressID = job.ClientAddressID;
            jobSO.ContractID = job.ContractID;
            jobSO.SiteID = job.SiteID;
            jobSO.GroupCount = job.GroupCount;
            jobSO.LockedBy = job.LockedBy;
            jobSO.LockedOn = job.LockedOn;
            jobSO.IsLocked = job.IsLocked;
            jobSO.SchemeID = job.SchemeID;
            jobSO.SamplePrepSizingComplete = job.SamplePrepSizingComplete;
            // The property names differ in casing between the two types: SamplePrepPcComplete on
            // the entity maps to SamplePrepPCComplete on the service object, and the lowercase
            // samplePrepSizingPcReport maps to SamplePrepSizingPcReport. A rename on either side
            // must be matched here and in the reverse translation.
            jobSO.SamplePrepPCComplete = job.SamplePrepPcComplete;
            jobSO.SamplePrepSizingPcReport = job.samplePrepSizingPcReport;
            jobSO.SamplePrepSizeSampleNo = job.SamplePrepSizeSampleNo;
            jobSO.SamplePrepSizeDate = job.SamplePrepSizeDate;
            jobSO.DateFinished = job.DateFinished;
            jobSO.PrepFinishedDate = job.PrepFinishedDate;
            jobSO.ProductionListPriority = job.ProductionListPriority;
            jobSO.WebSubmissionID = job.WebSubmissionID;
            jobSO.BlankAtZero = job.BlankAtZero;
            jobSO.IsBlankFixed = job.IsBlankFixed;
            jobSO.OriginalDateFinished = job.OriginalDateFinished;
            jobSO.BuyerID = job.BuyerID;
            jobSO.AnalysisTonnage = job.AnalysisTonnage;
            jobSO.BusinessUnitName = job.BusinessUnitName;
            jobSO.CoalTypeID = job.CoalTypeID;
            jobSO.CustomerRef = job.CustomerRef;
            jobSO.ExportCoalTypeID = job.ExportCoalTypeID;
            jobSO.LoadingStartDate = job.LoadingStartDate;
            jobSO.LoadingFinishDate = job.LoadingFinishDate;
            jobSO.LoadPortID = job.LoadPortID;
            jobSO.LotSize = job.LotSize;
            jobSO.CompositeMass = job.CompositeMass;
            jobSO.NumberOfLots = job.NumberOfLots;
            jobSO.BerthID = job.BerthID;
            jobSO.RemnantTon = job.RemnantTon;
            jobSO.TaskCode = job.TaskCode;
            jobSO.TurnAroundTime = job.TurnAroundTime;
            jobSO.VesselName = job.VesselName;
            jobSO.VesselTonnage = job.VesselTonnage;
            jobSO.WorkTypeID = job.WorkTypeID;
            jobSO.ZigProductCode = job.ZigProductCode;
            jobSO.ZigContractNo = job.ZigContractNo;
            jobSO.ClientContact = job.ClientContact;
            jobSO.CoreDiameter = job.CoreDiameter;
            jobSO.IsReportMark = job.IsReportMark;
            jobSO.DivisionID = job.DivisionID;
            jobSO.AssetID = job.AssetID;
            jobSO.TerminalID = job.TerminalID;
            jobSO.ProductID = job.ProductID;
            jobSO.GradeID = job.GradeID;
            jobSO.InvoiceValue = job.InvoiceValue;
            jobSO.InvoiceCurrencyID = job.InvoiceCurrencyID;
            jobSO.PROFORMACURRENCYID = job.PROFORMACURRENCYID;
            jobSO.PROFORMAVALUE = job.PROFORMAVALUE;
            jobSO.TargetDate = job.TargetDate;
            jobSO.TargetDateApprovedBy = job.TargetDateApprovedBy;
            jobSO.TargetDateApprovedOn = job.TargetDateApprovedOn;
            jobSO.ExpectedDate = job.ExpectedDate;
            jobSO.IsJobHoldingArea = job.IsJobHoldingArea;
            jobSO.SourceSystemID = job.SourceSystemID;
            jobSO.SourceSystemJobName = job.SourceSystemJobName;
            jobSO.SourceSystemLastIntegratedOn = job.SourceSystemLastIntegratedOn;
            jobSO.JobTemplate = job.JobTemplate;
            jobSO.JobInvoiceStatus = job.JobInvoiceStatus;
            jobSO.ClientName = job.ClientName;
            jobSO.ClientAddress = job.ClientAddress;
            jobSO.SiteName = job.SiteName;
            jobSO.ContractNumber = job.ContractNumber;
            jobSO.ContractDescription = job.ContractDescription;
            jobSO.CoalTypeName = job.CoalTypeName;
            jobSO.ExportCoalTypeName = job.ExportCoalTypeName;
            jobSO.BerthName = job.BerthName;
            jobSO.LoadPortName = job.LoadPortName;
            jobSO.LoadPortDescription = job.LoadPortDescription;
            jobSO.BuyerName = job.BuyerName;
            jobSO.RequestDate = job.RequestDate;
            jobSO.TerminalOther = job.TerminalOther;
            jobSO.ProductOther = job.ProductOther;
            jobSO.GradeOther = job.GradeOther;
            jobSO.SampleStatusesName = job.SampleStatusesName;
            // Only scalar properties are copied. The entity's JobLocation, JobVerifuel and JobTank
            // objects are not translated into JobLocationSO, JobVerifuelSO or JobTankSO, so those
            // keep whatever values jobSO already had.
            jobSO.SamplesCount = job.SamplesCount;
        }

        /// <summary>
        /// Summary:
        ///     Translates Job service object to Job business entity. To transfer the values from service 
        ///     object to business entity.
        /// 
        /// Parameters:
        ///   job:
        ///     The parameter job of JobSO type which contains the value from service object.
        ///   
        ///   jobBE:
        ///     The parameter jobBE of Job type which contains the values in the Job business entity.
        /// </summary>
        public void TranslateJobServiceObjectToBusinessEntity(JobSO job, ref Job jobBE)
        {
            // Nothing guards job or jobBE here, so a null for either one throws
            // NullReferenceException at this first assignment. Only jobBE's properties are set and
            // the ref parameter is never reassigned, so the caller keeps the same Job instance.
            jobBE.CreatedBy = job.CreatedBy;
            jobBE.CreatedOn = job.CreatedOn;
            jobBE.LastUpdatedBy = job.LastUpdatedBy;
            jobBE.LastUpdatedOn = job.LastUpdatedOn;
            jobBE.Flags = job.Flags;
            jobBE.ConsignmentNote = job.ConsignmentNote;
            jobBE.CourierID = job.CourierID;
            jobBE.ClientID = job.ClientID;
            jobBE.ClientOrderNO = job.ClientOrderNO;
            jobBE.DateReceived = job.DateReceived;
            jobBE.DepartmentsID = job.DepartmentsID;
            jobBE.EstimatedDaysToFinish = job.EstimatedDaysToFinish;
            jobBE.Fibrous = job.Fibrous;
            jobBE.Flags = job.Flags;
            jobBE.JobDescription = job.JobDescription;
            // JobID is copied along with the data fields, so the resulting entity has the same
            // identity as the service object it came from.
            jobBE.JobID = job.JobID;
            jobBE.JobTypeID = job.JobTypeID;
            jobBE.JobPrefix = job.JobPrefix;
            jobBE.JobSuffix = job.JobSuffix;
            jobBE.LocationID = job.LocationID;
            jobBE.Project = job.Project;
            jobBE.SamplePrepTypeID = job.SamplePrepTypeID;
            jobBE.SampleTypeID = job.SampleTypeID;
            jobBE.StatusID = job.StatusID;
            jobBE.TargetDaysToFinish = job.TargetDaysToFinish;
            jobBE.YardLocationID = job.YardLocationID;
            jobBE.ExtraBlankAt = job.ExtraBlankAt;
            jobBE.CycleSize = job.CycleSize;
            jobBE.FixedStandardAt = job.FixedStandardAt;
            jobBE.FixedDuplicateAt = job.FixedDuplicateAt;
            jobBE.RandomStandardPerCycle = job.RandomStandardPerCycle;
            jobBE.RandomSplitPerCycle = job.RandomSplitPerCycle;
            jobBE.RandomDuplicatePerCycle = job.RandomDuplicatePerCycle;
            jobBE.NumberInRanges = job.NumberInRanges;
            jobBE.IncrementBetween = job.IncrementBetween;
            jobBE.PriorityStatusID = job.PriorityStatusID;
            jobBE.SampleStatusID = job.SampleStatusID;
            jobBE.PrebookSummaryOrder = job.PrebookSummaryOrder;
            jobBE.ParentJobID = job.ParentJobID;
            jobBE.WorkflowID = job.WorkflowID;
            jobBE.JobName = job.JobName;
            jobBE.ClientAddressID = job.ClientAddressID;
            jobBE.ContractID = job.ContractID;
            jobBE.SiteID = job.SiteID;
            jobBE.GroupCount = job.GroupCount;
            jobBE.LockedBy = job.LockedBy;
            jobBE.LockedOn = job.LockedOn;
            jobBE.IsLocked = job.IsLocked;
            jobBE.SchemeID = job.SchemeID;
            jobBE.SamplePrepSizingComplete = job.SamplePrepSizingComplete;
            // The casing differences go the other way here: SamplePrepPCComplete feeds
            // SamplePrepPcComplete, and SamplePrepSizingPcReport feeds samplePrepSizingPcReport.
            jobBE.SamplePrepPcComplete = job.SamplePrepPCComplete;
            jobBE.SamplePrepSizeSampleNo = job.SamplePrepSizeSampleNo;
            jobBE.samplePrepSizingPcReport = job.SamplePrepSizingPcReport;
            jobBE.SamplePrepSizeDate = job.SamplePrepSizeDate;
            jobBE.DateFinished = job.DateFinished;
            jobBE.PrepFinishedDate = job.PrepFinishedDate;
            jobBE.ProductionListPriority = job.ProductionListPriority;
            jobBE.WebSubmissionID = job.WebSubmissionID;
            jobBE.BlankAtZero = job.BlankAtZero;
            jobBE.IsBlankFixed = job.IsBlankFixed;
            jobBE.OriginalDateFinished = job.OriginalDateFinished;
            jobBE.DivisionID = job.DivisionID;
            jobBE.BuyerID = job.BuyerID;
            jobBE.AnalysisTonnage = job.AnalysisTonnage;
            jobBE.BusinessUnitName = job.BusinessUnitName;
            jobBE.CoalTypeID = job.CoalTypeID;
            jobBE.CustomerRef = job.CustomerRef;
            jobBE.ExportCoalTypeID = job.ExportCoalTypeID;
            jobBE.LoadingStartDate = job.LoadingStartDate;
            jobBE.LoadingFinishDate = job.LoadingFinishDate;
            jobBE.LoadPortID = job.LoadPortID;
            jobBE.LotSize = job.LotSize;
            jobBE.CompositeMass = job.CompositeMass;
            jobBE.NumberOfLots = job.NumberOfLots;
            jobBE.BerthID = job.BerthID;
            jobBE.RemnantTon = job.RemnantTon;
            jobBE.TaskCode = job.TaskCode;
            jobBE.TurnAroundTime = job.TurnAroundTime;
            jobBE.VesselName = job.VesselName;
            jobBE.VesselTonnage = job.VesselTonnage;
            jobBE.WorkTypeID = job.WorkTypeID;
            jobBE.ZigProductCode = job.ZigProductCode;
            jobBE.ZigContractNo = job.ZigContractNo;
            jobBE.ClientContact = job.ClientContact;
            jobBE.CoreDiameter = job.CoreDiameter;
            jobBE.IsReportMark = job.IsReportMark;
            jobBE.AssetID = job.AssetID;
            jobBE.TerminalID = job.TerminalID;
            jobBE.JobTemplate = job.JobTemplate;
            jobBE.JobInvoiceStatus = job.JobInvoiceStatus;
            jobBE.ClientName = job.ClientName;
            jobBE.ClientAddress = job.ClientAddress;
            jobBE.SiteName = job.SiteName;
            jobBE.ContractNumber = job.ContractNumber;
            jobBE.ContractDescription = job.ContractDescription;
            jobBE.CoalTypeName = job.CoalTypeName;
            jobBE.ExportCoalTypeName = job.ExportCoalTypeName;
            jobBE.BerthName = job.BerthName;
            jobBE.LoadPortName = job.LoadPortName;
            jobBE.LoadPortDescription = job.LoadPortDescription;
            jobBE.BuyerName = job.BuyerName;
            jobBE.RequestDate = job.RequestDate;
            jobBE.TerminalOther = job.TerminalOther;
            jobBE.ProductOther = job.ProductOther;
            jobBE.GradeOther = job.GradeOther;
            jobBE.ProductID = job.ProductID;
            jobBE.GradeID = job.GradeID;
            jobBE.InvoiceValue = job.InvoiceValue;
            jobBE.InvoiceCurrencyID = job.InvoiceCurrencyID;
            jobBE.PROFORMACURRENCYID = job.PROFORMACURRENCYID;
            jobBE.PROFORMAVALUE = job.PROFORMAVALUE;
            jobBE.TargetDate = job.TargetDate;
            jobBE.TargetDateApprovedBy = job.TargetDateApprovedBy;
            jobBE.TargetDateApprovedOn = job.TargetDateApprovedOn;
            jobBE.ExpectedDate = job.ExpectedDate;
            jobBE.IsJobHoldingArea = job.IsJobHoldingArea;
            jobBE.SourceSystemID = job.SourceSystemID;
            jobBE.SourceSystemJobName = job.SourceSystemJobName;
            jobBE.SourceSystemLastIntegratedOn = job.SourceSystemLastIntegratedOn;
            // The scalar copies end here without TotalSamples, TotalMessages, RCount or
            // SamplesCount, all of which the forward translation reads from the entity.
            jobBE.SampleStatusesName = job.SampleStatusesName;
            // Each attached child service object is translated only when it is present: a new
            // entity is created, filled by that child's own service translator, and then attached.
            // When a child is null, the matching property on jobBE is left as it was, so a reused
            // jobBE keeps any child it already had.
            if (job.JobLocationSO != null)
            {
                JobLocation jobLocationBE = new JobLocation();
                // JobLocationService fills jobLocationBE first, and only after that call returns
                // is the entity attached. If the translation throws, jobBE.JobLocation is
                // therefore not set to a partly filled object.
                new JobLocationService().TranslateJobLocationServiceObjectToBusinessEntity(job.JobLocationSO, ref jobLocationBE);
                jobBE.JobLocation = jobLocationBE;
            }
            if (job.JobVerifuelSO != null)
            {
                JobVerifuel jobVerifuelBE = new JobVerifuel();
                // The Verifuel child follows the same order: create the entity, fill it through
                // JobVerifuelService, then attach it.
                new JobVerifuelService().TranslateJobVerifuelServiceObjectToBusinessEntity(job.JobVerifuelSO, ref jobVerifuelBE);
                jobBE.JobVerifuel = jobVerifuelBE;
            }
            if (job.JobTankSO != null)
            {
                JobTank jobTankLocationBE = new JobTank();
                // The tank child follows the same order using JobTankService. The local named
                // jobTankLocationBE holds a JobTank.
                new JobTankService().TranslateJobTankServiceObjectToBusinessEntity(job.JobTankSO, ref jobTankLocationBE);
                jobBE.JobTank = jobTankLocationBE;
            }
        }

        /// <summary>
        /// Creates the sub jobs.
        /// </summary>
        /// <param name="mainJob">The main job.</param>
        /// <param name="subJobList">The sub job list.</param>
        /// <param name="objectDataHiostoryList">The object data hiostory list.</param>
        /// <returns></returns>
        public Tuple<JobSO, List<JobSO>, List<ObjectDataHistorySO>> CreateSubJobs(JobSO mainJob, List<JobSO> subJobList, List<ObjectDataHistorySO> objectDataHiostoryList)
        {
            // All three results start as null. The history result in particular stays null in the
            // returned tuple when no history records are supplied.
            JobSO updatedMainJob = null;
            List<JobSO> insertedJobs = null;
            List<ObjectDataHistorySO> insertedObjectDataHistoryList = null;

            // The main job is written first and then read back by ID, so the returned main job
            // shows what the store holds after the update rather than the caller's in-memory copy.
            // GetJobByID's second argument is passed as null.
            UpdateJob(mainJob);
            updatedMainJob = GetJobByID(mainJob.JobID, null);
            // The sub jobs are inserted in a single batch after the main job update. The returned
            // list is where the location rows and the history remapping below get their JobID
            // values.
            insertedJobs = InsertManyJob(subJobList);

            // This step is skipped when the insert returned null or nothing, so no location batch
            // is built.
            if (insertedJobs != null && insertedJobs.Count > 0)
            {
                List<JobLocationSO> jobLocationSOList = new List<JobLocationSO>();

                foreach (JobSO job in insertedJobs)
                {
                    // Each inserted sub job gets one location row of Type "Owner" at the sub job's
                    // own LocationID, stamped with the sub job's creator and creation time. The
                    // JobID is taken from the inserted job, not from subJobList.
                    JobLocationSO jobLocationSO = new JobLocationSO
                    {
                        JobID = job.JobID,
                        LocationID = job.LocationID,
                        Type = "Owner",
                        CreatedOn = job.CreatedOn,
                        CreatedBy = job.CreatedBy
                    };
                    jobLocationSOList.Add(jobLocationSO);
                }

                // Each pass of the loop above adds one item and insertedJobs has at least one
                // entry, so this check holds whenever it is reached. All rows go to
                // InsertManyJobLocation in one call.
                if (jobLocationSOList.Count > 0)
                {
                    JobLocationService jlService = new JobLocationService();
                    jlService.InsertManyJobLocation(jobLocationSOList);
                }
            }

            // History is processed only when a non-empty list is supplied; otherwise the third
            // tuple item stays null.
            if (objectDataHiostoryList != null && objectDataHiostoryList.Count > 0)
            {
                foreach (var history in objectDataHiostoryList)
                {
                    // Only entries whose ActionRequired is exactly "Insert" (case-sensitive) are
                    // remapped. Entries with any other action are passed on with their RecordID
                    // unchanged.
                    if (history.ActionRequired == "Insert")
                    {
                        // An Insert entry's RecordID is compared, as a string, with the JobID of
                        // each sub job the caller supplied, so it must match the sub job's JobID
                        // from before the insert. For example, RecordID "-2" finds the sub job
                        // whose JobID is -2. Entries with no match are left alone.
                        JobSO subJob = subJobList.Find(j => j.JobID.ToString() == history.RecordID);
                        if (subJob != null)
                        {
                            // The inserted copy is found by JobName rather than by JobID. If two
                            // sub jobs share a JobName, Find returns the first matching inserted
                            // job for both. The null-conditional gives null when InsertManyJob
                            // returned null, so RecordID stays unchanged.
                            JobSO insertedJob = insertedJobs?.Find(j => j.JobName == subJob.JobName);
                            if (insertedJob != null)
                            {
                                // This changes the caller's history object in place. For example,
                                // if the inserted job with the same JobName as sub job -2 received
                                // JobID 5031, RecordID "-2" becomes "5031".
                                history.RecordID = insertedJob.JobID.ToString();
                            }
                        }
                    }
                }

                // The whole list, with remapped and unchanged entries together, is passed to
                // ProcessManyObjectDataHistoryXML in one call, and its result becomes the third
                // tuple item.
                insertedObjectDataHistoryList = new ObjectDataHistoryService().ProcessManyObjectDataHistoryXML(objectDataHiostoryList);
            }

            // Item1 is the main job as read back from the store, Item2 is the sub jobs as
            // InsertManyJob returned them, and Item3 is the processed history, or null when none
            // was supplied.
            return Tuple.Create(updatedMainJob, insertedJobs, insertedObjectDataHistoryList);
        }

        /// <summary>
        /// Get one job type based on the id.
        /// The method returns JobTypeSO. 
        /// The method calls the Business Logic layer and gets the job type of id.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <param name="id">Takes the parameter id of int type</param>
        /// <returns>The method returns the JobTypeSO service object</returns>
        public JobTypeSO GetJobTypeByID(int id)
        {
            // The service object is created before the try, and on success it is returned filled
            // with the entity's values.
            JobTypeSO jobtypeSO = new JobTypeSO();

            try
            {
                // The entity from GetOne is copied field by field. RCount is not among the fields
                // copied here, although the list methods below copy it. A null result from GetOne
                // throws at the first read, and that exception goes through the catch below.
                JobType data = new JobTypeDataController().GetOne(id);
                jobtypeSO.CreatedBy = data.CreatedBy;
                jobtypeSO.CreatedOn = data.CreatedOn;
                jobtypeSO.LastUpdatedBy = data.LastUpdatedBy;
                jobtypeSO.LastUpdatedOn = data.LastUpdatedOn;
                jobtypeSO.JobTypeID = data.JobTypeID;
                jobtypeSO.Flags = data.Flags;
                jobtypeSO.JobTypeName = data.JobTypeName;
                jobtypeSO.LocationID = data.LocationID;
                jobtypeSO.Prefix = data.Prefix;
                jobtypeSO.Suffix = data.Suffix;
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message and then rethrown with a bare
                // throw. This keeps the original stack trace, and the caller receives the same
                // exception object, not a wrapped one.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobtypeSO;
        }

        /// <summary>
        /// Get many job type based on the id.
        /// The method returns List of JobTypeSO. 
        /// The method calls the Business Logic layer and gets the list of job types of ids.
        /// The method process the business entity as a list of business entity.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <param name="id">Takes the parameter id of List of int type</param>
        /// <returns>The method returns the List of JobTypeSO service object</returns>
        public List<JobTypeSO> GetManyJobType(List<int> id)
        {
            // The list starts empty, so when GetMany returns no entities the method returns an
            // empty list rather than null.
            List<JobTypeSO> jobTypes = new List<JobTypeSO>();

            try
            {
                // The id list is passed to GetMany as given. The output has one new JobTypeSO per
                // returned entity, in the order GetMany returns them.
                List<JobType> data = new JobTypeDataController().GetMany(id);

                foreach (var item in data)
                {
                    JobTypeSO jobtypeSO = new JobTypeSO();
                    jobtypeSO.RCount = item.RCount;
                    jobtypeSO.CreatedBy = item.CreatedBy;
                    jobtypeSO.CreatedOn = item.CreatedOn;
                    jobtypeSO.LastUpdatedBy = item.LastUpdatedBy;
                    jobtypeSO.LastUpdatedOn = item.LastUpdatedOn;
                    jobtypeSO.JobTypeID = item.JobTypeID;
                    jobtypeSO.Flags = item.Flags;
                    jobtypeSO.JobTypeName = item.JobTypeName;
                    jobtypeSO.LocationID = item.LocationID;
                    jobtypeSO.Prefix = item.Prefix;
                    jobtypeSO.Suffix = item.Suffix;
                    jobTypes.Add(jobtypeSO);
                }
            }
            catch (Exception ex)
            {
                // Handled the same way as in GetJobTypeByID. A failure partway through the loop
                // rethrows, and the partly filled list is never returned.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobTypes;
        }

        /// <summary>
        /// Get all list of job types.
        /// The method returns List of JobTypeSO. 
        /// The method calls the Business Logic layer and gets the list of job types.
        /// The method process the business entity as a list of business entity.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <returns>The method returns the List of JobTypeSO service object</returns>
        public List<JobTypeSO> GetAllJobType()
        {
            List<JobTypeSO> jobTypes = new List<JobTypeSO>();

            try
            {
                // Every job type is read in one call, and each is mapped to a new JobTypeSO that
                // includes RCount.
                List<JobType> data = new JobTypeDataController().GetAll();

                foreach (var item in data)
                {
                    JobTypeSO jobtypeSO = new JobTypeSO();
                    jobtypeSO.RCount = item.RCount;
                    jobtypeSO.CreatedBy = item.CreatedBy;
                    jobtypeSO.CreatedOn = item.CreatedOn;
                    jobtypeSO.LastUpdatedBy = item.LastUpdatedBy;
                    jobtypeSO.LastUpdatedOn = item.LastUpdatedOn;
                    jobtypeSO.JobTypeID = item.JobTypeID;
                    jobtypeSO.Flags = item.Flags;
                    jobtypeSO.JobTypeName = item.JobTypeName;
                    jobtypeSO.LocationID = item.LocationID;
                    jobtypeSO.Prefix = item.Prefix;
                    jobtypeSO.Suffix = item.Suffix;
                    jobTypes.Add(jobtypeSO);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown as in the other job type methods, so no
                // partial list reaches the caller.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobTypes;
        }

        /// <summary>
        /// Inserts one job type.
        /// The method returns JobTypeSO. 
        /// The method calls the Business Logic layer and insert one job type.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <param name="jobType">Takes the parameter jobType of JobTypeSO type</param>
        /// <returns>The method returns the JobTypeSO service object</returns>
        public JobTypeSO InsertJobType(JobTypeSO jobType)
        {
            try
            {
                // JobTypeID is passed through from the caller. The value the store keeps is read
                // back from the InsertOne result below.
                JobType insertEntity = new JobType()
                {
                    CreatedBy = jobType.CreatedBy,
                    CreatedOn = jobType.CreatedOn,
                    LastUpdatedBy = jobType.LastUpdatedBy,
                    LastUpdatedOn = jobType.LastUpdatedOn,
                    JobTypeID = jobType.JobTypeID,
                    Flags = jobType.Flags,
                    JobTypeName = jobType.JobTypeName,
                    LocationID = jobType.LocationID,
                    Prefix = jobType.Prefix,
                    Suffix = jobType.Suffix
                };

                JobType updatedEntity = new JobTypeDataController().InsertOne(insertEntity);

                // Only CreatedBy, CreatedOn and JobTypeID are written back, onto the caller's own
                // object. Its other properties, including LastUpdatedBy and LastUpdatedOn, keep
                // the values the caller sent.
                jobType.CreatedBy = updatedEntity.CreatedBy;
                jobType.CreatedOn = updatedEntity.CreatedOn;
                jobType.JobTypeID = updatedEntity.JobTypeID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The returned object is the same instance that was passed in as jobType.
            return jobType;
        }

        /// <summary>
        /// Inserts many job types.
        /// The method returns List of JobTypeSO. 
        /// The method calls the Business Logic layer and inserts many job types.
        /// The method process the business entity as a list of business entity.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <param name="jobTypes">Takes the parameter jobTypes of List of JobTypeSO type</param>
        /// <returns>The method returns the List of JobTypeSO service object</returns>
        public List<JobTypeSO> InsertManyJobType(List<JobTypeSO> jobTypes)
        {
            List<JobTypeSO> jobTypeSO = new List<JobTypeSO>();

            try
            {
                // The batch is built in input order, one entity per JobTypeSO.
                List<JobType> insertEntities = new List<JobType>();

                foreach (var item in jobTypes)
                {
                    JobType insertEntity = new JobType()
                    {
                        CreatedBy = item.CreatedBy,
                        CreatedOn = item.CreatedOn,
                        LastUpdatedBy = item.LastUpdatedBy,
                        LastUpdatedOn = item.LastUpdatedOn,
                        JobTypeID = item.JobTypeID,
                        Flags = item.Flags,
                        JobTypeName = item.JobTypeName,
                        LocationID = item.LocationID,
                        Prefix = item.Prefix,
                        Suffix = item.Suffix
                    };
                    insertEntities.Add(insertEntity);
                }
                // Unlike InsertJobType, the result is rebuilt as new JobTypeSO objects from the
                // entities InsertMany returns. The caller's input objects are not updated, and
                // every field of the result comes from InsertMany's output.
                List<JobType> updatedEntity = new JobTypeDataController().InsertMany(insertEntities);
                foreach (var item in updatedEntity)
                {
                    JobTypeSO jobtypeSO = new JobTypeSO();
                    jobtypeSO.CreatedBy = item.CreatedBy;
                    jobtypeSO.CreatedOn = item.CreatedOn;
                    jobtypeSO.LastUpdatedBy = item.LastUpdatedBy;
                    jobtypeSO.LastUpdatedOn = item.LastUpdatedOn;
                    jobtypeSO.JobTypeID = item.JobTypeID;
                    jobtypeSO.Flags = item.Flags;
                    jobtypeSO.JobTypeName = item.JobTypeName;
                    jobtypeSO.LocationID = item.LocationID;
                    jobtypeSO.Prefix = item.Prefix;
                    jobtypeSO.Suffix = item.Suffix;
                    jobTypeSO.Add(jobtypeSO);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown as in the other job type methods, and the
                // partly built result list is discarded.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobTypeSO;
        }

        /// <summary>
        /// Updates the one job type.
        /// The method updates on job type for the given job type ID. 
        /// The method calls the Business Logic layer which inturn update one job type.
        /// If the Store procedure/SQL fails the exception is logged and thrown to the above layer.
        /// </summary>
        /// <param name="jobType">Takes the parameter jobType of JobTypeSO type</param>
        public void UpdateJobType(JobTypeSO jobType)
        {
            try
            {
                // Every field is sent to UpdateOne as the caller holds it, including JobTypeID and
                // the CreatedBy and CreatedOn stamps, so fields the caller leaves unset are passed
                // on unset.
                JobType updateEntity = new JobType()
                {
                    CreatedBy = jobType.CreatedBy,
                    CreatedOn = jobType.CreatedOn,
                    LastUpdatedBy = jobType.LastUpdatedBy,
                    LastUpdatedOn = jobType.LastUpdatedOn,
                    JobTypeID = jobType.JobTypeID,
                    Flags = jobType.Flags,
                    JobTypeName = jobType.JobTypeName,
                    LocationID = jobType.LocationID,
                    Prefix = jobType.Prefix,
                    Suffix = jobType.Suffix
                };

                // Nothing from the update is read back, so jobType keeps the LastUpdatedBy and
                // LastUpdatedOn values the caller gave it.
                new JobTypeDataController().UpdateOne(updateEntity);
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown. The method returns nothing on either path,
                // so success is shown only by the absence of an exception.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
