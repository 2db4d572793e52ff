namespace BraveNor.LIMS.BusinessLogicLayer
{
    /// <summary>The ActionRequired values that the data layer acts on.</summary>
    public static class ConstantsHolder
    {
        public const string strForInsertInBackEnd = "Insert";
        public const string strForUpdateInBackEnd = "Update";
        public const string strForDeletionInBackEnd = "Delete";
    }
}
