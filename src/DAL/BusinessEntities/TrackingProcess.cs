/*
 * Holds one tracking process: an ID, a name and a process type ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcess
    {
        public int TrackingProcessID { get; set; }
        public string TrackingProcessName { get; set; }
        public int ProcessTypeID { get; set; }
    }
}
