using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Pairs a SpecID with a LocationID under its own int key, with no audit fields.
    /// </summary>
    public class SpecToLocationSO
    {
        public int RCount { get; set; }
        public int SpecToLocationID { get; set; }
        public int SpecID { get; set; }
        public int LocationID { get; set; }
    }
}
