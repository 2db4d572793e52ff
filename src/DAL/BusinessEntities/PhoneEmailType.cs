/*
 * Holds a lookup entry matching PhoneEmail.PhoneEmailTypeID, pairing that ID with a DisplayName
 * plus location and audit fields, with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PhoneEmailType
    {
        public int RCount { get; set; }
        public int PhoneEmailTypeID { get; set; }
        public string DisplayName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
