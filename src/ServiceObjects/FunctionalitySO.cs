/*
 * Carries one functionality entry belonging to a module by ModuleID, with name, description, icon,
 * location, active flag and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FunctionalitySO
    {
        /// <summary>
        /// Active starts false on a new instance unless a caller sets it.
        /// </summary>
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int FunctionalityID { get; set; }
        public int ModuleID { get; set; }
        public string FunctionalityName { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public int Flags { get; set; }
    }
}
