/*
 * Holds one configuration item under a MasterConfigType, joined by MasterConfigTypeID, with its
 * data as a string plus category and data-type strings, scoped by location and division.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class MasterConfigItem
    {
        public int RCount { get; set; }
        public int MasterConfigItemID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int MasterConfigTypeID { get; set; }
        public string MasterConfigDataCategory { get; set; }
        /// <summary>
        /// MasterConfigData is stored as text whatever MasterConfigDataType says, and any
        /// conversion is left to the caller.
        /// </summary>
        public string MasterConfigData { get; set; }
        public string MasterConfigDataType { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public string ActionRequired { get; set; }
    }
}
