/*
 * Holds one role in a location and division: its name, description, an Active switch, flags and
 * audit stamps. It also holds the functionalities and custom functions linked to it as two lists,
 * each null until set.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class RoleSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int RoleID { get; set; }
        public string Description { get; set; }
        public string RoleName { get; set; }
        public int Flags { get; set; }
        public int DivisionID { get; set; }
        public List<RoleToFunctionalitySO> RoleFunctionalities { get; set; }
        public List<CustomFunctionSO> RoleCustomFunctions { get; set; }
    }
}
