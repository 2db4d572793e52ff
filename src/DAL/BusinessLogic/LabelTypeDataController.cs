/*
 * Wraps the base update and delete calls for label types so that each returns whether it fully
 * succeeded, not the rows or counts.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LabelTypeDataController : DataController<LabelType>
    {
        /// <summary>LabelTypeService reads whether the row was updated.</summary>
        public new bool UpdateOne(LabelType item, DbTransaction dbTransaction = null)
        {
            return base.UpdateOne(item, dbTransaction) != null;
        }

        public new bool UpdateMany(List<LabelType> items, DbTransaction dbTransaction = null)
        {
            // All is true for an empty list, so updating no items reports success.
            return base.UpdateMany(items, dbTransaction).All(i => i != null);
        }

        public new bool DeleteMany(List<LabelType> items, DbTransaction dbTransaction = null)
        {
            // True only when the base reports one deleted row per item; an empty list gives 0 ==
            // 0, which is true.
            return base.DeleteMany(items, dbTransaction) == items.Count;
        }
    }
}
