namespace BraveNor.LIMS.ServiceObjects
{
    public class XMLDocBookDataSourceSO
    {
    }
}
