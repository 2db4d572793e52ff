using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Consumable
    {
        public int RCount { get; set; }
        public int ConsumableID { get; set; }
        public bool IsPurchased { get; set; }
        public string UNNumber { get; set; }
        public string Type { get; set; }
        public string Concentration { get; set; }
        public int ConcentrationUnitID { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>The item that this consumable is (the data layer keeps the two together).</summary>
        public int ItemID { get; set; }
        public Item Item { get; set; }
    }
}
