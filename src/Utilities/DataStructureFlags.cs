namespace BraveNor.LIMS.ServicesLibrary.Constants
{
    /// <summary>Flag bits of records; TemplateSpec marks a template spec (as Enumerators.SpecFlag).</summary>
    [System.Flags]
    public enum DataStructureFlags
    {
        TemplateSpec = 8
    }
}
