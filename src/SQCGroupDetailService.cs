/*
 * Exposes create, read, update, delete, search and bulk XML processing for SQC group detail
 * records by translating between the service object SQCGroupDetailSO and the data entity
 * SQCGroupDetail. Every public method follows one path: copy incoming service objects into
 * entities with the private SO-to-entity helper, hand them to a fresh
 * SQCGroupDetailDataController, then copy any returned entities back with the entity-to-SO helper.
 * No state is kept between calls, since each method builds its own controller. Failures are logged
 * through BVLogger and rethrown unchanged, so callers still see the original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; every method works only on its arguments and a controller it creates for
    /// that call.
    /// </summary>
    public class SQCGroupDetailService
    {

        #region Get

        /// <summary>
        /// Loads one record by its ID and returns it as a service object.
        /// </summary>
        public SQCGroupDetailSO GetSQCGroupDetailBySQCGroupDetailID(long id)
        {
            // The object is created before the lookup, so if GetOne returns null the translation
            // helper skips the copy and the caller receives this default-valued object rather than
            // null.
            SQCGroupDetailSO objSO = new SQCGroupDetailSO();
            try
            {
                SQCGroupDetail objBE = new SQCGroupDetailDataController().GetOne(id);
                TranslateSQCGroupDetailBusinessEntityToServiceObject(objBE, ref objSO);    
            }
            catch(Exception ex) 
            {
                // The message text is the same in every method of this class, so the log line
                // alone does not say which operation failed; the logged exception's stack trace
                // does.
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                // A bare throw rethrows the caught exception with its original stack trace, so
                // logging is a side effect and does not change what the caller sees.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Loads the records for a list of IDs; the result holds one service object per entity the
        /// controller returns, in the controller's order, which need not match the count or order
        /// of the IDs given.
        /// </summary>
        public List<SQCGroupDetailSO> GetManySQCGroupDetail(List<long> id)
        {
            List<SQCGroupDetailSO> objSOList = new List<SQCGroupDetailSO>();
            try
            {
                List<SQCGroupDetail> objBEList = new SQCGroupDetailDataController().GetMany(id);
                // If GetMany returned null, this foreach throws a NullReferenceException, which is
                // logged and rethrown like any other failure.
                foreach (SQCGroupDetail objBE in objBEList)
                {
                    SQCGroupDetailSO objSO = new SQCGroupDetailSO();
                    TranslateSQCGroupDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Same translate-per-entity loop as GetManySQCGroupDetail, over every record the
        /// controller returns; an empty result gives an empty list, not null.
        /// </summary>
        public List<SQCGroupDetailSO> GetAllSQCGroupDetail()
        {
            List<SQCGroupDetailSO> objSOList = new List<SQCGroupDetailSO>();
            try
            {
                List<SQCGroupDetail> objBEList = new SQCGroupDetailDataController().GetAll();
                foreach (SQCGroupDetail objBE in objBEList)
                {
                    SQCGroupDetailSO objSO = new SQCGroupDetailSO();
                    TranslateSQCGroupDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        #endregion        

        #region Add

        /// <summary>
        /// Inserts one record and returns the same object the caller passed in, updated with values
        /// taken from the saved entity.
        /// </summary>
        public SQCGroupDetailSO InsertSQCGroupDetail(SQCGroupDetailSO SQCGroupDetail)
        {
            try
            {                
                SQCGroupDetail objBE = new SQCGroupDetail();
                // All fields are copied, including SQCGroupDetailID and the audit fields, so the
                // caller's values reach InsertOne as they are; only the three fields below are
                // taken back.
                TranslateSQCGroupDetailServiceObjectToBusinessEntity(SQCGroupDetail, ref objBE);
                SQCGroupDetail objNewBE = new SQCGroupDetailDataController().InsertOne(objBE);                
                // Only CreatedBy, CreatedOn and the new SQCGroupDetailID are written back; any
                // other value the controller set on objNewBE, such as LastUpdatedOn, is not
                // reflected in the returned object.
                SQCGroupDetail.CreatedBy = objNewBE.CreatedBy;
                SQCGroupDetail.CreatedOn = objNewBE.CreatedOn;
                SQCGroupDetail.SQCGroupDetailID = objNewBE.SQCGroupDetailID;                
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return SQCGroupDetail;
        }

        /// <summary>
        /// Unlike InsertSQCGroupDetail, this returns new service objects built from the
        /// controller's result and leaves the passed-in objects unchanged; with three inputs, three
        /// entities go to InsertMany and the output has as many items as InsertMany returns.
        /// </summary>
        public List<SQCGroupDetailSO> InsertManySQCGroupDetail(List<SQCGroupDetailSO> SQCGroupDetail)
        {
            List<SQCGroupDetailSO> objSOList = new List<SQCGroupDetailSO>();
            try
            {
                List<SQCGroupDetail> objBEList = new List<SQCGroupDetail>();
                foreach (SQCGroupDetailSO objSO in SQCGroupDetail)
                {
                    // A null item in the list is not rejected: the helper skips the copy and a
                    // default-valued entity is added in its place.
                    SQCGroupDetail objBE = new SQCGroupDetail();
                    TranslateSQCGroupDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                List<SQCGroupDetail> newList = new SQCGroupDetailDataController().InsertMany(objBEList);
                foreach (SQCGroupDetail objBE in newList)
                {
                    SQCGroupDetailSO objSO = new SQCGroupDetailSO();
                    TranslateSQCGroupDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        #endregion

        #region Update

        /// <summary>
        /// Sends every field of the service object to UpdateOne, including CreatedOn, CreatedBy,
        /// LastUpdatedOn and LastUpdatedBy, so the caller must supply these as they should reach
        /// the data layer.
        /// </summary>
        public void UpdateSQCGroupDetail(SQCGroupDetailSO SQCGroupDetail)
        {
            try
            {
                SQCGroupDetail objBE = new SQCGroupDetail();
                TranslateSQCGroupDetailServiceObjectToBusinessEntity(SQCGroupDetail, ref objBE);
                new SQCGroupDetailDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list first and calls UpdateMany once; a null list throws at the
        /// foreach before any update is sent.
        /// </summary>
        public void UpdateManySQCGroupDetail(List<SQCGroupDetailSO> SQCGroupDetail)
        {
            try
            {
                List<SQCGroupDetail> objBEList = new List<SQCGroupDetail>();
                foreach (SQCGroupDetailSO objSO in SQCGroupDetail)
                {
                    SQCGroupDetail objBE = new SQCGroupDetail();
                    TranslateSQCGroupDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new SQCGroupDetailDataController().UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Builds a full entity from the service object rather than passing just the ID; which
        /// fields DeleteOne uses is decided by the controller.
        /// </summary>
        public void DeleteSQCGroupDetail(SQCGroupDetailSO SQCGroupDetail)
        {
            try
            {
                SQCGroupDetail objBE = new SQCGroupDetail();
                TranslateSQCGroupDetailServiceObjectToBusinessEntity(SQCGroupDetail, ref objBE);
                new SQCGroupDetailDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        /// <summary>
        /// Same pattern as UpdateManySQCGroupDetail: all items are translated, then one DeleteMany
        /// call receives the whole list.
        /// </summary>
        public void DeleteManySQCGroupDetail(List<SQCGroupDetailSO> SQCGroupDetail)
        {
            try
            {
                List<SQCGroupDetail> objBEList = new List<SQCGroupDetail>();
                foreach (SQCGroupDetailSO objSO in SQCGroupDetail)
                {
                    SQCGroupDetail objBE = new SQCGroupDetail();
                    TranslateSQCGroupDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new SQCGroupDetailDataController().DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        #endregion

        #region Search
        /// <summary>
        /// Passes the search parameter through unchanged; all filtering is done by the controller's
        /// Search, and this method only translates the matching entities.
        /// </summary>
        public List<SQCGroupDetailSO> SQCGroupDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCGroupDetailSO> objSOList = new List<SQCGroupDetailSO>();
                List<SQCGroupDetail> objBEList = new SQCGroupDetailDataController().Search(parameter);
                foreach (SQCGroupDetail objBE in objBEList)
                {
                    SQCGroupDetailSO objSO = new SQCGroupDetailSO();
                    TranslateSQCGroupDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                // Returning inside the try keeps the success path out of the catch, while a
                // failure in Search or in the loop is still logged.
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// Round-trips a batch through the controller's XML processing: items are translated to
        /// entities, processed in one call, and the entities it returns are translated back into a
        /// new list.
        /// </summary>
        public List<SQCGroupDetailSO> ProcessManySQCGroupDetailXML(List<SQCGroupDetailSO> items)
        {
            List<SQCGroupDetailSO> itemsToReturn = new List<SQCGroupDetailSO>();

            try
            {
                List<SQCGroupDetail> itemsToXML = new List<SQCGroupDetail>();

                foreach (SQCGroupDetailSO item in items)
                {
                    SQCGroupDetail itemToAdd = new SQCGroupDetail();
                    TranslateSQCGroupDetailServiceObjectToBusinessEntity(item, ref itemToAdd);
                    itemsToXML.Add(itemToAdd);
                }

                // The returned list comes from the controller and may differ from the input in
                // length or order; the output mirrors it, not items.
                List<SQCGroupDetail> xmlReturn = new SQCGroupDetailDataController().ProcessManySQCGroupDetailXML(itemsToXML);
                foreach (SQCGroupDetail item in xmlReturn)
                {
                    SQCGroupDetailSO objSO = new SQCGroupDetailSO();
                    TranslateSQCGroupDetailBusinessEntityToServiceObject(item, ref objSO);
                    itemsToReturn.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return itemsToReturn;
        }
        #endregion
        #region private
        /// <summary>
        /// Copies all 17 fields from entity to service object into the existing target; the target
        /// is filled in place and never replaced, so it stays the caller's object.
        /// </summary>
        private void TranslateSQCGroupDetailBusinessEntityToServiceObject(SQCGroupDetail _objBE, ref SQCGroupDetailSO _objSO)
        {
            // When either side is null nothing is copied, which is why a null entity yields a
            // default-valued service object instead of an exception.
            if (_objBE != null && _objSO != null)
            {
                        _objSO.RCount = _objBE.RCount;
                        _objSO.SQCGroupDetailID = _objBE.SQCGroupDetailID;
                        _objSO.SQCGroupID = _objBE.SQCGroupID;
                        _objSO.SQCFunction = _objBE.SQCFunction;
                        _objSO.Sequence = _objBE.Sequence;
                        _objSO.PrimaryBelongsTo = _objBE.PrimaryBelongsTo;
                        _objSO.PrimaryRecordID = _objBE.PrimaryRecordID;
                        _objSO.SecondaryBelongTo = _objBE.SecondaryBelongTo;
                        _objSO.SecondaryRecordID = _objBE.SecondaryRecordID;
                        _objSO.Description = _objBE.Description;
                        _objSO.Active = _objBE.Active;
                        _objSO.Flags = _objBE.Flags;
                        _objSO.CreatedOn = _objBE.CreatedOn;
                        _objSO.CreatedBy = _objBE.CreatedBy;
                        _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                        _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                        _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object helper over exactly the same fields; a property
        /// added to either type must be added to both helpers or it will be silently dropped in one
        /// direction.
        /// </summary>
        private void TranslateSQCGroupDetailServiceObjectToBusinessEntity(SQCGroupDetailSO _objSO, ref SQCGroupDetail _objBE)
        {
            // A null service object leaves the freshly created entity at its defaults, and that
            // entity still reaches the controller.
            if (_objBE != null && _objSO != null)
            {
                        _objBE.RCount = _objSO.RCount;
                        _objBE.SQCGroupDetailID = _objSO.SQCGroupDetailID;
                        _objBE.SQCGroupID = _objSO.SQCGroupID;
                        _objBE.SQCFunction = _objSO.SQCFunction;
                        _objBE.Sequence = _objSO.Sequence;
                        _objBE.PrimaryBelongsTo = _objSO.PrimaryBelongsTo;
                        _objBE.PrimaryRecordID = _objSO.PrimaryRecordID;
                        _objBE.SecondaryBelongTo = _objSO.SecondaryBelongTo;
                        _objBE.SecondaryRecordID = _objSO.SecondaryRecordID;
                        _objBE.Description = _objSO.Description;
                        _objBE.Active = _objSO.Active;
                        _objBE.Flags = _objSO.Flags;
                        _objBE.CreatedOn = _objSO.CreatedOn;
                        _objBE.CreatedBy = _objSO.CreatedBy;
                        _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                        _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                        _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }

}
