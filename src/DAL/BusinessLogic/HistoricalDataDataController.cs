using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HistoricalDataDataController : DataController<HistoricalData>
    {
        public List<HistoricalData> ProcessManyHistoricalDataXML(List<HistoricalData> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>SearchInts: division, location, client, product, grade, scheme, preformed header, unit, department; 10 is the ActiveStatus.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "DivisionID", "LocationID", "ClientID", "ProductID", "GradeID", "SchemeID", "PreformedHeaderID", "UnitID", "DepartmentID" }; } }
        /// <summary>SearchStrings: element name, then the variant (the product sub-category).</summary>
        protected override string[] SearchStringColumns { get { return new[] { "ElementName", "ProductSubCategory" }; } }

        /// <summary>SearchInts[10] is an ActiveStatus: Active (1) keeps active rows, Inactive (0) inactive ones, any other value all.</summary>
        public override List<HistoricalData> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            int? activeStatus = parameter != null && parameter.SearchInts != null && parameter.SearchInts.Length > 10 ? parameter.SearchInts[10] : null;
            List<HistoricalData> rows = base.Search(parameter, dbTransaction);
            if (activeStatus != 0 && activeStatus != 1)
                return rows;
            rows = rows.Where(r => r.Active == (activeStatus == 1)).ToList();
            rows.ForEach(r => r.RCount = rows.Count);
            return rows;
        }
    }
}
