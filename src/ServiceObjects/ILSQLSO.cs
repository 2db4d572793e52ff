using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>One row of a generic SQL search: the values of the requested columns, in order.</summary>
    public class ILSQLSO
    {
        public List<object> Results { get; set; }
    }
}
