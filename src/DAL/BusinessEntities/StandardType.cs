/*
 * Holds one standard type record as plain settable properties with no logic: an int ID and name,
 * an int flags value, a location ID and nullable audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardType
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int StandardTypeID { get; set; }
        public string StandardTypeName { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
    }
}
