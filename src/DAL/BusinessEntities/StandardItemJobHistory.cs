/*
 * Records the StandardValue and Unit strings for a standard item on one JobId. Its count property
 * is named RowCount, not RCount.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItemJobHistory
    {
        public int RowCount { get; set; }
        public int StandardItemJobHistoryId { get; set; }
        public int StandardItemId { get; set; }
        public string StandardValue { get; set; }
        public int JobId { get; set; }
        public string Unit { get; set; }
    }
}
