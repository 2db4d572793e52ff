/*
 * Holds a printer type lookup row: an ID, a name and a location.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrinterType
    {
        public int LocationID { get; set; }
        public int PrinterTypeID { get; set; }
        public string PrinterTypeName { get; set; }
    }
}
