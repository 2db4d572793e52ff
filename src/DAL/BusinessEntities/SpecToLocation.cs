/*
 * Links one SpecID to one LocationID under its own SpecToLocationID, with an RCount value.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecToLocation
    {
        public int RCount { get; set; }
        public int SpecToLocationID { get; set; }
        public int SpecID { get; set; }
        public int LocationID { get; set; }
    }
}
