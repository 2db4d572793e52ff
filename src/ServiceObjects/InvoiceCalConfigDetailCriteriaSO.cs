/*
 * Holds one criterion of an invoice calculation config detail: a table, field and where-clause
 * text, and the field and value to update, scoped to a location.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InvoiceCalConfigDetailCriteriaSO
    {
        public int RCount { get; set; }
        public int InvoiceCalConfigDetailCriteriaID { get; set; }
        public int InvoiceCalConfigDetailID { get; set; }
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public string WhereClause { get; set; }
        public int LocationID { get; set; }
        public string UpdateField { get; set; }
        public string UpdateValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
