namespace BraveNor.Utilities
{
    public static class BVCommon
    {
    }
}
