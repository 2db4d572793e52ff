/*
 * Holds a performa record with its name, scheme, location and audit fields, plus ObjectXMLData, an
 * XML payload kept as a raw string that this class never parses.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Performa
    {
        public int PerformaID { get; set; }
        public string PerformaName { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ObjectXMLData { get; set; }
        public int SchemeID { get; set; }
    }
}
