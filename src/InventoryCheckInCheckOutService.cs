/*
 * Exposes check-in/check-out records to the service layer by converting between
 * InventoryCheckInCheckOutSO service objects and InventoryCheckInCheckOut business entities, and
 * by handing storage to a new InventoryCheckInCheckOutDataController on each call. Reads go
 * entity-to-object through one private translator and writes go object-to-entity through its
 * mirror, so a field reaches both sides only if both translators copy it. Two methods add steps of
 * their own: bulk insert reruns a tracker stored procedure for each inventory that has a "Checkin"
 * row, and search looks up a batch name from Value1. Every public method logs any exception with a
 * fixed message and rethrows it. The class holds no fields, so calls share no state beyond what
 * the controllers store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class InventoryCheckInCheckOutService
    {
        #region GetOne
        /// <summary>
        /// When the data controller yields null, the translator copies nothing, so the caller gets
        /// a new InventoryCheckInCheckOutSO with default field values rather than null.
        /// </summary>
        public InventoryCheckInCheckOutSO GetInventoryCheckInCheckOutByInventoryCheckInCheckOutID(long id)
        {
            InventoryCheckInCheckOutSO objSO = new InventoryCheckInCheckOutSO();
            try
            {
                //Call the read method to retrieve values from DB
                //Translate from Business Entity to Service Object
                InventoryCheckInCheckOut objBE = new InventoryCheckInCheckOutDataController().GetOne(id);
                TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // logging adds a record without changing what the caller catches; the same pattern
                // closes every public method in this class.
                throw;
            }
            return objSO;
        }
        #endregion

        #region Get Many
        /// <summary>
        /// Converts each entity from GetMany in the order the controller returns them. The ID list
        /// is passed through unchanged, so duplicates, unknown IDs and an empty list are left to
        /// the controller.
        /// </summary>
        public List<InventoryCheckInCheckOutSO> GetManyInventoryCheckInCheckOut(List<long> id)
        {
            List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOutSOList = new List<InventoryCheckInCheckOutSO>();
            try
            {
                //Call the read method to retrieve values from DB
                List<InventoryCheckInCheckOut> InventoryCheckInCheckOutList = new InventoryCheckInCheckOutDataController().GetMany(id);
                foreach (InventoryCheckInCheckOut objBE in InventoryCheckInCheckOutList)
                {
                    InventoryCheckInCheckOutSO objSO = new InventoryCheckInCheckOutSO();
                    TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(objBE, ref objSO);
                    InventoryCheckInCheckOutSOList.Add(objSO);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryCheckInCheckOutSOList;
        }
        #endregion

        #region Get All
        /// <summary>
        /// Same conversion loop as GetMany but over every stored record, with no paging or
        /// filtering applied at this level.
        /// </summary>
        public List<InventoryCheckInCheckOutSO> GetAllInventoryCheckInCheckOut()
        {
            List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOutSOList = new List<InventoryCheckInCheckOutSO>();
            try
            {
                //Call the read method to retrieve values from DB
                List<InventoryCheckInCheckOut> InventoryCheckInCheckOutList = new InventoryCheckInCheckOutDataController().GetAll();
                foreach (InventoryCheckInCheckOut objBE in InventoryCheckInCheckOutList)
                {
                    InventoryCheckInCheckOutSO objSO = new InventoryCheckInCheckOutSO();
                    TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(objBE, ref objSO);
                    InventoryCheckInCheckOutSOList.Add(objSO);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryCheckInCheckOutSOList;
        }
        #endregion

        #region Insert
        /// <summary>
        /// After InsertOne, the generated InventoryCheckInCheckOutID and the CreatedBy and
        /// CreatedOn values from the stored entity are written onto the caller's own object. That
        /// same instance is returned; all its other fields stay as the caller sent them.
        /// </summary>
        public InventoryCheckInCheckOutSO InsertInventoryCheckInCheckOut(InventoryCheckInCheckOutSO InventoryCheckInCheckOut)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryCheckInCheckOut objBE = new InventoryCheckInCheckOut();
                TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(InventoryCheckInCheckOut, ref objBE);

                //Call the Insert method
                InventoryCheckInCheckOut result = new InventoryCheckInCheckOutDataController().InsertOne(objBE);

                //Fill back the ID of the inserted Record
                InventoryCheckInCheckOut.CreatedBy = result.CreatedBy;
                InventoryCheckInCheckOut.CreatedOn = result.CreatedOn;
                InventoryCheckInCheckOut.InventoryCheckInCheckOutID = result.InventoryCheckInCheckOutID;
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryCheckInCheckOut;
        }
        #endregion

        #region Insert Many
        /// <summary>
        /// The returned list is built from what InsertMany returns, so its count and order follow
        /// the controller, not the input list, and the caller's input objects are not changed.
        /// </summary>
        public List<InventoryCheckInCheckOutSO> InsertManyInventoryCheckInCheckOut(List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOut)
        {
            List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOutList = new List<InventoryCheckInCheckOutSO>();
            // Holds the distinct InventoryIDs of rows whose ActionType is exactly "Checkin". For
            // three rows (inventory 5 Checkin, 5 Checkin, 7 Checkout) it ends as [5], giving one
            // procedure call.
            List<int> inventoryIds = new List<int>();
            try
            {
                List<InventoryCheckInCheckOut> listInventoryCheckInCheckOut = new List<InventoryCheckInCheckOut>();
                foreach (InventoryCheckInCheckOutSO objSO in InventoryCheckInCheckOut)
                {
                    // The string comparison is ordinal and case-sensitive, so rows spelled
                    // "checkin" or "CheckIn" are inserted but do not add their inventory to the
                    // tracker list; check-out rows never do.
                    if (objSO.ActionType == "Checkin" && !inventoryIds.Contains(objSO.InventoryID))
                    {
                        inventoryIds.Add(objSO.InventoryID);
                    }
                    //Translate from ServiceObject to BusinessEntity
                    InventoryCheckInCheckOut objInventoryCheckInCheckOut = new InventoryCheckInCheckOut();
                    TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(objSO, ref objInventoryCheckInCheckOut); 
                    listInventoryCheckInCheckOut.Add(objInventoryCheckInCheckOut);
                }
                //Call the InsertMany method
                List<InventoryCheckInCheckOut> objBEList = new InventoryCheckInCheckOutDataController().InsertMany(listInventoryCheckInCheckOut);
                foreach (InventoryCheckInCheckOut objBE in objBEList)
                {
                    InventoryCheckInCheckOutSO objInventoryCheckInCheckOut = new InventoryCheckInCheckOutSO();
                    TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(objBE, ref objInventoryCheckInCheckOut);
                    InventoryCheckInCheckOutList.Add(objInventoryCheckInCheckOut);
                }

                // Runs only after InsertMany has returned, once per collected inventory, and an
                // empty collection means no calls. If one call throws, the remaining IDs are
                // skipped and the exception is logged and rethrown, although InsertMany has
                // already run.
                foreach (int inventoryId in inventoryIds)
                {
                    // inventoryId is an int, so the formatted text is a plain numeric literal,
                    // e.g. "EXEC InventoryTrackerByInventory @inventoryID = 5".
                    string sqlQuery = string.Format("EXEC InventoryTrackerByInventory @inventoryID = {0}", inventoryId);
                    // The SQL text travels as the third entry of SearchObjects, with the first two
                    // empty and no search strings. The result of GenericSearchILSQL is discarded,
                    // so only the procedure's side effects matter here.
                    WCFSearchParameter wCFSearchParameter = new WCFSearchParameter
                    {
                        SearchStrings = new string[] { },
                        SearchObjects = new object[] { string.Empty, string.Empty, sqlQuery }
                    };
                    CommonService commonService = new CommonService();
                    commonService.GenericSearchILSQL(wCFSearchParameter);
                }
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
            return InventoryCheckInCheckOutList;
        }
        #endregion

        #region Update
        /// <summary>
        /// Translates the whole service object, including RCount and the audit fields, and passes
        /// it to UpdateOne; which columns are written is up to the controller. Nothing is copied
        /// back, so the caller's object keeps its old LastUpdatedOn.
        /// </summary>
        public void UpdateInventoryCheckInCheckOut(InventoryCheckInCheckOutSO InventoryCheckInCheckOut)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryCheckInCheckOut objBE = new InventoryCheckInCheckOut();
                TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(InventoryCheckInCheckOut, ref objBE);

                //Call the update method
                new InventoryCheckInCheckOutDataController().UpdateOne(objBE);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Update Many
        /// <summary>
        /// Builds the full entity list first and then makes one UpdateMany call. No tracker
        /// procedure runs on update.
        /// </summary>
        public void UpdateManyInventoryCheckInCheckOut(List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOut)
        {
            try
            {
                //List of BusinessEntity objects from service objects
                List<InventoryCheckInCheckOut> listInventoryCheckInCheckOut = new List<InventoryCheckInCheckOut>();
                foreach (InventoryCheckInCheckOutSO objSO in InventoryCheckInCheckOut)
                {
                    //Translate from ServiceObject to BusinessEntity
                    InventoryCheckInCheckOut objInventoryCheckInCheckOut = new InventoryCheckInCheckOut();
                    TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(objSO, ref objInventoryCheckInCheckOut); 
                    listInventoryCheckInCheckOut.Add(objInventoryCheckInCheckOut);
                }
                //Call the UpdateMany method
                new InventoryCheckInCheckOutDataController().UpdateMany(listInventoryCheckInCheckOut);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Sends a fully translated entity to DeleteOne, so the caller's object must carry the
        /// fields the controller uses to identify the row. No tracker procedure runs on delete.
        /// </summary>
        public void DeleteInventoryCheckInCheckOut(InventoryCheckInCheckOutSO InventoryCheckInCheckOut)
        {
            try
            {
                //Translate from ServiceObject to BusinessEntity
                InventoryCheckInCheckOut objBE = new InventoryCheckInCheckOut();
                TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(InventoryCheckInCheckOut, ref objBE);

                //Call the delete method
                new InventoryCheckInCheckOutDataController().DeleteOne(objBE);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion

        #region Delete Many
        /// <summary>
        /// Batched delete: every item is translated first, then one DeleteMany call is made. An
        /// empty input list still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyInventoryCheckInCheckOut(List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOut)
        {
            try
            {
                //List of BusinessEntity objects from service objects
                List<InventoryCheckInCheckOut> listInventoryCheckInCheckOut = new List<InventoryCheckInCheckOut>();
                foreach (InventoryCheckInCheckOutSO objSO in InventoryCheckInCheckOut)
                {
                    //Translate from ServiceObject to BusinessEntity
                    InventoryCheckInCheckOut objInventoryCheckInCheckOut = new InventoryCheckInCheckOut();
                    TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(objSO, ref objInventoryCheckInCheckOut);
                    listInventoryCheckInCheckOut.Add(objInventoryCheckInCheckOut);
                }
                //Call the DeleteMany method
                new InventoryCheckInCheckOutDataController().DeleteMany(listInventoryCheckInCheckOut);
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }
        #endregion
       
        /// <summary>
        /// Treats Value1 as a batch ID. For "42", BatchDataController.GetOne(42) is called; blank,
        /// non-numeric ("abc"), zero or negative values skip the lookup and leave BatchName at its
        /// default. One lookup is made per qualifying row.
        /// </summary>
        public List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOutSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Created once before the loop and reused for every row's batch lookup.
                BatchDataController batchDC = new BatchDataController();
                List<InventoryCheckInCheckOutSO> InventoryCheckInCheckOutSOList = new List<InventoryCheckInCheckOutSO>();
                List<InventoryCheckInCheckOut> InventoryCheckInCheckOutList = new InventoryCheckInCheckOutDataController().Search(parameter);

                foreach (InventoryCheckInCheckOut objBE in InventoryCheckInCheckOutList)
                {
                    InventoryCheckInCheckOutSO objSO = new InventoryCheckInCheckOutSO();
                    TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(objBE, ref objSO);

                    if (!string.IsNullOrWhiteSpace(objSO.Value1))
                    {
                        long batchID;
                        if (long.TryParse(objSO.Value1, out batchID))
                        {
                            if (batchID > 0)
                            {
                                var batch = batchDC.GetOne(batchID);
                                // A batch counts as found only if it is non-null and its BatchID
                                // is positive, so a returned entity with BatchID 0 or less is
                                // ignored just like null.
                                if (batch != null && batch.BatchID > 0)
                                {
                                    objSO.BatchName = batch.Name;
                                }
                            }
                        }
                    }
                    InventoryCheckInCheckOutSOList.Add(objSO);
                }
                return InventoryCheckInCheckOutSOList;
            }
            catch (Exception bex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryCheckInCheckOutService Class -> BraveNor.LIMS.ServicesLibrary", bex);
                throw;
            }
        }

        #region Translator
        /// <summary>
        /// Copies twenty fields, including RCount and Value1. BatchName is not among them, so it is
        /// filled only by the search method. If either argument is null, nothing is copied and the
        /// target keeps its prior values; this is how a null from GetOne becomes an empty object.
        /// </summary>
        private void TranslateInventoryCheckInCheckOutBusinessEntityToServiceObject(InventoryCheckInCheckOut _objBE, ref InventoryCheckInCheckOutSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InventoryCheckInCheckOutID = _objBE.InventoryCheckInCheckOutID;
                _objSO.InventoryID = _objBE.InventoryID;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.Quantity = _objBE.Quantity;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.ActionType = _objBE.ActionType;
                _objSO.ActionOn = _objBE.ActionOn;
                _objSO.ActionBy = _objBE.ActionBy;
                _objSO.Flags = _objBE.Flags;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.TotalMass = _objBE.TotalMass;
                _objSO.TotalMassUnitID = _objBE.TotalMassUnitID;
                _objSO.Value1 = _objBE.Value1;
                _objSO.Comment = _objBE.Comment;
            }
        }
        /// <summary>
        /// Mirror of the translator above, over the same twenty fields. A field added to only one
        /// direction would be dropped on reads or on writes. BatchName is never copied to the
        /// entity. With a null source, the new entity keeps its defaults and is still sent on to
        /// the controller.
        /// </summary>
        private void TranslateInventoryCheckInCheckOutServiceObjectToBusinessEntity(InventoryCheckInCheckOutSO _objSO, ref InventoryCheckInCheckOut _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.InventoryCheckInCheckOutID = _objSO.InventoryCheckInCheckOutID;
                _objBE.InventoryID = _objSO.InventoryID;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.Quantity = _objSO.Quantity;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.ActionType = _objSO.ActionType;
                _objBE.ActionOn = _objSO.ActionOn;
                _objBE.ActionBy = _objSO.ActionBy;
                _objBE.Flags = _objSO.Flags;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.TotalMass = _objSO.TotalMass;
                _objBE.TotalMassUnitID = _objSO.TotalMassUnitID;
                _objBE.Value1 = _objSO.Value1;
                _objBE.Comment = _objSO.Comment;
            }
        }
        #endregion
    }
}
