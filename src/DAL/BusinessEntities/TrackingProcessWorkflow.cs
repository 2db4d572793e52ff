/*
 * Places a tracking process under a parent process at a sequence position for a location.
 * UseTemplate is a plain bool that reads false when unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TrackingProcessWorkflow
    {
        public int TrackingProcessWorkflowID { get; set; }
        public int LocationID { get; set; }
        public int TrackingProcessID { get; set; }
        public int ParentTrackingProcessID { get; set; }
        public int Sequence { get; set; }
        public bool UseTemplate { get; set; }
    }
}
