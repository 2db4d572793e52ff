/*
 * Records one status change for a job at a location, with who made it, when, and the values before
 * and after.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStatusHistory
    {
        public int RCount { get; set; }
        public long JobID { get; set; }
        public int JobStatusHistoryID { get; set; }
        public int JobStatusHistoryTypeID { get; set; }
        public int LocationID { get; set; }
        public string UserName { get; set; }
        public DateTime? RecordDateTime { get; set; }
        /// <summary>
        /// OldID is nullable, so an entry can record that there was no earlier value, while NewID
        /// always holds an int.
        /// </summary>
        public int? OldID { get; set; }
        public int NewID { get; set; }
    }
}
