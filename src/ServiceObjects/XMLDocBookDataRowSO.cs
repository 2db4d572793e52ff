using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>One row of a Word template's data: its tags and their values.</summary>
    public class XMLDocBookDataRowSO
    {
        public List<XMLDocBookDataSO> DataRow { get; set; }
    }
}
