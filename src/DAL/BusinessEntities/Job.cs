/*
 * Carries one laboratory job and extends JobMaster, so a Job also holds JobMasterID, JobName,
 * LocationID, the nullable Flags and the audit stamps. It adds client, contract, site and
 * scheduling fields, sample-sequence settings kept as strings, coal, vessel and loading details,
 * currency and value fields, source-system integration stamps, name text beside many IDs, and
 * three nested objects (JobLocation, JobTank, JobVerifuel). JobCoal, JobFood, JobMinerals, JobMMT
 * and JobOP derive from it, so code holding a Job must cast to reach their fields. All members are
 * plain settable properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Job : JobMaster
    {
        /// <summary>Bits of Flags that tell where the job came from (JobFlags in BraveNor.LIMS.Utilities has 1 and 2).</summary>
        [System.Flags]
        public enum JobFlag
        {
            /// <summary>
            /// Being [Flags] values these bits combine with |, so FromMaintenance | FromDelivery is
            /// 12; since the inherited Flags is int?, a test such as ((job.Flags ?? 0) &amp;
            /// (int)JobFlag.FromDelivery) != 0 needs both the cast and the null fallback.
            /// </summary>
            FromMaintenance = 4,
            FromDelivery = 8,
        }

        /// <summary>
        /// JobLocation carries its own ConsignmentNote and CourierID, so setting these does not
        /// change the ones on the nested JobLocation.
        /// </summary>
        public string ConsignmentNote { get; set; }
        public int CourierID { get; set; }
        public int ClientID { get; set; }
        public string ClientOrderNO { get; set; }
        public DateTime? DateReceived { get; set; }
        public int DepartmentsID { get; set; }
        public int? EstimatedDaysToFinish { get; set; }
        public string Fibrous { get; set; }
        public string JobDescription { get; set; }
        /// <summary>
        /// JobID is long while the inherited JobMasterID is int, and JobDigest, JobElement,
        /// JobQCRule and JobSampleConfiguration type JobID as int, so copying there needs a cast
        /// and values above 2,147,483,647 do not fit.
        /// </summary>
        public long JobID { get; set; }
        public int JobTypeID { get; set; }
        public string JobPrefix { get; set; }
        public string JobSuffix { get; set; }
        public string Project { get; set; }
        public int SamplePrepTypeID { get; set; }
        public int? SampleTypeID { get; set; }
        public int StatusID { get; set; }
        public int? TargetDaysToFinish { get; set; }
        public int YardLocationID { get; set; }
        /// <summary>
        /// ExtraBlankAt through IncrementBetween are strings with the same names as in
        /// JobSampleConfiguration, so they copy across directly but must be parsed before use as
        /// counts.
        /// </summary>
        public string ExtraBlankAt { get; set; }
        public string CycleSize { get; set; }
        public string FixedStandardAt { get; set; }
        public string FixedDuplicateAt { get; set; }
        public string RandomStandardPerCycle { get; set; }
        public string RandomSplitPerCycle { get; set; }
        public string RandomDuplicatePerCycle { get; set; }
        public string NumberInRanges { get; set; }
        public string IncrementBetween { get; set; }
        public int PriorityStatusID { get; set; }
        public int SampleStatusID { get; set; }
        /// <summary>
        /// TotalSamples is int? while SamplesCount is int, so only TotalSamples can tell a value
        /// never set apart from zero.
        /// </summary>
        public int? TotalSamples { get; set; }
        public string TotalMessages { get; set; }
        public int? PrebookSummaryOrder { get; set; }
        /// <summary>
        /// ParentJobID is long? to match JobID's type and is null when unset.
        /// </summary>
        public long? ParentJobID { get; set; }
        public int WorkflowID { get; set; }
        public int? ClientAddressID { get; set; }
        public int? ContractID { get; set; }
        public int? SiteID { get; set; }
        public int GroupCount { get; set; }
        /// <summary>
        /// LockedBy, LockedOn and IsLocked are set independently; this class does not tie IsLocked
        /// to the other two.
        /// </summary>
        public string LockedBy { get; set; }
        public DateTime? LockedOn { get; set; }
        public bool IsLocked { get; set; }
        public int SchemeID { get; set; }
        public bool SamplePrepSizingComplete { get; set; }
        public int? SamplePrepPcComplete { get; set; }
        public string samplePrepSizingPcReport { get; set; }
        public string SamplePrepSizeSampleNo { get; set; }
        public DateTime? SamplePrepSizeDate { get; set; }
        public DateTime? DateFinished { get; set; }
        public DateTime? PrepFinishedDate { get; set; }
        /// <summary>
        /// ProductionListPriority is int? here but int on JobLocation, so copying into JobLocation
        /// needs a fallback such as ?? 0.
        /// </summary>
        public int? ProductionListPriority { get; set; }
        public int WebSubmissionID { get; set; }
        public string BlankAtZero { get; set; }
        public bool IsBlankFixed { get; set; }
        public DateTime? OriginalDateFinished { get; set; }
        public int BuyerID { get; set; }
        public string AnalysisTonnage { get; set; }
        public string BusinessUnitName { get; set; }
        public int CoalTypeID { get; set; }
        public string CustomerRef { get; set; }
        public int ExportCoalTypeID { get; set; }
        public DateTime? LoadingStartDate { get; set; }
        public DateTime? LoadingFinishDate { get; set; }
        public int LoadPortID { get; set; }
        public string LotSize { get; set; }
        /// <summary>
        /// CompositeMass is the only decimal among the coal and loading fields; LotSize,
        /// NumberOfLots, RemnantTon and the tonnages are strings.
        /// </summary>
        public decimal? CompositeMass { get; set; }
        public string NumberOfLots { get; set; }
        public int BerthID { get; set; }
        public string RemnantTon { get; set; }
        public string TaskCode { get; set; }
        public DateTime? TurnAroundTime { get; set; }
        public string VesselName { get; set; }
        public string VesselTonnage { get; set; }
        /// <summary>
        /// WorkTypeID (int?) is a separate property from the inherited WorktypeID (int); the names
        /// differ only in case, so setting one leaves the other unchanged.
        /// </summary>
        public int? WorkTypeID { get; set; }
        public string ZigProductCode { get; set; }
        public string ZigContractNo { get; set; }
        public string ClientContact { get; set; }
        public string CoreDiameter { get; set; }
        public bool IsReportMark { get; set; }
        public int AssetID { get; set; }
        public int TerminalID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        /// <summary>
        /// InvoiceValue and PROFORMAVALUE are strings, each beside an int currency ID that reads 0
        /// when unset.
        /// </summary>
        public string InvoiceValue { get; set; }
        public int InvoiceCurrencyID { get; set; }
        public int PROFORMACURRENCYID { get; set; }
        public string PROFORMAVALUE { get; set; }
        public DateTime? TargetDate { get; set; }
        public string TargetDateApprovedBy { get; set; }
        public DateTime? TargetDateApprovedOn { get; set; }
        public DateTime? ExpectedDate { get; set; }
        public bool IsJobHoldingArea { get; set; }
        public int SourceSystemID { get; set; }
        public string SourceSystemJobName { get; set; }
        public DateTime? SourceSystemLastIntegratedOn { get; set; }
        public string JobTemplate { get; set; }
        public string JobInvoiceStatus { get; set; }
        /// <summary>
        /// ClientName through GradeOther carry text beside the numeric IDs above as independent
        /// properties, so changing ClientID does not update ClientName.
        /// </summary>
        public string ClientName { get; set; }
        public string ClientAddress { get; set; }
        public string SiteName { get; set; }
        public string ContractNumber { get; set; }
        public string ContractDescription { get; set; }
        public string CoalTypeName { get; set; }
        public string ExportCoalTypeName { get; set; }
        public string BerthName { get; set; }
        public string LoadPortName { get; set; }
        public string LoadPortDescription { get; set; }
        public string BuyerName { get; set; }
        public DateTime? RequestDate { get; set; }
        public string TerminalOther { get; set; }
        public string ProductOther { get; set; }
        public string GradeOther { get; set; }
        public string SampleStatusesName { get; set; }
        public int SamplesCount { get; set; }
        /// <summary>
        /// JobLocation, JobTank and JobVerifuel are references that stay null until assigned, so
        /// reading job.JobLocation.LocationID needs a null check first; that LocationID is also
        /// separate from the inherited LocationID.
        /// </summary>
        public JobLocation JobLocation { get; set; }
        public JobTank JobTank { get; set; }
        public JobVerifuel JobVerifuel { get; set; }
    }
}
