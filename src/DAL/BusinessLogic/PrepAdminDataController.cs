using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrepAdminDataController : DataController<PrepAdmin>
    {
        /// <summary>The settings with the key at the location.</summary>
        public List<PrepAdmin> GetPrepAdminByLocationIDAndPrepKey(int locationID, string prepKey, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where locationid = @locationID and prepkey = @prepKey order by prepadminid",
                new { locationID, prepKey }, dbTransaction);
        }

        /// <summary>The settings of the location.</summary>
        public List<PrepAdmin> GetPrepAdminByLocationID(int locationID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where locationid = @locationID order by prepadminid", new { locationID }, dbTransaction);
        }

        protected override string[] SearchIntColumns { get { return new[] { "LocationID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "PrepKey" }; } }

        /// <summary>
        /// Search, where SearchStrings[2] is a comma-separated list of location ids (the settings of
        /// any of them); SearchStrings[1] names no filter.
        /// </summary>
        public override List<PrepAdmin> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            string[] strings = parameter == null ? null : parameter.SearchStrings;
            if (strings == null || strings.Length < 3 || string.IsNullOrWhiteSpace(strings[2]))
                return base.Search(parameter, dbTransaction);
            var locations = new HashSet<string>(strings[2].Split(',').Select(l => l.Trim()));
            var rest = new BraveNor.LIMS.ServiceObjects.WCFSearchParameter
            {
                SearchInts = parameter.SearchInts, SearchBigInts = parameter.SearchBigInts, SearchDates = parameter.SearchDates,
                SearchObjects = parameter.SearchObjects, SearchStrings = strings.Take(2).ToArray()
            };
            return base.Search(rest, dbTransaction).Where(p => locations.Contains(p.LocationID.ToString())).ToList();
        }
    }
}
