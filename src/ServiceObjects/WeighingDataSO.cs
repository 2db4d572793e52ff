/*
 * Holds one weighing session record for a job and instrument at a location. It carries start and
 * end dates, counts, the user, the workstation and the alerts raised from the session.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WeighingDataSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int WeighingDataID { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Duration, NoOfElements, PageNo and NoOfSamples are strings, so they need parsing before
        /// any arithmetic.
        /// </summary>
        public string Duration { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int InstrumentID { get; set; }
        public long JobID { get; set; }
        public string NoOfElements { get; set; }
        public string PageNo { get; set; }
        public string NoOfSamples { get; set; }
        public string UserName { get; set; }
        public string WorkStationName { get; set; }
        /// <summary>
        /// WeighingAlerts starts null until a caller assigns it.
        /// </summary>
        public List<WeighingAlertSO> WeighingAlerts { get; set; }
    }
}
