/*
 * Carries a named custom function with a description, an ID and its LocationID, plus audit fields;
 * unlike most objects here it has no RCount.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CustomFunctionSO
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
