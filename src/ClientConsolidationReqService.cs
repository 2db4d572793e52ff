/*
 * Exposes create, read, update, delete and search operations for client consolidation requests. It
 * converts between the service-layer ClientConsolidationReqSO and the data-layer
 * ClientConsolidationReq entity, and hands storage to ClientConsolidationReqDataController. Each
 * public method creates its own data controller, so the service keeps no state between calls.
 * Inbound objects go through the service-to-entity translator before the DAL call, and returned
 * entities go through the entity-to-service translator afterwards; both translators copy the same
 * ten properties one to one. Every method logs any exception through BVLogger and rethrows it, so
 * the caller still sees the failure.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Worker class for all ClientConsolidationReq related actions.
    /// </summary>
    public class ClientConsolidationReqService
    {
        /// <summary>
        /// Get one ClientConsolidationReq by it's primary key. ID
        /// </summary>
        /// <param name="id">ClientConsolidationReqID</param>
        public BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO GetClientConsolidationReqByClientConsolidationReqID(int id)
        {
            // Created before the try so that it can be returned after the translator fills its
            // properties in place, since the translator sets values on this object rather than
            // building a new one.
            BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO result = new BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO();

            // The translator reads the entity's fields without checking for null, so this path
            // needs GetOne to return an entity; a null would throw inside this try and be logged
            // and rethrown by the catch.
            try
            {
                //DAL Call
                BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq resultBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().GetOne(id);
                //Convert to Service Object
                TranslateClientConsolidationReqBusinessEntityToServiceObject(resultBE, ref result);
            }

            catch (Exception ex)
            {
                // The same fixed message is logged by every method in this class, so the exception
                // object passed alongside it is what identifies the failing call.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers receive the DAL's own exception rather than a wrapped one.
                throw;
            }

            // Reached only when the DAL call and translation both finished without throwing.
            return result;
        }

        /// <summary>
        /// Get one or more ClientConsolidationReq by their primary key(s). IDs
        /// </summary>
        /// <param name="id">List of IDs</param>
        public List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> GetManyClientConsolidationReq(List<int> id)
        {
            // Starts empty, so when GetMany returns no entities (for example, none of the IDs
            // match) the caller gets an empty list rather than null.
            List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO>();

            // The ID list is passed to GetMany as is; nothing here removes duplicates or checks
            // the values.
            try
            {
                //DAL call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().GetMany(id);

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq item in resultListBE)
                {
                    // A fresh service object for each entity keeps every list entry independent;
                    // reusing one instance would leave all entries pointing at the last entity's
                    // values.
                    BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReqSO = new BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO();
                    TranslateClientConsolidationReqBusinessEntityToServiceObject(item, ref ClientConsolidationReqSO);
                    // Entries keep the order in which GetMany returned them; for IDs [3, 7]
                    // matching two records, the result holds two service objects in the DAL's
                    // order.
                    result.Add(ClientConsolidationReqSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Gets all of the ClientConsolidationReqs
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> GetAllClientConsolidationReq()
        {
            // Same conversion loop as the by-ID list method, but over every record GetAll returns;
            // this layer applies no paging, so the result is as large as the DAL's list.
            List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO>();

            try
            {
                //DAL call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().GetAll();

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReqSO = new BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO();
                    TranslateClientConsolidationReqBusinessEntityToServiceObject(item, ref ClientConsolidationReqSO);
                    result.Add(ClientConsolidationReqSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Creates one ClientConsolidationReq
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO InsertClientConsolidationReq(BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReq)
        {
            // The incoming service object is both input and output: it is translated into a new
            // entity, and the values the DAL generates are later written back onto it.
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                // All ten properties are copied, including ClientConsolidationReqID and the audit
                // fields, so InsertOne receives whatever the caller put in them.
                TranslateClientConsolidationReqServiceObjectToBusinessEntity(ClientConsolidationReq, ref ClientConsolidationReqBE);

                //DAL Call
                BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq createdObject = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().InsertOne(ClientConsolidationReqBE);

                //Transfer Rerturned values
                ClientConsolidationReq.CreatedBy = createdObject.CreatedBy;
                // Together with CreatedBy on the line above, only the creation audit fields and
                // the key come back from the created entity; LastUpdatedOn, LastUpdatedBy, RCount
                // and the data fields keep the values the caller sent.
                ClientConsolidationReq.CreatedOn = createdObject.CreatedOn;
                // Example: a caller passing an object with ClientConsolidationReqID 0 gets back
                // the same instance carrying the ID that InsertOne's entity holds, such as 42.
                ClientConsolidationReq.ClientConsolidationReqID = createdObject.ClientConsolidationReqID;

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // This is the caller's own instance, not a copy, so any other reference the caller
            // holds to it also sees the new ID and creation fields.
            return ClientConsolidationReq;
        }

        /// <summary>
        /// Creates many ClientConsolidationReqs
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> InsertManyClientConsolidationReq(List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> ClientConsolidationReq)
        {
            // Unlike the single insert, the batch returns new service objects built from
            // InsertMany's result and does not write anything back onto the caller's input
            // objects.
            List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> result = new List<ServiceObjects.ClientConsolidationReqSO>();
            try
            {
                // Every item is translated before any DAL call, so an exception during translation
                // means InsertMany is never reached.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO item in ClientConsolidationReq)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                    TranslateClientConsolidationReqServiceObjectToBusinessEntity(item, ref ClientConsolidationReqBE);
                    insertListBE.Add(ClientConsolidationReqBE);
                }


                // The whole batch goes to the data controller in one InsertMany call; which
                // returned entity corresponds to which input is determined there, not here.
                List<DAL.BusinessEntities.ClientConsolidationReq> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().InsertMany(insertListBE);

                //Convert to Service Object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReqSO = new BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO();
                    TranslateClientConsolidationReqBusinessEntityToServiceObject(item, ref ClientConsolidationReqSO);
                    // With an empty input list, InsertMany receives an empty list and the result
                    // holds whatever it returns.
                    result.Add(ClientConsolidationReqSO);
                }

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Updates one ClientConsolidationReq
        /// </summary>
        public void UpdateClientConsolidationReq(BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReq)
        {
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                // Every property is copied, so UpdateOne gets the full record from the caller,
                // audit fields included, not just the changed ones; nothing from the DAL is copied
                // back afterwards.
                TranslateClientConsolidationReqServiceObjectToBusinessEntity(ClientConsolidationReq, ref ClientConsolidationReqBE);

                //DAL Call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().UpdateOne(ClientConsolidationReqBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates many ClientConsolidationReqs
        /// </summary>
        public void UpdateManyClientConsolidationReq(List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> ClientConsolidationReq)
        {
            try
            {
                // Holds the translated entities for the batch; the whole input list is converted
                // first and then sent in a single UpdateMany call.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO item in ClientConsolidationReq)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                    TranslateClientConsolidationReqServiceObjectToBusinessEntity(item, ref ClientConsolidationReqBE);
                    insertListBE.Add(ClientConsolidationReqBE);
                }


                // One call covers the batch, and any exception it throws is logged once below and
                // rethrown, with no per-item handling in this method.
                new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().UpdateMany(insertListBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deleted one ClientConsolidationReq
        /// </summary>
        public void DeleteClientConsolidationReq(BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReq)
        {
            try
            {
                //Convert to business Entity
                BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                // A full entity is built from the service object rather than just the key, so
                // DeleteOne receives every mapped property the caller supplied.
                TranslateClientConsolidationReqServiceObjectToBusinessEntity(ClientConsolidationReq, ref ClientConsolidationReqBE);

                //DAL Call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().DeleteOne(ClientConsolidationReqBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes many ClientConsolidationReq
        /// </summary>
        public void DeleteManyClientConsolidationReq(List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> ClientConsolidationReq)
        {
            try
            {
                // Same two-step pattern as the batch update: translate every item first, then make
                // one DeleteMany call with the complete list.
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> insertListBE = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq>();
                foreach (BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO item in ClientConsolidationReq)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq ClientConsolidationReqBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq();
                    TranslateClientConsolidationReqServiceObjectToBusinessEntity(item, ref ClientConsolidationReqBE);
                    insertListBE.Add(ClientConsolidationReqBE);
                }

                //DAL call
                new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().DeleteMany(insertListBE);

            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search ClientConsolidationReqs by parameters
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> ClientConsolidationReqSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            // The search parameter goes to the data controller's Search unchanged; this layer adds
            // no filtering, sorting or paging of its own.
            try
            {
                //DAL search call
                List<BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq> resultListBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientConsolidationReqDataController().Search(parameter);
                //Convert to Service Object
                List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO> result = new List<BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO>();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq item in resultListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO ClientConsolidationReqSO = new BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO();
                    TranslateClientConsolidationReqBusinessEntityToServiceObject(item, ref ClientConsolidationReqSO);
                    result.Add(ClientConsolidationReqSO);
                }
                // Unlike the other list methods, the result list is created and returned inside
                // the try, which gives the same outcome on success.
                return result;
            }

            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientConsolidationReqService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// Object translation helper functions
        /// <summary>
        /// Converts a ClientConsolidationReqBusinessEntity object to a ClientConsolidationReqServiceObject object
        /// </summary>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq object</param>
        /// <param name="_objSO">BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO object</param>
        private void TranslateClientConsolidationReqBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq _objBE, ref BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO _objSO)
        {
            // Only these ten properties are set on the target; a property not listed here is left
            // unchanged, so a field added to both types must be added here and in the reverse
            // translator.
            _objSO.RCount = _objBE.RCount;
            _objSO.ClientConsolidationReqID = _objBE.ClientConsolidationReqID;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.ClientConsolidationReqName = _objBE.ClientConsolidationReqName;
            _objSO.ConsolidationType = _objBE.ConsolidationType;
            _objSO.ConsolidationBasis = _objBE.ConsolidationBasis;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }
        /// <summary>
        /// Converts a ClientConsolidationReqServiceObject object to a ClientConsolidationReqBusinessEntity object
        /// </summary>
        /// <param name="_objSO">BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO object</param>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq object</param>
        private void TranslateClientConsolidationReqServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ClientConsolidationReqSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ClientConsolidationReq _objBE)
        {
            // Mirrors the method above with source and target swapped; keeping the two property
            // lists in step is what lets a value survive a round trip through both translators.
            _objBE.RCount = _objSO.RCount;
            _objBE.ClientConsolidationReqID = _objSO.ClientConsolidationReqID;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.ClientConsolidationReqName = _objSO.ClientConsolidationReqName;
            _objBE.ConsolidationType = _objSO.ConsolidationType;
            _objBE.ConsolidationBasis = _objSO.ConsolidationBasis;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }

    }
}
