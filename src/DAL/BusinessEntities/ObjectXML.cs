/*
 * Holds ObjectXMLData as one string for a BelongsTo kind, typed by ObjectXMLTypeID and scoped by
 * location, with flags and audit fields; there is no RecordID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectXML
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ObjectXMLID { get; set; }
        public int ObjectXMLTypeID { get; set; }
        public int Flags { get; set; }
        public string ObjectXMLData { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public string ActionRequired { get; set; }
    }
}
