namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>The sample status that label printing leaves out (its number is this part's own choice).</summary>
    public enum SampleState
    {
        Discarded = 99
    }
}
