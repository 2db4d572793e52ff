/*
 * Works out the values for a query parameter in one of two ways. If DependentReturnName is set, it
 * reads a value out of that named entry in the results gathered so far, passing the parameter's
 * Value to the GetPropValue extension. Otherwise it deserializes Value itself as JSON. Both
 * methods set their out parameter before anything else and return whether a value was produced. A
 * false result tells the caller to treat the parameter as unresolved rather than to trust the out
 * value.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities.Extension;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher
{
    internal static class QueryProcessorHelper
    {
        internal static bool GetParamValues<T>(QueryParamSO queryParam,
                                    IDictionary<string, QueryReturnData> currentReturnData,
                                    out List<T> paramValue)
        {
            // The out parameter must be assigned on every path, so early returns hand back an
            // empty list rather than null.
            paramValue = new List<T>();
            bool funcExecuted = false;

            if (!string.IsNullOrEmpty(queryParam.DependentReturnName))
            {
                QueryReturnData _qData = null;
                // The order of these checks matters. The dictionary null check must come before
                // TryGetValue, and TryGetValue must succeed before _qData.Data is read. Any
                // failure returns false.
                if ((currentReturnData == null)
                    || (!currentReturnData.TryGetValue(queryParam.DependentReturnName, out _qData))
                    || (_qData.Data == null))
                {
                    return false;
                }

                // An enumerable Data yields one value per item. Items whose value is null are
                // skipped, so the result is true only if at least one non-null value was found. A
                // string Data also takes this branch, one item per character.
                var _list = _qData.Data as IEnumerable;
                if (_list != null)
                {
                    foreach (var item in _list)
                    {
                        var _prop = item.GetPropValue<T>(queryParam.Value);
                        if (_prop != null)
                        {
                            paramValue.Add(_prop);
                            funcExecuted = true;
                        }
                    }
                }
                else
                {
                    // A single object is tried three ways in turn: as an existing List<T>, which
                    // is used as that same instance; as a T, which is wrapped in a new list; and
                    // as something Convert.ChangeType can turn into a T.
                    var _value = _qData.Data.GetPropValue(queryParam.Value);
                    var _listValue = _value as List<T>;
                    if (_listValue != null)
                    {
                        paramValue = _listValue;
                        funcExecuted = true;
                    }
                    else if (_value is T)
                    {
                        var _t = (T)_value;
                        paramValue = new List<T>()
                                {
                                    _t
                                };
                        funcExecuted = true;
                    }
                    else
                    {
                        // A failed conversion, such as "abc" with T as int, is swallowed and
                        // leaves the empty list and false. By contrast, "12" gives [12].
                        try
                        {
                            var _t = (T)Convert.ChangeType(_value, typeof(T));
                            paramValue = new List<T>()
                                {
                                    _t
                                };
                            funcExecuted = true;
                        }
                        catch { }
                    }
                }
            }
            else
            {
                // Value must hold a JSON array; for example, "[1,2,3]" with T as int gives
                // [1,2,3]. The result is true even if this yields null. Malformed JSON throws
                // here, since no catch surrounds it.
                paramValue = JsonConvert.DeserializeObject<List<T>>(queryParam.Value);
                funcExecuted = true;
            }
            return funcExecuted;
        }

        /// <summary>
        /// This is the single-value counterpart, but it has no enumerable or Convert.ChangeType
        /// fallback. The value must already be a T, so a boxed long with T as int returns false
        /// with default(T).
        /// </summary>
        internal static bool GetParamValue<T>(QueryParamSO queryParam,
                             IDictionary<string, QueryReturnData> currentReturnData,
                             out T paramValue)
        {
            paramValue = default(T);
            bool funcExecuted = false;

            if (!string.IsNullOrEmpty(queryParam.DependentReturnName))
            {
                QueryReturnData _qData = null;
                if ((currentReturnData == null)
                    || (!currentReturnData.TryGetValue(queryParam.DependentReturnName, out _qData))
                    || (_qData.Data == null))
                {
                    return false;
                }

                var _value = _qData.Data.GetPropValue(queryParam.Value);
                if (_value is T)
                {
                    T _tValue = (T)_value;
                    paramValue = _tValue;
                    funcExecuted = true;
                }
            }
            else
            {
                // Value is the JSON form of one T, for example 5 or "\"abc\"". The result is true
                // even if this yields null or default.
                paramValue = JsonConvert.DeserializeObject<T>(queryParam.Value);
                funcExecuted = true;
            }
            return funcExecuted;
        }
    }
}
