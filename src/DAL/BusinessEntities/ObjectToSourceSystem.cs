/*
 * Links a record, named by BelongTo and RecordID, to its record ID in the source system given by
 * SourceSystemID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectToSourceSystem
    {
        public int RCount { get; set; }
        public int ObjectToSourceSystemID { get; set; }
        public string BelongTo { get; set; }
        public int RecordID { get; set; }
        public int SourceSystemID { get; set; }
        public int SourceSystemRecordID { get; set; }
        public string ActionRequired { get; set; }
    }
}
