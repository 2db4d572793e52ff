/*
 * InspectionLocation data access that adds a named wrapper over the inherited ProcessManyXML. It
 * also maps the inherited search so that SearchObjects[0] filters the Active column.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InspectionLocationDataController : DataController<InspectionLocation>
    {
        public List<InspectionLocation> ProcessManyInspectionLocationXML(List<InspectionLocation> items, DbTransaction dbTransaction = null)
        {
            // The list and transaction go unchanged to the base call, and its result is returned.
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>SearchObjects [0] is Active (the inspection location query searches so).</summary>
        protected override string[] SearchObjectColumns { get { return new string[] { "Active" }; } }
    }
}
