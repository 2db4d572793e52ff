/*
 * Holds one sample row: its keys into job, submission, location, division, status, workflow and
 * other lookups, the fields that say where, when and how it was taken, and the time and user of
 * each step it passes. Non-nullable ints such as StatusID and LocationID read 0 when never set,
 * while the nullable ones and every DateTime? read null. SampleID is virtual so that each
 * specialised sample class can override it and mark it as its own key, and Clone makes a shallow
 * copy of the whole row.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Sample
    {
        public int RCount { get; set; }
        /// <summary>
        /// A nullable long here, unlike the int Flags of the other entities, so putting this value
        /// into an int Flags needs an explicit cast.
        /// </summary>
        public long? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public decimal? CatchWeigth { get; set; }
        public string ClientSampleNo { get; set; }
        public long JobID { get; set; }
        public string Prefix { get; set; }
        /// <summary>
        /// Nullable, so a sample without a barcode holds null rather than 0.
        /// </summary>
        public long? SampleBarcode { get; set; }
        public int? SampleCategoryID { get; set; }
        /// <summary>
        /// Virtual so that the specialised sample classes can override it with a key-marked
        /// property that forwards to this one, keeping one stored value for both views of the row.
        /// </summary>
        public virtual long SampleID { get; set; }
        public long? OldSampleID { get; set; }
        public int? SampleSequence { get; set; }
        public int StatusID { get; set; }
        public string Suffix { get; set; }
        public int JobSampleConfigurationID { get; set; }
        public string CTAT { get; set; }
        public string EFD { get; set; }
        public string SpecType { get; set; }
        public string EstTopSize { get; set; }
        public string NumberOfBags { get; set; }
        public string SampleStation { get; set; }
        public string MassReceived { get; set; }
        public int SubmissionID { get; set; }
        public string Description { get; set; }
        public string TrainNumber { get; set; }
        public string ConsignmentNumber { get; set; }
        public string NumberOfWagons { get; set; }
        /// <summary>
        /// Each step from here on is kept as a pair of an On time and a By user; the time is null
        /// until that step is recorded, and the class does not tie the two halves of a pair
        /// together.
        /// </summary>
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ReportedOn { get; set; }
        public string ReportedBy { get; set; }
        public DateTime? InvoicedOn { get; set; }
        public string InvoicedBy { get; set; }
        public DateTime? CancelledOn { get; set; }
        public string CancelledBy { get; set; }
        public string SampleMethod { get; set; }
        public int? InvoiceID { get; set; }
        public string Shift { get; set; }
        public DateTime? VerifiedOn { get; set; }
        public string VerifiedBy { get; set; }
        public string SampleTonnage { get; set; }
        public DateTime? DumpStartDate { get; set; }
        public DateTime? DumpEndDate { get; set; }
        public DateTime? SampleingDate { get; set; }
        public string StockpileNo { get; set; }
        public string CoalCondition { get; set; }
        public string CustProduct { get; set; }
        public string SampledBy { get; set; }
        public string Product { get; set; }
        public string HoleNumber { get; set; }
        public string FromDepth { get; set; }
        public string ToDepth { get; set; }
        public string LinearRecovery { get; set; }
        public string Seam { get; set; }
        public string Ply { get; set; }
        public string CoreSize { get; set; }
        public string Drum { get; set; }
        public string Easting { get; set; }
        public string Northing { get; set; }
        public DateTime? DispatchDate { get; set; }
        public string Stage { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// Nullable, so a sample with no parent holds null; ComposedSampleIDs below is a plain
        /// string, and this class sets no format for it.
        /// </summary>
        public long? ParentSampleID { get; set; }
        public int JobWorkflowID { get; set; }
        public string Thickness { get; set; }
        public string ComposedSampleIDs { get; set; }
        public string CoreDiameter { get; set; }
        public decimal? InitialMass { get; set; }
        public string Grade { get; set; }
        public string SampleStartTon { get; set; }
        public string SampleEndTon { get; set; }
        public int DepartmentID { get; set; }
        public string SealNumber { get; set; }
        public string RetainedSealNumber { get; set; }
        public int SamplingPointID { get; set; }
        public int ProductID { get; set; }
        public int ProductGradeID { get; set; }
        public string ProductSulphurContent { get; set; }
        public string VFBottle { get; set; }
        public string SentFrom { get; set; }
        public string SentBy { get; set; }
        public DateTime? SentOn { get; set; }
        public string LotRef { get; set; }
        public string SourceSystemSampleID { get; set; }
        public int DivisionID { get; set; }
        public int? SampleTypeID { get; set; }
        public int AssetID { get; set; }
        public string AssetNameOther { get; set; }
        public string ProductOther { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string CompletedBy { get; set; }
        public string FinalCondition { get; set; }
        public string FinalConditionColor { get; set; }
        public int ChartSetID { get; set; }
        public string SampleInfo { get; set; }
        public string CollectedBy { get; set; }
        public DateTime? CollectedOn { get; set; }
        public string SubmittedBy { get; set; }
        public DateTime? SubmittedOn { get; set; }
        public string CollectedFrom { get; set; }
        public int JobFieldTemplateID { get; set; }
        public int SiteID { get; set; }
        public int SubSiteID { get; set; }
        public int AssetPartID { get; set; }
        public string BatchName { get; set; }
        public string Tag { get; set; }
        public string ActionRequired { get; set; }
        public string InternalSampleID { get; set; }
        /// <summary>
        /// Both lists are null on a new instance and are not filled by this class, so code must
        /// test for null before enumerating them.
        /// </summary>
        public System.Collections.Generic.List<Scheme> AssignedSchemes { get; set; }
        public System.Collections.Generic.List<int> AssignedSpecIDs { get; set; }

        /// <summary>A copy of the row, to be stored as a new sample.</summary>
        public object Clone()
        {
            // MemberwiseClone copies the runtime type, so a derived sample cloned here keeps its
            // extra fields too. The copy is shallow: AssignedSchemes and AssignedSpecIDs still
            // point to the same list objects, so a change made through one row shows in the other.
            // Keys such as SampleID are copied unchanged, and the result is typed object, so
            // callers cast it back.
            return MemberwiseClone();
        }
    }
}
