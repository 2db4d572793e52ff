/*
 * Holds a custom function's name, description, location and audit fields as plain settable
 * properties; it has no RCount or Active member.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CustomFunction
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int CustomFunctionID { get; set; }
        public string CustomFunctionName { get; set; }
        public string Description { get; set; }
    }
}
