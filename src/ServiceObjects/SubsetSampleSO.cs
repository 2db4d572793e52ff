/*
 * Flattens a sample into one row with its status colour, approval, asset, type, lock state and
 * outsourcing state.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A sample's summary for the sample manager's subset view (GetManySampleSubsetsBySampleIDs).</summary>
    public class SubsetSampleSO
    {
        public long SampleID { get; set; }
        public string ClientSampleNo { get; set; }
        public int StatusID { get; set; }
        public string StatusColorName { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int AssetID { get; set; }
        public string AssetName { get; set; }
        public string AssetNameOther { get; set; }
        public string Description { get; set; }
        public int SampleTypeID { get; set; }
        public string SampleTypeName { get; set; }
        public string SampleTiming { get; set; }
        public string OperationType { get; set; }
        public string LockedProgramName { get; set; }
        /// <summary>
        /// IsLocked is a plain bool beside LockedBy, LockedOn and LockedProgramName, which are set
        /// separately, so a false IsLocked can still carry earlier lock details.
        /// </summary>
        public bool IsLocked { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockedOn { get; set; }
        public bool IsOutsourced { get; set; }
        /// <summary>
        /// JobID is nullable here. DivisionID is a short, unlike the int DivisionID of the other
        /// objects, so assigning from them needs an explicit narrowing cast.
        /// </summary>
        public long? JobID { get; set; }
        public string SourceSystemSampleID { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public short DivisionID { get; set; }
    }
}
