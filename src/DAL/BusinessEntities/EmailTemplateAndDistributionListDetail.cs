/*
 * Holds one detail value attached to an email template or distribution list record as plain
 * properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailTemplateAndDistributionListDetail
    {
        public int RCount { get; set; }
        public int EmailTemplateAndDistributionListDetailID { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is a string here, unlike the int RecordID in EmailSpoolerDetail and
        /// EmailSignatureTemplate, so joining across them needs a conversion.
        /// </summary>
        public string RecordID { get; set; }
        public string DetailType { get; set; }
        public string Value { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
