using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EmailSpoolerDataController : DataController<EmailSpooler>
    {
        /// <summary>The spoolers that have a detail belonging to belongsTo whose RecordID is listed in the XML.</summary>
        public List<EmailSpooler> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, string xml, DbTransaction dbTransaction = null)
        {
            List<int> ids = new EmailSpoolerDetailDataController().GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(belongsTo, xml, dbTransaction).Select(d => d.EmailSpoolerID).Distinct().ToList();
            return GetMany(ids, dbTransaction);
        }

        /// <summary>
        /// Updates, in one transaction, the spoolers that the XML lists, one element each whose child
        /// elements are named as the columns (&lt;Root&gt;&lt;EmailSpooler&gt;&lt;EmailSpoolerID&gt;3&lt;/EmailSpoolerID&gt;...);
        /// a column with no element keeps its stored value.
        /// </summary>
        public List<EmailSpooler> UpdateEmailSpoolersXML(string xml, DbTransaction dbTransaction = null)
        {
            var items = new List<EmailSpooler>();
            foreach (System.Xml.Linq.XElement element in System.Xml.Linq.XElement.Parse(xml).Elements())
            {
                var id = (int)element.Elements().First(e => e.Name.LocalName == "EmailSpoolerID");
                EmailSpooler item = GetOne(id, dbTransaction);
                if (item == null) continue;
                foreach (System.Xml.Linq.XElement field in element.Elements())
                {
                    System.Reflection.PropertyInfo column = ColumnProperties.FirstOrDefault(p => p.Name == field.Name.LocalName);
                    if (column == null) continue;
                    Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                    column.SetValue(item, field.IsEmpty ? null : Convert.ChangeType(field.Value, type, System.Globalization.CultureInfo.InvariantCulture));
                }
                items.Add(item);
            }
            return UpdateManyXML(items, dbTransaction);
        }
    }
}
