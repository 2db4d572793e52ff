/*
 * Names a control limit setup with its SQCChartType and limit type, scoped to a location and a
 * division. ControlLimitRuleTemplate rows point to it through ControlLimitTemplateID, whose long
 * type matches this key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ControlLimitTemplate
    {
        public int RCount { get; set; }
        public long ControlLimitTemplateID { get; set; }
        public string Name { get; set; }
        public int SQCChartType { get; set; }
        public int SQCLimitTypeID { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
