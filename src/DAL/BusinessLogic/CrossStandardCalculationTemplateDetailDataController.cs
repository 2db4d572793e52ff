using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CrossStandardCalculationTemplateDetailDataController : DataController<CrossStandardCalculationTemplateDetail>
    {
        /// <summary>Inserts the list in one transaction and returns the stored rows.</summary>
        public List<CrossStandardCalculationTemplateDetail> InsertManyXML(List<CrossStandardCalculationTemplateDetail> items, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => InsertMany(items, transaction));
            return InsertMany(items, dbTransaction);
        }

        /// <summary>Updates the list in one transaction.</summary>
        public void UpdateManyXML(List<CrossStandardCalculationTemplateDetail> items, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                DatabaseTransactionDataController.Execute(null, (data, transaction) => UpdateMany(items, transaction));
            else
                UpdateMany(items, dbTransaction);
        }

        /// <summary>The details whose column <paramref name="fieldName"/> holds one of the comma-separated IDs.</summary>
        public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string fieldIDs, string fieldName, DbTransaction dbTransaction = null)
        {
            return GetManyByField("<Root>" + string.Concat(IdList.Split(fieldIDs).Select(id => "<ID>" + System.Security.SecurityElement.Escape(id) + "</ID>")) + "</Root>", fieldName, dbTransaction);
        }
    }
}
