/*
 * Stores and reads consumables together with the Item that each one links to through ItemID. Every
 * insert or update first saves the attached Item through ItemDataController, so the consumable row
 * is written with that Item's key. The Item is then loaded again onto the result. Every read
 * attaches its Items through WithItems, which fetches them in one batch. ProcessManyConsumableXML
 * goes through the base ProcessManyXML, which calls the overridden InsertOne and UpdateOne, so
 * batch saves carry their Items as well.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ConsumableDataController : DataController<Consumable>
    {
        public List<Consumable> ProcessManyConsumableXML(List<Consumable> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>A consumable is an item too: its Item is stored with it (inserted when new, else updated) and linked by ItemID.</summary>
        public override Consumable InsertOne(Consumable item, DbTransaction dbTransaction = null)
        {
            // SaveItem has to run before the base insert, so the row is written with the saved
            // Item's key rather than a stale ItemID.
            SaveItem(item, dbTransaction);
            // The base insert returns the row as the database holds it, so WithItems attaches the
            // Item again by the stored ItemID.
            return WithItems(new List<Consumable> { base.InsertOne(item, dbTransaction) }, dbTransaction)[0];
        }

        public override Consumable UpdateOne(Consumable item, DbTransaction dbTransaction = null)
        {
            SaveItem(item, dbTransaction);
            Consumable stored = base.UpdateOne(item, dbTransaction);
            // The base returns null when no row has the consumable's key, and that null is passed
            // on without looking up any Item.
            return stored == null ? null : WithItems(new List<Consumable> { stored }, dbTransaction)[0];
        }

        public override Consumable GetOne(long id, DbTransaction dbTransaction = null)
        {
            Consumable consumable = base.GetOne(id, dbTransaction);
            // An unknown id gives null, which is returned without an Item lookup.
            return consumable == null ? null : WithItems(new List<Consumable> { consumable }, dbTransaction)[0];
        }

        public override List<Consumable> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            return WithItems(base.GetMany(ids, dbTransaction), dbTransaction);
        }

        public override List<Consumable> GetAll(DbTransaction dbTransaction = null)
        {
            return WithItems(base.GetAll(dbTransaction), dbTransaction);
        }

        public override List<Consumable> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return WithItems(base.Search(parameter, dbTransaction), dbTransaction);
        }

        /// <summary>
        /// An Item with a positive ItemID is updated first; when that ID is 0 or less, or the
        /// update finds no row, the Item is inserted instead. The consumable then takes the stored
        /// Item and its key, so ItemID always follows the saved Item. A consumable with no Item
        /// keeps its ItemID as it is.
        /// </summary>
        private static void SaveItem(Consumable consumable, DbTransaction dbTransaction)
        {
            if (consumable.Item == null) return;
            var items = new ItemDataController();
            Item stored = consumable.Item.ItemID > 0 ? items.UpdateOne(consumable.Item, dbTransaction) : null;
            consumable.Item = stored ?? items.InsertOne(consumable.Item, dbTransaction);
            consumable.ItemID = consumable.Item.ItemID;
        }

        private static List<Consumable> WithItems(List<Consumable> consumables, DbTransaction dbTransaction)
        {
            // Each distinct positive ItemID is fetched once, in a single GetMany; for example,
            // ItemIDs 4, 4 and 0 fetch only item 4, and the consumable with 0 gets a null Item.
            List<long> itemIDs = consumables.Where(c => c.ItemID > 0).Select(c => (long)c.ItemID).Distinct().ToList();
            // An empty ID list skips the query altogether.
            Dictionary<int, Item> items = itemIDs.Count == 0 ? new Dictionary<int, Item>()
                : new ItemDataController().GetMany(itemIDs, dbTransaction).ToDictionary(i => i.ItemID);
            foreach (Consumable consumable in consumables)
                consumable.Item = items.TryGetValue(consumable.ItemID, out Item item) ? item : null;
            return consumables;
        }
    }
}
