using System;
using System.Collections.Generic;
using System.Linq;
using DAL = BraveNor.LIMS.DAL;
using DALBE = BraveNor.LIMS.DAL.BusinessEntities;
using DALBL = BraveNor.LIMS.DAL.BusinessLogic;
using SO = BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
	/// This service library is responsible for translations between ServiceObjects and BusinessEntities for the Widget entity and Data operations.
	/// BusinessLogic are called from this class in a typical cycle when needed. 
	/// The final object that is returned to the client/UI goes thru this class.
	/// </summary>
    public class WidgetService
    {
        #region Methods

        /// <summary>
        /// Operation to get the entity object if specified
        /// </summary>
        /// <param name="id">A value for WidgetID which is the Primary Key field.</param>
        /// <returns>A ServiceObjects.Widget with all properties filled.</returns>
        public SO.WidgetSO GetWidgetByWidgetID(int id)
        {
            SO.WidgetSO _oSO = new SO.WidgetSO();
            try
            {
                DALBE.Widget bizEntity = new DALBL.WidgetDataController().GetOne(id);
                TranslateWidgetBusinessEntityToServiceObject(bizEntity, ref _oSO);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Gets many entity object using Many keys
        /// </summary>
        /// <param name="id">A value for WidgetID which is the Primary Key field.</param>
        /// <returns>A ServiceObjects.Widget with all properties filled.</returns>
        public List<SO.WidgetSO> GetManyWidget(List<int> id)
        {
            List<SO.WidgetSO> _oSO = new List<SO.WidgetSO>();
            try
            {
                List<DALBE.Widget> bizEntityList = new DALBL.WidgetDataController().GetMany(id);
                foreach (DALBE.Widget bizEntity in bizEntityList)
                {
                    SO.WidgetSO objSO = new SO.WidgetSO();
                    TranslateWidgetBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Gets all entity object
        /// </summary>
        /// <param></param>
        /// <returns>A ServiceObjects.Widget with all properties filled.</returns>
        public List<SO.WidgetSO> GetAllWidget()
        {
            List<SO.WidgetSO> _oSO = new List<SO.WidgetSO>();
            try
            {
                List<DALBE.Widget> bizEntityList = new DALBL.WidgetDataController().GetAll();
                foreach (DALBE.Widget bizEntity in bizEntityList)
                {
                    SO.WidgetSO objSO = new SO.WidgetSO();
                    TranslateWidgetBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Insert the typical ServiceObject object in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.Widget">Typical ServiceObject object needed for insert operation</param>
        /// <returns>A ServiceObject of the number of rows affected by this operation.</returns>
        public SO.WidgetSO InsertWidget(SO.WidgetSO Widget)
        {
            try
            {
                DALBE.Widget bizEntity = new DALBE.Widget();
                TranslateWidgetServiceObjectToBusinessEntity(Widget, ref bizEntity);
                DALBE.Widget bizEntityInserted = new DALBL.WidgetDataController().InsertOne(bizEntity);
                Widget.CreatedBy = bizEntityInserted.CreatedBy;
                // Unlike the filter service, CreatedOn is assigned with no GetValueOrDefault. The
                // service object's CreatedOn type must therefore accept the entity's value
                // directly.
                Widget.CreatedOn = bizEntityInserted.CreatedOn;
                // The caller's WidgetID is overwritten with the key returned by InsertOne, and the
                // same object is then returned.
                Widget.WidgetID = bizEntityInserted.WidgetID;
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Widget;
        }

        /// <summary>
        /// Insert multiple records in one go
        /// </summary>
        /// <param name="ServiceObjects.Widget">List of Entity object needed for insert operation</param>
        /// <returns>A list of Entity of the number of rows affected by this operation.</returns>
        public List<SO.WidgetSO> InsertManyWidget(List<SO.WidgetSO> Widget)
        {
            List<SO.WidgetSO> _oSO = new List<SO.WidgetSO>();
            try
            {
                List<DALBE.Widget> bizEntities = new List<DALBE.Widget>();
                foreach (SO.WidgetSO objSO in Widget)
                {
                    DALBE.Widget bizEntity = new DALBE.Widget();
                    TranslateWidgetServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                // One InsertMany call covers the whole batch. Whether it is atomic is up to the
                // data controller.
                List<DALBE.Widget> bizEntityList = new DALBL.WidgetDataController().InsertMany(bizEntities);
                foreach (DALBE.Widget bizEntity in bizEntityList)
                {
                    SO.WidgetSO objSO = new SO.WidgetSO();
                    TranslateWidgetBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Updates the typical ServiceObject object in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.Widget">Typical ServiceObject object needed for update operation</param>
        public void UpdateWidget(SO.WidgetSO Widget)
        {
            try
            {
                DALBE.Widget bizEntity = new DALBE.Widget();
                TranslateWidgetServiceObjectToBusinessEntity(Widget, ref bizEntity);
                // Every field from the client is sent, including CreatedBy and CreatedOn. Nothing
                // is read from the stored row first.
                new DALBL.WidgetDataController().UpdateOne(bizEntity);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the multiple ServiceObject object for given lists of entities in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.Widget">List of the Entity object needed for update operation</param>
        public void UpdateManyWidget(List<SO.WidgetSO> Widget)
        {
            try
            {
                List<DALBE.Widget> bizEntities = new List<DALBE.Widget>();
                foreach (SO.WidgetSO objSO in Widget)
                {
                    DALBE.Widget bizEntity = new DALBE.Widget();
                    TranslateWidgetServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                new DALBL.WidgetDataController().UpdateMany(bizEntities);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the typical ServiceObject object from underlying database.
        /// </summary>
        /// <param name="ServiceObjects.Widget">Typical ServiceObject object needed for delete operations</param>
        public void DeleteWidget(SO.WidgetSO Widget)
        {
            try
            {
                DALBE.Widget bizEntity = new DALBE.Widget();
                TranslateWidgetServiceObjectToBusinessEntity(Widget, ref bizEntity);
                new DALBL.WidgetDataController().DeleteOne(bizEntity);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the multiple ServiceObject object for given lists of entities from underlying database.
        /// </summary>
        /// <param name="ServiceObjects.Widget">List of the Entity object needed for delete operations</param>
        public void DeleteManyWidget(List<SO.WidgetSO> Widget)
        {
            try
            {
                List<DALBE.Widget> bizEntities = new List<DALBE.Widget>();
                foreach (SO.WidgetSO objSO in Widget)
                {
                    DALBE.Widget bizEntity = new DALBE.Widget();
                    TranslateWidgetServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                new DALBL.WidgetDataController().DeleteMany(bizEntities);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is useful for searching based on multiple values for same column. Example: The user cliks on radio button and
        /// disables and enables the search column. This is useful for autocompletes fields.
        /// </summary>
        /// <param name="parameters">Search Parameters should be passed</param>
        /// <returns>A list of service objects that satisfy the specified search conditions</returns>
        public List<SO.WidgetSO> WidgetSearch(SO.WCFSearchParameter parameters)
        {
            try
            {
                List<SO.WidgetSO> _oSO = new List<SO.WidgetSO>();
                List<DALBE.Widget> bizEntities = new DALBL.WidgetDataController().Search(parameters);
                foreach (DALBE.Widget bizEntity in bizEntities)
                {
                    SO.WidgetSO objSO = new SO.WidgetSO();
                    TranslateWidgetBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
                return _oSO;
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Loads every widget and attaches its access rights to each. This costs one call for the
        /// list plus one access lookup per widget.
        /// </summary>
        public List<SO.WidgetSO> GetAllWidgetsIncludingDetails()
        {
            List<SO.WidgetSO> _oSO = new List<SO.WidgetSO>();
            try
            {
                // This reuses GetAllWidget, which logs and rethrows its own failures. Such a
                // failure is logged again by the catch below.
                List<SO.WidgetSO> widgetList = this.GetAllWidget();
                // A single WidgetAccessService serves every widget in the loop.
                var widgetAccessService = new WidgetAccessService();                
                foreach (SO.WidgetSO item in widgetList)
                {
                    // WidgetAccesses is set on the same objects that GetAllWidget built. The
                    // returned list holds those instances in the same order.
                    item.WidgetAccesses = widgetAccessService.GetWidgetAccessesByWidgetID(item.WidgetID);
                    _oSO.Add(item);
                }
                
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }
        #endregion

        #region Tranlation Methods
        /// <summary>
        /// This method simply translates the business entity to service object
        /// </summary>
        /// <param name="ServiceObject.Widget"></param>
        /// <param name="DAL.BusinessEntities.Widget"></param>
        private void TranslateWidgetBusinessEntityToServiceObject(DALBE.Widget _objBE, ref SO.WidgetSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.WidgetID = _objBE.WidgetID;
            _objSO.WidgetName = _objBE.WidgetName;
            _objSO.WidgetDescription = _objBE.WidgetDescription;
            _objSO.WidgetViewName = _objBE.WidgetViewName;
            _objSO.WidgetWidth = _objBE.WidgetWidth;
            _objSO.WidgetTypeID = _objBE.WidgetTypeID;
            _objSO.ParentWidgetID = _objBE.ParentWidgetID;
            _objSO.ShowParentWidget = _objBE.ShowParentWidget;
            // Flags is copied unchanged in both directions. Its meaning is set outside this class.
            _objSO.Flags = _objBE.Flags;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// This method simply translates the service object to business entity
        /// </summary>
        /// <param name="ServiceObject.Widget"></param>
        /// <param name="DAL.BusinessEntities.Widget"></param>
        private void TranslateWidgetServiceObjectToBusinessEntity(SO.WidgetSO _objSO, ref DALBE.Widget _objBE)
        {
            // A null RCount from the client is stored as 0.
            _objBE.RCount = (_objSO.RCount ?? 0);
            _objBE.WidgetID = _objSO.WidgetID;
            _objBE.WidgetName = _objSO.WidgetName;
            _objBE.WidgetDescription = _objSO.WidgetDescription;
            _objBE.WidgetViewName = _objSO.WidgetViewName;
            _objBE.WidgetWidth = _objSO.WidgetWidth;
            _objBE.WidgetTypeID = _objSO.WidgetTypeID;
            // ParentWidgetID is passed through as it is. No check is made here that the parent
            // exists or that widgets do not form a cycle.
            _objBE.ParentWidgetID = _objSO.ParentWidgetID;
            _objBE.ShowParentWidget = _objSO.ShowParentWidget;
            _objBE.Flags = _objSO.Flags;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
        #endregion
    }
}
