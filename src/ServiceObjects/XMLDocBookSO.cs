namespace BraveNor.LIMS.ServiceObjects
{
    public class XMLDocBookSO
    {
    }
}
