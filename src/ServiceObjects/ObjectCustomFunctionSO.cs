/*
 * Binds a custom function, by CustomFunctionID, to an object described by free-text Type and Value
 * strings, with created and updated stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ObjectCustomFunctionSO
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ObjectCustomFunctionID { get; set; }
        public int CustomFunctionID { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
