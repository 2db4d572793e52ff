/*
 * Holds a release note record: version number, description, release date and ReleasedBy, the notes
 * text and an attached file name, plus flags and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReleaseNote
    {
        public int RCount { get; set; }
        public int ReleaseNoteID { get; set; }
        /// <summary>
        /// VersionNo is a string, so comparing versions needs parsing; compared as text, 10.0 sorts
        /// before 9.0 because the character 1 comes before 9.
        /// </summary>
        public string VersionNo { get; set; }
        public string Description { get; set; }
        public DateTime? ReleasedOn { get; set; }
        public string ReleasedBy { get; set; }
        public string ReleaseNotes { get; set; }
        public string ReleaseNotesFileName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
