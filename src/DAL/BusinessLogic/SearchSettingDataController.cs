/*
 * Data access for SearchSetting rows: a typed wrapper over the base batch XML processing, plus the
 * column names that the base search reads, grouped by value kind.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SearchSettingDataController : DataController<SearchSetting>
    {
        public List<SearchSetting> ProcessManySearchSettingXML(List<SearchSetting> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// Each getter builds a new array on every read, so changing a returned array has no
        /// lasting effect; SearchSettingID is listed as a bigint column rather than an int one.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { "UserGroupID", "LocationID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "Name", "SearchTarget", "UserName", "SearchModel" }; } }
        protected override string[] SearchBigIntColumns { get { return new[] { "SearchSettingID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
