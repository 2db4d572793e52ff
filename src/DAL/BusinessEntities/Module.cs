/*
 * Holds a module's name and IDs; SequenceNo is a string, so sorting by it puts "10" before "9".
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Module
    {
        public int LocationID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleID { get; set; }
        public string SequenceNo { get; set; }
    }
}
