/*
 * Holds a named contact category scoped by DivisionID; ClientContactTypeID is the int that
 * ClientContactSO.ClientContactTypeID carries, and Active reads false on a new instance.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientContactTypeSO
    {
        public int RCount { get; set; }
        public int ClientContactTypeID { get; set; }
        public int DivisionID { get; set; }
        public string ClientContactTypeName { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
