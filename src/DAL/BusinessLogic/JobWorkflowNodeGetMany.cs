namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The field by which JobWorkflowNodeDataController.GetManyJobWorkflowNodeByCustomIDs finds nodes.</summary>
    public enum JobWorkflowNodeGetMany
    {
        JobWorkflowNodeID,
        SampleID
    }
}
