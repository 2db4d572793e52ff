using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LabelSettingDataController : DataController<LabelSetting>
    {
        /// <summary>GetLabelSettingsByLocationID: SearchInts[1] the location, SearchObjects[0] the Active value.</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, "LocationID" }; } }
        protected override string[] SearchObjectColumns { get { return new string[] { "Active" }; } }

        /// <summary>The settings of the label type that print with the report template.</summary>
        public List<LabelSetting> GetLabelSettingsByReportTemplateID(int labelTypeID, int reportTemplateID, DbTransaction dbTransaction = null)
        {
            return Query("select * from labelsetting where labeltypeid = @labelTypeID and reporttemplateid = @reportTemplateID order by labelsettingid",
                new { labelTypeID, reportTemplateID }, dbTransaction);
        }

        /// <summary>
        /// The settings whose field is listed in the XML, kept to the location, work type, Active
        /// value and flags that are given (null does not filter).
        /// </summary>
        public List<LabelSetting> GetManyLabelSettingByCustomIDs(string xml, LabelSettingGetMany field, int? locationID, int? workTypeID, bool? isActive, int? flags, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, field.ToString(), dbTransaction)
                .Where(s => (locationID == null || s.LocationID == locationID) && (workTypeID == null || s.WorkTypeID == workTypeID)
                    && (isActive == null || s.Active == isActive) && (flags == null || (s.Flags & flags) == flags)).ToList();
        }

        /// <summary>LabelSettingService reads whether the row was updated.</summary>
        public new bool UpdateOne(LabelSetting item, DbTransaction dbTransaction = null)
        {
            return base.UpdateOne(item, dbTransaction) != null;
        }

        public new bool UpdateMany(List<LabelSetting> items, DbTransaction dbTransaction = null)
        {
            return base.UpdateMany(items, dbTransaction).All(i => i != null);
        }

        public new bool DeleteMany(List<LabelSetting> items, DbTransaction dbTransaction = null)
        {
            return base.DeleteMany(items, dbTransaction) == items.Count;
        }
    }
}
