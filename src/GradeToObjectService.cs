/*
 * Moves GradeToObject records between service objects and data-layer business entities, and leaves
 * all storage work to a GradeToObjectDataController created fresh inside each call. Reads fetch
 * entities and copy each one into a new service object. Writes copy each service object into a new
 * entity before handing it to the controller. Both directions go through the two private
 * translators, which copy the same thirteen fields. No state is kept between calls, so the methods
 * can be called in any order. Every public method logs any exception and rethrows it unchanged.
 */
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
    /// GradeToObjectService Class that fetch or save data to GradeToObject 
    /// </summary>
    public class GradeToObjectService
    {
        /// <summary>
        /// Fetches one record by its 64-bit key. If the controller returns null, the translator's
        /// null guard skips the copy and the caller gets the empty object built below, with default
        /// field values, rather than null. So a null check cannot detect a missing record.
        /// </summary>
        public GradeToObjectSO GetGradeToObjectByGradeToObjectID(Int64 id)
        {
            // Built before the try so there is still an object to return when the translation is
            // skipped for a null entity.
            GradeToObjectSO _objSO = new GradeToObjectSO();
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                BusinessEntities.GradeToObject _objBE = _objDataController.GetOne(id);
                TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                return _objSO;

            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so callers see the data layer's error and not a wrapped one. The same
                // pattern closes every public method below.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of Object GradeToObject extracted from DB using Data Access Layer based on the GradeToObject references.
        /// </summary>
        public List<GradeToObjectSO> GetManyGradeToObject(List<Int64> id)
        {
            // The result holds one service object per entity the controller returns, in the
            // controller's order. For example, three IDs that match two rows give a two-item list.
            // How duplicate or unknown IDs are treated is decided inside GetMany.
            List<GradeToObjectSO> _objSOList = new List<GradeToObjectSO>();
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                List<BusinessEntities.GradeToObject> _objBEList = _objDataController.GetMany(id);
                foreach (BusinessEntities.GradeToObject _objBE in _objBEList)
                {
                    // A new object per entity is needed. Reusing one instance would make every
                    // list entry point to the same object, which would hold only the last copied
                    // values.
                    GradeToObjectSO _objSO = new GradeToObjectSO();
                    TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of Object GradeToObject extracted from DB using Data Access Layer
        /// </summary>
        public List<GradeToObjectSO> GetAllGradeToObject()
        {
            List<GradeToObjectSO> _objSOList = new List<GradeToObjectSO>();
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                // GetAll loads every record in one call, with no paging at this layer, so the list
                // size follows whatever the controller returns.
                List<BusinessEntities.GradeToObject> _objBEList = _objDataController.GetAll();
                foreach (BusinessEntities.GradeToObject _objBE in _objBEList)
                {
                    GradeToObjectSO _objSO = new GradeToObjectSO();
                    TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Saves a new record to the system .
        /// <param name="GradeToObject">The GradeToObject information entered</param>
        /// <returns>Updated GradeToObject </returns>
        public GradeToObjectSO InsertGradeToObject(GradeToObjectSO GradeToObject)
        {
            // Unlike the batch insert, this method changes and returns the caller's own object and
            // does not build a new one.
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                //Create instance of BusinessEntity
                BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                //Call the Translate method
                TranslateGradeToObjectServiceObjectToBusinessEntity(GradeToObject, ref _objBE);
                //Call the InsertOne method of Data contoller
                _objBE = _objDataController.InsertOne(_objBE);
                //Update the service object from business entities
                GradeToObject.CreatedBy = _objBE.CreatedBy;
                // Only CreatedBy, CreatedOn and the new GradeToObjectID are copied back from the
                // entity InsertOne returns. Any other field changed during the insert is not
                // reflected in the returned object.
                GradeToObject.CreatedOn = _objBE.CreatedOn;
                GradeToObject.GradeToObjectID = _objBE.GradeToObjectID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // This is the same instance that was passed in, so the caller's existing reference
            // already carries the new ID after the call.
            return GradeToObject;

        }

        /// <summary>
        /// Saves a new record to the system .
        /// <param name="GradeToObject">The GradeToObject information entered</param>
        /// <returns>Updated GradeToObject </returns>
        public List<GradeToObjectSO> InsertManyGradeToObject(List<GradeToObjectSO> GradeToObject)
        {
            // Unlike InsertGradeToObject, the input objects are left untouched. New IDs and
            // creation values are found only in this new list, which is built from the entities
            // InsertMany returns.
            List<GradeToObjectSO> _objSOList = new List<GradeToObjectSO>();
            try
            {
                List<BusinessEntities.GradeToObject> _objBEList = new List<BusinessEntities.GradeToObject>();
                // A null list makes this foreach throw, and the exception is logged and rethrown.
                // A null element is not rejected: the translator skips it, and an entity with
                // default values is still added and sent to the controller.
                foreach (GradeToObjectSO _objSO in GradeToObject)
                {
                    BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                    TranslateGradeToObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                // The whole list is translated first and handed over in one call. The returned
                // entities, not the ones sent, are what get translated back.
                List<BusinessEntities.GradeToObject> _objNewBEList = _objDataController.InsertMany(_objBEList);
                foreach (BusinessEntities.GradeToObject _objBE in _objNewBEList)
                {
                    GradeToObjectSO _objSO = new GradeToObjectSO();
                    TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Updates the GradeToObject.
        /// <param name="GradeToObject">The GradeToObject information edited</param> 
        public void UpdateGradeToObject(GradeToObjectSO GradeToObject)
        {
            // Every field is copied into the entity, including CreatedOn and CreatedBy. The values
            // sent are whatever the caller's object holds, and UpdateOne decides which of them it
            // writes.
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();

                //Create instance of BusinessEntity
                BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                //Call the Translate method
                TranslateGradeToObjectServiceObjectToBusinessEntity(GradeToObject, ref _objBE);
                //Call the UpdateOne method of Data contoller
                _objDataController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of the update. All items are translated before the single UpdateMany call, so
        /// an empty input still reaches the controller as an empty entity list.
        /// </summary>
        public void UpdateManyGradeToObject(List<GradeToObjectSO> GradeToObject)
        {
            try
            {
                List<BusinessEntities.GradeToObject> _objBEList = new List<BusinessEntities.GradeToObject>();
                foreach (GradeToObjectSO _objSO in GradeToObject)
                {
                    BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                    TranslateGradeToObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                _objDataController.UpdateMany(_objBEList);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the GradeToObject.
        /// </summary>
        /// <param name="GradeToObject">The GradeToObject to be deleted</param>
        public void DeleteGradeToObject(GradeToObjectSO GradeToObject)
        {
            // Delete passes the full translated entity and not only its ID. Which fields identify
            // the row is decided by DeleteOne.
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();

                //Create instance of BusinessEntity
                BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                //Call the Translate method
                TranslateGradeToObjectServiceObjectToBusinessEntity(GradeToObject, ref _objBE);
                //Call the DeleteOne method of Data contoller
                _objDataController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Same shape as UpdateManyGradeToObject, ending in one DeleteMany call with the whole
        /// translated list.
        /// </summary>
        public void DeleteManyGradeToObject(List<GradeToObjectSO> GradeToObject)
        {
            try
            {
                List<BusinessEntities.GradeToObject> _objBEList = new List<BusinessEntities.GradeToObject>();
                foreach (GradeToObjectSO _objSO in GradeToObject)
                {
                    BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                    TranslateGradeToObjectServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                _objDataController.DeleteMany(_objBEList);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Searches GradeToObject records using the Data Access Layer
        /// </summary>
        /// <param name="parameter">the parameter for searching records</param>
        /// <returns>The returned records from the GradeToObject search</returns>
        public List<GradeToObjectSO> GradeToObjectSearch(WCFSearchParameter parameter)
        {
            try
            {
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                // The search parameter is passed through unchanged. This layer only translates the
                // entities that come back.
                List<BusinessEntities.GradeToObject> _objBEList = _objDataController.Search(parameter);
                List<GradeToObjectSO> _objSOList = new List<GradeToObjectSO>();

                foreach (BusinessEntities.GradeToObject _objBE in _objBEList)
                {
                    GradeToObjectSO _objSO = new GradeToObjectSO();
                    TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary GradeToObjectService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Processes the passed list of SO into BE, then forwards it to the Data controller for processing.
        /// The data controller will split the list into different types and process them based on the action 
        /// </summary>
        /// <param name="items">the list of SO to process</param>
        /// <returns>the processed records</returns>
        public List<GradeToObjectSO> ProcessManyGradeToObjectXML(List<GradeToObjectSO> items)
        {
            // The results are translated from whatever list the controller returns. They are not
            // matched back to the input items by position or ID, so their count and order follow
            // the controller.
            List<GradeToObjectSO> _objSOList = new List<GradeToObjectSO>();
            try
            {
                List<BusinessEntities.GradeToObject> _objBEList = new List<BusinessEntities.GradeToObject>();
                //Translating SO list to BE list
                foreach (GradeToObjectSO item in items)
                {
                    BusinessEntities.GradeToObject _objBE = new BusinessEntities.GradeToObject();
                    TranslateGradeToObjectServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                //Processing BE list
                GradeToObjectDataController _objDataController = new GradeToObjectDataController();
                List<BusinessEntities.GradeToObject> resultList = _objDataController.ProcessManyGradeToObjectXML(_objBEList);

                foreach (BusinessEntities.GradeToObject _objBE in resultList)
                {
                    GradeToObjectSO _objSO = new GradeToObjectSO();
                    TranslateGradeToObjectBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when no exception was thrown, because the catch always rethrows.
            return _objSOList;
        }

        /// <summary>
        /// Translate from BE to SO
        /// </summary>
        /// <param name="_objBE">the object of BE</param>
        /// <param name="_objSO">a referance to the object of SO mapped from BE</param>
        private void TranslateGradeToObjectBusinessEntityToServiceObject(BusinessEntities.GradeToObject _objBE, ref GradeToObjectSO _objSO)
        {
            //Translating _objBE to _objSO
            if (_objBE != null && _objSO != null)
            {
                // The copy sets fields on the instance the caller passed in. The reference itself
                // is never reassigned, so the caller sees every change through its own variable. A
                // property added to both classes must be added here and in the reverse translator,
                // or its value is lost on each trip through this service.
                _objSO.RCount = _objBE.RCount;
                _objSO.GradeToObjectID = _objBE.GradeToObjectID;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.GradeToObjectName = _objBE.GradeToObjectName;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Value1 = _objBE.Value1;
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
        private void TranslateGradeToObjectServiceObjectToBusinessEntity(GradeToObjectSO _objSO, ref BusinessEntities.GradeToObject _objBE)
        {
            //Translating _objSO to _objBE
            if (_objBE != null && _objSO != null)
            {
                // Mirror of the field list above. If either argument is null, nothing is copied
                // and the target keeps its default values, and that default entity is what the
                // batch methods send on for a null input item.
                _objBE.RCount = _objSO.RCount;
                _objBE.GradeToObjectID = _objSO.GradeToObjectID;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.GradeToObjectName = _objSO.GradeToObjectName;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Value1 = _objSO.Value1;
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
