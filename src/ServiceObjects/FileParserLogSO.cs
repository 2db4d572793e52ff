/*
 * Records one log row for a file parser, referenced by FileParserID, with a StatusID, the parser
 * type, the parsed file and an error description, plus location, Flags and audit fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FileParserLogSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int FileParserLogID { get; set; }
        public int FileParserID { get; set; }
        public int StatusID { get; set; }
        public string FileParserType { get; set; }
        public string ParsedFile { get; set; }
        public string ErrorDescription { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
    }
}
