using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>One login: who, where, when and from which computer (written by the InsertLoginHistory procedure).</summary>
    public class LoginHistory
    {
        public long LoginHistoryID { get; set; }
        public string UserName { get; set; }
        public int LocationID { get; set; }
        public DateTime? LoginDateTime { get; set; }
        public string ComputerName { get; set; }
    }
}
