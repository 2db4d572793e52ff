/*
 * Pairs a job and client with one client contact and that contact's name, phone and email.
 * JobClientSO keeps a list of these.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobReportControlSO
    {
        public int RCount { get; set; }
        public int JobReportControlID { get; set; }
        public long JobID { get; set; }
        public int ClientContactID { get; set; }
        public int Flags { get; set; }
        public int ClientID { get; set; }
        public string ClientContactName { get; set; }
        public string ClientContactPhone { get; set; }
        public string ClientContactEmail { get; set; }
        public string ActionRequired { get; set; }
    }
}
