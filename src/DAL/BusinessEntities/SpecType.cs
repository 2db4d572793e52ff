/*
 * Names a spec type for a LocationID and WorkTypeID, with a description, flags and audit fields.
 * Unlike most records here, it has no RCount property.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecType
    {
        public int SpecTypeID { get; set; }
        public int LocationID { get; set; }
        public int WorkTypeID { get; set; }
        public string SpecTypeName { get; set; }
        public string SpecTypeDescription { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
