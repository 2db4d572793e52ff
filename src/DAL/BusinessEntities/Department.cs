/*
 * Holds one department record as plain auto-properties with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Department
    {
        public int RCount { get; set; }
        /// <summary>
        /// Marks DepartmentsID as the primary key for code that reads DataAnnotations, such as
        /// Entity Framework mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int DepartmentsID { get; set; }
        public bool Active { get; set; }
        public string DepartmentName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
