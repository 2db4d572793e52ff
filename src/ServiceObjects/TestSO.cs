/*
 * Carries one test's data as plain get/set properties with no logic of its own. Nullable DateTime
 * properties sit beside string properties, such as DateStarted with StartedBy or DateApproved with
 * ApprovedBy, and a null date means that stamp is unset. None of the properties has an
 * initializer. The lists therefore stay null until a caller assigns them, and the non-nullable int
 * and long IDs read 0.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class TestSO
    {
        /// <summary>
        /// TestID is a long while OriginatorTestID is an int, so copying a TestID into
        /// OriginatorTestID needs a narrowing cast.
        /// </summary>
        public long TestID { get; set; }
        public int LocationID { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public int SuiteID { get; set; }
        public int SuiteReplicateCount { get; set; }
        /// <summary>
        /// StatusID is nullable, unlike most IDs here, so a test can carry no status at all instead
        /// of reading 0.
        /// </summary>
        public int? StatusID { get; set; }
        public int SequenceNo { get; set; }
        public DateTime? DateStarted { get; set; }
        public string StartedBy { get; set; }
        public DateTime? DateFinished { get; set; }
        public string FinishedBy { get; set; }
        public DateTime? DateApproved { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ReportedOn { get; set; }
        public string ReportedBy { get; set; }
        public string ReportedName { get; set; }
        public DateTime? InvoicedOn { get; set; }
        public string InvoicedBy { get; set; }
        public DateTime? CancelledOn { get; set; }
        public string CancelledBy { get; set; }
        public int? Flag { get; set; }
        public int AnalysisLocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int InvoiceGroupID { get; set; }
        public int? InvoiceID { get; set; }
        public string InvoiceBasis { get; set; }
        public int InstrumentID { get; set; }
        public string Instruction { get; set; }
        public string AssignedTo { get; set; }
        public string AssignedBy { get; set; }
        public DateTime? DateAssigned { get; set; }
        public DateTime? AnalysisRequiredOn { get; set; }
        public string PendingSignOffBy { get; set; }
        public DateTime? PendingSignOffOn { get; set; }
        public string AssignedSupervisor { get; set; }
        public string TestRunBy { get; set; }
        public string StandardRevNo { get; set; }
        public int? PreFormedHeaderID { get; set; }
        public string SourceSystemTestID { get; set; }
        public string AnalysisCode { get; set; }
        public int OriginatorTestID { get; set; }
        public string ActionRequired { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// Results, ResultSpecLimits and ResultSpecs start null, not empty, so check for null
        /// before iterating or adding.
        /// </summary>
        public System.Collections.Generic.List<ResultSO> Results { get; set; }
        public int SchemeID { get; set; }
        public int? PrepReference { get; set; }
        public List<ResultSpecLimitSO> ResultSpecLimits { get; set; }
        public List<ResultSpecSO> ResultSpecs { get; set; }
        /// <summary>
        /// ProfileTestID and WorkItemID are nullable, so null rather than 0 marks that no link is
        /// set.
        /// </summary>
        public int? ProfileTestID { get; set; }

        public int? WorkItemID { get; set; }

        public string TestCode { get; set; }
    }
}
