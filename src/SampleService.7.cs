namespace BraveNor.LIMS.ServicesLibrary
{
public partial class SampleService
{
}
}
