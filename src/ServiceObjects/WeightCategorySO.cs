/*
 * Holds one weight category with its name, description, location, active switch and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WeightCategorySO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string WeightCategoryDescription { get; set; }
        public int LocationID { get; set; }
        public int WeightCategoryID { get; set; }
        public string WeightCategoryName { get; set; }
        /// <summary>
        /// WeightCategoryFlags is a string here, unlike the int Flags that most classes in this
        /// namespace carry.
        /// </summary>
        public string WeightCategoryFlags { get; set; }
    }
}
