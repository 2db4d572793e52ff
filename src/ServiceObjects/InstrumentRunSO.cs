/*
 * Carries one instrument run: its instrument, current process step, status, run number, job
 * numbers, file names, lock state and the workflow manager it follows, plus its step details as a
 * list of InstrumentRunDetailSO.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentRunSO
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public int InstrumentRunID { get; set; }
        public int CurrentProcessStepID { get; set; }
        public int StatusID { get; set; }
        public int InstrumentID { get; set; }
        public string RunNumber { get; set; }
        public string XMLFile { get; set; }
        public string JobNumbers { get; set; }
        /// <summary>
        /// Locked, LockedBy and LockedOn are set independently; nothing here makes them agree.
        /// </summary>
        public bool Locked { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockedOn { get; set; }
        public int InstrumentWorkFlowManagerID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string InstrumentFile { get; set; }
        public string SettingFile { get; set; }
        public string AuditFile { get; set; }
        /// <summary>
        /// The detail list has no initializer and is null on a new instance.
        /// </summary>
        public List<InstrumentRunDetailSO> InstrumentRunDetailSOs { get; set; }
    }
}
