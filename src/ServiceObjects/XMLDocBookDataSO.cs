namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A tag of a Word template and the value it is filled with.</summary>
    public class XMLDocBookDataSO
    {
        public string TagName { get; set; }
        public string TagData { get; set; }
    }
}
