using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailTemplateDataController : DataController<EmailTemplate>
    {
        /// <summary>The wrappers search by division (SearchInts[1]), location ([2]) and Active (SearchObjects[0]).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, "DivisionID", "LocationID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public List<EmailTemplate> ProcessManyEmailTemplateXML(List<EmailTemplate> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The division's templates at the locations that the JSON array lists ("[3,7]"); all its templates when it is null.</summary>
        public List<EmailTemplate> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionID, string locationIdsJson, DbTransaction dbTransaction = null)
        {
            int[] locationIDs = Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(locationIdsJson ?? "null");
            return Query("select * from " + Table + " where divisionid = @divisionID and (@all or locationid = any(@locationIDs)) order by emailtemplateid",
                new { divisionID = (int)divisionID, all = locationIDs == null, locationIDs = locationIDs ?? new int[0] }, dbTransaction);
        }
    }
}
