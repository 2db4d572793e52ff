/*
 * Holds one integration row for a record named by BelongsTo and RecordID: Action, Type, its XML,
 * whether it was integrated, the responses received, and who processed it and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OblavanIntegration
    {
        public int RCount { get; set; }
        public int OblavanIntegrationID { get; set; }
        public DateTime? DateTime { get; set; }
        public string Action { get; set; }
        public string Type { get; set; }
        public string ObjectXML { get; set; }
        public bool IsIntegrated { get; set; }
        /// <summary>
        /// ID and ResultID are ints, while RecordID is a string.
        /// </summary>
        public int ID { get; set; }
        public int ResultID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string ResponseMessage { get; set; }
        public int Flags { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string SourceSystemResponse { get; set; }
        public string ActionRequired { get; set; }
    }
}
