namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>An input of a template's data source: the field it takes its value from and the procedure
    /// parameter it is passed as.</summary>
    public class XMLInputSO
    {
        public string FieldName { get; set; }
        public string FieldDataType { get; set; }
        public string ParameterName { get; set; }
    }
}
