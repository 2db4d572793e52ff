/*
 * Holds one named set of equations, with an optional instrument link, as plain auto-properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EquationSet
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int EquationSetID { get; set; }
        public string EquationSetName { get; set; }
        public string EquationDescription { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int RCount { get; set; }
        /// <summary>
        /// InstrumentID is nullable, so a set may have no instrument.
        /// </summary>
        public int? InstrumentID { get; set; }
    }
}
