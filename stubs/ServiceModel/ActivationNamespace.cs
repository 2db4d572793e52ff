// Stands in for System.ServiceModel.Activation (WCF's IIS hosting support), which .NET does not serve; this file only makes the namespace exist for callers that name it in a using line.
namespace System.ServiceModel.Activation
{
    public static class ActivationNamespace
    {
    }
}
