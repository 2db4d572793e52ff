/*
 * Holds one oven's status row as plain properties. JobID is a long here, unlike the int job IDs in
 * several other classes.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class OvenStatusSO
    {
        public int OvenID { get; set; }
        public string OvenName { get; set; }
        public string JobName { get; set; }
        public long JobID { get; set; }
        public int PriorityStatusID { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// OvenInTime is a non-nullable DateTime, so an unset value reads DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime OvenInTime { get; set; }
        public int DryingTime { get; set; }
    }
}
