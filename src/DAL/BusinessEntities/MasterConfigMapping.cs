using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class MasterConfigMapping
    {
        public int RCount { get; set; }
        /// <summary>
        /// Not a key: a source has many mappings (ChartConfigurationService and
        /// SQCWorksheetScheduleService save several for one Source); Source, SourceID, Target and
        /// TargetID together name a row (see MasterConfigMappingDataController).
        /// </summary>
        public string Source { get; set; }
        public string SourceID { get; set; }
        public string Target { get; set; }
        public string TargetID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
