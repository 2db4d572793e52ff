/*
 * A module's ID, name and sequence number, the number held as text, for one location.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ModuleSO
    {
        public int LocationID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleID { get; set; }
        public string SequenceNo { get; set; }
    }
}
