/*
 * Ties a SchemeID and DigestCode to a StandardRevisionNo with a string Status, plus audit fields
 * and ActionRequired. It is a plain record with no behaviour, so each string starts null and each
 * int starts 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeToStandardRevision
    {
        public int RCount { get; set; }
        public int SchemeToStandardRevisionID { get; set; }
        public int SchemeID { get; set; }
        public string DigestCode { get; set; }
        public string StandardRevisionNo { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
