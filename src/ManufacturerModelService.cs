using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using SO = BraveNor.LIMS.ServiceObjects;
using logger = BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    /// <summary>
    /// Provides the Service methods for the ManufacturerModel Service Objects
    /// </summary>
    public class ManufacturerModelService
    {
        #region Query Operations

        /// <summary>
        /// This method returns the ManufacturerModel Service Object based on the ManufacturerModel Id
        /// </summary>
        /// <param name="id">The ManufacturerModel Id</param>
        /// <returns>Returns the ManufacturerModel ServiceObject</returns>
        public SO.ManufacturerModelSO GetManufacturerModelByManufacturerModelID(int id)
        {
            // The result object is created before the lookup, so if GetOne returns null the
            // translator leaves it untouched and the caller receives an empty service object with
            // default field values rather than null.
            SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();

            // Every failure is logged with a fixed class label and then rethrown with "throw;",
            // which keeps the original stack trace; the caller always sees the exception, never a
            // partial result.
            try
            {
                // Get the ManufacturerModel Business Entity
                ManufacturerModel _objBE = new BusinessLogic.ManufacturerModelDataController().GetOne(id);

                // Translate to Service Object
                this.TranslateManufacturerModelBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The message text is the same in every method of this class, so the log entry
                // identifies the class but not which operation failed; the exception itself
                // carries that detail.
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// This method returns the list of ManufacturerModel Service Objects based on the ManufacturerModel Id
        /// </summary>
        /// <param name="id">The ManufacturerModel Id list</param>
        /// <returns>Returns the list of ManufacturerModel ServiceObject</returns>
        public List<SO.ManufacturerModelSO> GetManyManufacturerModel(List<int> id)
        {
            // The list is created up front so that an empty result from GetMany yields an empty
            // list, never null.
            List<SO.ManufacturerModelSO> _objListSO = new List<SO.ManufacturerModelSO>();

            // A null id list is passed straight to the data controller; whatever it does with null
            // or with duplicate ids decides the outcome, as nothing is filtered here.
            try
            {

                //Get the collection of Business Entities
                List<ManufacturerModel> _objBEList = new BusinessLogic.ManufacturerModelDataController().GetMany(id);

                // Iterate thru Business entity collection
                foreach (ManufacturerModel _ManufacturerModelBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();

                    // Translate to Service Object
                    this.TranslateManufacturerModelBusinessEntityToServiceObject(_ManufacturerModelBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// This method returns the list of ManufacturerModel Service Objects
        /// </summary>
        /// <returns>Returns the list of ManufacturerModel ServiceObject</returns>
        public List<SO.ManufacturerModelSO> GetAllManufacturerModel()
        {
            // An empty table gives an empty list; each entity is translated into a fresh service
            // object so no two results share an instance.
            List<SO.ManufacturerModelSO> _objListSO = new List<SO.ManufacturerModelSO>();

            try
            {
                //Get the collection of Business Entities
                List<ManufacturerModel> _objBEList = new BusinessLogic.ManufacturerModelDataController().GetAll();

                // Iterate thru Business entity collection
                foreach (ManufacturerModel _ManufacturerModelBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();

                    // Translate to Service Object
                    this.TranslateManufacturerModelBusinessEntityToServiceObject(_ManufacturerModelBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        #endregion Query Operations

        #region Insert/Update/Delete Operations
        /// <summary>
        /// This method inserts the ManufacturerModel Object into the database and returns the ManufacturerModel ServiceObject
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel Service Object</param>
        /// <returns>Returns the inserted ManufacturerModel ServiceObject</returns>
        public SO.ManufacturerModelSO InsertManufacturerModel(SO.ManufacturerModelSO ManufacturerModel)
        {
            // Only CreatedBy, CreatedOn and ManufacturerModelID are copied back from the inserted
            // entity; every other field of the returned object is the caller's own input, so
            // values the data layer may have changed are not reflected.
            try
            {
                // Instantiate the Business Entity
                ManufacturerModel _objBE = new ManufacturerModel();

                // Translate to Business Entity
                this.TranslateManufacturerModelServiceObjectToBusinessEntity(ManufacturerModel, ref _objBE);

                // Insert the object and get the inserted object
                ManufacturerModel _objInsertedBE = new BusinessLogic.ManufacturerModelDataController().InsertOne(_objBE);

                // Transfer the params values to initiailze the return object
                ManufacturerModel.CreatedBy = _objInsertedBE.CreatedBy;
                // These copies run only after InsertOne returns, so on failure the caller's object
                // is left without an id or creation stamp.
                ManufacturerModel.CreatedOn = _objInsertedBE.CreatedOn;
                // The caller's object is modified in place and also returned, so the caller and
                // the result refer to the same instance.
                ManufacturerModel.ManufacturerModelID = _objInsertedBE.ManufacturerModelID;
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ManufacturerModel;
        }

        /// <summary>
        /// This method inserts the ManufacturerModel list into the database and returns the inserted records as the ManufacturerModel ServiceObject list
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel ServiceObject list</param>
        /// <returns>Returns the inserted ManufacturerModel ServiceObject list</returns>
        public List<SO.ManufacturerModelSO> InsertManyManufacturerModel(List<SO.ManufacturerModelSO> ManufacturerModel)
        {
            // Unlike the single insert, this returns new service objects built from the inserted
            // entities, so the caller's list items are not updated and the result order follows
            // what InsertMany returns.
            List<SO.ManufacturerModelSO> _objListSO = new List<SO.ManufacturerModelSO>();

            try
            {
                // Instantiate the Business Entity collection
                List<ManufacturerModel> _objBEList = new List<ManufacturerModel>();

                // Translate to Business Entity
                foreach (SO.ManufacturerModelSO _ManufacturerModelSO in ManufacturerModel)
                {
                    // Instantiate the Business Entity
                    ManufacturerModel _objBE = new ManufacturerModel();

                    // Translate to Business Entity
                    this.TranslateManufacturerModelServiceObjectToBusinessEntity(_ManufacturerModelSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Insert the collection
                List<ManufacturerModel> _objInsertedBEList = new BusinessLogic.ManufacturerModelDataController().InsertMany(_objBEList);

                // Translate to Service Object Collection
                foreach (ManufacturerModel _ManufacturerModelBE in _objInsertedBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();

                    // Translate to Service Object
                    this.TranslateManufacturerModelBusinessEntityToServiceObject(_ManufacturerModelBE, ref _objSO);

                    // Add to the collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// This method updates the ManufacturerModel Object in the database 
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel Service Object</param>
        public void UpdateManufacturerModel(SO.ManufacturerModelSO ManufacturerModel)
        {
            // The number of rows updated is assigned but never checked, so an update that matches
            // no row completes without an error.
            try
            {
                // Instantiate the Business Entity
                ManufacturerModel _objBE = new ManufacturerModel();

                // Translate to Business Entity
                this.TranslateManufacturerModelServiceObjectToBusinessEntity(ManufacturerModel, ref _objBE);

                // Update the object and get number of objects updated
                int i = new BusinessLogic.ManufacturerModelDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method updates the ManufacturerModel list in the database 
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel ServiceObject list</param>
        public void UpdateManyManufacturerModel(List<SO.ManufacturerModelSO> ManufacturerModel)
        {
            // A null list throws in the foreach and is logged and rethrown; an empty list is still
            // passed on to UpdateMany.
            try
            {
                // Instantiate the Business Entity collection
                List<ManufacturerModel> _objBEList = new List<ManufacturerModel>();

                // Translate to Business Entity
                foreach (SO.ManufacturerModelSO _ManufacturerModelSO in ManufacturerModel)
                {
                    // Instantiate the Business Entity
                    ManufacturerModel _objBE = new ManufacturerModel();

                    // Translate to Business Entity
                    this.TranslateManufacturerModelServiceObjectToBusinessEntity(_ManufacturerModelSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Update the collection and get # rows updated
                int i = new BusinessLogic.ManufacturerModelDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will delete the ManufacturerModel from the database
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel Service Object</param>
        public void DeleteManufacturerModel(SO.ManufacturerModelSO ManufacturerModel)
        {
            // The whole service object is translated even though a delete may only need the id;
            // the row count returned by DeleteOne is ignored, so deleting a missing record does
            // not raise an error here.
            try
            {
                // Instantiate the Business Entity
                ManufacturerModel _objBE = new ManufacturerModel();

                // Translate to Business Entity
                this.TranslateManufacturerModelServiceObjectToBusinessEntity(ManufacturerModel, ref _objBE);

                // Delete the object and get number of objects deleted
                int i = new BusinessLogic.ManufacturerModelDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will delete multiple ManufacturerModels in the database 
        /// </summary>
        /// <param name="ManufacturerModel">The ManufacturerModel Service Object list</param>
        public void DeleteManyManufacturerModel(List<SO.ManufacturerModelSO> ManufacturerModel)
        {
            // Each item becomes its own entity and the whole batch is deleted in one DeleteMany
            // call; the deleted row count is not checked.
            try
            {
                // Instantiate the Business Entity collection
                List<ManufacturerModel> _objBEList = new List<ManufacturerModel>();

                // Translate to Business Entity
                foreach (SO.ManufacturerModelSO _ManufacturerModelSO in ManufacturerModel)
                {
                    // Instantiate the Business Entity
                    ManufacturerModel _objBE = new ManufacturerModel();

                    // Translate to Business Entity
                    this.TranslateManufacturerModelServiceObjectToBusinessEntity(_ManufacturerModelSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Delete the collection and get # rows deleted
                int i = new BusinessLogic.ManufacturerModelDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Insert/Update/Delete Operations

        #region Search Operation
        /// <summary>
        /// Method to search ManufacturerModel
        /// </summary>
        /// <param name="parameter">Search parameter object from service object</param>
        /// <returns>List of ManufacturerModels</returns>
        public List<SO.ManufacturerModelSO> ManufacturerModelSearch(SO.WCFSearchParameter parameter)
        {
            // The result list is built inside the try, unlike the other queries, but the effect is
            // the same: an empty search gives an empty list.
            try
            {
                List<SO.ManufacturerModelSO> _objListSO = new List<SO.ManufacturerModelSO>();

                //Get the collection of Business Entities
                List<ManufacturerModel> _objBEList = new BusinessLogic.ManufacturerModelDataController().Search(parameter);

                // Iterate thru Business entity collection
                foreach (ManufacturerModel _ManufacturerModelBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();

                    // Translate to Service Object
                    this.TranslateManufacturerModelBusinessEntityToServiceObject(_ManufacturerModelBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerModelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region XML Process Operation

        /// <summary>
        /// Method to process the ManufacturerModel xml using SP
        /// </summary>
        /// <param name="items">List of ManufacturerModels to be inserted</param>
        /// <returns>List of inserted ManufacturerModels</returns>
        public List<SO.ManufacturerModelSO> ProcessManyManufacturerModelXML(List<SO.ManufacturerModelSO> items)
        {
            // The returned list comes from what ProcessManyManufacturerModelXML returns, not from
            // the input, so its length and order can differ from items.
            List<SO.ManufacturerModelSO> _objListSO = new List<SO.ManufacturerModelSO>();

            try
            {

                // Instantiate the Business Entity collection
                List<ManufacturerModel> _objBEList = new List<ManufacturerModel>();

                // Translate to Business Entity
                foreach (SO.ManufacturerModelSO item in items)
                {
                    // Instantiate the Business Entity
                    ManufacturerModel _objBE = new ManufacturerModel();

                    // Translate to Business Entity
                    this.TranslateManufacturerModelServiceObjectToBusinessEntity(item, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // call to process many manufacturer model xml
                List<ManufacturerModel> _objInsertedBEList = new BusinessLogic.ManufacturerModelDataController().ProcessManyManufacturerModelXML(_objBEList);

                // Translate to Service objects
                foreach (ManufacturerModel labsheetBE in _objInsertedBEList)
                {
                    SO.ManufacturerModelSO _objSO = new SO.ManufacturerModelSO();
                    this.TranslateManufacturerModelBusinessEntityToServiceObject(labsheetBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {

                // This log message names a different service class, so errors from this method are
                // logged under that label rather than ManufacturerModelService.
                logger.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
            return _objListSO;
        }


        #endregion

        #region Translator Operations

        /// <summary>
        /// Method to translate ManufacturerModel Business Object to ManufacturerModel Service object
        /// </summary>
        /// <param name="_objBE">Source ManufacturerModel Business entity object</param>
        /// <param name="_objSO">Target ManufacturerModel Service service object</param>
        private void TranslateManufacturerModelBusinessEntityToServiceObject(ManufacturerModel _objBE,
                                                   ref SO.ManufacturerModelSO _objSO)
        {
            // If either side is null the copy is skipped silently; the target keeps its previous
            // values, which for a new object are the defaults.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied with the record fields; it travels in both directions along
                // with the data fields.
                _objSO.RCount = _objBE.RCount;
                _objSO.ManufacturerModelID = _objBE.ManufacturerModelID;
                _objSO.ManufacturerID = _objBE.ManufacturerID;
                _objSO.ModelName = _objBE.ModelName;
                _objSO.ModelDescription = _objBE.ModelDescription;
                _objSO.SerialNo = _objBE.SerialNo;
                _objSO.IsComponent = _objBE.IsComponent;
                _objSO.UnitTypeID = _objBE.UnitTypeID;
                _objSO.Unit = _objBE.Unit;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Method to translate ManufacturerModel Service Object to ManufacturerModel Business object
        /// </summary>
        /// <param name="_objSO">Source ManufacturerModel Service service object</param>
        /// <param name="_objBE">Target ManufacturerModel Business entity object</param>
        private void TranslateManufacturerModelServiceObjectToBusinessEntity(SO.ManufacturerModelSO _objSO,
                                                   ref ManufacturerModel _objBE)
        {
            // The same null rule applies here: a null service object produces a default entity,
            // which is still passed on to the data controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ManufacturerModelID = _objSO.ManufacturerModelID;
                _objBE.ManufacturerID = _objSO.ManufacturerID;
                _objBE.ModelName = _objSO.ModelName;
                _objBE.ModelDescription = _objSO.ModelDescription;
                _objBE.SerialNo = _objSO.SerialNo;
                _objBE.IsComponent = _objSO.IsComponent;
                _objBE.UnitTypeID = _objSO.UnitTypeID;
                _objBE.Unit = _objSO.Unit;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                // The creation and update stamps are taken from the caller's object, so whatever
                // the client sends reaches the data layer unchanged.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion TranslatorOperations

    }
}
