/*
 * Adds a list of SampleSO items to the shared result creation settings of the base class.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InsertingSampleAndCreateResultSO : InsertingSampleAndCreateResultSOBase
    {
        public List<SampleSO> Samples { get; set; }
    }
}
