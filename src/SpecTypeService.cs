/*
 * Moves SpecType records between service objects and business entities for reads, search and batch
 * insert through SpecTypeDataController. Each method creates its own controller, copies results
 * into new SOs through the private BE-to-SO translator, then logs and rethrows any exception. The
 * translators here have no null checks, so a null entity or SO throws NullReferenceException
 * inside them, and the catch handles it the same way as a data error.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SpecTypeService
    {
        /// <summary>
        /// If GetOne returns null, the translator dereferences it and throws
        /// NullReferenceException, which is logged and rethrown. Unlike the SQCActionDetail lookup,
        /// the caller gets no empty SO.
        /// </summary>
        public SpecTypeSO GetSpecTypeByID(int id)
        {
            SpecTypeSO _objSO = new SpecTypeSO();
            try
            {
                SpecType _objBE = new SpecTypeDataController().GetOne(id);
                TranslateSpecTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Builds one SO per entity returned by GetMany, in the controller's order. A null element
        /// in the result would throw inside the translator.
        /// </summary>
        public List<SpecTypeSO> GetManySpecType(List<int> id)
        {
            List<SpecTypeSO> _objSO = new List<SpecTypeSO>();
            try
            {
                List<SpecType> _objBE = new SpecTypeDataController().GetMany(id);
                foreach (SpecType _objMemberBE in _objBE)
                {
                    SpecTypeSO _obj = new SpecTypeSO();
                    TranslateSpecTypeBusinessEntityToServiceObject(_objMemberBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// An empty result gives an empty list. The list is never null.
        /// </summary>
        public List<SpecTypeSO> GetAllSpecType()
        {
            List<SpecTypeSO> _objSO = new List<SpecTypeSO>();
            try
            {
                List<SpecType> _objBE = new SpecTypeDataController().GetAll();
                foreach (SpecType _objMemberBE in _objBE)
                {
                    SpecTypeSO _obj = new SpecTypeSO();
                    TranslateSpecTypeBusinessEntityToServiceObject(_objMemberBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Passes the parameter unchanged to the controller's SpecTypeSearch.
        /// </summary>
        public List<SpecTypeSO> SpecTypeSearch(WCFSearchParameter parameter)
        {
            List<SpecTypeSO> _objSO = new List<SpecTypeSO>();
            try
            {
                List<SpecType> _objBE = new SpecTypeDataController().SpecTypeSearch(parameter);
                foreach (SpecType _objMemberBE in _objBE)
                {
                    SpecTypeSO _obj = new SpecTypeSO();
                    TranslateSpecTypeBusinessEntityToServiceObject(_objMemberBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Translates every input into a new entity before making one InsertMany call. The returned
        /// SOs are new objects built from the controller's result, and the input list stays
        /// unchanged.
        /// </summary>
        public List<SpecTypeSO> InsertManySpecTypes(List<SpecTypeSO> specTypes)
        {
            List<SpecTypeSO> _objSO = new List<SpecTypeSO>();
            try
            {
                List<SpecType> _objBE = new List<SpecType>();
                foreach (SpecTypeSO _objSOMember in specTypes)
                {
                    SpecType _obj = new SpecType();
                    TranslateSpecTypeServiceObjectToBusinessEntity(_objSOMember, ref _obj);
                    _objBE.Add(_obj);
                }
                List<SpecType> _objBEResult = new SpecTypeDataController().InsertMany(_objBE);
                foreach (SpecType _objResultBE in _objBEResult)
                {
                    SpecTypeSO _obj = new SpecTypeSO();
                    TranslateSpecTypeBusinessEntityToServiceObject(_objResultBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Copies ten properties without checking either argument for null. The ref parameter is
        /// only mutated, never reassigned.
        /// </summary>
        private void TranslateSpecTypeBusinessEntityToServiceObject(SpecType _objBE, ref SpecTypeSO _objSO)
        {
            _objSO.SpecTypeID = _objBE.SpecTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.SpecTypeName = _objBE.SpecTypeName;
            _objSO.SpecTypeDescription = _objBE.SpecTypeDescription;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }
        /// <summary>
        /// Mirrors the BE-to-SO copy. Any new SpecType property must be added to both translators
        /// to survive a round trip.
        /// </summary>
        private void TranslateSpecTypeServiceObjectToBusinessEntity(SpecTypeSO _objSO, ref SpecType _objBE)
        {
            _objBE.SpecTypeID = _objSO.SpecTypeID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.WorkTypeID = _objSO.WorkTypeID;
            _objBE.SpecTypeName = _objSO.SpecTypeName;
            _objBE.SpecTypeDescription = _objSO.SpecTypeDescription;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }
    }
}
