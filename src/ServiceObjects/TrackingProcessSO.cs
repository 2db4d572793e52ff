/*
 * Holds one tracking process: its ID, its name and its process type ID, with no behaviour.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class TrackingProcessSO
    {
        public int TrackingProcessID { get; set; }
        public string TrackingProcessName { get; set; }
        public int ProcessTypeID { get; set; }
    }
}
