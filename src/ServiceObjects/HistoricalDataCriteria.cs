using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// The criteria that one historical data key stands for. A key is written
    /// ClientID|ProductID|GradeID|JobTypeID|VariantName; an empty or 0 id, or an empty variant,
    /// leaves that criterion out.
    /// </summary>
    public class HistoricalDataCriteria
    {
        public HistoricalDataCriteria(string key)
        {
            string[] parts = (key ?? string.Empty).Split('|');
            ClientID = Id(parts, 0);
            ProductID = Id(parts, 1);
            GradeID = Id(parts, 2);
            JobTypeID = Id(parts, 3);
            VariantName = parts.Length > 4 && parts[4].Trim().Length > 0 ? parts[4].Trim() : null;
        }

        private static int? Id(string[] parts, int index)
        {
            int value;
            return parts.Length > index && int.TryParse(parts[index].Trim(), out value) && value != 0 ? value : (int?)null;
        }

        public int? ClientID { get; set; }
        public int? ProductID { get; set; }
        public int? GradeID { get; set; }
        public int? JobTypeID { get; set; }
        public string VariantName { get; set; }
    }
}
