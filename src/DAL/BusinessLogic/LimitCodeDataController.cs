/*
 * Finds limit codes by their code text. The query compares the code with equality and returns
 * every matching row in id order, or an empty list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LimitCodeDataController : DataController<LimitCode>
    {
        /// <summary>Every row with the code (compared exactly).</summary>
        public List<LimitCode> GetLimitCodeByLimitCode(string code, DbTransaction dbTransaction = null)
        {
            return Query("select * from limitcode where code = @code order by limitcodeid", new { code }, dbTransaction);
        }
    }
}
