using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Places one object, named by ObjectID and the string ObjectType, in a batch by the long
    /// BatchID; SampleID, SequenceNo and RunNumberSeq are nullable and read null when absent.
    /// </summary>
    public class BatchObjects
    {
        public long BatchObjectsID { get; set; }
        public long BatchID { get; set; }
        public long ObjectID { get; set; }
        public string ObjectType { get; set; }
        public long? SampleID { get; set; }
        public int? SequenceNo { get; set; }
        public string ActionRequired { get; set; }
        public int Flag { get; set; }
        public int? RunNumberSeq { get; set; }
    }
}
