namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>One row of a generic SQL query: the values of the bound columns, in order. Not a table.</summary>
    public class ILSql
    {
        public object[] Results { get; set; }
    }
}
