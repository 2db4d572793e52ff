/*
 * Holds one type record for dynamic field templates, with name, location, flags and audit fields,
 * as plain auto-properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DynamicFieldTemplateType
    {
        public int RCount { get; set; }
        public int DynamicFieldTemplateTypeID { get; set; }
        public int LocationID { get; set; }
        public string DynamicFieldTemplateTypeName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
