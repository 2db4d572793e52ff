/*
 * Moves SQCActionDetail records between service objects (SO) and business entities (BE) around
 * calls to SQCActionDetailDataController. Each public method creates its own controller, copies
 * any input SO into a new BE with the private SO-to-BE translator, calls one controller method,
 * and copies any returned BEs into new SOs with the BE-to-SO translator. The class has no fields,
 * so no state is kept between calls. Every method wraps its work in the same try/catch, which logs
 * the exception through BVLogger with a fixed message and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SQCActionDetailService
    {
        /// <summary>
        /// The SO is created before the lookup. If GetOne returns null, the translator's null guard
        /// skips all copying, so the caller gets a default-constructed SO rather than null.
        /// </summary>
        public SQCActionDetailSO GetSQCActionDetailBySQCActionDetailID(int id)
        {
            SQCActionDetailSO SQCActionDetail = new SQCActionDetailSO();
            try
            {
                SQCActionDetail _objBE = new SQCActionDetailDataController().GetOne(id);                
                TranslateSQCActionDetailBusinessEntityToServiceObject(_objBE, ref SQCActionDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // logging here never hides the failure from the caller.
                throw;
            }
            return SQCActionDetail;
        }

        /// <summary>
        /// Builds one new SO for each entity the controller returns, in the order the controller
        /// returns them. An id with no match adds no entry. A null entity in the result would
        /// become a default SO, because the translator skips null input.
        /// </summary>
        public List<SQCActionDetailSO> GetManySQCActionDetail(List<int> id)
        {
            List<SQCActionDetailSO> SQCActionDetails = new List<SQCActionDetailSO>();
            try
            {
                List<SQCActionDetail> _objBE = new SQCActionDetailDataController().GetMany(id);
                foreach(SQCActionDetail _objMemberBE in _objBE)
                {
                    SQCActionDetailSO SQCActionDetail = new SQCActionDetailSO();
                    TranslateSQCActionDetailBusinessEntityToServiceObject(_objMemberBE, ref SQCActionDetail);
                    SQCActionDetails.Add(SQCActionDetail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SQCActionDetails;
        }

        /// <summary>
        /// Uses the same copy loop as GetManySQCActionDetail, without a filter. An empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<SQCActionDetailSO> GetAllSQCActionDetail()
        {
            List<SQCActionDetailSO> SQCActionDetails = new List<SQCActionDetailSO>();
            try
            {
                List<SQCActionDetail> _objBE = new SQCActionDetailDataController().GetAll();
                foreach (SQCActionDetail _objMemberBE in _objBE)
                {
                    SQCActionDetailSO SQCActionDetail = new SQCActionDetailSO();
                    TranslateSQCActionDetailBusinessEntityToServiceObject(_objMemberBE, ref SQCActionDetail);
                    SQCActionDetails.Add(SQCActionDetail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SQCActionDetails;
        }

        /// <summary>
        /// Returns the same object it was given, changed in place, rather than a new SO built from
        /// the inserted entity.
        /// </summary>
        public SQCActionDetailSO InsertSQCActionDetail(SQCActionDetailSO SQCActionDetail)
        {
            try
            {
                // A fresh entity is needed because the translator copies nothing when its target
                // is null.
                SQCActionDetail _ObjBE = new SQCActionDetail();

                TranslateSQCActionDetailServiceObjectToBusinessEntity(SQCActionDetail, ref _ObjBE);

                SQCActionDetail _objInsertedBE = new SQCActionDetailDataController().InsertOne(_ObjBE);

                // Only these three fields come back from the inserted entity. Any other value the
                // controller sets on insert is not reflected in the returned SO.
                SQCActionDetail.CreatedBy = _objInsertedBE.CreatedBy;
                SQCActionDetail.CreatedOn = _objInsertedBE.CreatedOn;
                SQCActionDetail.SQCActionDetailID = _objInsertedBE.SQCActionDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SQCActionDetail;
        }
        /// <summary>
        /// Converts every input first, then makes one InsertMany call, so the controller receives
        /// the whole batch at once. The result is a new list built from what the controller
        /// returns, and the caller's input objects are left unchanged. A null input list throws
        /// NullReferenceException in the foreach, which is logged and rethrown.
        /// </summary>
        public List<SQCActionDetailSO> InsertManySQCActionDetail(List<SQCActionDetailSO> SQCActionDetail)
        {
            List<SQCActionDetailSO> _objSO = new List<SQCActionDetailSO>();
            try
            {
                List<SQCActionDetail> _objBE = new List<SQCActionDetail>();
                foreach (SQCActionDetailSO _objMemberSO in SQCActionDetail)
                {
                    SQCActionDetail _obj = new SQCActionDetail();
                    TranslateSQCActionDetailServiceObjectToBusinessEntity(_objMemberSO, ref _obj);
                    _objBE.Add(_obj);
                }
                // Returned entities are translated back in full, so any values the controller
                // fills in appear in the output SOs.
                List<SQCActionDetail> _objBEResult = new SQCActionDetailDataController().InsertMany(_objBE);
                foreach (SQCActionDetail _objResultBE in _objBEResult)
                {
                    SQCActionDetailSO _obj = new SQCActionDetailSO();
                    TranslateSQCActionDetailBusinessEntityToServiceObject(_objResultBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Every field of the SO, including CreatedOn and CreatedBy, is copied into the entity
        /// passed to UpdateOne. Nothing is read back, so the caller's object does not change.
        /// </summary>
        public void UpdateSQCActionDetail(SQCActionDetailSO SQCActionDetail)
        {
            try
            {
                SQCActionDetail _ObjBE = new SQCActionDetail();
                TranslateSQCActionDetailServiceObjectToBusinessEntity(SQCActionDetail, ref _ObjBE);
                new SQCActionDetailDataController().UpdateOne(_ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the whole entity list before the single UpdateMany call. A translation step that
        /// throws therefore stops the call before the controller is reached.
        /// </summary>
        public void UpdateManySQCActionDetail(List<SQCActionDetailSO> SQCActionDetail)
        {
            try
            {
                List<SQCActionDetail> _objBE = new List<SQCActionDetail>();
                foreach (SQCActionDetailSO _objMemberSO in SQCActionDetail)
                {
                    SQCActionDetail _obj = new SQCActionDetail();
                    TranslateSQCActionDetailServiceObjectToBusinessEntity(_objMemberSO, ref _obj);
                    _objBE.Add(_obj);
                }
                new SQCActionDetailDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteOne receives a fully populated entity, not just SQCActionDetailID.
        /// </summary>
        public void DeleteSQCActionDetail(SQCActionDetailSO SQCActionDetail)
        {
            try
            {
                SQCActionDetail _ObjBE = new SQCActionDetail();
                TranslateSQCActionDetailServiceObjectToBusinessEntity(SQCActionDetail, ref _ObjBE);
                new SQCActionDetailDataController().DeleteOne(_ObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Batches deletes in the same way UpdateManySQCActionDetail batches updates: the list is
        /// built first, then one DeleteMany call is made.
        /// </summary>
        public void DeleteManySQCActionDetail(List<SQCActionDetailSO> SQCActionDetail)
        {
            try
            {
                List<SQCActionDetail> _objBE = new List<SQCActionDetail>();
                foreach (SQCActionDetailSO _objMemberSO in SQCActionDetail)
                {
                    SQCActionDetail _obj = new SQCActionDetail();
                    TranslateSQCActionDetailServiceObjectToBusinessEntity(_objMemberSO, ref _obj);
                    _objBE.Add(_obj);
                }
                new SQCActionDetailDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the parameter object unchanged to the controller's Search. The result list is
        /// built and returned inside the try, so any exception is logged before it leaves.
        /// </summary>
        public List<SQCActionDetailSO> SQCActionDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCActionDetailSO> SQCActionDetail = new List<SQCActionDetailSO>();
                List<SQCActionDetail> _objResultBE = new SQCActionDetailDataController().Search(parameter);
                foreach (SQCActionDetail _objResultMemberBE in _objResultBE)
                {
                    SQCActionDetailSO _ObjSO = new SQCActionDetailSO();
                    TranslateSQCActionDetailBusinessEntityToServiceObject(_objResultMemberBE, ref _ObjSO);
                    SQCActionDetail.Add(_ObjSO);
                }
                return SQCActionDetail;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same round trip as InsertManySQCActionDetail, but calls the controller's
        /// ProcessManySQCActionDetailXML. The output is built only from the entities the controller
        /// returns, so its size can differ from the input's size.
        /// </summary>
        public List<SQCActionDetailSO> ProcessManySQCActionDetailXML(List<SQCActionDetailSO> items) 
        {
            List<SQCActionDetailSO> _objSO = new List<SQCActionDetailSO>();
            try
            {
                List<SQCActionDetail> _originalBE = new List<SQCActionDetail>();
                foreach (SQCActionDetailSO _item in items)
                {
                    SQCActionDetail _objToAdd = new SQCActionDetail();
                    TranslateSQCActionDetailServiceObjectToBusinessEntity(_item, ref _objToAdd);

                    _originalBE.Add(_objToAdd);
                }

                List<SQCActionDetail> _objBEResult = new SQCActionDetailDataController().ProcessManySQCActionDetailXML(_originalBE);

                foreach (SQCActionDetail _objResultBE in _objBEResult)
                {
                    SQCActionDetailSO _obj = new SQCActionDetailSO();
                    TranslateSQCActionDetailBusinessEntityToServiceObject(_objResultBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Copies all eleven properties from the entity onto the SO and does nothing if either
        /// argument is null. The method only sets properties on the SO and never replaces the
        /// reference, so the ref modifier has no effect on the caller's variable.
        /// </summary>
        private void TranslateSQCActionDetailBusinessEntityToServiceObject(SQCActionDetail _objBE, ref SQCActionDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCActionDetailID = _objBE.SQCActionDetailID;
                _objSO.SQCActionID = _objBE.SQCActionID;
                _objSO.Name = _objBE.Name;
                _objSO.CalculationFunction = _objBE.CalculationFunction;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired; 
            }
        }

        /// <summary>
        /// Mirrors the BE-to-SO copy in the other direction. A new property must be added to both
        /// translators, or it will be dropped silently in one direction.
        /// </summary>
        private void TranslateSQCActionDetailServiceObjectToBusinessEntity(SQCActionDetailSO _objSO, ref SQCActionDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCActionDetailID = _objSO.SQCActionDetailID;
                _objBE.SQCActionID = _objSO.SQCActionID;
                _objBE.Name = _objSO.Name;
                _objBE.CalculationFunction = _objSO.CalculationFunction;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired; 
            }
        }
    }
}
