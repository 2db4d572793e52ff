using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class BatchObjectsSO
    {
        public long BatchObjectsID { get; set; }
        public long BatchID { get; set; }
        public long ObjectID { get; set; }
        public string ObjectType { get; set; }
        public long? SampleID { get; set; }
        public int? SequenceNo { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>The sequence as loaded; not stored.</summary>
        public int? OriginalSequenceNo { get; set; }
        /// <summary>SequenceNo * 100, worked out on load; not stored.</summary>
        public int? RuntimeSequenceNo { get; set; }
        public int Flags { get; set; }
        public int? RunNumberSeq { get; set; }
        /// <summary>Links a new batch object to the new test with the same tag; not stored.</summary>
        public string Tag { get; set; }
    }
}
