/*
 * Holds one chart configuration as settable properties: optional instrument, scheme, standard and
 * standard set IDs, critical alpha values and ChartValue as strings, and chart type and control
 * strategy IDs.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartConfiguration
    {
        public int RCount { get; set; }
        public long ChartConfigurationID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// InstrumentID, SchemeID, StandardID and StandardSetID are int?, so each may be null where
        /// the plain int IDs below read 0.
        /// </summary>
        public int? InstrumentID { get; set; }
        public int? SchemeID { get; set; }
        public string Owners { get; set; }
        public int StatusID { get; set; }
        public int? StandardID { get; set; }
        public int? StandardSetID { get; set; }
        public string ChartValue { get; set; }
        public string AlphaTCritical { get; set; }
        public string AlphaFCritical { get; set; }
        public int ChartTypeID { get; set; }
        public int ControlStrategyID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Flags is int? here, unlike the plain int Flags in ChartConfigurationTestItem.
        /// </summary>
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
