/*
 * Exposes create, read, update, delete, search and batch-processing calls for batch object
 * records, converting between the BatchObjectsSO service objects that callers use and the
 * DAL.BusinessEntities.BatchObjects entities that BatchObjectsDataController reads and writes.
 * Every public method follows the same path: translate each incoming service object into a new
 * entity, make a single data-controller call, then translate any returned entities back into new
 * service objects. The two private translators at the end are the only place fields are mapped,
 * and the entity-to-service direction also derives RuntimeSequenceNo and OriginalSequenceNo. Any
 * exception is logged through BVLogger and rethrown unchanged, so callers see the original
 * failure.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, and every method creates its own BatchObjectsDataController, so no
    /// state carries over from one call to the next and calls need no particular order.
    /// </summary>
    public class BatchObjectsService
    {
        #region Read
        /// <summary>
        /// Retrieve  Batch Object  by ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BatchObjectsSO GetBatchObjectsByID(int id)
        {
            // Starts as an empty object that is filled in place by the translator; it is returned
            // only when both the fetch and the translation succeed.
            BatchObjectsSO BatchObjects = new BatchObjectsSO();

            try
            {
                // If GetOne returns null, the translator's first read of _objBE throws a
                // NullReferenceException, which the catch below logs and rethrows, so a missing ID
                // never comes back as an empty object.
                DAL.BusinessEntities.BatchObjects objBE = new BatchObjectsDataController().GetOne(id);
                TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref BatchObjects);
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original exception and stack trace after logging. The
                // same message text is used in every method, so the log entry identifies the class
                // but not which method failed.
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return BatchObjects;
        }

        /// <summary>
        /// Retrieve  Many Batch Objects by IDs
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<BatchObjectsSO> GetManyBatchObjects(List<int> id)
        {
            // Results keep the order in which the data controller returns the entities, which need
            // not match the order of the requested IDs.
            List < BatchObjectsSO > BatchObjectsSO = new List <BatchObjectsSO> ();

            try
            {
                // The ID list goes to the controller unchanged; what an empty list, a null list or
                // duplicate IDs return is decided there.
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsBE = new BatchObjectsDataController().GetMany(id);

                foreach (DAL.BusinessEntities.BatchObjects objBE in BatchObjectsBE)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();
                     
                    // Each entity gets its own new service object, so no two items in the returned
                    // list share an instance.
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    BatchObjectsSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return BatchObjectsSO;
        }

        /// <summary>
        /// Retrieve all BatchObjects
        /// </summary>
        /// <returns></returns>
        public List<BatchObjectsSO> GetAllBatchObjects()
        {
            List<BatchObjectsSO> BatchObjectsSO = new List<BatchObjectsSO>();

            try
            {
                // Every row the controller returns is translated, so memory and time grow with the
                // size of the whole table.
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsBE = new BatchObjectsDataController().GetAll();

                foreach (DAL.BusinessEntities.BatchObjects objBE in BatchObjectsBE)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    BatchObjectsSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return BatchObjectsSO;
        }

        #endregion
        #region Insert

        /// <summary>
        /// Insert a Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public BatchObjectsSO InsertBatchObjects(BatchObjectsSO BatchObjects)
        {
            try
            {
                // Create a new Batch Objects object that uses the business enity
                DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                // Only the nine mapped fields go to the entity; the derived RuntimeSequenceNo and
                // OriginalSequenceNo stay on the service object and are never sent.
                TranslateBatchObjectsServiceObjectToBusinessEntity(BatchObjects, ref BatchObjectsBE);

                // Insert the Batch Objects and retrieve the ID
                DAL.BusinessEntities.BatchObjects retBatchObjectsBE = new BatchObjectsDataController().InsertOne(BatchObjectsBE);

                // Set the newly created Objects ID on the service object 
                BatchObjects.BatchObjectsID = retBatchObjectsBE.BatchObjectsID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            // Returns the same instance the caller passed in, now holding the new ID. No other
            // field of the inserted entity is copied back, so any value the insert changes besides
            // the ID is not visible here.
            return BatchObjects;
        }

        /// <summary>
        /// Insert List Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public List<BatchObjectsSO> InsertManyBatchObjects(List<BatchObjectsSO> BatchObjects)
        {
            // The list is returned only after every step succeeds; a failure rethrows instead, so
            // callers never receive a partial list.
            List <BatchObjectsSO> ret = new List<BatchObjectsSO> ();
            try
            {
                // Create new Batch Objects objects that use the business enity

                List<DAL.BusinessEntities.BatchObjects> BatchObjectsListBE = new List<DAL.BusinessEntities.BatchObjects>();
                // A null input list throws at the foreach, and the exception is logged and
                // rethrown. An empty list is still passed on to the controller as an empty list.
                foreach (BatchObjectsSO objSO in BatchObjects)
                {
                    DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                    TranslateBatchObjectsServiceObjectToBusinessEntity(objSO, ref BatchObjectsBE);
                    BatchObjectsListBE.Add(BatchObjectsBE);
                }

                // The whole list goes through one controller call. The results are translated into
                // new service objects rather than copied onto the caller's inputs, so callers must
                // read IDs and other outcomes from the returned list.
                List<DAL.BusinessEntities.BatchObjects> retBE = new BatchObjectsDataController().InsertManyBatchObjectsXML(BatchObjectsListBE);

                foreach (DAL.BusinessEntities.BatchObjects objBE in retBE)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();
                    // Because the translation runs again here, each returned item gets
                    // RuntimeSequenceNo and OriginalSequenceNo recalculated from the stored
                    // SequenceNo, for example 4 becomes 400.
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    ret.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return ret;
        }

        #endregion
        #region Update
        /// <summary>
        /// Update a Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public void UpdateBatchObjects(BatchObjectsSO BatchObjects)
        {
            try
            {
                // Create a new Batch Objects object that uses the business enity
                DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                // Only SequenceNo reaches the entity. A change the client made to
                // RuntimeSequenceNo alone has no effect on what is stored unless it was also
                // written into SequenceNo.
                TranslateBatchObjectsServiceObjectToBusinessEntity(BatchObjects, ref BatchObjectsBE);

                // The entity is sent as built from the service object, so the stored row reflects
                // whatever values the caller supplied for the mapped fields, as far as the
                // controller writes them.
                new BatchObjectsDataController().UpdateOne(BatchObjectsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }
        }

        /// <summary>
        /// Update List Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public void UpdateManyBatchObjects(List<BatchObjectsSO> BatchObjects)
        {
            try
            {
                // Every item is translated before the controller is called, so a failure on any
                // item stops the whole update before anything is sent.
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsListBE = new List<DAL.BusinessEntities.BatchObjects>();
                foreach (BatchObjectsSO objSO in BatchObjects)
                {
                    DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                    TranslateBatchObjectsServiceObjectToBusinessEntity(objSO, ref BatchObjectsBE);
                    BatchObjectsListBE.Add(BatchObjectsBE);
                }

                // The list goes through one controller call and nothing is returned, so callers
                // get no per-item result.
                new BatchObjectsDataController().UpdateMany(BatchObjectsListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Delete a Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public void DeleteBatchObjects(BatchObjectsSO BatchObjects)
        {
            try
            {
                // Create a new Batch Objects object that uses the business enity
                DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                // The full entity is built even though this is a delete; which of its fields the
                // controller uses to find the row is decided there.
                TranslateBatchObjectsServiceObjectToBusinessEntity(BatchObjects, ref BatchObjectsBE);

                // The caller's service object is left as it was after the delete.
                new BatchObjectsDataController().DeleteOne(BatchObjectsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }
        }

        /// <summary>
        /// Delete List Batch Objects
        /// </summary>
        /// <param name="BatchObjects"></param>
        public void DeleteManyBatchObjects(List<BatchObjectsSO> BatchObjects)
        {
            try
            {
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsListBE = new List<DAL.BusinessEntities.BatchObjects>();
                foreach (BatchObjectsSO objSO in BatchObjects)
                {
                    DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                    // A null item in the list makes the translator throw, which stops the delete
                    // before the controller is called.
                    TranslateBatchObjectsServiceObjectToBusinessEntity(objSO, ref BatchObjectsBE);
                    BatchObjectsListBE.Add(BatchObjectsBE);
                }

                // The list goes through one controller call; whether items are removed one by one
                // or all together is up to the controller.
                new BatchObjectsDataController().DeleteMany(BatchObjectsListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Seach using parameters
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<BatchObjectsSO> BatchObjectsSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BatchObjectsSO> BatchObjectsSO = new List<BatchObjectsSO>();

                // The search parameter goes to the controller unchanged, and how it is interpreted
                // is decided there.
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsBE = new BatchObjectsDataController().Search(parameter);

                foreach (DAL.BusinessEntities.BatchObjects objBE in BatchObjectsBE)
                {
                    BatchObjectsSO ret = new BatchObjectsSO();
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref ret);
                    BatchObjectsSO.Add(ret);
                }
                // The return sits inside the try, so the list leaves the method only if every
                // translation succeeded.
                return BatchObjectsSO;
            }catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            } 
        }

        /// <summary>
        /// Process and List
        /// </summary>
        /// <param name="BatchObjects"></param>
        public List<BatchObjectsSO> ProcessManyBatchObjectsXML(List<BatchObjectsSO> BatchObjects)
        {
            List<BatchObjectsSO> ret = new List<BatchObjectsSO>();
            try
            {
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsListBE = new List<DAL.BusinessEntities.BatchObjects>();
                foreach (BatchObjectsSO objSO in BatchObjects)
                {
                    DAL.BusinessEntities.BatchObjects BatchObjectsBE = new DAL.BusinessEntities.BatchObjects();
                    // This uses the same round trip as InsertManyBatchObjects: each input is
                    // translated into a new entity, and the derived fields are dropped on the way
                    // in.
                    TranslateBatchObjectsServiceObjectToBusinessEntity(objSO, ref BatchObjectsBE);
                    BatchObjectsListBE.Add(BatchObjectsBE);
                }

                // The controller receives and returns entity lists. The returned list is the only
                // result, and its length and order come from the controller, not from the input.
                List<DAL.BusinessEntities.BatchObjects> retBE = new BatchObjectsDataController().ProcessManyBatchObjectsXML(BatchObjectsListBE);

                foreach (DAL.BusinessEntities.BatchObjects objBE in retBE)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();
                    // Each returned entity becomes a new service object with freshly derived
                    // RuntimeSequenceNo and OriginalSequenceNo, so a caller that changed these
                    // fields locally gets the stored values back.
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    ret.Add(objSO);
                }

            }catch(Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Get Batch Objects by Batch ID
        /// </summary>
        /// <param name="batchID"></param>
        /// <returns></returns>
        public List<BatchObjectsSO> GetBatchObjectsByBatchID(long batchID)
        {
            List<BatchObjectsSO> ret = new List<BatchObjectsSO>();
            try
            {
                var batchObjBO = new BatchObjectsDataController();
                // The batch ID is a long here, unlike the int record ID in GetBatchObjectsByID,
                // and it is passed to the controller without any check.
                var batchObjBEList = batchObjBO.GetBatchObjectsByBatchID(batchID);

                foreach (var objBE in batchObjBEList)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();
                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    ret.Add(objSO);
                } 
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return ret;
        }


        /// <summary>
        /// Get list of Batch Objects by Batch ID
        /// </summary>
        /// <param name="batchIDs"></param>
        /// <returns></returns>
        public List<BatchObjectsSO> GetManyBatchObjectsByBatchID(List<long> batchIDs)
        {
            List<BatchObjectsSO> BatchObjectsSO = new List<BatchObjectsSO>();

            try
            {
                // Several batch IDs are resolved in one controller call, and the results come back
                // as one flat list rather than grouped by batch.
                List<DAL.BusinessEntities.BatchObjects> BatchObjectsBE = new BatchObjectsDataController().GetManyBatchObjectsByBatchID(batchIDs);

                foreach (DAL.BusinessEntities.BatchObjects objBE in BatchObjectsBE)
                {
                    BatchObjectsSO objSO = new BatchObjectsSO();

                    TranslateBatchObjectsBusinessEntityToServiceObject(objBE, ref objSO);
                    BatchObjectsSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BatchObjectsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //throw the exception so the client can handle it 
                throw;
            }

            return BatchObjectsSO;
        }
        #region private methods
        /// <summary>
        /// Fills the service object the caller created by setting its members; the reference itself
        /// is never replaced. Besides copying the stored fields, it derives two that exist only on
        /// the service side.
        /// </summary>
        private void TranslateBatchObjectsBusinessEntityToServiceObject(DAL.BusinessEntities.BatchObjects _objBE, ref BatchObjectsSO _objSO)
        {
            _objSO.BatchObjectsID = _objBE.BatchObjectsID;
            _objSO.BatchID          = _objBE.BatchID;
            _objSO.ObjectID         = _objBE.ObjectID;
            _objSO.ObjectType       = _objBE.ObjectType;
            _objSO.SampleID         = _objBE.SampleID;
            _objSO.SequenceNo       = _objBE.SequenceNo;
            _objSO.ActionRequired   = _objBE.ActionRequired;
            // Computed columns
            _objSO.RuntimeSequenceNo = _objBE.SequenceNo.GetValueOrDefault(0) * 100;
            // This reads _objSO.SequenceNo, which is set a few lines above, so it must stay below
            // that assignment; moving it earlier would capture the value left over in the service
            // object.
            _objSO.OriginalSequenceNo = _objSO.SequenceNo;
            // The entity's Flag is copied into the service object's Flags; the reverse translator
            // maps it back under the same pairing.
            _objSO.Flags            = _objBE.Flag;
            _objSO.RunNumberSeq     = _objBE.RunNumberSeq;

        }

        /// <summary>
        /// Copies nine fields onto an entity the caller created. RuntimeSequenceNo and
        /// OriginalSequenceNo are not among them, so SequenceNo is the only ordering value that
        /// reaches storage.
        /// </summary>
        private void TranslateBatchObjectsServiceObjectToBusinessEntity(BatchObjectsSO _objSO, ref DAL.BusinessEntities.BatchObjects _objBE)
        {
            _objBE.BatchObjectsID    = _objSO.BatchObjectsID;
            _objBE.BatchID           = _objSO.BatchID;
            _objBE.ObjectID          = _objSO.ObjectID;
            _objBE.ObjectType        = _objSO.ObjectType;
            _objBE.SampleID          = _objSO.SampleID;
            _objBE.SequenceNo        = _objSO.SequenceNo;
            _objBE.ActionRequired    = _objSO.ActionRequired;
            _objBE.RunNumberSeq      = _objSO.RunNumberSeq;
            // Flags on the service side becomes Flag on the entity; a field added to either class
            // must be added to both translators, or it will be lost in one direction.
            _objBE.Flag              = _objSO.Flags;
        }



        #endregion

    }
}
