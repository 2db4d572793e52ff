/*
 * Exposes the base XML batch call for manufacturer models. It turns the base update and delete
 * results into counts of affected rows, so callers can add them up.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ManufacturerModelDataController : DataController<ManufacturerModel>
    {
        public List<ManufacturerModel> ProcessManyManufacturerModelXML(List<ManufacturerModel> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The number of rows updated (0 or 1), as the services count them.</summary>
        public new int UpdateOne(ManufacturerModel item, DbTransaction dbTransaction = null)
        {
            return base.UpdateOne(item, dbTransaction) == null ? 0 : 1;
        }

        public new int UpdateMany(List<ManufacturerModel> items, DbTransaction dbTransaction = null)
        {
            // Updates items one call at a time and counts those for which the base returned a row.
            // For example, 4 items with two missing gives 2.
            return items.Count(item => UpdateOne(item, dbTransaction) == 1);
        }

        /// <summary>The number of rows deleted (0 or 1).</summary>
        public new int DeleteOne(ManufacturerModel item, DbTransaction dbTransaction = null)
        {
            return base.DeleteOne(item, dbTransaction) ? 1 : 0;
        }

        public new int DeleteMany(List<ManufacturerModel> items, DbTransaction dbTransaction = null)
        {
            // Each DeleteOne gives 1 or 0, so the sum is the number deleted; an empty list gives
            // 0.
            return items.Sum(item => DeleteOne(item, dbTransaction));
        }
    }
}
