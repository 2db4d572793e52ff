/*
 * Configures a file parser: source, destination and archive paths, the source file type, an email
 * alert address, and links to an instrument import template and an instrument, scoped by
 * LocationID with an Active switch.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FileParserSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int FileParserID { get; set; }
        public int InstrumentImportTemplateID { get; set; }
        /// <summary>
        /// SourcePath, DestinationPath and ArchivePath are plain strings; this class does not check
        /// that they exist or are well formed.
        /// </summary>
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
        public string SourceFileType { get; set; }
        public int Flags { get; set; }
        public string ArchivePath { get; set; }
        public string EmailAlertAddress { get; set; }
        public int LocationID { get; set; }
        public int InstrumentID { get; set; }
    }
}
