/*
 * Adds a list of SampleOCMSO items to the shared result creation settings of the base class.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InsertingSampleOCMAndCreateResultSO : InsertingSampleAndCreateResultSOBase
    {
        public List<SampleOCMSO> Samples { get; set; }
    }
}
