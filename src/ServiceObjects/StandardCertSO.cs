using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one certificate of a standard, with no logic; its three lifecycle dates are nullable
    /// and stay null until set.
    /// </summary>
    public class StandardCertSO
    {
        public int RCount { get; set; }
        public int StandardCertID { get; set; }
        public int StandardID { get; set; }
        public string StandardCertNo { get; set; }
        public string StandardCertDesc { get; set; }
        public string SequenceNo { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public DateTime? InServiceDate { get; set; }
        public DateTime? DisposalDate { get; set; }
        /// <summary>
        /// A plain int, so no linked certificate reads 0 rather than null.
        /// </summary>
        public int LinkedStandardCertID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string StandardSupplier { get; set; }
        public string PreparedBy { get; set; }
        /// <summary>
        /// StandardCount is an int, but StandardCapacity is a string with its unit in
        /// StandardCapacityUnitID, so capacity arithmetic needs parsing first.
        /// </summary>
        public int StandardCount { get; set; }
        public string StandardCapacity { get; set; }
        public int StandardCapacityUnitID { get; set; }
        public string OtherInfo { get; set; }
        public string ActionRequired { get; set; }
    }
}
