/*
 * Holds one priced line tied to a record by BelongsTo and RecordID. It has a cost code, a
 * description, a quantity range, a portion size, an amount with a minimum and maximum, a
 * price-by-value unit and a sequence. FromQty and ToQty are strings while the amounts are nullable
 * decimals, so comparing quantities numerically needs parsing first.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemExtended
    {
        public int RCount { get; set; }
        public int CostItemExtendedID { get; set; }
        public string CostCode { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string CostDesc { get; set; }
        public string FromQty { get; set; }
        public string ToQty { get; set; }
        public decimal? CostAmount { get; set; }
        public string PortionSize { get; set; }
        public decimal? MinCostAmount { get; set; }
        public decimal? MaxCostAmount { get; set; }
        public string PriceByValueUnit { get; set; }
        public int Sequence { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
