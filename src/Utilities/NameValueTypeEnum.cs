namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>The name value types that the common data items load (numbers are this part's own choice).</summary>
    public enum NameValueTypeEnum
    {
        ResultConversion_Basis = 21,
        ResultChangeReason = 22
    }
}
