/*
 * Carries one form subtype, an int id and a name with audit stamps; a new instance has id 0 and a
 * null name until set.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FormSubTypeSO
    {
        public int RCount { get; set; }
        public int FormSubTypeID { get; set; }
        public string FormSubTypeName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
