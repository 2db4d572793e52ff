/*
 * Runs a batch of queries and returns every result, keyed by each query's ReturnName, as one
 * gzip-compressed JSON byte array. Without parallelism, queries run one by one in Sequence order.
 * In parallel mode they are split into three groups that run in order: independent queries,
 * dependent queries whose inputs all come from independent ones, and the rest. QueryDispatch runs
 * each query and stores its data or its captured exception in the shared dictionary, which later
 * queries read to resolve their dependencies. Any other failure is logged and rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class BundleQueryService
    {
        public byte[] Query(List<QuerySO> queries, bool runParallel)
        {
            try
            {
                // A concurrent dictionary because parallel dispatches write to it at the same
                // time; a repeated ReturnName keeps whichever write lands last.
                IDictionary<string, QueryReturnData> returnData = new ConcurrentDictionary<string, QueryReturnData>();
                if (runParallel)
                {
                    var independentQueries = new List<QuerySO>();
                    var dependentQueries = new List<QuerySO>();
                    var readyDependentQueries = new List<QuerySO>();
                    var remainingDependentQueries = new List<QuerySO>();
                    // A query is dependent if any parameter names a DependentReturnName; a query
                    // with no parameters counts as independent. Ordering by Sequence here keeps
                    // the final sequential pass in Sequence order.
                    foreach (var query in queries.OrderBy(x => x.Sequence))
                    {
                        if (query.QueryParams == null)
                        {
                            independentQueries.Add(query);
                        }
                        else if (query.QueryParams.Any(p => !string.IsNullOrEmpty(p.DependentReturnName)))
                        {
                            dependentQueries.Add(query);
                        }
                        else
                        {
                            independentQueries.Add(query);
                        }
                    }

                    foreach (var query in dependentQueries)
                    {
                        if (query.QueryParams != null)
                        {
                            // A query is ready only when every parameter names the ReturnName of
                            // some independent query. For example, parameters naming A and B are
                            // ready if A and B are both independent; otherwise the query waits for
                            // the final pass.
                            if (query.QueryParams.All(x => independentQueries.Any(i => i.ReturnName.Equals(x.DependentReturnName))))
                            {
                                readyDependentQueries.Add(query);
                            }
                            else
                            {
                                remainingDependentQueries.Add(query);
                            }
                        }
                    }

                    if (independentQueries.Count > 0)
                    {
                        Parallel.ForEach(independentQueries, (querySo) =>
                          {
                              QueryDispatch(querySo, returnData);
                          });
                    }
                    // Parallel.ForEach blocks until every independent query has finished, so their
                    // results are already in returnData here.
                    if (readyDependentQueries.Count > 0)
                    {
                        Parallel.ForEach(readyDependentQueries, (querySo) =>
                        {
                            QueryDispatch(querySo, returnData);
                        });
                    }

                    remainingDependentQueries.ForEach(querySo =>
                    {
                        QueryDispatch(querySo, returnData);
                    });
                }
                else
                {
                    foreach (var query in queries.OrderBy(x => x.Sequence))
                    {
                        QueryDispatch(query, returnData);
                    }
                    
                }

                return JsonAndGZipSerializer.Serialize(returnData);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BundleQueryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Exceptions from one query are caught and stored with its result, so a failing query does
        /// not stop the rest of the batch.
        /// </summary>
        internal static void QueryDispatch(QuerySO querySo,
            IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new QueryReturnData();
            try
            {
                result.Data = QueryDispatchManager.GetQueryData(querySo, currentReturnData);
            }
            catch (Exception e)
            {
                result.Exception = new QueryException(e.Message, e);
            }

            currentReturnData[querySo.ReturnName] = result;
        }
    }
}
