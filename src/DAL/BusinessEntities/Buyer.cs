/*
 * Holds one buyer as settable properties scoped by LocationID; Active, a bool, reads false when a
 * JSON argument omits it.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Buyer
    {
        public int BuyerID { get; set; }
        public int LocationID { get; set; }
        public string BuyerName { get; set; }
        public string BuyerDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
    }
}
