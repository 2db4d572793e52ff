/*
 * Holds a process type's ID and name. Flag is a string here, not the int Flags used in other
 * classes.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ProcessTypesSO
    {
        public int RCount { get; set; }
        public string Flag { get; set; }
        public int ProcessTypeId { get; set; }
        public string ProcessTypeName { get; set; }
    }
}
