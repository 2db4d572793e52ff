/*
 * Carries one instrument of a location: type and configuration ids, name, description, tag,
 * physical location, port, file and archive paths, serial number, calibration dates and interval,
 * service and purchase dates, and flags for out of service, decommissioned, schedule and
 * assignability.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentSO
    {
        public int RCount { get; set; }
        public int InstrumentID { get; set; }
        public int InstrumentTypeID { get; set; }
        public int InstrumentConfigurationID { get; set; }
        public string InstrumentName { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string PhysicalLocation { get; set; }
        public string PortName { get; set; }
        public string FilePath { get; set; }
        public string ArchivePath { get; set; }
        public string SerialNO { get; set; }
        /// <summary>
        /// CalibrationExpireDate is stored as given, not computed here from
        /// CalibrationLastUpdatedDate and the string CalibrationInterval.
        /// </summary>
        public DateTime? CalibrationExpireDate { get; set; }
        public string CalibrationInterval { get; set; }
        public DateTime? CalibrationLastUpdatedDate { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string InstrumentDescription { get; set; }
        public bool IsTMAssignable { get; set; }
        /// <summary>
        /// Each state flag has its own date and by fields, and nothing here sets them together; a
        /// new instance has every flag false and every date null.
        /// </summary>
        public bool IsDecommissioned { get; set; }
        public bool IsOutOfService { get; set; }
        public DateTime? OutOfServiceDate { get; set; }
        public string OutOfServiceBy { get; set; }
        public DateTime? DecommissionedDate { get; set; }
        public string DecommissionedBy { get; set; }
        public bool IsScheduleEnabled { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public DateTime? ServiceStartDate { get; set; }
        public bool IsServiceContract { get; set; }
        public string InstrumentTag { get; set; }
        public int LabSectionID { get; set; }
    }
}
