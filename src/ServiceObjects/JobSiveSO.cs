/*
 * Holds a job's id, name and client sample number; an unset DateReceived reads DateTime.MinValue.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobSiveSO
    {
        public long JobID { get; set; }
        public string JobName { get; set; }
        public DateTime DateReceived { get; set; }
        public string SampleClientNo { get; set; }
    }
}
