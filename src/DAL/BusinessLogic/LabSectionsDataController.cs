/*
 * Reads lab sections. The base DataController search is told which columns its first int slot and
 * first object slot stand for. One query picks a section by department and site.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LabSectionsDataController : DataController<LabSection>
    {
        /// <summary>SearchInts[0]: the site (JobLabSectionsService.GetJobLabSectionsForSamples); SearchObjects[0]: Active.</summary>
        protected override string[] SearchIntColumns { get { return new[] { "LocationID" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public LabSection GetLabSectionByDepartmentIDAndByLocationID(int departmentID, int locationID, DbTransaction dbTransaction = null)
        {
            // Ordering by labsectionid makes the lowest id win when several sections share the
            // department and site; no match gives null.
            return Query("select * from " + Table + " where departmentid = @departmentID and locationid = @locationID order by labsectionid", new { departmentID, locationID }, dbTransaction).FirstOrDefault();
        }
    }
}
