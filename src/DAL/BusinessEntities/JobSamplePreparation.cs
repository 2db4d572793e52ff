/*
 * Holds one flat row of sample-preparation data for a job as auto-properties with no logic. It
 * combines preparation state (drying, oven, crushing, pulverizing, weighing, labels, sizing) with
 * job, client, sample, scheduling and audit fields, so one object can carry all of them. Nothing
 * is validated or computed here; every value is whatever the code that fills the object sets.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobSamplePreparation
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CrusherID { get; set; }
        public string CrushingStatus { get; set; }
        public int DryingStatusID { get; set; }
        /// <summary>
        /// The date-time properties are nullable, so an unset time stays null rather than
        /// DateTime.MinValue; check HasValue before any arithmetic, such as OvenOutTime minus
        /// OvenInTime.
        /// </summary>
        public DateTime? DryingTime { get; set; }
        public long JobID { get; set; }
        public int JobStatusID { get; set; }
        public string JobName { get; set; }
        public int JobSamplePreparationID { get; set; }
        public bool LabelPrintingDone { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public DateTime? OvenInTime { get; set; }
        public DateTime? OvenOutTime { get; set; }
        public string PacketAndBoxStatus { get; set; }
        public int PreparationLocationID { get; set; }
        public string PreparationMode { get; set; }
        public string PreWeighingStatus { get; set; }
        /// <summary>
        /// PulverizerID is a plain int and reads 0 when never set, while PulverizerStatusID below
        /// is nullable and can tell no status apart from a status of 0.
        /// </summary>
        public int PulverizerID { get; set; }
        public int? PulverizerStatusID { get; set; }
        public string SieveSpecification { get; set; }
        public string ClientName { get; set; }
        public int ClientID { get; set; }
        public int SampleCount { get; set; }
        public int SplitSampleCount { get; set; }
        public int WeighedSampleCount { get; set; }
        public int JobMessageCount { get; set; }
        public string JobOvens { get; set; }
        public int JobPriorityStatusID { get; set; }
        public DateTime? DateReceived { get; set; }
        /// <summary>
        /// Age is text rather than a number or TimeSpan, so comparing it as a string orders "10"
        /// before "9".
        /// </summary>
        public string Age { get; set; }
        public int PrepOrder { get; set; }
        /// <summary>
        /// BlockNumber is a short, so it holds at most 32767, and assigning an int to it needs an
        /// explicit cast.
        /// </summary>
        public short BlockNumber { get; set; }
        public string SizingDone { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public long SampleID { get; set; }
        public string ClientSampleNo { get; set; }
        public DateTime? PrepFinishedDate { get; set; }
        public string PrepFinishedBy { get; set; }
        public int WorkTypeID { get; set; }
        public string EstimatedDaysToFinish { get; set; }
        public int CoalTypeID { get; set; }
        public string SpecType { get; set; }
        public string SetupBy { get; set; }
        public DateTime? SetupOn { get; set; }
        public string PreppedBy { get; set; }
        public DateTime? PreppedOn { get; set; }
        public string CheckedBy { get; set; }
        public DateTime? CheckedOn { get; set; }
        public string Team { get; set; }
        public DateTime? IsActivatedOn { get; set; }
        public DateTime? TargetDate { get; set; }
        public string GradeName { get; set; }
        public string ProductName { get; set; }
        public string FirstClientSampleNo { get; set; }
        public string LastClientSampleNo { get; set; }
        public DateTime? JobCreatedOn { get; set; }
        public int ProductionListPriority { get; set; }
        public int StorageItemID { get; set; }
    }
}
