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
    /// Provides the Service methods for the Manufacturer Service Objects
    /// </summary>
    public class ManufacturerService
    {
        #region Query Operations

        /// <summary>
        /// This method returns the Manufacturer Service Object based on the Manufacturer Id
        /// </summary>
        /// <param name="id">The Manufacturer Id</param>
        /// <returns>Returns the Manufacturer ServiceObject</returns>
        public SO.ManufacturerSO GetManufacturerByManufacturerID(int id)
        {
            // The result object is created before the lookup, so a null from GetOne gives the
            // caller an empty ManufacturerSO with default values rather than null.
            SO.ManufacturerSO _objSO = new SO.ManufacturerSO();

            // Any failure is logged and rethrown with "throw;", which keeps the original stack
            // trace; no partial result is returned.
            try
            {
                // Get the Manufacturer Business Entity
                Manufacturer _objBE = new BusinessLogic.ManufacturerDataController().GetOne(id);

                // Translate to Service Object
                this.TranslateManufacturerBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The message text is the same for every method in this class, so the log names
                // the class but not the failing operation.
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// This method returns the list of Manufacturer Service Objects based on the Manufacturer Id
        /// </summary>
        /// <param name="id">The Manufacturer Id list</param>
        /// <returns>Returns the list of Manufacturer ServiceObject</returns>
        public List<SO.ManufacturerSO> GetManyManufacturer(List<int> id)
        {
            // Created before the call so that no matches give an empty list rather than null; ids
            // are passed to GetMany as given, including duplicates or null.
            List<SO.ManufacturerSO> _objListSO = new List<SO.ManufacturerSO>();

            try
            {

                //Get the collection of Business Entities
                List<Manufacturer> _objBEList = new BusinessLogic.ManufacturerDataController().GetMany(id);

                // Iterate thru Business entity collection
                foreach (Manufacturer _ManufacturerBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerSO _objSO = new SO.ManufacturerSO();

                    // Translate to Service Object
                    this.TranslateManufacturerBusinessEntityToServiceObject(_ManufacturerBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// This method returns the list of Manufacturer Service Objects
        /// </summary>
        /// <returns>Returns the list of Manufacturer ServiceObject</returns>
        public List<SO.ManufacturerSO> GetAllManufacturer()
        {
            // Each entity gets a fresh service object, so no two results share an instance.
            List<SO.ManufacturerSO> _objListSO = new List<SO.ManufacturerSO>();

            try
            {
                //Get the collection of Business Entities
                List<Manufacturer> _objBEList = new BusinessLogic.ManufacturerDataController().GetAll();

                // Iterate thru Business entity collection
                foreach (Manufacturer _ManufacturerBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerSO _objSO = new SO.ManufacturerSO();

                    // Translate to Service Object
                    this.TranslateManufacturerBusinessEntityToServiceObject(_ManufacturerBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        #endregion Query Operations

        #region Insert/Update/Delete Operations
        /// <summary>
        /// This method inserts the Manufacturer Object into the database and returns the Manufacturer ServiceObject
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer Service Object</param>
        /// <returns>Returns the inserted Manufacturer ServiceObject</returns>
        public SO.ManufacturerSO InsertManufacturer(SO.ManufacturerSO Manufacturer)
        {
            // Only CreatedBy, CreatedOn and ManufacturerID are copied back; other fields of the
            // returned object stay as the caller sent them, even if the data layer changed them.
            try
            {
                // Instantiate the Business Entity
                Manufacturer _objBE = new Manufacturer();

                // Translate to Business Entity
                this.TranslateManufacturerServiceObjectToBusinessEntity(Manufacturer, ref _objBE);

                // Insert the object and get the inserted object
                Manufacturer _objInsertedBE = new BusinessLogic.ManufacturerDataController().InsertOne(_objBE);

                // Transfer the params values to initiailze the return object
                Manufacturer.CreatedBy = _objInsertedBE.CreatedBy;
                // These copies run only after InsertOne succeeds, so on failure the caller's
                // object gets no id or creation stamp.
                Manufacturer.CreatedOn = _objInsertedBE.CreatedOn;
                // The caller's object is modified in place and returned, so the input and the
                // result are the same instance.
                Manufacturer.ManufacturerID = _objInsertedBE.ManufacturerID;
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Manufacturer;
        }

        /// <summary>
        /// This method inserts the Manufacturer list into the database and returns the inserted records as the Manufacturer ServiceObject list
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer ServiceObject list</param>
        /// <returns>Returns the inserted Manufacturer ServiceObject list</returns>
        public List<SO.ManufacturerSO> InsertManyManufacturer(List<SO.ManufacturerSO> Manufacturer)
        {
            // The returned list holds new objects built from InsertMany's result; the caller's
            // items are not updated with their new ids.
            List<SO.ManufacturerSO> _objListSO = new List<SO.ManufacturerSO>();

            try
            {
                // Instantiate the Business Entity collection
                List<Manufacturer> _objBEList = new List<Manufacturer>();

                // Translate to Business Entity
                foreach (SO.ManufacturerSO _ManufacturerSO in Manufacturer)
                {
                    // Instantiate the Business Entity
                    Manufacturer _objBE = new Manufacturer();

                    // Translate to Business Entity
                    this.TranslateManufacturerServiceObjectToBusinessEntity(_ManufacturerSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Insert the collection
                List<Manufacturer> _objInsertedBEList = new BusinessLogic.ManufacturerDataController().InsertMany(_objBEList);

                // Translate to Service Object Collection
                foreach (Manufacturer _ManufacturerBE in _objInsertedBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerSO _objSO = new SO.ManufacturerSO();

                    // Translate to Service Object
                    this.TranslateManufacturerBusinessEntityToServiceObject(_ManufacturerBE, ref _objSO);

                    // Add to the collection
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// This method updates the Manufacturer Object in the database 
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer Service Object</param>
        public void UpdateManufacturer(SO.ManufacturerSO Manufacturer)
        {
            // The updated row count is ignored, so an update that matches no record finishes
            // without an error.
            try
            {
                // Instantiate the Business Entity
                Manufacturer _objBE = new Manufacturer();

                // Translate to Business Entity
                this.TranslateManufacturerServiceObjectToBusinessEntity(Manufacturer, ref _objBE);

                // Update the object and get number of objects updated
                int i = new BusinessLogic.ManufacturerDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method updates the Manufacturer list in the database 
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer ServiceObject list</param>
        public void UpdateManyManufacturer(List<SO.ManufacturerSO> Manufacturer)
        {
            // A null list throws in the foreach and is logged and rethrown; an empty list is still
            // passed to UpdateMany.
            try
            {
                // Instantiate the Business Entity collection
                List<Manufacturer> _objBEList = new List<Manufacturer>();

                // Translate to Business Entity
                foreach (SO.ManufacturerSO _ManufacturerSO in Manufacturer)
                {
                    // Instantiate the Business Entity
                    Manufacturer _objBE = new Manufacturer();

                    // Translate to Business Entity
                    this.TranslateManufacturerServiceObjectToBusinessEntity(_ManufacturerSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Update the collection and get # rows updated
                int i = new BusinessLogic.ManufacturerDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will delete the Manufacturer from the database
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer Service Object</param>
        public void DeleteManufacturer(SO.ManufacturerSO Manufacturer)
        {
            // The deleted row count is not checked, so deleting a record that does not exist
            // raises no error here.
            try
            {
                // Instantiate the Business Entity
                Manufacturer _objBE = new Manufacturer();

                // Translate to Business Entity
                this.TranslateManufacturerServiceObjectToBusinessEntity(Manufacturer, ref _objBE);

                // Delete the object and get number of objects deleted
                int i = new BusinessLogic.ManufacturerDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method will delete multiple Manufacturers in the database 
        /// </summary>
        /// <param name="Manufacturer">The Manufacturer Service Object list</param>
        public void DeleteManyManufacturer(List<SO.ManufacturerSO> Manufacturer)
        {
            // The batch is deleted in one DeleteMany call; a null item translates to a default
            // entity that is still included.
            try
            {
                // Instantiate the Business Entity collection
                List<Manufacturer> _objBEList = new List<Manufacturer>();

                // Translate to Business Entity
                foreach (SO.ManufacturerSO _ManufacturerSO in Manufacturer)
                {
                    // Instantiate the Business Entity
                    Manufacturer _objBE = new Manufacturer();

                    // Translate to Business Entity
                    this.TranslateManufacturerServiceObjectToBusinessEntity(_ManufacturerSO, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // Delete the collection and get # rows deleted
                int i = new BusinessLogic.ManufacturerDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Insert/Update/Delete Operations

        #region Search Operation
        /// <summary>
        /// Method to search Manufacturer
        /// </summary>
        /// <param name="parameter">Search parameter object from service object</param>
        /// <returns>List of Manufacturers</returns>
        public List<SO.ManufacturerSO> ManufacturerSearch(SO.WCFSearchParameter parameter)
        {
            // Building the list inside the try has the same result as in the other queries: an
            // empty search returns an empty list.
            try
            {
                List<SO.ManufacturerSO> _objListSO = new List<SO.ManufacturerSO>();

                //Get the collection of Business Entities
                List<Manufacturer> _objBEList = new BusinessLogic.ManufacturerDataController().Search(parameter);

                // Iterate thru Business entity collection
                foreach (Manufacturer _ManufacturerBE in _objBEList)
                {
                    // Instantiate the Service object
                    SO.ManufacturerSO _objSO = new SO.ManufacturerSO();

                    // Translate to Service Object
                    this.TranslateManufacturerBusinessEntityToServiceObject(_ManufacturerBE, ref _objSO);

                    // Add to the Service Object Collection
                    _objListSO.Add(_objSO);
                }

                return _objListSO;
            }
            catch (Exception ex)
            {
                logger.BVLogger.LogException("Error in OblavanServiceLibrary ManufacturerService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region XML Process Operation

        /// <summary>
        /// Method to process the Manufacturer xml using SP
        /// </summary>
        /// <param name="items">List of Manufacturers to be inserted</param>
        /// <returns>List of inserted Manufacturers</returns>
        public List<SO.ManufacturerSO> ProcessManyManufacturerXML(List<SO.ManufacturerSO> items)
        {
            // The result reflects what ProcessManyManufacturerXML returns, so its count and order
            // need not match items.
            List<SO.ManufacturerSO> _objListSO = new List<SO.ManufacturerSO>();

            try
            {

                // Instantiate the Business Entity collection
                List<Manufacturer> _objBEList = new List<Manufacturer>();

                // Translate to Business Entity
                foreach (SO.ManufacturerSO item in items)
                {
                    // Instantiate the Business Entity
                    Manufacturer _objBE = new Manufacturer();

                    // Translate to Business Entity
                    this.TranslateManufacturerServiceObjectToBusinessEntity(item, ref _objBE);

                    // Add to the collection
                    _objBEList.Add(_objBE);
                }

                // call to process many manufacturer xml
                List<Manufacturer> _objInsertedBEList = new BusinessLogic.ManufacturerDataController().ProcessManyManufacturerXML(_objBEList);

                // Translate to Service objects
                foreach (Manufacturer labsheetBE in _objInsertedBEList)
                {
                    SO.ManufacturerSO _objSO = new SO.ManufacturerSO();
                    this.TranslateManufacturerBusinessEntityToServiceObject(labsheetBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {

                // This log message names a different service class, so errors here are logged
                // under that label rather than ManufacturerService.
                logger.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
            return _objListSO;
        }


        #endregion

        #region Translator Operations

        /// <summary>
        /// Method to translate Manufacturer Business Object to Manufacturer Service object
        /// </summary>
        /// <param name="_objBE">Source Manufacturer Business entity object</param>
        /// <param name="_objSO">Target Manufacturer Service service object</param>
        private void TranslateManufacturerBusinessEntityToServiceObject(Manufacturer _objBE,
                                                   ref SO.ManufacturerSO _objSO)
        {
            // If either object is null nothing is copied and the target keeps its defaults,
            // without any error.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ManufacturerID = _objBE.ManufacturerID;
                _objSO.ManufacturerName = _objBE.ManufacturerName;
                _objSO.ManufacturerDescription = _objBE.ManufacturerDescription;
                _objSO.ManufacturerCode = _objBE.ManufacturerCode;
                _objSO.ManufacturerType = _objBE.ManufacturerType;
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
        /// Method to translate Manufacturer Service Object to Manufacturer Business object
        /// </summary>
        /// <param name="_objSO">Source Manufacturer Service service object</param>
        /// <param name="_objBE">Target Manufacturer Business entity object</param>
        private void TranslateManufacturerServiceObjectToBusinessEntity(SO.ManufacturerSO _objSO,
                                                   ref Manufacturer _objBE)
        {
            // A null service object leaves the entity at its defaults, and that default entity is
            // still sent on to the data controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ManufacturerID = _objSO.ManufacturerID;
                _objBE.ManufacturerName = _objSO.ManufacturerName;
                _objBE.ManufacturerDescription = _objSO.ManufacturerDescription;
                _objBE.ManufacturerCode = _objSO.ManufacturerCode;
                _objBE.ManufacturerType = _objSO.ManufacturerType;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                // The audit stamps come from the caller's object and reach the data layer as sent.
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
