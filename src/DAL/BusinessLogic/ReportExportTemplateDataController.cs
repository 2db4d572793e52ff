/*
 * Reads and writes ReportExportTemplate rows through the inherited generic DataController, adding
 * nothing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportExportTemplateDataController : DataController<ReportExportTemplate>
    {
    }
}
