/*
 * Moves chart configuration test item records between callers and the data layer, converting
 * between the ChartConfigurationTestItemSO service object and the ChartConfigurationTestItem
 * business entity. Read methods fetch entities from a ChartConfigurationTestItemDataController and
 * copy each one into a new service object. Write methods first copy the incoming service objects
 * into new entities, then pass them down in a single controller call. No state is kept between
 * calls, because each method creates its own controller. Every data operation catches any
 * exception, logs it through BVLogger with the same message, and rethrows it unchanged, so callers
 * still see the original failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Class to define the ChartConfigurationTestItemService
    /// </summary>
    public class ChartConfigurationTestItemService
    {
        /// <summary>
        /// Method to get ChartConfigurationTestItemSO by chartconfigurationtestitem ID
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>ChartConfigurationTestItemSO</returns>
        public ChartConfigurationTestItemSO GetChartConfigurationTestItemByChartConfigurationTestItemID(Int64 id)
        {
            // The result object is created before the lookup. If GetOne returns null, the
            // translate call copies nothing, and the caller gets a service object with default
            // values rather than null.
            ChartConfigurationTestItemSO objSO = new ChartConfigurationTestItemSO();
            try
            {
                // A new controller is created for this call only; no controller instance is shared
                // between the methods of this service.
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                ChartConfigurationTestItem objBE = objDC.GetOne(id);
                // The service object is passed by ref, but the translate method only sets
                // properties on the instance it receives, so objSO still refers to the object
                // created above.
                TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the caught exception with its original stack trace, after
                // the log entry has been written.
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Method to get ChartConfigurationTestItemSO by id list
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> GetManyChartConfigurationTestItem(List<Int64> id)
        {
            // Starts empty, so an empty result from GetMany yields an empty list rather than null.
            List<ChartConfigurationTestItemSO> objSO = new List<ChartConfigurationTestItemSO>();
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // The id list goes to the controller unchanged. The output has one entry per
                // entity the controller returns, so its count can differ from id.Count when ids
                // are repeated or match no row.
                List<ChartConfigurationTestItem> lstBE = objDC.GetMany(id);
                foreach (ChartConfigurationTestItem objBE in lstBE)
                {
                    // A fresh service object per entity keeps the list entries independent;
                    // reusing one instance would make every entry show the last entity's values.
                    ChartConfigurationTestItemSO objItem = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objItem);
                    objSO.Add(objItem);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Method to get all ChartConfigurationTestItemSO
        /// </summary>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> GetAllChartConfigurationTestItem()
        {
            List<ChartConfigurationTestItemSO> objSO = new List<ChartConfigurationTestItemSO>();
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // GetAll returns every row the controller yields. The output keeps the
                // controller's order, one service object per entity.
                List<ChartConfigurationTestItem> lstBE = objDC.GetAll();
                foreach (ChartConfigurationTestItem objBE in lstBE)
                {
                    ChartConfigurationTestItemSO objItem = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objItem);
                    objSO.Add(objItem);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Method to get ChartConfigurationTestItemSO by ids
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="fieldName">fieldName</param>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> GetManyChartConfigurationTestItemByIDs(List<string> ids, string fieldName)
        {
            List<ChartConfigurationTestItemSO> objSO = new List<ChartConfigurationTestItemSO>();
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // The string ids are packed by HelperMethods.XMLStringBuilder under the names
                // "ChartConfigurationTestItem" and "ID". fieldName is passed through untouched, so
                // which column the ids are matched against is decided by the controller.
                List<ChartConfigurationTestItem> lstBE = objDC.GetManyByIDs(HelperMethods.XMLStringBuilder("ChartConfigurationTestItem", "ID", ids), fieldName);
                foreach (ChartConfigurationTestItem objBE in lstBE)
                {
                    ChartConfigurationTestItemSO objItem = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objItem);
                    objSO.Add(objItem);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Method to insert ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">ChartConfigurationTestItemSO</param>
        /// <returns>ChartConfigurationTestItemSO</returns>
        public ChartConfigurationTestItemSO InsertChartConfigurationTestItem(ChartConfigurationTestItemSO ChartConfigurationTestItem)
        {
            // The caller's own object is updated and returned, not a copy, so the reference the
            // caller holds also gains the new key and audit values.
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(ChartConfigurationTestItem, ref objBE);
                // InsertOne returns the stored entity; only the values read back from it below
                // reach the caller.
                ChartConfigurationTestItem objdb = objDC.InsertOne(objBE);
                // Only CreatedBy, CreatedOn and the new ID are copied back. Any other column the
                // insert sets keeps the value the caller sent in.
                ChartConfigurationTestItem.CreatedBy = objdb.CreatedBy;
                ChartConfigurationTestItem.CreatedOn = objdb.CreatedOn;
                ChartConfigurationTestItem.ChartConfigurationTestItemID = objdb.ChartConfigurationTestItemID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return ChartConfigurationTestItem;
        }
        /// <summary>
        /// Method to insert many ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">List of ChartConfigurationTestItemSO</param>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> InsertManyChartConfigurationTestItem(List<ChartConfigurationTestItemSO> ChartConfigurationTestItem)
        {
            // Unlike the single insert, this returns new service objects built from the
            // controller's result; the input objects are left as they were.
            List<ChartConfigurationTestItemSO> lstSO = new List<ChartConfigurationTestItemSO>();
            try
            {
                // All items are translated before any insert, so a failure during translation
                // means nothing is sent to the database. A null element is not skipped: it
                // produces an entity with default values, which is still added to the batch.
                List<ChartConfigurationTestItem> lstBE = new List<ChartConfigurationTestItem>();
                foreach (ChartConfigurationTestItemSO objSO in ChartConfigurationTestItem)
                {
                    ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                    TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // One InsertMany call carries the whole batch. The returned list, not the input,
                // decides the count and order of the output.
                List<ChartConfigurationTestItem> li = objDC.InsertMany(lstBE);
                foreach (ChartConfigurationTestItem objBE in li)
                {
                    ChartConfigurationTestItemSO objdb = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objdb);
                    lstSO.Add(objdb);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstSO;
        }
        /// <summary>
        /// Method to update ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">ChartConfigurationTestItemSO</param>
        public void UpdateChartConfigurationTestItem(ChartConfigurationTestItemSO ChartConfigurationTestItem)
        {
            // Nothing is returned, so the caller's object is not refreshed with any values the
            // update changes.
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                // The entity is built from every mapped field of the service object. Fields the
                // caller left at their defaults are passed to UpdateOne as defaults, not omitted.
                TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(ChartConfigurationTestItem, ref objBE);
                objDC.UpdateOne(objBE);

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Method to update many ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">List of ChartConfigurationTestItemSO</param>
        public void UpdateManyChartConfigurationTestItem(List<ChartConfigurationTestItemSO> ChartConfigurationTestItem)
        {
            // Same pattern as the single update, but the whole batch is handed to one UpdateMany
            // call after all items are translated.
            try
            {
                List<ChartConfigurationTestItem> lstBE = new List<ChartConfigurationTestItem>();
                foreach (ChartConfigurationTestItemSO objSO in ChartConfigurationTestItem)
                {
                    ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                    TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // The caller's service objects are not refreshed after the batch update.
                objDC.UpdateMany(lstBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Method to delete ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">ChartConfigurationTestItemSO</param>
        public void DeleteChartConfigurationTestItem(ChartConfigurationTestItemSO ChartConfigurationTestItem)
        {
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                // The whole service object is copied, so DeleteOne receives every mapped field,
                // not only the ID.
                TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(ChartConfigurationTestItem, ref objBE);
                objDC.DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Method to delete many ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="ChartConfigurationTestItem">List of ChartConfigurationTestItemSO</param>
        public void DeleteManyChartConfigurationTestItem(List<ChartConfigurationTestItemSO> ChartConfigurationTestItem)
        {
            try
            {
                // As with the other batch methods, a null element in the list becomes a
                // default-valued entity rather than being skipped.
                List<ChartConfigurationTestItem> lstBE = new List<ChartConfigurationTestItem>();
                foreach (ChartConfigurationTestItemSO objSO in ChartConfigurationTestItem)
                {
                    ChartConfigurationTestItem objBE = new ChartConfigurationTestItem();
                    TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // All deletions go down in one DeleteMany call; nothing is returned to the caller.
                objDC.DeleteMany(lstBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Method to search ChartConfigurationTestItemSO
        /// </summary>
        /// <param name="parameter">WCFSearchParameter</param>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> ChartConfigurationTestItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                ChartConfigurationTestItemDataController objDC = new ChartConfigurationTestItemDataController();
                // The search parameter is passed through unchanged, so filtering, paging and
                // sorting are all left to the controller.
                List<ChartConfigurationTestItem> lstBE = objDC.Search(parameter);
                List<ChartConfigurationTestItemSO> lstSO = new List<ChartConfigurationTestItemSO>();
                foreach (ChartConfigurationTestItem objBE in lstBE)
                {
                    ChartConfigurationTestItemSO objdb = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(objBE, ref objdb);
                    lstSO.Add(objdb);
                }
                // The result is returned from inside the try; on failure the catch logs and
                // rethrows, so no partial list is ever returned.
                return lstSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Method to process ChartConfigurationTestItemSO List
        /// </summary>
        /// <param name="items">List of ChartConfigurationTestItemSO</param>
        /// <returns>List of ChartConfigurationTestItemSO</returns>
        public List<ChartConfigurationTestItemSO> ProcessManyChartConfigurationTestItemXML(List<ChartConfigurationTestItemSO> items)
        {
            // Declared outside the try so the translated results can be returned after it
            // completes.
            List<ChartConfigurationTestItemSO> lstSO = new List<ChartConfigurationTestItemSO>();
            try
            {
                List<ChartConfigurationTestItem> lstBE = new List<ChartConfigurationTestItem>();
                foreach (ChartConfigurationTestItemSO ch in items)
                {
                    ChartConfigurationTestItem objitem = new ChartConfigurationTestItem();
                    // Every item is converted before the controller call, so the controller
                    // receives the complete list in the same order as items.
                    TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(ch, ref objitem);
                    lstBE.Add(objitem);
                }
                ChartConfigurationTestItemDataController clientJobLimitDC = new ChartConfigurationTestItemDataController();
                // The controller's ProcessManyChartConfigurationTestItemXML does the actual work.
                // The entities it returns, not the input items, make up the output.
                List<ChartConfigurationTestItem> lstdb = clientJobLimitDC.ProcessManyChartConfigurationTestItemXML(lstBE);

                // The output mirrors lstdb, so its count and order follow the controller's result
                // and can differ from items.
                foreach (ChartConfigurationTestItem li in lstdb)
                {
                    ChartConfigurationTestItemSO objchartd = new ChartConfigurationTestItemSO();
                    TranslateChartConfigurationTestItemBusinessEntityToServiceObject(li, ref objchartd);
                    lstSO.Add(objchartd);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationTestItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Method to translate BE to SO 
        /// </summary>
        /// <param name="_objBE">ChartConfigurationTestItem Business Entity</param>
        /// <param name="_objSO">ChartConfigurationTestItem ServiceObject</param>
        public void TranslateChartConfigurationTestItemBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ChartConfigurationTestItem _objBE, ref ChartConfigurationTestItemSO _objSO)
        {

            // If either object is null, the method returns without copying or throwing. The
            // callers above depend on this when a lookup yields null and they return a
            // default-valued object.
            if (_objBE != null && _objSO != null)
            {
                // Fields are assigned one to one, with no conversion or validation; any range or
                // format rules must be enforced elsewhere.
                _objSO.RCount = _objBE.RCount;
                // The key is copied like any other field, so the service object carries the
                // database ID that updates and deletes later send back.
                _objSO.ChartConfigurationTestItemID = _objBE.ChartConfigurationTestItemID;
                _objSO.ChartConfigurationID = _objBE.ChartConfigurationID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.ARV = _objBE.ARV;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.CenterLimitValue = _objBE.CenterLimitValue;
                _objSO.SigmaValue = _objBE.SigmaValue;
                _objSO.WarningLimit1 = _objBE.WarningLimit1;
                _objSO.WarningLimit2 = _objBE.WarningLimit2;
                _objSO.ControlLimit1 = _objBE.ControlLimit1;
                _objSO.ControlLimit2 = _objBE.ControlLimit2;
                _objSO.ChartValue = _objBE.ChartValue;
                _objSO.TransformationExpression = _objBE.TransformationExpression;
                _objSO.EWFactor = _objBE.EWFactor;
                _objSO.StandardID = _objBE.StandardID;
                _objSO.Repeatability = _objBE.Repeatability;
                _objSO.Reproducibility = _objBE.Reproducibility;
                _objSO.LabSigma = _objBE.LabSigma;
                _objSO.LabSigmaDeterminationLevel = _objBE.LabSigmaDeterminationLevel;
                _objSO.RatDeterminationLevel = _objBE.RatDeterminationLevel;
                _objSO.ToleranceLimit1 = _objBE.ToleranceLimit1;
                _objSO.ToleranceLimit2 = _objBE.ToleranceLimit2;
                _objSO.AlphaTCritical = _objBE.AlphaTCritical;
                _objSO.AlphaFCritical = _objBE.AlphaFCritical;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.STDError = _objBE.STDError;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.ControlStrategyID = _objBE.ControlStrategyID;
                _objSO.OptionConfig = _objBE.OptionConfig;
                _objSO.RuleConfig = _objBE.RuleConfig;
                _objSO.PrecisionParameterConfig = _objBE.PrecisionParameterConfig;
                _objSO.Sequence = _objBE.Sequence;
                // The audit fields are copied from the entity, so readers see the values stored by
                // the data layer.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                // Any property added to the entity and the service object must also be added here
                // and in the reverse method below; otherwise it is silently left at its default
                // when crossing this layer.
                _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Method to translate SO to BE
        /// </summary>
        /// <param name="_objSO">ChartConfigurationTestItem ServiceObject</param>
        /// <param name="_objBE">ChartConfigurationTestItem Business Entity</param>
        public void TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(ChartConfigurationTestItemSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ChartConfigurationTestItem _objBE)
        {
            // Uses the same null rule as the method above. _objBE is passed by ref but never
            // reassigned, so the caller's variable keeps pointing at the entity it passed in.
            if (_objBE != null && _objSO != null)
            {
                // This list mirrors the entity-to-service-object mapping field for field. Keeping
                // the two in step is what makes a read followed by an update round-trip every
                // column.
                _objBE.RCount = _objSO.RCount;
                // On insert this carries whatever ID the caller set. The insert methods above then
                // overwrite it, or replace the object, with the ID the controller returns.
                _objBE.ChartConfigurationTestItemID = _objSO.ChartConfigurationTestItemID;
                _objBE.ChartConfigurationID = _objSO.ChartConfigurationID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.ARV = _objSO.ARV;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.CenterLimitValue = _objSO.CenterLimitValue;
                _objBE.SigmaValue = _objSO.SigmaValue;
                _objBE.WarningLimit1 = _objSO.WarningLimit1;
                _objBE.WarningLimit2 = _objSO.WarningLimit2;
                _objBE.ControlLimit1 = _objSO.ControlLimit1;
                _objBE.ControlLimit2 = _objSO.ControlLimit2;
                _objBE.ChartValue = _objSO.ChartValue;
                _objBE.TransformationExpression = _objSO.TransformationExpression;
                _objBE.EWFactor = _objSO.EWFactor;
                _objBE.StandardID = _objSO.StandardID;
                _objBE.Repeatability = _objSO.Repeatability;
                _objBE.Reproducibility = _objSO.Reproducibility;
                _objBE.LabSigma = _objSO.LabSigma;
                _objBE.LabSigmaDeterminationLevel = _objSO.LabSigmaDeterminationLevel;
                _objBE.RatDeterminationLevel = _objSO.RatDeterminationLevel;
                _objBE.ToleranceLimit1 = _objSO.ToleranceLimit1;
                _objBE.ToleranceLimit2 = _objSO.ToleranceLimit2;
                _objBE.AlphaTCritical = _objSO.AlphaTCritical;
                _objBE.AlphaFCritical = _objSO.AlphaFCritical;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.STDError = _objSO.STDError;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.ControlStrategyID = _objSO.ControlStrategyID;
                _objBE.OptionConfig = _objSO.OptionConfig;
                _objBE.RuleConfig = _objSO.RuleConfig;
                _objBE.PrecisionParameterConfig = _objSO.PrecisionParameterConfig;
                _objBE.Sequence = _objSO.Sequence;
                // The audit values are taken from the caller's object as sent. This service does
                // not stamp them itself, so any defaults or overrides are the controller's
                // responsibility.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                // This is the last mapped field; a field absent from both translate methods never
                // reaches the controller or the caller.
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
    }
}
