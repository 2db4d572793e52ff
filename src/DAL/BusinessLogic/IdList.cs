using System;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Reads the comma-separated lists (<c>"12,15,40"</c>, <c>"'AR','FA'"</c>) that callers pass to the data layer.</summary>
    internal static class IdList
    {
        /// <summary>The items, trimmed and unquoted; null or blank gives none.</summary>
        public static string[] Split(string list)
        {
            if (string.IsNullOrWhiteSpace(list)) return new string[0];
            return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim().Trim('\'').Trim())
                .Where(s => s.Length > 0)
                .ToArray();
        }
    }
}
