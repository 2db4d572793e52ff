namespace BraveNor.LIMS.ServicesLibrary.Utilities
{
    /// <summary>
    /// The label generator as the services name it (<c>Utilities.BVPdfLabelGenerator</c>) from within
    /// BraveNor.LIMS.ServicesLibrary, where this namespace is found before BraveNor.Utilities.
    /// </summary>
    public class BVPdfLabelGenerator : BraveNor.Utilities.BVPdfLabelGenerator
    {
        public BVPdfLabelGenerator(float height, float width, string htmlTemplate, int quantity)
            : base(height, width, htmlTemplate, quantity)
        {
        }
    }
}
