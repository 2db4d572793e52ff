/*
 * Reads and writes ReleaseNote rows through DataController. It forwards lists for bulk processing
 * to ProcessManyXML. Its searches can filter on the note's id, its version number, the person who
 * released it and its release date.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReleaseNoteDataController : DataController<ReleaseNote>
    {
        public List<ReleaseNote> ProcessManyReleaseNoteXML(List<ReleaseNote> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// Each array position binds the search slot of the same index. Here SearchInts[0] filters
        /// ReleaseNoteID, and SearchStrings[0] and [1] filter VersionNo and ReleasedBy.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { "ReleaseNoteID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "VersionNo", "ReleasedBy" }; } }
        protected override string[] SearchDateColumns { get { return new[] { "ReleasedOn" }; } }
    }
}
