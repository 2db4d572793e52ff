using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Schemes (test methods). Every scheme read comes with its Digest: the digest whose
    /// DigestCode it names (the one of its location, if there are several), or an empty one.
    /// </summary>
    public class SchemeDataController : DataController<Scheme>
    {
        /// <summary>SearchInts: LocationID, SchemeID, LabSectionID, CostItemID.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "LocationID", "SchemeID", "LabSectionID", "CostItemID" }; } }
        /// <summary>SearchStrings: SchemeName, DigestCode.</summary>
        protected override string[] SearchStringColumns { get { return new[] { "SchemeName", "DigestCode" }; } }
        /// <summary>SearchObjects: Active.</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public override Scheme GetOne(long id, DbTransaction dbTransaction = null)
        {
            Scheme scheme = base.GetOne(id, dbTransaction);
            if (scheme != null) WithDigests(new List<Scheme> { scheme }, dbTransaction);
            return scheme;
        }

        public override List<Scheme> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return WithDigests(base.GetMany(ids, dbTransaction), dbTransaction);
        }

        public override List<Scheme> GetAll(DbTransaction dbTransaction = null)
        {
            return WithDigests(base.GetAll(dbTransaction), dbTransaction);
        }

        public override List<Scheme> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return WithDigests(base.Search(parameter, dbTransaction), dbTransaction);
        }

        public List<Scheme> ProcessManySchemeXML(List<Scheme> items, DbTransaction dbTransaction = null)
        {
            return WithDigests(ProcessManyXML(items, dbTransaction), dbTransaction);
        }

        /// <summary>The schemes with the ids listed in the comma-separated string ("3,7").</summary>
        public List<Scheme> GetManySchemesBySchemeIDs(string schemeIDs, DbTransaction dbTransaction = null)
        {
            return GetMany(Ids(schemeIDs).Select(i => (long)i).ToList(), dbTransaction);
        }

        /// <summary>
        /// The schemes of a pre-formed header (work item): SearchInts[0] is the header, whose
        /// details with BelongsTo "Scheme" name them in RecordID; SearchObjects[0], when not null,
        /// keeps those with that Active. Each comes back with PreformedHeaderID set to the header.
        /// </summary>
        public List<Scheme> GetSchemeByPreformedHeaderIDSearch(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            int? header = parameter == null || parameter.SearchInts == null || parameter.SearchInts.Length == 0 ? null : parameter.SearchInts[0];
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            bool? active = objects == null || objects.Length == 0 || objects[0] == null ? (bool?)null : Convert.ToBoolean(objects[0]);
            List<Scheme> schemes = Query("select s.* from scheme s where s.schemeid in (select d.recordid from preformedheaderdetail d "
                + "where d.preformedheaderid = @header and lower(trim(d.belongsto)) = 'scheme') and (@active::boolean is null or s.active = @active) order by s.schemeid",
                new { header = header ?? 0, active }, dbTransaction);
            foreach (Scheme scheme in schemes)
                scheme.PreformedHeaderID = header ?? 0;
            return WithDigests(schemes, dbTransaction);
        }

        /// <summary>Applies a structure change to a test method variant (procedure UpdateVariantStructureChange).</summary>
        public void UpdateVariantStructureChange(int schemeID, List<int> schemeElementIDs, string changeMethod, DbTransaction dbTransaction = null)
        {
            Database.Run(dbTransaction, c => Dapper.SqlMapper.Execute(c, "select UpdateVariantStructureChange(@schemeID, @ids, @changeMethod)",
                new { schemeID, ids = string.Join(",", schemeElementIDs ?? new List<int>()), changeMethod }, dbTransaction));
        }

        private static List<int> Ids(string csv)
        {
            return (csv ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToList();
        }

        private static List<Scheme> WithDigests(List<Scheme> schemes, DbTransaction dbTransaction)
        {
            string[] codes = schemes.Where(s => !string.IsNullOrEmpty(s.DigestCode)).Select(s => s.DigestCode).Distinct().ToArray();
            if (codes.Length == 0) return schemes;
            List<Digest> digests = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<Digest>(c,
                "select * from digest where digestcode = any(@codes)", new { codes }, dbTransaction).ToList());
            foreach (Scheme scheme in schemes)
                scheme.Digest = digests.Where(d => d.DigestCode == scheme.DigestCode).OrderBy(d => d.LocationID == scheme.LocationID ? 0 : 1).FirstOrDefault() ?? new Digest();
            return schemes;
        }
    }
}
