/*
 * Holds one process step type as plain properties: an ID, a name, audit fields, LocationID and
 * Flags.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ProcessStepTypeSO
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ProcessStepTypeID { get; set; }
        public string ProcessStepTypeName { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
    }
}
