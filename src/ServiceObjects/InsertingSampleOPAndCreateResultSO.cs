/*
 * Adds a list of SampleOPSO items to the shared result creation settings of the base class.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InsertingSampleOPAndCreateResultSO : InsertingSampleAndCreateResultSOBase
    {
        public List<SampleOPSO> Samples { get; set; }
    }
}
