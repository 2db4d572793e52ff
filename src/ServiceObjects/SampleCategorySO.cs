/*
 * Holds one sample category as plain settable properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleCategorySO
    {
        public int RCount { get; set; }
        /// <summary>
        /// Active is a nullable bool, so it can be null as well as true or false.
        /// </summary>
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string SampleCategoryDescription { get; set; }
        public int LocationID { get; set; }
        public int SampleCategoryID { get; set; }
        public string SampleCategoryName { get; set; }
        /// <summary>
        /// SampleCategoryFlags is a string rather than the int Flags used by other types here.
        /// </summary>
        public string SampleCategoryFlags { get; set; }
    }
}
