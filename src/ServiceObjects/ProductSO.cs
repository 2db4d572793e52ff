/*
 * Holds one product record as plain properties with no logic. DivisionID reads 0 when unset.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ProductSO
    {
        public int RCount { get; set; }
        public int ProductID { get; set; }
        public int DivisionID { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string ProductCategory { get; set; }
        public string ProductSubCategory { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// UNNumber, PackingGroup and ProductClass also appear on ProductGradeSO, and nothing here
        /// keeps them in step.
        /// </summary>
        public string UNNumber { get; set; }
        public string PackingGroup { get; set; }
        public string ProductClass { get; set; }
        public string ActionRequired { get; set; }
    }
}
