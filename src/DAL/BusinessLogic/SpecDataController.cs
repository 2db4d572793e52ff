using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecDataController : DataController<Spec>
    {
        /// <summary>SearchInts: SpecID, LocationID, DivisionID, GradeID, StatusID, ParentSpecID.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "SpecID", "LocationID", "DivisionID", "GradeID", "StatusID", "ParentSpecID" }; } }
        /// <summary>SearchStrings: SpecName, VersionNo, Source; [10] is a list (below).</summary>
        protected override string[] SearchStringColumns { get { return new[] { "SpecName", "VersionNo", "Source" }; } }

        /// <summary>SearchStrings[10], when not empty, keeps the specs whose ids it lists comma-separated ("4,9,12").</summary>
        protected override string[] SearchStringIdListColumns { get { return new[] { null, null, null, null, null, null, null, null, null, null, "SpecID" }; } }

        /// <summary>The specs whose searchField holds one of the XML list's values, kept to extraParameter's "Column=Value" pairs.</summary>
        public List<Spec> GetManySpecsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            // By SampleID (which a spec has not): the specs given to the listed samples (SampleToSpec).
            if (string.Equals(searchField, "SampleID", StringComparison.OrdinalIgnoreCase))
                return Query("select * from spec where specid in (select specid from sampletospec where sampleid::text = any(@values)) order by specid",
                    new { values = FieldCondition.Values(xml) }, dbTransaction);
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        /// <summary>
        /// The specs that the pre-formed headers (work items) hold: their details with BelongsTo
        /// "Spec" name the spec in RecordID. The headers are SearchInts' values, or the
        /// comma-separated ids in SearchStrings[0].
        /// </summary>
        public List<Spec> GetSpecsByPreformedHeaderIDsSearch(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            var ids = new List<int>();
            if (parameter != null && parameter.SearchInts != null)
                ids.AddRange(parameter.SearchInts.Where(i => i.HasValue).Select(i => i.Value));
            if (parameter != null && parameter.SearchStrings != null && parameter.SearchStrings.Length > 0)
                ids.AddRange(Ids(parameter.SearchStrings[0]));
            return BySpecsOfHeaders(ids, dbTransaction);
        }

        /// <summary>As above, for the comma-separated header ids ("3,7").</summary>
        public List<Spec> GetSpecsByPreformedHeaderIDsSearch(string preformedHeaderIDs, DbTransaction dbTransaction = null)
        {
            return BySpecsOfHeaders(Ids(preformedHeaderIDs), dbTransaction);
        }

        private List<Spec> BySpecsOfHeaders(List<int> ids, DbTransaction dbTransaction)
        {
            return Query("select s.* from spec s where s.specid in (select d.recordid from preformedheaderdetail d "
                + "where d.preformedheaderid = any(@ids) and lower(trim(d.belongsto)) = 'spec') order by s.specid",
                new { ids = ids.Distinct().ToArray() }, dbTransaction);
        }

        private static List<int> Ids(string csv)
        {
            return (csv ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToList();
        }

        /// <summary>
        /// Updates specs from XML: each child of the root is one spec (&lt;Spec&gt;&lt;SpecID&gt;4&lt;/SpecID&gt;&lt;SpecName&gt;..&lt;/SpecName&gt;&lt;/Spec&gt;),
        /// and only the columns it names change. All in one transaction; returns the specs as stored.
        /// </summary>
        public List<Spec> UpdateSpecsXML(string specsXML, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => UpdateSpecsXML(specsXML, transaction));
            var result = new List<Spec>();
            foreach (XElement row in XElement.Parse(specsXML).Elements())
            {
                XElement key = row.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, "SpecID", StringComparison.OrdinalIgnoreCase));
                if (key == null) throw new ArgumentException("Each spec in the XML needs its SpecID");
                Spec spec = GetOne(long.Parse(key.Value.Trim()), dbTransaction);
                if (spec == null) continue;
                foreach (XElement field in row.Elements())
                {
                    PropertyInfo column = ColumnProperties.FirstOrDefault(p => string.Equals(p.Name, field.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                    if (column == null || column == KeyProperty) continue;
                    Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                    bool empty = field.IsEmpty || field.Value.Length == 0;
                    column.SetValue(spec, empty && (type != column.PropertyType || type == typeof(string)) ? null
                        : Convert.ChangeType(field.Value.Trim(), type, System.Globalization.CultureInfo.InvariantCulture));
                }
                result.Add(UpdateOne(spec, dbTransaction));
            }
            return result;
        }
    }
}
