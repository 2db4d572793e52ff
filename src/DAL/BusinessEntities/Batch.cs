/*
 * Holds one batch with its status, stage stamps, lock, weight and volume targets as settable
 * properties; each stage time is a nullable DateTime paired with a string of who acted, and
 * nothing here orders the stages or checks that a stamp and its name are set together.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Batch
    {
        public int RCount { get; set; }
        /// <summary>
        /// BatchID is a long, so JSON values above the int range still bind.
        /// </summary>
        public long BatchID { get; set; }
        public int LocationID { get; set; }
        public string Prefix { get; set; }
        public string Name { get; set; }
        public int StatusID { get; set; }
        public DateTime? BatchStartDate { get; set; }
        public DateTime? BatchFinishDate { get; set; }
        public string BatchSize { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        /// <summary>
        /// Flag is a string here, not the int Flags most other entities in this folder carry.
        /// </summary>
        public string Flag { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// TemplateBatchID is int?, so it can hold null where the plain int IDs read 0.
        /// </summary>
        public int? TemplateBatchID { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ReportedOn { get; set; }
        public string ReportedBy { get; set; }
        public DateTime? CancelledOn { get; set; }
        public string CancelledBy { get; set; }
        public string LockedBy { get; set; }
        public bool IsLocked { get; set; }
        public DateTime? LockedOn { get; set; }
        public string NoOfInstruments { get; set; }
        public decimal? TargetWeight { get; set; }
        public string Tolerance { get; set; }
        public int NoteCount { get; set; }
        /// <summary>
        /// IsTargetWeightRange sits beside both TargetWeight and the MinTargetWeight and
        /// MaxTargetWeight pair; nothing here chooses between them.
        /// </summary>
        public bool IsTargetWeightRange { get; set; }
        public decimal? MinTargetWeight { get; set; }
        public decimal? MaxTargetWeight { get; set; }
        public decimal? TargetVolume { get; set; }
        public decimal? QCVolume { get; set; }
        public string VolumeTestItem { get; set; }
        public decimal? CatchWeight { get; set; }
        public int CatchWeightUnitID { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
    }
}
