/*
 * Holds a user's role link along with the access data built around it: the role object, custom
 * functions, locations, divisions and assigned location IDs. It has no logic tying these members
 * together.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UserToRoleSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string UserName { get; set; }
        public int UserToRoleID { get; set; }
        public int RoleID { get; set; }
        /// <summary>
        /// DivisionID is a nullable short, the same type as the keys of UserLocationsAsPerDivision.
        /// </summary>
        public short? DivisionID { get; set; }
        public int? DefaultLocationID { get; set; }
        public bool IsDefault { get; set; }
        public int Flags { get; set; }
        public string UserInitial { get; set; }
        public List<CustomFunctionSO> UserCustomFunctions { get; set; }
        public List<LocationSO> UserLocations { get; set; }
        public List<DivisionSO> UserDivisions { get; set; }
        /// <summary>
        /// Groups locations by division ID. A Dictionary throws on Add with a duplicate key and
        /// also throws on an indexer lookup of a missing key.
        /// </summary>
        public Dictionary<short, List<LocationSO>> UserLocationsAsPerDivision { get; set; }
        public RoleSO UserRole { get; set; }
        public List<int> UserAssignedLocationIDs { get; set; }
        /// <summary>
        /// FirstLocationID and DefaultLocationID are both nullable, and null means no location is
        /// set.
        /// </summary>
        public int? FirstLocationID { get; set; }
    }
}
