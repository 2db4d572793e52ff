using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Runs a unit of work in one database transaction: commits when it returns, rolls back and
    /// rethrows when it throws.
    /// </summary>
    public static class DatabaseTransactionDataController
    {
        public static TResult Execute<TResult>(IDictionary<string, object> dataDictionary,
            Func<IDictionary<string, object>, DbTransaction, TResult> work,
            IsolationLevel isolationLevel = IsolationLevel.ReadCommitted)
        {
            using (DbConnection connection = Database.Open())
            using (DbTransaction transaction = connection.BeginTransaction(isolationLevel))
            {
                try
                {
                    TResult result = work(dataDictionary, transaction);
                    transaction.Commit();
                    return result;
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }
}
