/*
 * Records one job's stay in one oven, with nullable start and finish times and tray, thermometer
 * and pot details.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobToOvenSO
    {
        public int RCount { get; set; }
        public int JobToOvenID { get; set; }
        public long JobID { get; set; }
        public int OvenID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        /// <summary>
        /// Temperature is text, and its unit is held separately in TemperatureUnitID.
        /// </summary>
        public string Temperature { get; set; }
        public int TemperatureUnitID { get; set; }
        public string TrayNo { get; set; }
        public string ThermometerUsed { get; set; }
        public string ThePot { get; set; }
        public string ActionRequired { get; set; }
    }
}
