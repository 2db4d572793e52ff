/*
 * Holds one process step definition as plain properties. It is linked to a preceding step through
 * PreProcessStepID and typed through ProcessStepTypeID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ProcessStepSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int ProcessStepID { get; set; }
        /// <summary>
        /// PreProcessStepID reads 0 when no preceding step is set.
        /// </summary>
        public int PreProcessStepID { get; set; }
        public int ProcessStepTypeID { get; set; }
        public string ProcessName { get; set; }
        public string ProcessDescription { get; set; }
        /// <summary>
        /// AssemblyNameSpace, AssemblyURL, ViewModelType and ViewType are plain strings; this class
        /// does not load or resolve them.
        /// </summary>
        public string AssemblyNameSpace { get; set; }
        public string AssemblyURL { get; set; }
        public string ViewModelType { get; set; }
        public string ViewType { get; set; }
        public string Mode { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
    }
}
