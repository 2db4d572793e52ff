/*
 * Loads and saves sample template configurations together with their child rows: displays, each
 * display's element symbols, filters and QC rules. Every read override passes the base result
 * through FillLists. FillLists fetches the children of the whole batch in four queries and
 * attaches them by parent id, so each configuration found comes back with non-null lists. The save
 * method works inside one transaction. It upserts each configuration, then, for each non-null
 * child list, deletes the stored children and inserts the carried ones under the saved id.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Sample template configurations, read and saved with their displays (and the displays'
    /// element symbols), filters and QC rules.
    /// </summary>
    public class SampleTemplateConfigurationDataController : DataController<SampleTemplateConfiguration>
    {
        public override SampleTemplateConfiguration GetOne(long id, DbTransaction dbTransaction = null)
        {
            SampleTemplateConfiguration item = base.GetOne(id, dbTransaction);
            // A missing row is returned as null without any child query.
            if (item != null) FillLists(new List<SampleTemplateConfiguration> { item }, dbTransaction);
            return item;
        }

        public override List<SampleTemplateConfiguration> GetMany(List<long> ids, DbTransaction dbTransaction = null)
        {
            // FillLists sets each item's lists in place and hands back the same list it was given.
            return FillLists(base.GetMany(ids, dbTransaction), dbTransaction);
        }

        public override List<SampleTemplateConfiguration> GetAll(DbTransaction dbTransaction = null)
        {
            return FillLists(base.GetAll(dbTransaction), dbTransaction);
        }

        public override List<SampleTemplateConfiguration> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return FillLists(base.Search(parameter, dbTransaction), dbTransaction);
        }

        /// <summary>
        /// Saves each configuration (a new one when its ID is 0 or less) and replaces its displays,
        /// element symbols, filters and QC rules by the lists it carries; a null list leaves that
        /// kind of child as it is. All in one transaction.
        /// </summary>
        public void UpdateSampleTemplateConfigurationsXML(List<SampleTemplateConfiguration> items, DbTransaction dbTransaction = null)
        {
            // With no transaction from the caller, the method re-enters itself through
            // InTransaction, which supplies one, so every delete and insert below shares it.
            if (dbTransaction == null)
            {
                InTransaction(dbTransaction, transaction => { UpdateSampleTemplateConfigurationsXML(items, transaction); return true; });
                return;
            }
            // These are plain generic controllers for the child tables; only their InsertOne is
            // used.
            var displays = new DataController<SampleTemplateConfigurationDisplay>();
            var symbols = new DataController<SampleTemplateConfigurationDisplayElementSymbol>();
            var filters = new DataController<SampleTemplateConfigurationFilter>();
            var rules = new DataController<SampleTemplateConfigurationQCRule>();
            foreach (SampleTemplateConfiguration item in items)
            {
                // A positive id is tried as an update. An id of 0 or less, or an update that
                // yields null, falls through to an insert.
                SampleTemplateConfiguration saved = item.SampleTemplateConfigurationID > 0 ? UpdateOne(item, dbTransaction) : null;
                if (saved == null)
                {
                    // The id is reset so the row is inserted afresh. For example, id 12 whose
                    // update gave null becomes a new row with a new id.
                    item.SampleTemplateConfigurationID = 0;
                    saved = InsertOne(item, dbTransaction);
                }
                // Children are keyed to the saved row's id, which after an insert is the new one.
                int id = saved.SampleTemplateConfigurationID;
                if (item.SampleTemplateConfigurationDisplayList != null)
                {
                    // Symbols are deleted first because they are found only through the display
                    // rows, which the next statement removes.
                    Execute("delete from sampletemplateconfigurationdisplayelementsymbol where sampletemplateconfigurationdisplayid in "
                        + "(select sampletemplateconfigurationdisplayid from sampletemplateconfigurationdisplay where sampletemplateconfigurationid = @id)", new { id }, dbTransaction);
                    Execute("delete from sampletemplateconfigurationdisplay where sampletemplateconfigurationid = @id", new { id }, dbTransaction);
                    foreach (SampleTemplateConfigurationDisplay display in item.SampleTemplateConfigurationDisplayList)
                    {
                        // Zeroed ids make every display a fresh insert; the new display id from
                        // the insert result becomes its symbols' parent.
                        display.SampleTemplateConfigurationDisplayID = 0;
                        display.SampleTemplateConfigurationID = id;
                        int displayID = displays.InsertOne(display, dbTransaction).SampleTemplateConfigurationDisplayID;
                        // A null symbol list counts as empty, so the display is kept with no
                        // symbols.
                        foreach (SampleTemplateConfigurationDisplayElementSymbol symbol in display.SampleTemplateConfigurationDisplayElementSymbolList ?? new List<SampleTemplateConfigurationDisplayElementSymbol>())
                        {
                            symbol.SampleTemplateConfigurationDisplayElementSymbolID = 0;
                            symbol.SampleTemplateConfigurationDisplayID = displayID;
                            symbols.InsertOne(symbol, dbTransaction);
                        }
                    }
                }
                // Filters and QC rules follow the same replace pattern. An empty list deletes them
                // all, while a null list skips the block.
                if (item.SampleTemplateConfigurationFilterList != null)
                {
                    Execute("delete from sampletemplateconfigurationfilter where sampletemplateconfigurationid = @id", new { id }, dbTransaction);
                    foreach (SampleTemplateConfigurationFilter filter in item.SampleTemplateConfigurationFilterList)
                    {
                        filter.SampleTemplateConfigurationFilterID = 0;
                        filter.SampleTemplateConfigurationID = id;
                        filters.InsertOne(filter, dbTransaction);
                    }
                }
                if (item.SampleTemplateConfigurationQCRuleList != null)
                {
                    Execute("delete from sampletemplateconfigurationqcrule where sampletemplateconfigurationid = @id", new { id }, dbTransaction);
                    foreach (SampleTemplateConfigurationQCRule rule in item.SampleTemplateConfigurationQCRuleList)
                    {
                        rule.SampleTemplateConfigurationQCRuleID = 0;
                        rule.SampleTemplateConfigurationID = id;
                        rules.InsertOne(rule, dbTransaction);
                    }
                }
            }
        }

        /// <summary>
        /// Each child query matches the whole batch with any() and orders by sequence, then id. The
        /// in-memory grouping below keeps that order inside each list.
        /// </summary>
        private List<SampleTemplateConfiguration> FillLists(List<SampleTemplateConfiguration> items, DbTransaction dbTransaction)
        {
            // An empty batch returns before any query is run.
            if (items.Count == 0) return items;
            int[] ids = items.Select(i => i.SampleTemplateConfigurationID).ToArray();
            List<SampleTemplateConfigurationDisplay> displays = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<SampleTemplateConfigurationDisplay>(c,
                "select * from sampletemplateconfigurationdisplay where sampletemplateconfigurationid = any(@ids) order by sequence, sampletemplateconfigurationdisplayid", new { ids }, dbTransaction).ToList());
            // Symbols are looked up only for the displays just fetched. With no displays the array
            // is empty and the symbol query matches nothing.
            int[] displayIDs = displays.Select(d => d.SampleTemplateConfigurationDisplayID).ToArray();
            List<SampleTemplateConfigurationDisplayElementSymbol> symbols = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<SampleTemplateConfigurationDisplayElementSymbol>(c,
                "select * from sampletemplateconfigurationdisplayelementsymbol where sampletemplateconfigurationdisplayid = any(@displayIDs) order by sequence, sampletemplateconfigurationdisplayelementsymbolid", new { displayIDs }, dbTransaction).ToList());
            List<SampleTemplateConfigurationFilter> filters = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<SampleTemplateConfigurationFilter>(c,
                "select * from sampletemplateconfigurationfilter where sampletemplateconfigurationid = any(@ids) order by sequence, sampletemplateconfigurationfilterid", new { ids }, dbTransaction).ToList());
            List<SampleTemplateConfigurationQCRule> rules = Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<SampleTemplateConfigurationQCRule>(c,
                "select * from sampletemplateconfigurationqcrule where sampletemplateconfigurationid = any(@ids) order by sequence, sampletemplateconfigurationqcruleid", new { ids }, dbTransaction).ToList());
            // Each display gets its own symbol list, which is empty rather than null when it has
            // no symbols.
            foreach (SampleTemplateConfigurationDisplay d in displays)
                d.SampleTemplateConfigurationDisplayElementSymbolList = symbols.Where(s => s.SampleTemplateConfigurationDisplayID == d.SampleTemplateConfigurationDisplayID).ToList();
            foreach (SampleTemplateConfiguration item in items)
            {
                // A configuration with no matching children gets empty lists, not null.
                item.SampleTemplateConfigurationDisplayList = displays.Where(d => d.SampleTemplateConfigurationID == item.SampleTemplateConfigurationID).ToList();
                item.SampleTemplateConfigurationFilterList = filters.Where(f => f.SampleTemplateConfigurationID == item.SampleTemplateConfigurationID).ToList();
                item.SampleTemplateConfigurationQCRuleList = rules.Where(r => r.SampleTemplateConfigurationID == item.SampleTemplateConfigurationID).ToList();
            }
            return items;
        }
    }
}
