/*
 * Names one category within a division. BelongTo is the same-named text field found on
 * CategoryItemSO, which refers to this object through CategoryID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CategorySO
    {
        public int RCount { get; set; }
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string BelongTo { get; set; }
        public int DivisionID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        public string Description { get; set; }
    }
}
