/*
 * Holds safety data for some record, named by BelongsTo plus RecordID, with its UN number, product
 * class, packing group and PPE text, scoped by location and division.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class MaterialSafetyData
    {
        public int RCount { get; set; }
        public int MaterialSafetyDataID { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        /// <summary>
        /// BelongsTo names the kind of record and RecordID its int key, so the pair, not RecordID
        /// alone, picks out the record.
        /// </summary>
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string Description { get; set; }
        public string UNNumber { get; set; }
        public string ProductClass { get; set; }
        public string PackingGroup { get; set; }
        public string PPE { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public bool Active { get; set; }
        public string ActionRequired { get; set; }
    }
}
