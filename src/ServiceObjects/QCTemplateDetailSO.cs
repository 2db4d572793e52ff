/*
 * Links one QC template to one QC template calculation by their IDs, with Sequence giving that
 * calculation's place in the template.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class QCTemplateDetailSO
    {
        public int RCount { get; set; }
        public int QCTemplateDetailID { get; set; }
        public int QCTemplateID { get; set; }
        public int QCTemplateCalculationID { get; set; }
        public int Sequence { get; set; }
    }
}
