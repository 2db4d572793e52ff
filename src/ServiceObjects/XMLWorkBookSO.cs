namespace BraveNor.LIMS.ServiceObjects
{
    public class XMLWorkBookSO
    {
    }
}
