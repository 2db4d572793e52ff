namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class NameValueSetService
    {
        /// <summary>
        /// Name value types that callers name through the service (DataItemWrapperService's
        /// sub-contract report template settings); the number is this part's own choice.
        /// </summary>
        public enum NameValueType
        {
            ReportTemplateSetting = 31
        }
    }
}
