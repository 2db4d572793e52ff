/*
 * Maps inventory activity records between the service-object form (InventoryActivitySO) and the
 * data-layer entity form (InventoryActivity). Each method creates its own
 * InventoryActivityDataController and hands all storage work to it. Read and search methods take
 * entities from the controller and copy each one into a new service object. Write methods copy
 * each incoming service object into a new entity before calling the controller. No state is kept
 * between calls, so the methods can be called in any order, and every public method logs a failure
 * through BVLogger and then rethrows it to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class InventoryActivityService
    {
        /// <summary>
        /// Returns a service object even when nothing is found. If GetOne hands back null, the
        /// translator copies nothing, and the caller receives a freshly constructed
        /// InventoryActivitySO with default field values rather than null.
        /// </summary>
        public InventoryActivitySO GetInventoryActivityByInventoryActivityID(int id)
        {
            InventoryActivitySO _objInventoryActivitysSO = new InventoryActivitySO();
            try
            {
                InventoryActivityDataController _objDataController = new InventoryActivityDataController();
                InventoryActivity _objInventoryActivityBE = _objDataController.GetOne(id);
                // The translator fills the object created above in place, and only when both
                // arguments are non-null.
                TranslateInventoryActivityBusinessEntityToServiceObject(_objInventoryActivityBE, ref _objInventoryActivitysSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so logging here does not hide where
                // the error began.
                throw;
            }

            return _objInventoryActivitysSO;
        }
        /// <summary>
        /// The result holds one service object per entity the controller returns, in the
        /// controller's order. Its length follows what GetMany finds, not how many ids were passed,
        /// so an unknown id simply produces no entry.
        /// </summary>
        public List<InventoryActivitySO> GetManyInventoryActivity(List<int> id)
        {
            List<InventoryActivitySO> _lstInventoryActivityServiceObject = new List<InventoryActivitySO>();
            try
            {
                InventoryActivityDataController _objDataController = new InventoryActivityDataController();
                List<InventoryActivity> _lstInventoryActivity = _objDataController.GetMany(id);

                foreach (InventoryActivity _objInventoryActivity in _lstInventoryActivity)
                {
                    // A new service object per entity keeps the list entries independent; reusing
                    // one instance would leave every entry pointing at the last record copied.
                    InventoryActivitySO _objInventoryActivityServiceObject = new InventoryActivitySO();
                    TranslateInventoryActivityBusinessEntityToServiceObject(_objInventoryActivity, ref _objInventoryActivityServiceObject);
                    _lstInventoryActivityServiceObject.Add(_objInventoryActivityServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _lstInventoryActivityServiceObject;
        }
        /// <summary>
        /// Translates every record GetAll returns, one at a time. An empty store gives an empty
        /// list, not null, because the list is created before the call.
        /// </summary>
        public List<InventoryActivitySO> GetAllInventoryActivity()
        {
            List<InventoryActivitySO> _lstInventoryActivityServiceObject = new List<InventoryActivitySO>();
            try
            {
                InventoryActivityDataController _objDataController = new InventoryActivityDataController();
                List<InventoryActivity> _lstInventoryActivity = _objDataController.GetAll();

                foreach (InventoryActivity _objInventoryActivity in _lstInventoryActivity)
                {
                    InventoryActivitySO _objInventoryActivityServiceObject = new InventoryActivitySO();
                    TranslateInventoryActivityBusinessEntityToServiceObject(_objInventoryActivity, ref _objInventoryActivityServiceObject);
                    _lstInventoryActivityServiceObject.Add(_objInventoryActivityServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _lstInventoryActivityServiceObject;
        }

        /// <summary>
        /// Returns the same instance the caller passed in, not a new one. After the insert, only
        /// CreatedBy, CreatedOn and InventoryActivityID are copied back from the stored entity, so
        /// other values the data layer sets on insert do not appear on it.
        /// </summary>
        public InventoryActivitySO InsertInventoryActivity(InventoryActivitySO InventoryActivity)
        {
            try
            {
                InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                TranslateInventoryActivityServiceObjectToBusinessEntity(InventoryActivity, ref _objInventoryActivityBE);

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                // InsertOne's return value, not the entity sent in, is the source of the generated
                // values copied below.
                InventoryActivity _objServiceReturnValue = _objInventoryActivityDataController.InsertOne(_objInventoryActivityBE);

                // These three assignments are how a caller learns the new record's key and
                // creation stamp. Without them, InventoryActivityID would stay at whatever the
                // caller sent.
                InventoryActivity.CreatedBy = _objServiceReturnValue.CreatedBy;
                InventoryActivity.CreatedOn = _objServiceReturnValue.CreatedOn;
                InventoryActivity.InventoryActivityID = _objServiceReturnValue.InventoryActivityID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InventoryActivity;
        }
        /// <summary>
        /// Unlike the single insert, this leaves the caller's objects unchanged. The returned list
        /// is built afresh from the entities InsertMany returns, so callers must read new ids from
        /// the result. An empty input list still reaches the controller in one call.
        /// </summary>
        public List<InventoryActivitySO> InsertManyInventoryActivity(List<InventoryActivitySO> InventoryActivity)
        {
            List<InventoryActivitySO> _lstInventoryActivitySO = new List<InventoryActivitySO>();
            try
            {
                List<InventoryActivity> _lstInventoryActivity = new List<InventoryActivity>();
                // All translation happens before the controller is created, so a failure while
                // translating reaches the catch before anything is written.
                foreach (InventoryActivitySO _objInventoryActivity in InventoryActivity)
                {
                    InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                    TranslateInventoryActivityServiceObjectToBusinessEntity(_objInventoryActivity, ref _objInventoryActivityBE);
                    _lstInventoryActivity.Add(_objInventoryActivityBE);
                }

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                // The returned list is walked instead of the input list, so values filled in by
                // the data layer during insert appear in the result.
                List<InventoryActivity> _objServiceReturnValue = _objInventoryActivityDataController.InsertMany(_lstInventoryActivity);

                foreach (InventoryActivity _objInventoryActivity in _objServiceReturnValue)
                {
                    InventoryActivitySO _objInventoryActivitySO = new InventoryActivitySO();
                    TranslateInventoryActivityBusinessEntityToServiceObject(_objInventoryActivity, ref _objInventoryActivitySO);
                    _lstInventoryActivitySO.Add(_objInventoryActivitySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstInventoryActivitySO;
        }

        /// <summary>
        /// All 21 fields are copied, including CreatedOn and CreatedBy, so the entity given to
        /// UpdateOne carries whatever the caller's object holds for them. Nothing is returned, and
        /// the caller's object is left unchanged.
        /// </summary>
        public void UpdateInventoryActivity(InventoryActivitySO InventoryActivity)
        {
            try
            {
                InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                TranslateInventoryActivityServiceObjectToBusinessEntity(InventoryActivity, ref _objInventoryActivityBE);

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                _objInventoryActivityDataController.UpdateOne(_objInventoryActivityBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole list first and then makes a single UpdateMany call, so the
        /// controller receives all records together rather than one at a time.
        /// </summary>
        public void UpdateManyInventoryActivity(List<InventoryActivitySO> InventoryActivity)
        {
            try
            {
                List<InventoryActivity> _lstInventoryActivity = new List<InventoryActivity>();
                foreach (InventoryActivitySO _objInventoryActivity in InventoryActivity)
                {
                    InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                    TranslateInventoryActivityServiceObjectToBusinessEntity(_objInventoryActivity, ref _objInventoryActivityBE);
                    _lstInventoryActivity.Add(_objInventoryActivityBE);
                }

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                _objInventoryActivityDataController.UpdateMany(_lstInventoryActivity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The caller's whole object is translated, and the full entity, not just its id, is passed
        /// to DeleteOne.
        /// </summary>
        public void DeleteInventoryActivity(InventoryActivitySO InventoryActivity)
        {
            try
            {
                InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                TranslateInventoryActivityServiceObjectToBusinessEntity(InventoryActivity, ref _objInventoryActivityBE);

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                _objInventoryActivityDataController.DeleteOne(_objInventoryActivityBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds one entity per input object and deletes them all through a single DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyInventoryActivity(List<InventoryActivitySO> InventoryActivity)
        {
            try
            {
                List<InventoryActivity> _lstInventoryActivity = new List<InventoryActivity>();
                foreach (InventoryActivitySO _objInventoryActivity in InventoryActivity)
                {
                    InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                    TranslateInventoryActivityServiceObjectToBusinessEntity(_objInventoryActivity, ref _objInventoryActivityBE);
                    _lstInventoryActivity.Add(_objInventoryActivityBE);
                }

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                _objInventoryActivityDataController.DeleteMany(_lstInventoryActivity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each match. The
        /// list is returned from inside the try, so a failure during translation is still logged.
        /// </summary>
        public List<InventoryActivitySO> InventoryActivitySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InventoryActivitySO> ServiceReturnValue = new List<InventoryActivitySO>();

                InventoryActivityDataController dataController = new InventoryActivityDataController();
                List<InventoryActivity> BEReturnValue = dataController.Search(parameter);

                foreach (InventoryActivity BE in BEReturnValue)
                {
                    InventoryActivitySO tempSO = new InventoryActivitySO();
                    TranslateInventoryActivityBusinessEntityToServiceObject(BE, ref tempSO);
                    ServiceReturnValue.Add(tempSO);
                }

                return ServiceReturnValue;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryActivityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same translate, call, translate-back shape as InsertManyInventoryActivity,
        /// but calls the controller's ProcessManyInventoryActivityXML. The result is built only
        /// from what that call returns, so its length and order follow the controller, not the
        /// input list.
        /// </summary>
        public List<InventoryActivitySO> ProcessManyInventoryActivityXML(List<InventoryActivitySO> items)
        {
            List<InventoryActivitySO> _lstInventoryActivitySO = new List<InventoryActivitySO>();
            try
            {
                List<InventoryActivity> _lstInventoryActivity = new List<InventoryActivity>();
                foreach (InventoryActivitySO _objInventoryActivity in items)
                {
                    InventoryActivity _objInventoryActivityBE = new InventoryActivity();
                    TranslateInventoryActivityServiceObjectToBusinessEntity(_objInventoryActivity, ref _objInventoryActivityBE);
                    _lstInventoryActivity.Add(_objInventoryActivityBE);
                }

                InventoryActivityDataController _objInventoryActivityDataController = new InventoryActivityDataController();
                List<InventoryActivity> _objServiceReturnValue = _objInventoryActivityDataController.ProcessManyInventoryActivityXML(_lstInventoryActivity);

                foreach (InventoryActivity _objInventoryActivity in _objServiceReturnValue)
                {
                    InventoryActivitySO _objInventoryActivitySO = new InventoryActivitySO();
                    TranslateInventoryActivityBusinessEntityToServiceObject(_objInventoryActivity, ref _objInventoryActivitySO);
                    _lstInventoryActivitySO.Add(_objInventoryActivitySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstInventoryActivitySO;
        }
        /// <summary>
        /// Copies each field from the entity onto the service object. If either argument is null it
        /// does nothing and raises no error, which is why a null entity yields a default service
        /// object in the single-record read.
        /// </summary>
        private void TranslateInventoryActivityBusinessEntityToServiceObject(InventoryActivity _objBE, ref InventoryActivitySO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InventoryActivityID = _objBE.InventoryActivityID;
                _objSO.InventoryID = _objBE.InventoryID;
                _objSO.TransactionON = _objBE.TransactionON;
                _objSO.TransactionBy = _objBE.TransactionBy;
                _objSO.Type = _objBE.Type;
                _objSO.Quantity = _objBE.Quantity;
                _objSO.Cost = _objBE.Cost;
                _objSO.Comment = _objBE.Comment;
                _objSO.PONumber = _objBE.PONumber;
                _objSO.ReceivedOn = _objBE.ReceivedOn;
                _objSO.ReceivedBy = _objBE.ReceivedBy;
                _objSO.InvoiceNumber = _objBE.InvoiceNumber;
                _objSO.OrderID = _objBE.OrderID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }
        /// <summary>
        /// Mirrors the translator above, copying the same 21 fields from service object to entity;
        /// a field added to one must be added to the other. Like the first translator, it skips
        /// copying when either side is null, so a null input object becomes a default entity that
        /// is still handed to the controller.
        /// </summary>
        private void TranslateInventoryActivityServiceObjectToBusinessEntity(InventoryActivitySO _objSO, ref InventoryActivity _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.InventoryActivityID = _objSO.InventoryActivityID;
                _objBE.InventoryID = _objSO.InventoryID;
                _objBE.TransactionON = _objSO.TransactionON;
                _objBE.TransactionBy = _objSO.TransactionBy;
                _objBE.Type = _objSO.Type;
                _objBE.Quantity = _objSO.Quantity;
                _objBE.Cost = _objSO.Cost;
                _objBE.Comment = _objSO.Comment;
                _objBE.PONumber = _objSO.PONumber;
                _objBE.ReceivedOn = _objSO.ReceivedOn;
                _objBE.ReceivedBy = _objSO.ReceivedBy;
                _objBE.InvoiceNumber = _objSO.InvoiceNumber;
                _objBE.OrderID = _objSO.OrderID;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }

        }
    }
}
