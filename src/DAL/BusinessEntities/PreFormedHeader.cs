/*
 * Holds the settings of a pre-formed header: its name, type and selection criteria, the client,
 * scheme, product, grade, site, asset and fleet it refers to, and cycle settings for blanks,
 * duplicates, standards and splits. All members are plain properties with no validation, so no
 * rule between them is enforced by this class.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreFormedHeader
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The cycle and placement settings such as CycleSize, FixedDuplicateAt and
        /// RandomStandardPerCycle are strings, not ints, so they need parsing before any positional
        /// arithmetic.
        /// </summary>
        public string CycleSize { get; set; }
        public string ExtraBlankAt { get; set; }
        public string BlankAtZero { get; set; }
        public bool IsBlankFixed { get; set; }
        public string FixedDuplicateAt { get; set; }
        public string FixedStandardAt { get; set; }
        public string IncrementBetween { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string NumberInRanges { get; set; }
        public int PreFormedHeaderID { get; set; }
        public string RandomDuplicatePerCycle { get; set; }
        public string RandomSplitPerCycle { get; set; }
        public string RandomStandardPerCycle { get; set; }
        /// <summary>
        /// SchemeID is the only nullable ID here, so a missing scheme reads as null, while every
        /// other ID reads as 0 when unset.
        /// </summary>
        public int? SchemeID { get; set; }
        public string PreFormedHeaderName { get; set; }
        public int WorkTypeID { get; set; }
        public int CoalTypeID { get; set; }
        public int SiteID { get; set; }
        public int DivisionID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public int ContractID { get; set; }
        public string Type { get; set; }
        public int Flags { get; set; }
        public string SelectionCriteria { get; set; }
        public string CriteriaType { get; set; }
        public string OrderSequences { get; set; }
        public string PreformedHeaderDesc { get; set; }
        public string MethodName { get; set; }
        public int AssetID { get; set; }
        public int FleetID { get; set; }
        public string AssetName { get; set; }
        public string FleetName { get; set; }
    }
}
