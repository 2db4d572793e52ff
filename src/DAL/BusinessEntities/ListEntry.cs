/*
 * Holds one entry of a list: the text shown, the value stored, an ordinal value and a Sequence,
 * tied to its list by ListTypeID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ListEntry
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DisplayValue { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ListEntryID { get; set; }
        public int ListTypeID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// Sequence is an int while OrdinalValue is text, and the class relates neither to the
        /// other.
        /// </summary>
        public int Sequence { get; set; }
        public string StoreValue { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ParentID is a plain int, so if never set it reads 0 rather than null.
        /// </summary>
        public int ParentID { get; set; }
        public int DivisionID { get; set; }
        public string OrdinalValue { get; set; }
        public string ActionRequired { get; set; }
    }
}
