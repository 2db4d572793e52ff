using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class VendorDataController : DataController<Vendor>
    {
        /// <summary>The vendors whose ids are in the comma-separated list, e.g. "3,7".</summary>
        public List<Vendor> GetMany(string ids, DbTransaction dbTransaction = null)
        {
            long[] values = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => long.Parse(v.Trim())).ToArray();
            return GetMany(values.ToList(), dbTransaction);
        }

        /// <summary>SearchInts [1] is the division and SearchObjects [0] Active (the data item wrapper looks up a division's active vendors so).</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, "DivisionID" }; } }
        protected override string[] SearchObjectColumns { get { return new string[] { "Active" }; } }
    }
}
