namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>One free-text field's setting, kept as XML in an ObjectXML row (ObjectXMLTypeID 22).</summary>
    /// <remarks>
    /// Declared here rather than in a global namespace BusinessEntities.BraveNor.PetraLIMS.BusinessEntities:
    /// a global namespace named BusinessEntities clashes (CS0576) with the alias
    /// `using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;` that fourteen services use.
    /// JobOPService.3.cs's using lines for that namespace were dropped accordingly.
    /// </remarks>
    public class FreeTypeFieldSetting
    {
        public string Field { get; set; }
        public bool Enabled { get; set; }
    }
}
