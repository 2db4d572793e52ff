/*
 * Holds one sample category row for a location, with two named values to compare SampleCategoryID
 * with.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleCategory
    {
        /// <summary>The category IDs that the services test for: product samples and duplicates.</summary>
        public const int Product = 3;
        /// <summary>
        /// Both values are const, so any assembly that uses them embeds the number and must be
        /// rebuilt if it changes.
        /// </summary>
        public const int Duplicate = 4;

        public int RCount { get; set; }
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
        /// Flags here are a string, unlike the int Flags of most entities.
        /// </summary>
        public string SampleCategoryFlags { get; set; }
    }
}
