/*
 * Holds a standard set together with its entries. StandardSetDetailSOs carries the
 * StandardSetDetailSO rows, each with its own StandardSetID. The Standards string is a separate
 * property set on its own.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StandardSetSO
    {
        public int RCount { get; set; }
        public int StandardSetID { get; set; }
        public string StandardSetName { get; set; }
        public int StandardTypeID { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Standards { get; set; }
        /// <summary>
        /// This list is not initialised, so it stays null until a caller assigns one; check for
        /// null before iterating it.
        /// </summary>
        public System.Collections.Generic.List<StandardSetDetailSO> StandardSetDetailSOs { get; set; }
    }
}
