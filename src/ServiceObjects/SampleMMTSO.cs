/*
 * Extends SampleSO with MMT-specific values, scheme assignments and nested trial samples, with no
 * logic.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleMMTSO : SampleSO
    {
        public string MoistureContent { get; set; }
        public string PackageStatus { get; set; }
        public decimal? WeightMMT { get; set; }
        public int WeightUnitID { get; set; }
        public string Accreditation { get; set; }
        public string SampleComment { get; set; }
        public string PackageComment { get; set; }
        /// <summary>
        /// AssignedSchemeIDs holds nullable ints, so entries may be null; the list itself is null
        /// until assigned.
        /// </summary>
        public List<int?> AssignedSchemeIDs { get; set; }
        /// <summary>
        /// TrialSamples holds further SampleMMTSO objects, each with its own TrialSamples list.
        /// </summary>
        public List<SampleMMTSO> TrialSamples { get; set; }

        public string StorageRemarks { get; set; }
        public System.Collections.Generic.List<SuiteInclusionExclusionSO> SuiteInclusionExclusions { get; set; }
    }
}
