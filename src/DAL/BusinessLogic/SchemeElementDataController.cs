using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SchemeElementDataController : DataController<SchemeElement>
    {
        /// <summary>SearchInts: LocationID, ElementID, UnitID, EquationID, SchemeID, SchemeElementID.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "LocationID", "ElementID", "UnitID", "EquationID", "SchemeID", "SchemeElementID" }; } }
        /// <summary>SearchStrings: DigestCode, AnalysisCode, ElementSymbol, ElementName.</summary>
        protected override string[] SearchStringColumns { get { return new[] { "DigestCode", "AnalysisCode", "ElementSymbol", "ElementName" }; } }
        /// <summary>SearchObjects: Active.</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public List<SchemeElement> ProcessManySchemeElementXML(List<SchemeElement> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The elements of the schemes listed in the comma-separated string ("3,7"), in report order.</summary>
        public List<SchemeElement> GetManySchemeElementsBySchemeIDs(string schemeIDs, DbTransaction dbTransaction = null)
        {
            return Query("select * from schemeelement where schemeid = any(@ids) order by schemeid, reportorder, schemeelementid",
                new { ids = Ids(schemeIDs).ToArray() }, dbTransaction);
        }

        /// <summary>The active elements of a location's test method (the scheme DigestCode, compared without regard to case), in report order.</summary>
        public List<SchemeElement> GetSchemeElementsByMethodCode(int locationID, string methodCode, DbTransaction dbTransaction = null)
        {
            return Query("select * from schemeelement where locationid = @locationID and lower(trim(digestcode)) = lower(trim(@methodCode)) and active "
                + "order by schemeid, reportorder, schemeelementid", new { locationID, methodCode }, dbTransaction);
        }

        private static List<int> Ids(string csv)
        {
            return (csv ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToList();
        }
    }
}
