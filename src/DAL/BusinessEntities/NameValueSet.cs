/*
 * Holds the header of a named value set, typed by NameValueSetTypeID and scoped by location; its
 * rows are NameValueSetDetail records and its links are NameValueSetMapping records, both joined
 * by NameValueSetID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NameValueSet
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int NameValueSetID { get; set; }
        public int NameValueSetTypeID { get; set; }
        public string NameValueSetName { get; set; }
        public string NameValueSetDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
    }
}
