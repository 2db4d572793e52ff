/*
 * Maps report event order records between the data layer's business entities and the service
 * objects handed to callers, over the full set of reads, inserts, updates, deletes, searches and
 * batch XML processing. Each public method creates its own ReportEventOrderDataController, passes
 * work to it, and copies data across with the two private translators, which mirror each other
 * field for field. The class keeps no state between calls, so calls need no particular order.
 * Every method wraps its body in the same pattern: on any exception it logs through BVLogger and
 * rethrows with the original stack trace, so callers still see the failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, and each call builds its own
    /// data controller.
    /// </summary>
    public class ReportEventOrderService
    {
        /// <summary>
        /// Returns a new service object even when nothing is found: if GetOne yields null, the
        /// translator copies nothing and the caller gets a default ReportEventOrderSO rather than
        /// null.
        /// </summary>
        public ReportEventOrderSO GetReportEventOrderByReportEventOrderID(int id)
        {
            ReportEventOrderSO _objSO = new ReportEventOrderSO();
            try
            {
                ReportEventOrder _objBE = new ReportEventOrderDataController().GetOne(id);
                TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);

            }
            catch (Exception ex)
            {
                // The bare throw after logging keeps the original exception and stack trace, so
                // the caller sees the same error the data layer raised.
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Translates each entity the controller returns in its order, so an empty id list or no
        /// matches gives an empty list, never null.
        /// </summary>
        public List<ReportEventOrderSO> GetManyReportEventOrder(List<int> id)
        {
            List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
            try
            {

                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().GetMany(id))
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _lSO;
        }


        /// <summary>
        /// Takes the IDs as strings and hands them to the data layer as one XML string rather than
        /// as a list.
        /// </summary>
        public List<ReportEventOrderSO> GetManyReportEventOrderByReportEventID(List<string> formTimeLogIDs)
        {
            List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
            try
            {

                // The XML is built by HelperMethods.XMLStringBuilder from the element name
                // "ReportEventOrder", the field name "ID" and the given IDs, and the EqualTo
                // option is passed with it to the controller's GetManyByIDs.
                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("ReportEventOrder", "ID", formTimeLogIDs), ReportEventOrderGetMany.EqualTo))
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return _lSO;
        }



        /// <summary>
        /// Builds one service object per stored record, so the result size grows with the whole
        /// table.
        /// </summary>
        public List<ReportEventOrderSO> GetAllReportEventOrder()
        {
            List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
            try
            {

                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().GetAll())
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _lSO;
        }


        /// <summary>
        /// Fills server-assigned values back into the caller's own object and returns that same
        /// instance rather than a copy.
        /// </summary>
        public ReportEventOrderSO InsertReportEventOrder(ReportEventOrderSO ReportEventOrder)
        {
            try
            {
                ReportEventOrder _objBE = new ReportEventOrder();
                TranslateReportEventOrderServiceObjectToBusinessEntity(ReportEventOrder, ref _objBE);
                // All fields of the incoming object, including any audit values the caller set, go
                // into the entity passed to InsertOne.
                ReportEventOrder _objReportEventOrderBE = new ReportEventOrderDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and ReportEventOrderID are copied back from the
                // inserted entity; every other field keeps the value the caller sent.
                ReportEventOrder.CreatedBy = _objReportEventOrderBE.CreatedBy;
                ReportEventOrder.CreatedOn = _objReportEventOrderBE.CreatedOn;
                ReportEventOrder.ReportEventOrderID = _objReportEventOrderBE.ReportEventOrderID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ReportEventOrder;
        }


        /// <summary>
        /// Unlike the single insert, returns new service objects built from what InsertMany gives
        /// back, not the objects passed in.
        /// </summary>
        public List<ReportEventOrderSO> InsertManyReportEventOrder(List<ReportEventOrderSO> ReportEventOrder)
        {
            List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
            try
            {
                List<ReportEventOrder> _lBE = new List<ReportEventOrder>();
                // A null list makes this foreach throw a NullReferenceException, which the catch
                // below logs and rethrows; an empty list sends an empty batch to the controller.
                foreach (ReportEventOrderSO reporteventorderso in ReportEventOrder)
                {
                    ReportEventOrder _objBE = new ReportEventOrder();
                    TranslateReportEventOrderServiceObjectToBusinessEntity(reporteventorderso, ref _objBE);
                    _lBE.Add(_objBE);
                }
                // The output holds one service object per entity InsertMany returns, in that
                // order, so its length follows the controller's result, not the input count.
                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().InsertMany(_lBE))
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _lSO;
        }


        /// <summary>
        /// The entity sent to UpdateOne carries every translated field, so a field left at its
        /// default on the service object is sent as that default.
        /// </summary>
        public void UpdateReportEventOrder(ReportEventOrderSO ReportEventOrder)
        {
            try
            {
                ReportEventOrder _objBE = new ReportEventOrder();
                TranslateReportEventOrderServiceObjectToBusinessEntity(ReportEventOrder, ref _objBE);
                new ReportEventOrderDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// All entities are translated first and then passed to UpdateMany in one call, so a
        /// translation failure stops the batch before the data layer sees any of it.
        /// </summary>
        public void UpdateManyReportEventOrder(List<ReportEventOrderSO> ReportEventOrder)
        {
            try
            {
                List<ReportEventOrder> _lBE = new List<ReportEventOrder>();
                foreach (ReportEventOrderSO reporteventorderso in ReportEventOrder)
                {
                    ReportEventOrder _objBE = new ReportEventOrder();
                    TranslateReportEventOrderServiceObjectToBusinessEntity(reporteventorderso, ref _objBE);
                    _lBE.Add(_objBE);
                }
                new ReportEventOrderDataController().UpdateMany(_lBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Builds a full entity from the service object for DeleteOne, so the key and all other
        /// fields are passed, not just the ID.
        /// </summary>
        public void DeleteReportEventOrder(ReportEventOrderSO ReportEventOrder)
        {
            try
            {
                ReportEventOrder _objBE = new ReportEventOrder();
                TranslateReportEventOrderServiceObjectToBusinessEntity(ReportEventOrder, ref _objBE);
                new ReportEventOrderDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Like the batch update, the whole list is translated before one DeleteMany call; nothing
        /// is returned to show what was removed.
        /// </summary>
        public void DeleteManyReportEventOrder(List<ReportEventOrderSO> ReportEventOrder)
        {
            try
            {
                List<ReportEventOrder> _lBE = new List<ReportEventOrder>();
                foreach (ReportEventOrderSO reporteventorderso in ReportEventOrder)
                {
                    ReportEventOrder _objBE = new ReportEventOrder();
                    TranslateReportEventOrderServiceObjectToBusinessEntity(reporteventorderso, ref _objBE);
                    _lBE.Add(_objBE);
                }
                new ReportEventOrderDataController().DeleteMany(_lBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The search parameter goes to the controller unchanged; this method only translates the
        /// matching entities.
        /// </summary>
        public List<ReportEventOrderSO> ReportEventOrderSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().Search(parameter))
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }

                // Returns inside the try, so the catch below is the only path out when searching
                // or translating fails.
                return _lSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the input batch, hands it to the controller's ProcessManyReportEventOrderXML,
        /// and returns service objects built from what that call returns, not the input objects.
        /// </summary>
        public List<ReportEventOrderSO> ProcessManyReportEventOrderXML(List<ReportEventOrderSO> items)
        {
            List<ReportEventOrderSO> _lSO = new List<ReportEventOrderSO>();
            try
            {
                List<ReportEventOrder> _lBE = new List<ReportEventOrder>();
                foreach (ReportEventOrderSO assetclientcontacttoreportso in items)
                {
                    ReportEventOrder _objBE = new ReportEventOrder();
                    TranslateReportEventOrderServiceObjectToBusinessEntity(assetclientcontacttoreportso, ref _objBE);
                    _lBE.Add(_objBE);
                }
                // The result follows the controller's returned entities, so its count and order
                // can differ from the items passed in.
                foreach (ReportEventOrder _objBE in new ReportEventOrderDataController().ProcessManyReportEventOrderXML(_lBE))
                {
                    ReportEventOrderSO _objSO = new ReportEventOrderSO();
                    TranslateReportEventOrderBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lSO;
        }


        /// <summary>
        /// Copies the same 17 fields as the reverse translator; any field added to the entity must
        /// be added to both so it survives a round trip.
        /// </summary>
        private void TranslateReportEventOrderBusinessEntityToServiceObject(ReportEventOrder _objBE, ref ReportEventOrderSO _objSO)
        {
            // If either object is null, nothing is copied and the target keeps its defaults, with
            // no exception raised.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ReportEventOrderID = _objBE.ReportEventOrderID;
                _objSO.ReportEventItemID = _objBE.ReportEventItemID;
                _objSO.ReportEventID = _objBE.ReportEventID;
                _objSO.ReportBatchEventID = _objBE.ReportBatchEventID;
                _objSO.ItemOrder = _objBE.ItemOrder;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SchemeName = _objBE.SchemeName;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// Copies every field including CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn, so
        /// inserts, updates and deletes all carry the caller's audit values to the data layer.
        /// </summary>
        private void TranslateReportEventOrderServiceObjectToBusinessEntity(ReportEventOrderSO _objSO, ref ReportEventOrder _objBE)
        {
            // As in the other translator, a null on either side skips the copy, so the entity
            // passed on stays as it was created.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ReportEventOrderID = _objSO.ReportEventOrderID;
                _objBE.ReportEventItemID = _objSO.ReportEventItemID;
                _objBE.ReportEventID = _objSO.ReportEventID;
                _objBE.ReportBatchEventID = _objSO.ReportBatchEventID;
                _objBE.ItemOrder = _objSO.ItemOrder;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SchemeName = _objSO.SchemeName;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }








    }
}
