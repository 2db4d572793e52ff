/*
 * Plain record of one label type: its ID, name, description, active flag, an int Flags field, and
 * created/updated stamps whose times are nullable.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LabelTypeSO
    {
        public int LabelTypeID { get; set; }
        public string LabelTypeName { get; set; }
        public string LabelTypeDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
