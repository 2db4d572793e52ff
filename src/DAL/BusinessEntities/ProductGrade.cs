/*
 * Holds one product and grade pairing within a division, with an order number and its own UN
 * number, packing group and class as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProductGrade
    {
        public int RCount { get; set; }
        public int ProductGradeID { get; set; }
        public int DivisionID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        /// <summary>
        /// OrderNo is a string, so any numeric ordering by it needs parsing first.
        /// </summary>
        public string OrderNo { get; set; }
        public string UNNumber { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string PackingGroup { get; set; }
        public string ProductClass { get; set; }
        public string ActionRequired { get; set; }
    }
}
