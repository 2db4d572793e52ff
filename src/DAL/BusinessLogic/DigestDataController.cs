/*
 * Reads Digest rows by their code with direct SQL. A single lookup returns the first match or
 * null, and a batch lookup uses PostgreSQL's any() over an array of codes and returns the rows
 * sorted by code.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Digests are keyed by their code.</summary>
    public class DigestDataController : DataController<Digest>
    {
        /// <summary>Search (as SampleService.GetSamplesToWeigh fills it): SearchInts[0] LocationID, SearchStrings[1] DigestCode, SearchObjects[0] Active.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "LocationID" }; } }
        /// <summary>
        /// The null fills position 0 so that DigestCode sits at index 1, in line with
        /// SearchStrings[1].
        /// </summary>
        protected override string[] SearchStringColumns { get { return new[] { null, "DigestCode" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public Digest GetDigestByDigestCode(string digestCode, DbTransaction dbTransaction = null)
        {
            // FirstOrDefault gives null when no digest has the code; the query has no order, so if
            // several rows share a code, any of them may come back.
            return Query("select * from digest where digestcode = @digestCode", new { digestCode }, dbTransaction).FirstOrDefault();
        }

        /// <summary>
        /// A null list becomes an empty array, and any() over an empty array matches nothing, so
        /// the result is an empty list.
        /// </summary>
        public List<Digest> GetMany(List<string> digestCodes, DbTransaction dbTransaction = null)
        {
            return Query("select * from digest where digestcode = any(@codes) order by digestcode",
                new { codes = (digestCodes ?? new List<string>()).ToArray() }, dbTransaction);
        }
    }
}
