/*
 * Holds consumable details, with a purchase flag, UN number, type and a concentration with its
 * unit, while the shared item fields sit in the nested ItemSO, which is null until set.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ConsumableSO
    {
        public int RCount { get; set; }
        public int ConsumableID { get; set; }
        public bool IsPurchased { get; set; }
        public string UNNumber { get; set; }
        public string Type { get; set; }
        public string Concentration { get; set; }
        public int ConcentrationUnitID { get; set; }
        public string ActionRequired { get; set; }
        public ItemSO ItemSO { get; set; }
    }
}
