/*
 * Pairs a limit code with its decimal value, which is stored as a string.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LimitCodeSO
    {
        public string Code { get; set; }
        public string DecimalValue { get; set; }
        public int LimitCodeID { get; set; }
    }
}
