/*
 * Attaches a cost item to a record named by BelongsTo and a string RecordID, with an optional
 * Price.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectToCostItem
    {
        public int RCount { get; set; }
        public int ObjectToCostItemID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int CostItemID { get; set; }
        /// <summary>
        /// Price is a nullable decimal, so a missing price is null rather than 0.
        /// </summary>
        public decimal? Price { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
