/*
 * Holds one status record: a name, abbreviation and color text grouped under a status type ID,
 * plus a location and nullable audit stamps, with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Status
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int StatusTypeID { get; set; }
        public string StatusName { get; set; }
        public string StatusColor { get; set; }
        /// <summary>
        /// Flags is nullable here, so an unset value reads as null, not 0.
        /// </summary>
        public int? Flags { get; set; }
        public int StatusID { get; set; }
        public string StatusAbbreviation { get; set; }
    }
}
