/*
 * Holds one workflow link that places a tracking process under a parent process at a Sequence. It
 * also has a UseTemplate switch, which defaults to false.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class TrackingProcessWorkflowSO
    {
        public int TrackingProcessWorkflowID { get; set; }
        public int LocationID { get; set; }
        public int TrackingProcessID { get; set; }
        public int ParentTrackingProcessID { get; set; }
        public int Sequence { get; set; }
        public bool UseTemplate { get; set; }
    }
}
