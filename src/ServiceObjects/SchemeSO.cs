/*
 * Carries one scheme's header fields and, optionally, its elements and digest, with no logic.
 * Version and revision values such as VersionNo and StandardRevNo are strings, so ordering them as
 * numbers needs parsing.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SchemeSO
    {
        public int RCount { get; set; }
        public int SchemeID { get; set; }
        public bool Active { get; set; }
        public string SchemeName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// Flags and ParentID are nullable here, so null and 0 are distinct states; many sibling
        /// carriers use a plain int Flags.
        /// </summary>
        public int? Flags { get; set; }
        public int? ParentID { get; set; }
        public string Variation { get; set; }
        public string DigestCode { get; set; }
        public string CostCode { get; set; }
        public string LabelAbbr { get; set; }
        public int CostItemID { get; set; }
        public string Description { get; set; }
        public string StandardRevNo { get; set; }
        public string VersionNo { get; set; }
        public string VersionStatus { get; set; }
        public string ETV { get; set; }
        public string ETVUnit { get; set; }
        public string HTV { get; set; }
        public string HTVUnit { get; set; }
        public int LabSectionID { get; set; }
        public string SchemeDescription { get; set; }
        public string ReportedName { get; set; }
        public int ExternalSystemID { get; set; }
        public string ActionRequired { get; set; }
        public int RetestCount { get; set; }
        public int PreformedHeaderID { get; set; }
        /// <summary>
        /// Null until assigned, so check before enumerating.
        /// </summary>
        public List<SchemeElementSO> SchemeElementSOs { get; set; }
        /// <summary>
        /// Initialised to a new DigestSO, so it is non-null after construction unless a caller sets
        /// it to null.
        /// </summary>
        public DigestSO DigestSO { get; set; } = new DigestSO();
    }
}
