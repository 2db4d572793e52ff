/*
 * Holds one model of a manufacturer, joined by ManufacturerID, with its name, description, serial
 * number and unit details, plus the same scope, state and audit fields as Manufacturer.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ManufacturerModel
    {
        public int RCount { get; set; }
        public int ManufacturerModelID { get; set; }
        public int ManufacturerID { get; set; }
        public string ModelName { get; set; }
        public string ModelDescription { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// IsComponent defaults to false, so a new model is not a component until it is set.
        /// </summary>
        public bool IsComponent { get; set; }
        public int UnitTypeID { get; set; }
        public string Unit { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
