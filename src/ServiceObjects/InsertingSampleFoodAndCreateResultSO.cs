/*
 * Adds a list of SampleFoodSO items to the shared result creation settings of the base class.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InsertingSampleFoodAndCreateResultSO : InsertingSampleAndCreateResultSOBase
    {
        public List<SampleFoodSO> Samples { get; set; }
    }
}
