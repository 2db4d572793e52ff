/*
 * Holds one QC rule method and its detail rows. QCRuleMethodDetails is null until assigned,
 * because there is no constructor.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCRuleMethodSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public string QCRuleMethodName { get; set; }
        /// <summary>
        /// Sequance is a string, so sorting it as text puts "10" before "9".
        /// </summary>
        public string Sequance { get; set; }
        public int QCRuleMethodID { get; set; }
        public List<QCRuleMethodDetailSO> QCRuleMethodDetails { get; set; }
    }
}
