using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LabelSettingDataController : DataController<LabelSetting>
    {

        /// <summary>The settings of the label type that print with the report template.</summary>
        public List<LabelSetting> GetLabelSettingsByReportTemplateID(int labelTypeID, int reportTemplateID, DbTransaction dbTransaction = null)
        {
            return Query("select * from labelsetting where labeltypeid = @labelTypeID and reporttemplateid = @reportTemplateID order by labelsettingid",
                new { labelTypeID, reportTemplateID }, dbTransaction);
        }
    }
}
