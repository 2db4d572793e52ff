using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PartDataController : DataController<Part>
    {
        /// <summary>The parts whose field holds one of the values in the XML; extraParameter's "Column=Value" pairs narrow them.</summary>
        public List<Part> GetManyPartsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
