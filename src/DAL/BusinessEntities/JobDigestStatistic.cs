/*
 * Carries IN and NOT IN result, weight and check values for one digest and analysis code on a job,
 * all held as strings. It declares no ID of its own; JobID, DigestCode, AnalysisCode and Stage are
 * the values that place an instance.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigestStatistic
    {
        public string ResultsIN { get; set; }
        public string ResultsNOTIN { get; set; }
        public string WeightsIN { get; set; }
        public string WeightsNOTIN { get; set; }
        public string CheckResultsIN { get; set; }
        public string CheckResultsNOTIN { get; set; }
        public string CheckWeightsIN { get; set; }
        public string CheckWeightsNOTIN { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public long JobID { get; set; }
        public string Determin { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string Stage { get; set; }
    }
}
