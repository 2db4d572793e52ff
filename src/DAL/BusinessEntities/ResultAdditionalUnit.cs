/*
 * Holds one extra unit for a result, tied by ResultID: the entry and formatted entry in that unit,
 * a display format, min and max detection limits with display text, a name, an Apply string and an
 * Active switch.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultAdditionalUnit
    {
        public int RCount { get; set; }
        public int ResultAdditionalUnitID { get; set; }
        public long ResultID { get; set; }
        public string Entry { get; set; }
        public string FormatedEntry { get; set; }
        public int UnitID { get; set; }
        public string DisplayFormat { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        /// <summary>
        /// Flags is nullable here, so an unset value reads null rather than 0.
        /// </summary>
        public int? Flags { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string Name { get; set; }
        public string Apply { get; set; }
        public string ActionRequired { get; set; }
    }
}
