/*
 * Attaches one condition to a cost item as a table name, a field name and a value, all stored as
 * text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemCriteria
    {
        public int RCount { get; set; }
        public int CostItemCriteriaID { get; set; }
        public int CostItemID { get; set; }
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
