/*
 * Carries the values one work list row shows as plain properties. These are sample, job, test and
 * scheme IDs, names and status text, the users who assigned, entered, released and approved, and
 * the key dates of the sample and test.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A row of the start-test work list (GetTestForStartTest).</summary>
    public class WorkAssignmentSO
    {
        public int RCount { get; set; }
        public long SampleID { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// TestID is an int here though TestSO.TestID is a long, so copying from a TestSO needs a
        /// narrowing cast.
        /// </summary>
        public int TestID { get; set; }
        public int SchemeID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// StatusID is not nullable here, unlike TestSO.StatusID, so a row without a status reads
        /// 0.
        /// </summary>
        public int StatusID { get; set; }
        public string JobName { get; set; }
        public string ClientSampleName { get; set; }
        public string AssignedTo { get; set; }
        public string EnteredBy { get; set; }
        public string ReleasedBy { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? DateAssigned { get; set; }
        public DateTime? RequiredOn { get; set; }
        /// <summary>
        /// DateRecieved and SampleReceivedDate are separate properties, and nothing here keeps them
        /// equal.
        /// </summary>
        public DateTime? DateRecieved { get; set; }
        public DateTime? DateStarted { get; set; }
        public string TestMethod { get; set; }
        public string LabSection { get; set; }
        public string TestStatusName { get; set; }
        public string SchemeName { get; set; }
        public string Test { get; set; }
        public string InstrumentName { get; set; }
        public DateTime? SampleReceivedDate { get; set; }
        public string InspectionLocationName { get; set; }
        public DateTime? SampleReportedOn { get; set; }
        public string SampleReportedBy { get; set; }
        public DateTime? SampleingDate { get; set; }
    }
}
