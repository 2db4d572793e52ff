/*
 * Holds a printer type's ID and name for one LocationID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PrinterTypeSO
    {
        public int LocationID { get; set; }
        public int PrinterTypeID { get; set; }
        public string PrinterTypeName { get; set; }
    }
}
