/*
 * Carries one form type as an int id and a name plus audit stamps, all plain get/set properties
 * without checks.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FormTypeSO
    {
        public int RCount { get; set; }
        public int FormTypeID { get; set; }
        public string FormTypeName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
