/*
 * Maintains the links between scheme standard revisions and accreditation bodies. Batches go to
 * the base ProcessManyXML, and deletion can clear all of one revision's links or only those of one
 * division.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardRevisionToAccreditationBodyDataController : DataController<StandardRevisionToAccreditationBody>
    {
        public List<StandardRevisionToAccreditationBody> ProcessManyStandardRevisionToAccreditationBodyXML(List<StandardRevisionToAccreditationBody> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Deletes the scheme revision's links; with a division, only that division's.</summary>
        public void DeleteBySchemeToStandardRevisionIDAndDivision(int schemeToStandardRevisionID, short? divisionId, DbTransaction dbTransaction = null)
        {
            // The cast gives the parameter a type so the is-null test works when it is null. A
            // null divisionId removes every link of the revision; otherwise only rows with that
            // divisionid are removed.
            Execute("delete from standardrevisiontoaccreditationbody where schemetostandardrevisionid = @schemeToStandardRevisionID and (@divisionId::smallint is null or divisionid = @divisionId)",
                new { schemeToStandardRevisionID, divisionId }, dbTransaction);
        }
    }
}
