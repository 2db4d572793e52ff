#region Namespaces
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
#endregion
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// HazardObjectService Class that fetch or save data to HazardObject 
    /// </summary>
    public class HazardObjectService
    {
        /// <summary>
        /// The ID here is Int32, while the grade service uses Int64. Callers must pass the width
        /// each service expects.
        /// </summary>
        public HazardObjectSO GetHazardObjectByHazardObjectID(Int32 id)
        {
            // The object is created up front, so a null entity from GetOne still yields an empty
            // HazardObjectSO rather than null.
            HazardObjectSO _objSO = new HazardObjectSO();
            try
            {
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                BusinessEntities.HazardObject _objBE = _objDataController.GetOne(id);
                TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                return _objSO;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // As in every method here, the exception is logged and then rethrown unchanged,
                // and the caller still receives the failure.
                throw;
            }
        }
        /// <summary>
        /// Returns a list of Object HazardObject extracted from DB using Data Access Layer based on the HazardObject references.
        /// </summary>
        public List<HazardObjectSO> GetManyHazardObject(List<Int32> id)
        {
            List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();
            try
            {
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                // The results follow the data controller's order, not the order of the IDs passed
                // in. A null list from GetMany is not guarded.
                List<BusinessEntities.HazardObject> _objBEList = _objDataController.GetMany(id);
                foreach (BusinessEntities.HazardObject _objBE in _objBEList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Returns a list of Object HazardObject extracted from DB using Data Access Layer
        /// </summary>
        public List<HazardObjectSO> GetAllHazardObject()
        {
            List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();
            try
            {
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                List<BusinessEntities.HazardObject> _objBEList = _objDataController.GetAll();
                foreach (BusinessEntities.HazardObject _objBE in _objBEList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Saves a new record to the system .
        /// <param name="HazardObject">The HazardObject information entered</param>
        /// <returns>Updated HazardObject </returns>
        public HazardObjectSO InsertHazardObject(HazardObjectSO HazardObject)
        {
            try
            {
                // The data controller is created inside the try block, so a failure in its
                // constructor is also logged.
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                //Create instance of BusinessEntity
                BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                //Call the Translate method
                TranslateHazardObjectServiceObjectToBusinessEntity(HazardObject, ref _objBE);
                //Call the InsertOne method of Data contoller
                _objBE = _objDataController.InsertOne(_objBE);
                //Update the service object from business entities
                HazardObject.CreatedBy = _objBE.CreatedBy;
                // Only the creation fields and the new HazardObjectID are written back to the
                // caller's object. Any other server-side change is not reflected.
                HazardObject.CreatedOn = _objBE.CreatedOn;
                HazardObject.HazardObjectID = _objBE.HazardObjectID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The method returns the same instance it was given. The caller's reference now holds
            // the generated ID.
            return HazardObject;

        }
        /// <summary>
        /// Saves a new record to the system .
        /// <param name="HazardObject">The HazardObject information entered</param>
        /// <returns>Updated HazardObject </returns>
        public List<HazardObjectSO> InsertManyHazardObject(List<HazardObjectSO> HazardObject)
        {
            // The batch insert builds fresh transfer objects from InsertMany's result. The input
            // objects are left without their new IDs.
            List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();
            try
            {
                List<BusinessEntities.HazardObject> _objBEList = new List<BusinessEntities.HazardObject>();
                foreach (HazardObjectSO _objSO in HazardObject)
                {
                    BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                    // Null items are skipped by the translator, but a default entity is still
                    // added for each one, so the count sent to InsertMany matches the input.
                    TranslateHazardObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                HazardObjectDataController _objDataController = new HazardObjectDataController();
                List<BusinessEntities.HazardObject> _objNewBEList = _objDataController.InsertMany(_objBEList);
                foreach (BusinessEntities.HazardObject _objBE in _objNewBEList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Updates the HazardObject.
        /// <param name="HazardObject">The HazardObject information edited</param> 
        public void UpdateHazardObject(HazardObjectSO HazardObject)
        {
            try
            {
                // CreatedOn and CreatedBy are sent along with the edited fields. An update
                // therefore carries whatever creation values the caller holds.
                HazardObjectDataController _objDataController = new HazardObjectDataController();

                //Create instance of BusinessEntity
                BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                //Call the Translate method
                TranslateHazardObjectServiceObjectToBusinessEntity(HazardObject, ref _objBE);
                //Call the UpdateOne method of Data contoller
                _objDataController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyHazardObject(List<HazardObjectSO> HazardObject)
        {
            try
            {
                List<BusinessEntities.HazardObject> _objBEList = new List<BusinessEntities.HazardObject>();

                foreach (HazardObjectSO _objSO in HazardObject)
                {
                    BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                    TranslateHazardObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                HazardObjectDataController _objDataController = new HazardObjectDataController();
                // All entities go to UpdateMany in one call. What happens on a partial failure is
                // left to the data controller.
                _objDataController.UpdateMany(_objBEList);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the HazardObject.
        /// </summary>
        /// <param name="HazardObject">The HazardObject to be deleted</param>
        public void DeleteHazardObject(HazardObjectSO HazardObject)
        {
            try
            {
                HazardObjectDataController _objDataController = new HazardObjectDataController();

                //Create instance of BusinessEntity
                BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                //Call the Translate method
                TranslateHazardObjectServiceObjectToBusinessEntity(HazardObject, ref _objBE);
                //Call the DeleteOne method of Data contoller
                _objDataController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        public void DeleteManyHazardObject(List<HazardObjectSO> HazardObject)
        {
            try
            {
                List<BusinessEntities.HazardObject> _objBEList = new List<BusinessEntities.HazardObject>();
                foreach (HazardObjectSO _objSO in HazardObject)
                {
                    BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                    TranslateHazardObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                HazardObjectDataController _objDataController = new HazardObjectDataController();
                _objDataController.DeleteMany(_objBEList);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Returns the HazardObject records whose search field matches one of the passed values
        /// </summary>
        /// <param name="searchValues">the values to look for</param>
        /// <param name="searchField">the field to search in</param>
        /// <param name="extraParameter">an additional parameter for the search</param>
        /// <returns>The returned records from the HazardObject search</returns>
        public List<HazardObjectSO> GetManyHazardObjectsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            // This method differs from the parameter search below. It wraps the values in an XML
            // string through HelperMethods, and the field name is passed twice: once inside the
            // XML and once as an argument.
            try
            {
                HazardObjectDataController objDAC = new HazardObjectDataController();
                // extraParameter defaults to an empty string and is passed through unchanged to
                // the data controller.
                List<BusinessEntities.HazardObject> _objBEList = objDAC.GetManyHazardObjectsByField(HelperMethods.XMLStringBuilder("HazardObject", searchField, searchValues), searchField, extraParameter);
                List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();

                foreach (BusinessEntities.HazardObject _objBE in _objBEList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
                return _objSOList;
            }
            catch (Exception ex)
            {
                // The log message names another service class. Search the logs by that text when
                // tracing failures from this method.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches HazardObject records using the Data Access Layer
        /// </summary>
        /// <param name="parameter">the parameter for searching records</param>
        /// <returns>The returned records from the HazardObject search</returns>
        public List<HazardObjectSO> HazardObjectSearch(WCFSearchParameter parameter)
        {
            try
            {
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                // The search parameter is not checked or changed here. All filtering happens in
                // the data controller.
                List<BusinessEntities.HazardObject> _objBEList = _objDataController.Search(parameter);
                List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();

                foreach (BusinessEntities.HazardObject _objBE in _objBEList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
                return _objSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary HazardObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Processes the passed list of SO into BE, then forwards it to the Data controller for processing.
        /// The data controller will split the list into different types and process them based on the action 
        /// </summary>
        /// <param name="items">the list of SO to process</param>
        /// <returns>the processed records</returns>
        public List<HazardObjectSO> ProcessManyHazardObjectXML(List<HazardObjectSO> items)
        {
            // The list is declared outside the try block so the return that follows the catch can
            // reach it.
            List<HazardObjectSO> _objSOList = new List<HazardObjectSO>();
            try
            {
                List<BusinessEntities.HazardObject> _objBEList = new List<BusinessEntities.HazardObject>();

                //Translating SO list to BE list
                foreach (HazardObjectSO item in items)
                {
                    BusinessEntities.HazardObject _objBE = new BusinessEntities.HazardObject();
                    TranslateHazardObjectServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                //Processing BE list
                HazardObjectDataController _objDataController = new HazardObjectDataController();
                // The data controller splits the batch by each entity's ActionRequired value.
                // Insert, update and delete can therefore be mixed in one call, and the results
                // come back as a single list.
                List<BusinessEntities.HazardObject> resultList = _objDataController.ProcessManyHazardObjectXML(_objBEList);

                foreach (BusinessEntities.HazardObject _objBE in resultList)
                {
                    HazardObjectSO _objSO = new HazardObjectSO();
                    TranslateHazardObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                // This message also names a different service class than the one logging it.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Translate from BE to SO
        /// </summary>
        /// <param name="_objBE">the object of BE</param>
        /// <param name="_objSO">a referance to the object of SO mapped from BE</param>
        public void TranslateHazardObjectBusinessEntityToServiceObject(BusinessEntities.HazardObject _objBE, ref HazardObjectSO _objSO)
        {
            //Translating _objBE to _objSO
            if (_objBE != null && _objSO != null)
            {
                // Each field listed here has a matching line in the reverse translator. Both
                // methods must be kept in step whenever a field is added.
                _objSO.RCount = _objBE.RCount;
                _objSO.HazardObjectID = _objBE.HazardObjectID;
                _objSO.HazardID = _objBE.HazardID;
                _objSO.NoteID = _objBE.NoteID;
                _objSO.Severity = _objBE.Severity;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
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
        /// Translate from SO to BE
        /// </summary>
        /// <param name="_objSO">the object of SO</param>
        /// <param name="_objBE">a referance to the object of BE mapped from SO</param>
        public void TranslateHazardObjectServiceObjectToBusinessEntity(HazardObjectSO _objSO, ref BusinessEntities.HazardObject _objBE)
        {
            //Translating _objSO to _objBE
            if (_objBE != null && _objSO != null)
            {
                // Active and Severity are copied as they stand, so any default left on the
                // transfer object is sent on to the data layer.
                _objBE.RCount = _objSO.RCount;
                _objBE.HazardObjectID = _objSO.HazardObjectID;
                _objBE.HazardID = _objSO.HazardID;
                _objBE.NoteID = _objSO.NoteID;
                _objBE.Severity = _objSO.Severity;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Active = _objSO.Active;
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
