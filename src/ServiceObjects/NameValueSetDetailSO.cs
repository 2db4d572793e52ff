/*
 * One named row of a name-value set, joined to it by NameValueSetID. It carries up to four string
 * values and an ordering value.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class NameValueSetDetailSO
    {
        public int RCount { get; set; }
        public int NameValueSetDetailID { get; set; }
        public int NameValueSetID { get; set; }
        public string NameValueSetDetailName { get; set; }
        /// <summary>
        /// Sequance is a string, so ordering by it as text puts "10" before "9".
        /// </summary>
        public string Sequance { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public string Value4 { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
