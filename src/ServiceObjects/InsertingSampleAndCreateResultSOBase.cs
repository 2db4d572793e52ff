using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>What result creation for new samples needs: who and when, the location and test status, the schemes, work items and spec mode.</summary>
    public class InsertingSampleAndCreateResultSOBase
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int LocationId { get; set; }
        public int? TestCreatedStatusID { get; set; }
        public bool ManualAssignSpec { get; set; }
        public List<int> WorkItemIds { get; set; }
        public List<SchemeSO> SchemeSos { get; set; }
    }
}
