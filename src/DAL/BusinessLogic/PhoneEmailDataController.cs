using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PhoneEmailDataController : DataController<PhoneEmail>
    {
        protected override string[] SearchIntColumns { get { return new[] { "PhoneEmailID", "PhoneEmailTypeID", "LocationID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "PhoneEmailName", "Extension" }; } }

        /// <summary>
        /// As ProcessManyXML, but each returned row keeps the ActionRequired it was sent with:
        /// PhoneEmailService links to their contact only the rows that come back marked "Insert".
        /// </summary>
        public List<PhoneEmail> ProcessManyPhoneEmailXML(List<PhoneEmail> items, DbTransaction dbTransaction = null)
        {
            List<string> actions = items.Where(i => !string.Equals(i.ActionRequired, "Delete", StringComparison.OrdinalIgnoreCase)).Select(i => i.ActionRequired).ToList();
            List<PhoneEmail> result = ProcessManyXML(items, dbTransaction);
            for (int i = 0; i < result.Count && i < actions.Count; i++)
                result[i].ActionRequired = actions[i];
            return result;
        }

        /// <summary>Search by the positions named above (or the SQL in SearchObjects[2]).</summary>
        public List<PhoneEmail> PhoneEmailSearch(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return Search(parameter, dbTransaction);
        }
    }
}
