namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The field by which JobWorkflowNodeLabelDataController.GetManyJobWorkflowNodeLabelByCustomIDs finds labels.</summary>
    public enum JobWorkflowNodeLabelGetMany
    {
        JobWorkflowNodeID,
        SampleID,
        JobWorkflowNodeLabelID
    }
}
