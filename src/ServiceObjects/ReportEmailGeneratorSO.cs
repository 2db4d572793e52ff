/*
 * Holds one report e-mail generator record: the OblavanSchedulerID it refers to, an Active switch,
 * and the Emails string. It also keeps the report and frequency settings as strings, who executed
 * it and when, a start and end time, flags, audit stamps and an ActionRequired string.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ReportEmailGeneratorSO
    {
        public int RCount { get; set; }
        public int ReportEmailGeneratorID { get; set; }
        public int OblavanSchedulerID { get; set; }
        public bool Active { get; set; }
        public string Emails { get; set; }
        public string ReportSetting { get; set; }
        public string FrequencySetting { get; set; }
        public string ExecutedBy { get; set; }
        public DateTime? ExecutedOn { get; set; }
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
