/*
 * Converts control limit set records between the service-object form (ControlLimitSetSO) and the
 * data-layer entity (BB.ControlLimitSet), and hands each read, insert, update, delete, search and
 * batch process call to a new BC.ControlLimitSetDataController. Inbound service objects are copied
 * field by field into fresh entities before the controller call. Entities the controller returns
 * are copied into fresh service objects. No state is kept between calls, because every method
 * builds its own controller, so the methods can be called in any order. Any exception is logged
 * through BVLogger and then rethrown, so callers still receive it.
 */
using System;
using BraveNor.LIMS.ServiceObjects;
using BB = BraveNor.LIMS.DAL.BusinessEntities;
using BC = BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using System.Collections.Generic;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// ControlLimitSet Service map to request from SO(Service object), response to SO(Service Object)
    /// </summary>
    public class ControlLimitSetService
    {
        #region Service Methods
        /// <summary>
        /// Select one item by using ControlLimitSet ID
        /// </summary>
        /// <param name="id">The ControlLimitSet ID</param>
        /// <returns>ControlLimitSet Service Object</returns>
        public ControlLimitSetSO GetControlLimitSetByControlLimitSetID(long id)
        {
            // The result is created before the lookup, so a null entity from GetOne leaves it as a
            // default-valued ControlLimitSetSO: the translator's null guard skips the copy, and
            // the caller gets an empty object rather than null.
            ControlLimitSetSO result = new ControlLimitSetSO();
            try
            {
                // Each call builds its own controller and keeps no reference to it afterwards, so
                // no data-layer state carries over between service calls.
                BB.ControlLimitSet response = new BC.ControlLimitSetDataController().GetOne(id);

                TranslateControlLimitSetBusinessEntityToServiceObject(response, ref result);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so callers can still catch and inspect it. Every method in the class
                // uses the same log-then-rethrow pattern.
                throw;
            }
            return result;
        }
        /// <summary>
        /// Select many items by using ControlLimitSet ID
        /// </summary>
        /// <param name="id">The List ControlLimitSet ID</param>
        /// <returns>List ControlLimitSet Service Object</returns>
        public List<ControlLimitSetSO> GetManyControlLimitSet(List<long> id)
        {
            // The output holds one service object per entity the controller yields, in the
            // controller's order. The id list is passed through unchanged, with no duplicate or
            // empty-list handling at this level.
            List<ControlLimitSetSO> result = new List<ControlLimitSetSO>();
            try
            {
                foreach (var response in new BC.ControlLimitSetDataController().GetMany(id))
                {
                    ControlLimitSetSO resultItem = new ControlLimitSetSO();

                    // If the controller yields a null entity, the translator skips the copy, and a
                    // default-valued service object is still added, so the output count matches
                    // the yielded count.
                    TranslateControlLimitSetBusinessEntityToServiceObject(response, ref resultItem);
                    result.Add(resultItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Select all ControlLimitSet items
        /// </summary>
        /// <returns>List ControlLimitSet Service Object</returns>
        public List<ControlLimitSetSO> GetAllControlLimitSet()
        {
            List<ControlLimitSetSO> result = new List<ControlLimitSetSO>();
            try
            { 
                // GetAll takes no filter, so the returned list grows with the whole stored set.
                // Each entity is mapped exactly as in GetManyControlLimitSet.
                foreach (var response in new BC.ControlLimitSetDataController().GetAll())
                {
                    ControlLimitSetSO resultItem = new ControlLimitSetSO();

                    TranslateControlLimitSetBusinessEntityToServiceObject(response, ref resultItem);
                    result.Add(resultItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Insert one ControlLimitSet item
        /// </summary>
        /// <param name="ControlLimitSet">The ControlLimitSet Service Object</param>
        /// <returns>ControlLimitSet Service Object</returns>
        public ControlLimitSetSO InsertControlLimitSet(ControlLimitSetSO ControlLimitSet)
        {
            try
            {
                BB.ControlLimitSet itemToAdd = new BB.ControlLimitSet();
                // If the argument is null, the translator leaves itemToAdd at its defaults, and
                // that default entity is still sent to InsertOne. The following assignments would
                // then throw, after the insert has already run.
                TranslateControlLimitSetServiceObjectToBusinessEntity(ControlLimitSet, ref itemToAdd);
                BB.ControlLimitSet response = new BC.ControlLimitSetDataController().InsertOne(itemToAdd);

                // Only the creator, creation time and new ID are copied back onto the caller's own
                // object, and that same instance is returned. Any other field the data layer sets
                // on insert is not reflected in the result.
                ControlLimitSet.CreatedBy = response.CreatedBy;
                ControlLimitSet.CreatedOn = response.CreatedOn;
                ControlLimitSet.ControlLimitSetID = response.ControlLimitSetID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ControlLimitSet;
        }

        /// <summary>
        /// Insert many ControlLimitSet item
        /// </summary>
        /// <param name="ControlLimitSet">The List ControlLimitSet Service Object</param>
        /// <returns>List ControlLimitSet Service Object</returns>
        public List<ControlLimitSetSO> InsertManyControlLimitSet(List<ControlLimitSetSO> ControlLimitSet)
        {
            // Unlike the single insert, this returns new service objects built from the
            // controller's output. The objects in the caller's input list are not updated with IDs
            // or audit values.
            List<ControlLimitSetSO> response = new List<ControlLimitSetSO>();
            try
            {
                List<BB.ControlLimitSet> itemToAdd = new List<BB.ControlLimitSet>();
                // All entities are built before the single InsertMany call, so the controller
                // receives the whole batch at once. A null element becomes a default-valued entity
                // rather than being skipped.
                foreach (ControlLimitSetSO mapitem in ControlLimitSet)
                {
                    BB.ControlLimitSet resultItem = new BB.ControlLimitSet();
                    TranslateControlLimitSetServiceObjectToBusinessEntity(mapitem, ref resultItem);
                    itemToAdd.Add(resultItem);
                }

                foreach (var entity in new BC.ControlLimitSetDataController().InsertMany(itemToAdd))
                {
                    ControlLimitSetSO resultItem = new ControlLimitSetSO();
                    TranslateControlLimitSetBusinessEntityToServiceObject(entity, ref resultItem);
                    response.Add(resultItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Update one ControlLimitSet item
        /// </summary>
        /// <param name="ControlLimitSet">The ControlLimitSet Service Object</param>
        public void UpdateControlLimitSet(ControlLimitSetSO ControlLimitSet)
        {
            try
            {
                BB.ControlLimitSet itemToUpdate = new BB.ControlLimitSet();
                // The full object is translated, including CreatedOn, CreatedBy and the
                // last-updated fields, so the entity carries whatever audit values the caller
                // sent.
                TranslateControlLimitSetServiceObjectToBusinessEntity(ControlLimitSet, ref itemToUpdate);
                // The method returns nothing, so any values UpdateOne sets on the entity are not
                // copied back to the caller's service object.
                new BC.ControlLimitSetDataController().UpdateOne(itemToUpdate);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many ControlLimitSet items
        /// </summary>
        /// <param name="ControlLimitSet">The List ControlLimitSet Service Object</param>
        public void UpdateManyControlLimitSet(List<ControlLimitSetSO> ControlLimitSet)
        {
            try
            {
                // The batch is fully translated before the single UpdateMany call. A null list
                // element is turned into a default-valued entity and included, not dropped.
                List<BB.ControlLimitSet> itemToUpdate = new List<BB.ControlLimitSet>();
                foreach (ControlLimitSetSO mapitem in ControlLimitSet)
                {
                    BB.ControlLimitSet resultItem = new BB.ControlLimitSet();
                    TranslateControlLimitSetServiceObjectToBusinessEntity(mapitem, ref resultItem);
                    itemToUpdate.Add(resultItem);
                }
                new BC.ControlLimitSetDataController().UpdateMany(itemToUpdate);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Delete one ControlLimitSet item
        /// </summary>
        /// <param name="ControlLimitSet">The ControlLimitSet Service Object</param>
        public void DeleteControlLimitSet(ControlLimitSetSO ControlLimitSet)
        {
            try
            {
                BB.ControlLimitSet itemToDelete = new BB.ControlLimitSet();
                // The whole object is translated and passed to DeleteOne, not just its
                // ControlLimitSetID.
                TranslateControlLimitSetServiceObjectToBusinessEntity(ControlLimitSet, ref itemToDelete);
                new BC.ControlLimitSetDataController().DeleteOne(itemToDelete);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete many ControlLimitSet items
        /// </summary>
        /// <param name="ControlLimitSet">The List ControlLimitSet Service Object</param>
        public void DeleteManyControlLimitSet(List<ControlLimitSetSO> ControlLimitSet)
        {
            try
            {
                // As in the other batch methods, the controller receives one entity per input
                // element in input order, including default-valued entities for null elements.
                List<BB.ControlLimitSet> itemToDelete = new List<BB.ControlLimitSet>();
                foreach (ControlLimitSetSO mapitem in ControlLimitSet)
                {
                    BB.ControlLimitSet resultItem = new BB.ControlLimitSet();
                    TranslateControlLimitSetServiceObjectToBusinessEntity(mapitem, ref resultItem);
                    itemToDelete.Add(resultItem);
                }
                new BC.ControlLimitSetDataController().DeleteMany(itemToDelete);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller untouched, and each matching entity is
        /// mapped to a new service object. The list is returned from inside the try, so the catch
        /// only logs and rethrows.
        /// </summary>
        public List<ControlLimitSetSO> ControlLimitSetSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ControlLimitSetSO> returnSearchedList = new List<ControlLimitSetSO>();

                foreach (var item in new BC.ControlLimitSetDataController().Search(parameter))
                {
                    ControlLimitSetSO returnsearchItem = new ControlLimitSetSO();

                    TranslateControlLimitSetBusinessEntityToServiceObject(item, ref returnsearchItem);

                    returnSearchedList.Add(returnsearchItem);
                }

                return returnSearchedList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
              
                throw;
            }
        }

        #endregion

        #region SERVICE METHODS USING XML
        /// <summary>
        /// Paramter contain the list of ControlLimitSet objects (Method will process the various operations based on the ControlLimitSet Action Attribute)
        /// </summary>
        /// <param name="items">List of items</param>
        /// <returns>List of processed items</returns>
        public List<ControlLimitSetSO> ProcessManyControlLimitSetXML(List<ControlLimitSetSO> items)
        {
            // ActionRequired is among the fields the translator copies, so each entity reaches
            // ProcessManyControlLimitSetXML carrying the caller's per-item action value.
            List<ControlLimitSetSO> response = new List<ControlLimitSetSO>();
            try
            {
                List<BB.ControlLimitSet> itemToProcess = new List<BB.ControlLimitSet>();
                foreach (ControlLimitSetSO mapitem in items)
                {
                    BB.ControlLimitSet resultItem = new BB.ControlLimitSet();
                    TranslateControlLimitSetServiceObjectToBusinessEntity(mapitem, ref resultItem);
                    itemToProcess.Add(resultItem);
                }

                // The response is built from the entities the controller returns, not from the
                // input list, so its count and order follow the controller's output.
                foreach (var entity in new BC.ControlLimitSetDataController().ProcessManyControlLimitSetXML(itemToProcess))
                {
                    ControlLimitSetSO resultItem = new ControlLimitSetSO();
                    TranslateControlLimitSetBusinessEntityToServiceObject(entity, ref resultItem);
                    response.Add(resultItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return response;
        }
        #endregion

        #region Copy Values from Service Object to Bussiness Entity and Vice Versa

        /// <summary>
        /// Copy from Bussiness Entity object to Service object
        /// </summary>
        /// <param name="_objBE">ControlLimitSet bussiness entity</param>
        /// <param name="_objSO">ControlLimitSet Service Object</param>

        private void TranslateControlLimitSetBusinessEntityToServiceObject(BB.ControlLimitSet _objBE, ref ControlLimitSetSO _objSO)
        {
            // If either argument is null, the copy is skipped and the target keeps its current
            // values. The ref parameter is never reassigned, so callers see only the field writes
            // on the object they passed in.
            if (_objBE != null && _objSO != null)
            {
                // This list and the reverse translator copy the same 18 properties. A property
                // added to either type must be added to both methods, or it will be silently lost
                // whenever a record passes through the service.
                _objSO.RCount = _objBE.RCount;
                _objSO.ControlLimitSetID = _objBE.ControlLimitSetID;
                _objSO.ChartID = _objBE.ChartID;
                _objSO.ChartDataID = _objBE.ChartDataID;
                _objSO.ChartTypeID = _objBE.ChartTypeID;
                _objSO.Description = _objBE.Description;
                _objSO.StatisticalAnalysisID = _objBE.StatisticalAnalysisID;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.GroupID = _objBE.GroupID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // Audit fields and ActionRequired are copied from the entity as well, so callers
                // see the data layer's values for them on every read.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Copy from Service object to Bussiness Entity object
        /// </summary>
        /// <param name="_objSO">ControlLimitSet service object</param>
        /// <param name="_objBE">ControlLimitSet bussiness entity</param>
        private void TranslateControlLimitSetServiceObjectToBusinessEntity(ControlLimitSetSO _objSO, ref BB.ControlLimitSet _objBE)
        {
            // The same null guard as the reverse translator applies: a null service object leaves
            // the fresh entity at its default values, and the calling method still passes that
            // entity to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ControlLimitSetID = _objSO.ControlLimitSetID;
                _objBE.ChartID = _objSO.ChartID;
                _objBE.ChartDataID = _objSO.ChartDataID;
                _objBE.ChartTypeID = _objSO.ChartTypeID;
                _objBE.Description = _objSO.Description;
                _objBE.StatisticalAnalysisID = _objSO.StatisticalAnalysisID;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.GroupID = _objSO.GroupID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // CreatedOn and CreatedBy travel from the caller into the entity on insert, update
                // and delete alike, so the service layer itself does not stamp audit values.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                // ActionRequired is the last field copied, and it matters mainly to
                // ProcessManyControlLimitSetXML, which passes it to the controller with each
                // entity.
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
