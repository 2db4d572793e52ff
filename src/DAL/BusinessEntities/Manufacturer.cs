/*
 * Holds a manufacturer's name, description, code and type, scoped by LocationID and DivisionID,
 * with active state, flags and audit fields; ManufacturerModel rows refer back to it by
 * ManufacturerID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Manufacturer
    {
        public int RCount { get; set; }
        public int ManufacturerID { get; set; }
        public string ManufacturerName { get; set; }
        public string ManufacturerDescription { get; set; }
        public string ManufacturerCode { get; set; }
        public string ManufacturerType { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
