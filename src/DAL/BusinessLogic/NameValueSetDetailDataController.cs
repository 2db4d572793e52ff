using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NameValueSetDetailDataController : DataController<NameValueSetDetail>
    {
        // NameValueSetService: the parent set first of eleven ints; seven strings.
        protected override string[] SearchIntColumns { get { return new[] { "NameValueSetID", "NameValueSetDetailID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "NameValueSetDetailName", "Value1", "Value2", "Value3", "Value4" }; } }

        /// <summary>The details whose set ID, or own ID, is one of the values in the XML list.</summary>
        public List<NameValueSetDetail> GetManyByIDs(string xml, NameValueSetDetailGetMany by, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, by == NameValueSetDetailGetMany.GetManyNameValueSetDetailsByNameValueSetID ? "NameValueSetID" : "NameValueSetDetailID", dbTransaction);
        }
    }
}
