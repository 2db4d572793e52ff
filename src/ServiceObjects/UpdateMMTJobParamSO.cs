/*
 * Bundles the extra inputs of a job insert or update. These are status IDs, processing stamps, new
 * object XML records, and lists of suite inclusions and exclusions, tests and results.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>What an MMT job insert or update from OMS carries besides the job itself.</summary>
    public class UpdateMMTJobParamSO
    {
        /// <summary>
        /// HasNewObjectToXML is a separate flag and is not derived from NewObjectToXMLs, so a
        /// caller has to set both consistently.
        /// </summary>
        public bool HasNewObjectToXML { get; set; }
        public List<ObjectXMLSO> NewObjectToXMLs { get; set; }
        public int CreatedTestStatusID { get; set; }
        public List<int> ExtraTrialSampleVariantIDs { get; set; }
        /// <summary>
        /// OMSElementTestFlag is nullable, so null means no flag was given, which is distinct from
        /// 0.
        /// </summary>
        public int? OMSElementTestFlag { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public int SampleReceivedStatusID { get; set; }
        public int DefaultDryingStatusID { get; set; }
        public int DefaultPulverizingStatusID { get; set; }
        public List<SuiteInclusionExclusionSO> UpdatingSuiteInclusionExclusions { get; set; }
        public List<TestSO> UpdatingTests { get; set; }
        public List<ResultSO> UpdatingResults { get; set; }
    }
}
