/*
 * Holds one form definition: name, description, type and subtype, version, status, extractor and
 * validation file settings, as plain properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Form
    {
        public int RCount { get; set; }
        public int FormID { get; set; }
        public string FormName { get; set; }
        public string Desc { get; set; }
        public int FormTypeID { get; set; }
        public int FormSubTypeID { get; set; }
        /// <summary>
        /// Version is a string, so an ordinal comparison sorts "10" before "9".
        /// </summary>
        public string Version { get; set; }
        public int StatusID { get; set; }
        public string Extractor { get; set; }
        /// <summary>
        /// ValidationFile and ValidationFileType are separate strings, and nothing here checks that
        /// they match.
        /// </summary>
        public string ValidationFile { get; set; }
        public string ValidationFileType { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
