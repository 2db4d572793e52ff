using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Holds a StandardValue and Unit, both strings, against int StandardItemId and JobId keys,
    /// with no logic or audit fields.
    /// </summary>
    public class StandardItemJobHistorySO
    {
        public int RCount { get; set; }
        public int StandardItemJobHistoryId { get; set; }
        public int StandardItemId { get; set; }
        public string StandardValue { get; set; }
        public int JobId { get; set; }
        public string Unit { get; set; }
    }
}
