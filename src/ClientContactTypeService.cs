/*
 * Exposes create, read, update, delete and search operations for client contact types. It converts
 * between ClientContactTypeSO service objects and ClientContactType entities, and hands storage to
 * ClientContactTypeDataController. Each public method creates its own data controller and keeps no
 * state. Incoming objects are translated to entities before the DAL call, and returned entities
 * are translated back afterwards. The two translators copy ten properties each and copy nothing
 * when either argument is null. Every method logs exceptions through BVLogger and rethrows them.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Worker class for all ClientContactType related actions.
    /// </summary>
    public class ClientContactTypeService
    {
        /// <summary>
        /// Get one ClientContactType by it's primary key. ID
        /// </summary>
        /// <param name="id">ClientContactTypeID</param>
        public BraveNor.LIMS.ServiceObjects.ClientContactTypeSO GetClientContactTypeByClientContactTypeID(int id)
        {
            // Created before the try so that it can be returned even when the translator copies
            // nothing; it therefore ends up either filled from the entity or left with its default
            // values.
            BraveNor.LIMS.ServiceObjects.ClientContactTypeSO result = new BraveNor.LIMS.ServiceObjects.ClientContactTypeSO();

            // When GetOne returns null, the translator's null guard skips all copying and the
            // caller gets a default-constructed ClientContactTypeSO instead of null or an
            // exception.
            try
            {
                //DAL Call
                BraveNor.LIMS.DAL.BusinessEntities.ClientContactType resultBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().GetOne(id);
                //Convert to Service Object
                TranslateClientContactTypeBusinessEntityToServiceObject(resultBE, ref result);
            }

            catch (Exception ex)
            {
                // The same fixed message is logged by every method in this class, so the exception
                // passed with it is what identifies the failing call.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original exception and its stack trace, so the caller
                // sees exactly what the DAL or translator threw.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Get one or more ClientContactType by their primary key(s). IDs
        /// </summary>
        /// <param name="id">List of IDs</param>
        public List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> GetManyClientContactType(List<int> id)
        {
            // Starts empty, so when GetMany matches none of the IDs the caller gets an empty list
            // rather than null.
            List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO>();

            // The ID list goes to GetMany as is; duplicates and invalid values are left for the
            // data controller to handle.
            try
            {
                //DAL call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().GetMany(id);

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientContactType item in resultListBE)
                {
                    // A new service object for each entity keeps the entries independent; sharing
                    // one instance would make every entry show the last entity's values.
                    BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactTypeSO = new BraveNor.LIMS.ServiceObjects.ClientContactTypeSO();
                    TranslateClientContactTypeBusinessEntityToServiceObject(item, ref ClientContactTypeSO);
                    // Entries keep GetMany's order; for IDs [5, 2] matching two records, the
                    // result holds two objects in the order the DAL returned them.
                    result.Add(ClientContactTypeSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Gets all of the ClientContactTypes
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> GetAllClientContactType()
        {
            // Starts empty for the same reason as in the by-ID method: an empty GetAll result
            // gives an empty list.
            List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO>();

            try
            {
                //DAL call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().GetAll();

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientContactType item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactTypeSO = new BraveNor.LIMS.ServiceObjects.ClientContactTypeSO();
                    TranslateClientContactTypeBusinessEntityToServiceObject(item, ref ClientContactTypeSO);
                    // Every entity GetAll returns is converted with no paging here, so the list is
                    // as large as the stored set.
                    result.Add(ClientContactTypeSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Creates one ClientContactType
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ClientContactTypeSO InsertClientContactType(BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactType)
        {
            // The caller's object is both input and output: it is translated into a new entity,
            // and the key and creation fields the DAL returns are written back onto it.
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                // All ten properties are copied, including ClientContactTypeID, Flags and the
                // audit fields, so InsertOne receives whatever values the caller supplied.
                TranslateClientContactTypeServiceObjectToBusinessEntity(ClientContactType, ref ClientContactTypeBE);

                //DAL Call
                BraveNor.LIMS.DAL.BusinessEntities.ClientContactType createdObject = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().InsertOne(ClientContactTypeBE);

                //Transfer Rerturned values
                ClientContactType.CreatedBy = createdObject.CreatedBy;
                // Together with CreatedBy on the line above, only the creation audit fields and
                // the key are copied back; LastUpdatedOn, LastUpdatedBy and the data fields keep
                // what the caller sent.
                ClientContactType.CreatedOn = createdObject.CreatedOn;
                // Example: an object sent with ClientContactTypeID 0 comes back as the same
                // instance holding the ID from InsertOne's entity, such as 17.
                ClientContactType.ClientContactTypeID = createdObject.ClientContactTypeID;

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The returned reference is the caller's own object, so every existing reference to it
            // sees the new values.
            return ClientContactType;
        }

        /// <summary>
        /// Creates many ClientContactTypes
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> InsertManyClientContactType(List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> ClientContactType)
        {
            // The batch insert builds new service objects from InsertMany's returned list and
            // leaves the caller's input objects untouched.
            List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO>();
            try
            {
                // Translation of the whole batch finishes before the DAL is called, so an
                // exception during translation means nothing is sent to InsertMany.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientContactTypeSO item in ClientContactType)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                    TranslateClientContactTypeServiceObjectToBusinessEntity(item, ref ClientContactTypeBE);
                    insertListBE.Add(ClientContactTypeBE);
                }


                // One InsertMany call covers the entire batch; pairing returned entities with
                // inputs, if needed, is left to the data controller.
                List<DAL.BusinessEntities.ClientContactType> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().InsertMany(insertListBE);

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientContactType item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactTypeSO = new BraveNor.LIMS.ServiceObjects.ClientContactTypeSO();
                    TranslateClientContactTypeBusinessEntityToServiceObject(item, ref ClientContactTypeSO);
                    result.Add(ClientContactTypeSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Updates one ClientContactType
        /// </summary>
        public void UpdateClientContactType(BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactType)
        {
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                // The full record is copied, audit fields included, and nothing the DAL changes
                // during UpdateOne is copied back to the caller's object.
                TranslateClientContactTypeServiceObjectToBusinessEntity(ClientContactType, ref ClientContactTypeBE);

                //DAL Call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().UpdateOne(ClientContactTypeBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates many ClientContactTypes
        /// </summary>
        public void UpdateManyClientContactType(List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> ClientContactType)
        {
            try
            {
                // Collects the translated entities so that the batch is sent in a single
                // UpdateMany call after every item is converted.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientContactTypeSO item in ClientContactType)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                    TranslateClientContactTypeServiceObjectToBusinessEntity(item, ref ClientContactTypeBE);
                    insertListBE.Add(ClientContactTypeBE);
                }


                // Any exception from the batch call is logged once below and rethrown; this method
                // does not retry or handle items one by one.
                new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().UpdateMany(insertListBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deleted one ClientContactType
        /// </summary>
        public void DeleteClientContactType(BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactType)
        {
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                // A complete entity, not just the key, is built from the service object and passed
                // to DeleteOne.
                TranslateClientContactTypeServiceObjectToBusinessEntity(ClientContactType, ref ClientContactTypeBE);

                //DAL Call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().DeleteOne(ClientContactTypeBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes many ClientContactType
        /// </summary>
        public void DeleteManyClientContactType(List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> ClientContactType)
        {
            try
            {
                // Same pattern as the batch update: convert every item first, then make one
                // DeleteMany call with the whole list.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientContactTypeSO item in ClientContactType)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientContactType ClientContactTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientContactType();
                    TranslateClientContactTypeServiceObjectToBusinessEntity(item, ref ClientContactTypeBE);
                    insertListBE.Add(ClientContactTypeBE);
                }

                //DAL call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().DeleteMany(insertListBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search ClientContactTypes by parameters
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> ClientContactTypeSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            // The search parameter goes to the data controller's Search unchanged, and this layer
            // adds no filtering or paging.
            try
            {
                //DAL search call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientContactType> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientContactTypeDataController().Search(parameter);
                //Convert to Service Object
                List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientContactTypeSO>();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientContactType item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientContactTypeSO ClientContactTypeSO = new BraveNor.LIMS.ServiceObjects.ClientContactTypeSO();
                    TranslateClientContactTypeBusinessEntityToServiceObject(item, ref ClientContactTypeSO);
                    result.Add(ClientContactTypeSO);
                }
                // The result list is created and returned inside the try; on success this gives
                // the same outcome as the other list methods.
                return result;
            }

            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientContactTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// Object translation helper functions
        /// <summary>
        /// Converts a ClientContactTypeBusinessEntity object to a ClientContactTypeServiceObject object
        /// </summary>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.ClientContactType object</param>
        /// <param name="_objSO">BraveNor.LIMS.ServiceObjects.ClientContactTypeSO object</param>
        private void TranslateClientContactTypeBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ClientContactType _objBE, ref BraveNor.LIMS.ServiceObjects.ClientContactTypeSO _objSO)
        {
            // Copying happens only when both objects are non-null; otherwise the method returns
            // without changes and the target keeps its existing or default values.
            if ((_objBE != null) && (_objSO != null))
            {
                // These ten assignments set every mapped property; a property missing from this
                // list stays unchanged on the target, so new fields must be added here and in the
                // reverse translator.
                _objSO.RCount = _objBE.RCount;
                _objSO.ClientContactTypeID = _objBE.ClientContactTypeID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ClientContactTypeName = _objBE.ClientContactTypeName;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }
        /// <summary>
        /// Converts a ClientContactTypeServiceObject object to a ClientContactTypeBusinessEntity object
        /// </summary>
        /// <param name="_objSO">BraveNor.LIMS.ServiceObjects.ClientContactTypeSO object</param>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.ClientContactType object</param>
        private void TranslateClientContactTypeServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ClientContactTypeSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ClientContactType _objBE)
        {
            // With a null service object this guard skips copying, and the new entity the caller
            // passes in keeps its default values when it reaches the DAL.
            if ((_objBE != null) && (_objSO != null))
            {
                // Mirrors the entity-to-service translator with source and target swapped; keeping
                // both lists in step lets every mapped value survive a round trip.
                _objBE.RCount = _objSO.RCount;
                _objBE.ClientContactTypeID = _objSO.ClientContactTypeID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ClientContactTypeName = _objSO.ClientContactTypeName;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }

    }
}
