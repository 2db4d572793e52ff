/*
 * Holds a printer record with its name, type, division, network address and port, and a
 * ReportTemplateID, as plain properties with no validation.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Printer
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IPAddress and PortNo are plain strings, so their format is not checked here and they
        /// need parsing before opening any connection.
        /// </summary>
        public string IPAddress { get; set; }
        public int PrinterID { get; set; }
        public string PrinterName { get; set; }
        public int PrinterTypeID { get; set; }
        public int ReportTemplateID { get; set; }
        public string PortNo { get; set; }
        public int DivisionID { get; set; }
        public int Flags { get; set; }
    }
}
