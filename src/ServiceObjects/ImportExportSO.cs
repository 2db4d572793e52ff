/*
 * Carries one import or export definition: a name, file name and path, header and data template
 * text, location, active flag and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ImportExportSO
    {
        public int ImportExportID { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Header and DataTemplate are plain strings with no parsing here.
        /// </summary>
        public string Header { get; set; }
        public string DataTemplate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
