/*
 * Bundles the lists read for a job's report into one object. It covers clients, current and
 * previous samples and tests, results with their specs, sample specs and sample-to-spec links,
 * signatures, and report events and comments. It also covers job reports, email and reporting
 * templates, existing batches and one batch.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>Everything needed to report on one job.</summary>
    public class ReportDataItemWrapperSO
    {
        public List<ClientSO> ClientSOList { get; set; }
        public List<SampleSO> PreviousSampleSOList { get; set; }
        public List<TestSO> PreviousTestSOList { get; set; }
        public List<NameValueSetDetailSO> ReportLayoutSOList { get; set; }
        public List<NameValueSetSO> ReportOrderTemplateSOList { get; set; }
        public List<ResultSO> ResultSOList { get; set; }
        public List<ResultSpecSO> ResultSpecSOList { get; set; }
        public List<SampleSO> SampleSOList { get; set; }
        public List<SampleSpecSO> SampleSpecSOList { get; set; }
        public List<SampleToSpecSO> SampleToSpecSOList { get; set; }
        /// <summary>
        /// SignatureSOList holds UserToRoleSO entries rather than a signature type; only the
        /// property name ties them to signatures.
        /// </summary>
        public List<UserToRoleSO> SignatureSOList { get; set; }
        public List<SpecSO> SpecSOList { get; set; }
        public List<TestSO> TestSOList { get; set; }
        public List<ReportEventSO> ReportEventSOList { get; set; }
        public List<ReportingCommentSO> ReportingCommentSOList { get; set; }
        public List<JobReportsSO> JobReportsSOList { get; set; }
        public List<EmailTemplateSO> EmailTemplateSOList { get; set; }
        /// <summary>
        /// ExistingReportBatchEventSOList holds a list of batches while ReportBatchEventSO holds a
        /// single one. None of the lists has an initializer, so each is null until filled.
        /// </summary>
        public List<ReportBatchEventSO> ExistingReportBatchEventSOList { get; set; }
        public ReportBatchEventSO ReportBatchEventSO { get; set; }
        public List<ReportingTemplateSO> ReportingTemplateSOList { get; set; }
    }
}
