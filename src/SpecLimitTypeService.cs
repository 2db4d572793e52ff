/*
 * Exposes create, read, update, delete and search operations for spec limit type records by
 * handing each call to a new SpecLimitTypeDataController and converting between SpecLimitTypeSO
 * and SpecLimitType with the two private translators at the end. Reads go from controller to
 * entity to service object, and writes go the other way. The class holds no fields, so calls share
 * no state and need no particular order. Every public method logs any exception through BVLogger
 * and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SpecLimitTypeService
    {
        /// <summary>
        /// Returns a SpecLimitTypeSO filled from the entity the controller returns for id. The
        /// result object is created before the lookup, and the translator skips a null entity, so
        /// if GetOne yields null the caller receives a SpecLimitTypeSO with default property values
        /// rather than null.
        /// </summary>
        public SpecLimitTypeSO GetSpecLimitTypeBySpecLimitTypeID(int id)
        {
            SpecLimitTypeSO _objSO = new SpecLimitTypeSO();
            try
            {
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                SpecLimitType _objBE = _objDC.GetOne(id);
                TranslateSpecLimitTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception i_Exception)
            {
                // The bare throw rethrows the same exception, so the caller keeps the original
                // error and stack trace after it has been logged.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Converts each entity from GetMany into a new SpecLimitTypeSO, in the order the
        /// controller returns them. If GetMany returned a null list, the foreach would throw, and
        /// that error is logged and rethrown like any other.
        /// </summary>
        public List<SpecLimitTypeSO> GetManySpecLimitType(List<int> id)
        {
            List<SpecLimitTypeSO> _objSO = new List<SpecLimitTypeSO>();
            try
            {
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                List<SpecLimitType> _objBE = _objDC.GetMany(id);
                foreach (var item in _objBE)
                {
                    SpecLimitTypeSO _tempobj = new SpecLimitTypeSO();
                    TranslateSpecLimitTypeBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Uses the same conversion loop as GetManySpecLimitType on every record that GetAll
        /// returns.
        /// </summary>
        public List<SpecLimitTypeSO> GetAllSpecLimitType()
        {
            List<SpecLimitTypeSO> _objSO = new List<SpecLimitTypeSO>();
            try
            {
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                List<SpecLimitType> _objBE = _objDC.GetAll();
                foreach (var item in _objBE)
                {
                    SpecLimitTypeSO _tempobj = new SpecLimitTypeSO();
                    TranslateSpecLimitTypeBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Packs the spec ids into one XML string with HelperMethods.XMLStringBuilder, passing
        /// "SpecLimitType" and "ID" as the names it is given. That string goes to GetManyByIDs
        /// together with the SpecLimitTypeGetMany.BySpecID selector.
        /// </summary>
        public List<SpecLimitTypeSO> GetManySpecLimitTypeBySpecID(List<string> specIDs)
        {
            List<SpecLimitTypeSO> _objSO = new List<SpecLimitTypeSO>();
            try
            {
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                string xmlString = HelperMethods.XMLStringBuilder("SpecLimitType", "ID", specIDs);
                List<SpecLimitType> _objBE = _objDC.GetManyByIDs(xmlString, SpecLimitTypeGetMany.BySpecID);
                foreach (var item in _objBE)
                {
                    SpecLimitTypeSO _tempobj = new SpecLimitTypeSO();
                    TranslateSpecLimitTypeBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Inserts one record and copies back onto the caller's own object only CreatedBy,
        /// CreatedOn and SpecLimitTypeID from the entity that InsertOne returns. The same instance
        /// that was passed in is returned, so any other value the controller sets on the entity is
        /// not copied back.
        /// </summary>
        public SpecLimitTypeSO InsertSpecLimitType(SpecLimitTypeSO SpecLimitType)
        {
            try
            {
                SpecLimitType _obj = new SpecLimitType();
                TranslateSpecLimitTypeServiceObjectToBusinessEntity(SpecLimitType, ref _obj);

                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                // The returned entity replaces _obj, so the copy-back below reads from the
                // controller's result and not from the translated input.
                _obj = _objDC.InsertOne(_obj);

                SpecLimitType.CreatedBy = _obj.CreatedBy; 
                SpecLimitType.CreatedOn = _obj.CreatedOn; 
                SpecLimitType.SpecLimitTypeID = _obj.SpecLimitTypeID;
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return SpecLimitType;
        }

        /// <summary>
        /// Unlike InsertSpecLimitType, this leaves the inputs untouched: each entity that
        /// InsertMany returns becomes a new SpecLimitTypeSO, and those new objects form the result.
        /// All items are translated before the controller is called. A null input list makes the
        /// first foreach throw, while an empty one still reaches InsertMany.
        /// </summary>
        public List<SpecLimitTypeSO> InsertManySpecLimitType(List<SpecLimitTypeSO> SpecLimitType)
        {
            List<SpecLimitTypeSO> _objResultSO = new List<SpecLimitTypeSO>();
            try
            {
                List<SpecLimitType> _objList = new List<SpecLimitType>();
                foreach (var item in SpecLimitType)
                {
                    SpecLimitType _obj = new SpecLimitType();
                    TranslateSpecLimitTypeServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                List<SpecLimitType> _objBE = _objDC.InsertMany(_objList);
                foreach (var item in _objBE)
                {
                    SpecLimitTypeSO _tempobj = new SpecLimitTypeSO();
                    TranslateSpecLimitTypeBusinessEntityToServiceObject(item, ref _tempobj);
                    _objResultSO.Add(_tempobj);
                }

            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
            return _objResultSO;
        }

        /// <summary>
        /// Copies every mapped property, including RCount and the created and updated audit fields,
        /// to the entity given to UpdateOne. Nothing here sets or checks those values, so the
        /// controller receives them exactly as the caller supplied them.
        /// </summary>
        public void UpdateSpecLimitType(SpecLimitTypeSO SpecLimitType)
        {
            try
            {
                SpecLimitType _obj = new SpecLimitType();
                TranslateSpecLimitTypeServiceObjectToBusinessEntity(SpecLimitType, ref _obj);

                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                _objDC.UpdateOne(_obj);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list first and then makes a single UpdateMany call, not one call
        /// per item.
        /// </summary>
        public void UpdateManySpecLimitType(List<SpecLimitTypeSO> SpecLimitType)
        {
            try
            {
                List<SpecLimitType> _objList = new List<SpecLimitType>();
                foreach (var item in SpecLimitType)
                {
                    SpecLimitType _obj = new SpecLimitType();
                    TranslateSpecLimitTypeServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                _objDC.UpdateMany(_objList);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Passes DeleteOne the fully translated entity, not just its id.
        /// </summary>
        public void DeleteSpecLimitType(SpecLimitTypeSO SpecLimitType)
        {
            try
            {
                SpecLimitType _obj = new SpecLimitType();
                TranslateSpecLimitTypeServiceObjectToBusinessEntity(SpecLimitType, ref _obj);

                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                _objDC.DeleteOne(_obj);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Translates every item and then hands the list to one DeleteMany call.
        /// </summary>
        public void DeleteManySpecLimitType(List<SpecLimitTypeSO> SpecLimitType)
        {
            try
            {
                List<SpecLimitType> _objList = new List<SpecLimitType>();
                foreach (var item in SpecLimitType)
                {
                    SpecLimitType _obj = new SpecLimitType();
                    TranslateSpecLimitTypeServiceObjectToBusinessEntity(item, ref _obj);
                    _objList.Add(_obj);
                }
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                _objDC.DeleteMany(_objList);
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter through unchanged and converts each result. The list is
        /// created and returned inside the try, so the method either returns the converted list or
        /// logs the error and rethrows it.
        /// </summary>
        public List<SpecLimitTypeSO> SpecLimitTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecLimitTypeSO> _objSO = new List<SpecLimitTypeSO>();
                SpecLimitTypeDataController _objDC = new SpecLimitTypeDataController();
                List<SpecLimitType> _objBE = _objDC.Search(parameter);
                foreach (var item in _objBE)
                {
                    SpecLimitTypeSO _tempobj = new SpecLimitTypeSO();
                    TranslateSpecLimitTypeBusinessEntityToServiceObject(item, ref _tempobj);
                    _objSO.Add(_tempobj);
                }
                return _objSO;
            }
            catch (Exception i_Exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", i_Exception);
                throw;
            }
        }

        /// <summary>
        /// Copies each property of the entity onto the given SpecLimitTypeSO in place. If either
        /// argument is null, nothing is copied and no error is raised. A property added to both
        /// types needs a line here and one in the reverse translator, or its value silently drops
        /// out on reads or on writes.
        /// </summary>
        private void TranslateSpecLimitTypeBusinessEntityToServiceObject(SpecLimitType _objBE, ref SpecLimitTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecLimitTypeID = _objBE.SpecLimitTypeID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.LimitTypeID = _objBE.LimitTypeID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.Comment = _objBE.Comment;
                _objSO.Condition = _objBE.Condition;
                _objSO.ConditionAlias = _objBE.ConditionAlias;
                _objSO.ConditionColour = _objBE.ConditionColour;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy; 
                _objSO.CreatedOn = _objBE.CreatedOn; 
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy; 
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn; 
            }
        }
        /// <summary>
        /// Works the other way with the same null guard, filling an existing SpecLimitType from a
        /// SpecLimitTypeSO, audit fields included. Every write path in this class uses it.
        /// </summary>
        private void TranslateSpecLimitTypeServiceObjectToBusinessEntity(SpecLimitTypeSO _objSO, ref SpecLimitType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecLimitTypeID = _objSO.SpecLimitTypeID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.LimitTypeID = _objSO.LimitTypeID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.Comment = _objSO.Comment;
                _objBE.Condition = _objSO.Condition;
                _objBE.ConditionAlias = _objSO.ConditionAlias;
                _objBE.ConditionColour = _objSO.ConditionColour;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy; 
                _objBE.CreatedOn = _objSO.CreatedOn; 
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy; 
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn; 
            }
        }
    }
}
