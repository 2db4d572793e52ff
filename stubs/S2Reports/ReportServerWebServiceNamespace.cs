// Stands in for the report server's client namespace s2ws, which these machines lack; this file only makes the namespace exist.
namespace s2ws
{
    public static class s2wsNamespace
    {
    }
}
