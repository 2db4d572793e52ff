/*
 * Describes a chart set with links to its scheme, standard, instrument, statuses, division,
 * location and chart configuration, plus lock information and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartSet
    {
        public int RCount { get; set; }
        public long ChartSetID { get; set; }
        public string ChartSetName { get; set; }
        public string Description { get; set; }
        public int SchemeID { get; set; }
        public int ChartStatusID { get; set; }
        public int StandardID { get; set; }
        public int InstrumentID { get; set; }
        public int AssessmentStatusID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public long ChartConfigurationID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// LockedOn is nullable like the audit dates, so an unset lock time reads null; LockedOn
        /// and LockedBy are set independently of each other.
        /// </summary>
        public DateTime? LockedOn { get; set; }
        public string LockedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
