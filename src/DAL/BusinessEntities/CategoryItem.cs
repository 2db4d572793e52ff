/*
 * Puts a record, named by BelongTo and RecordID, into the Category whose CategoryID it holds;
 * nothing here checks that either exists.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CategoryItem
    {
        public int RCount { get; set; }
        public int CategoryItemID { get; set; }
        public int CategoryID { get; set; }
        public string BelongTo { get; set; }
        public int RecordID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
