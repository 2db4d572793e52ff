/*
 * Gives callers batch template analysis records as service objects, converting between that shape
 * and the data-layer entity shape. Every public method creates its own data controller, so the
 * class holds no state and calls share nothing. Reads fetch entities and copy them field by field
 * into new service objects through the entity-to-object translator. Writes go the other way
 * through the object-to-entity translator before the controller is called. Each method logs any
 * exception with the same fixed message and rethrows it, so callers still see the original
 * failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class BatchTemplateAnalysisService
    {
        /// <summary>
        /// This Method  GetBatchTemplateAnalysisByID
        /// </summary>
        /// <param name="id">id as input</param>
        /// <returns>BatchTemplateAnalysisSO</returns>
        public BatchTemplateAnalysisSO GetBatchTemplateAnalysisByID(int id)
        {
            // The result object is created first and the translator fills its properties in place.
            // The translator reads the entity with no null check, so a null from the controller
            // turns into an exception that goes through the catch below.
            BatchTemplateAnalysisSO _objBatchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();

            try
            {
                // The int id goes to the controller unchanged, and the controller does the lookup.
                BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysisDataController().GetOne(id);
                // Passed by ref, but the translator only assigns properties on the object created
                // above. It never replaces that object.
                TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(_objBatchTemplateAnalysis_BE, ref _objBatchTemplateAnalysis_SO);
            }
            catch (Exception ex)
            {
                // The message is the same in every method, so the log entry names this class but
                // not which operation failed. The exception object carries that detail.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // logging here does not hide the failure from the caller.
                throw;
            }
            // Reached only when the lookup and translation both succeed.
            return _objBatchTemplateAnalysis_SO;
        }
        /// <summary>
        /// This method GetBatchTemplateAnalysisByBatchID gets the BatchTemplateAnalysis list of a batch
        /// </summary>
        /// <param name="batchID">batchID as input</param>
        /// <returns>list of BatchTemplateAnalysisSO</returns>
        public System.Collections.Generic.List<BatchTemplateAnalysisSO> GetBatchTemplateAnalysisByBatchID(long batchID)
        {
            // Starts empty, so when the controller returns no rows the caller gets an empty list
            // rather than null.
            System.Collections.Generic.List<BatchTemplateAnalysisSO> _BatchTemplateAnalysislistSO = new System.Collections.Generic.List<BatchTemplateAnalysisSO>();

            try
            {
                // The batch id is a long here, while the single-record and many-record lookups
                // take ints.
                System.Collections.Generic.List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new BatchTemplateAnalysisDataController().GetBatchTemplateAnalysisByBatchID(batchID);

                // The output keeps the controller's order, one service object per entity.
                foreach (var _objBatchTemplateAnalysis_BE in _BatchTemplateAnalysislistBE)
                {
                    // A new object on each pass keeps every list entry a separate instance.
                    // Reusing one object would leave the list holding the same reference many
                    // times, all showing the last entity's values.
                    BatchTemplateAnalysisSO _objBatchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();
                    TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(_objBatchTemplateAnalysis_BE, ref _objBatchTemplateAnalysis_SO);
                    _BatchTemplateAnalysislistSO.Add(_objBatchTemplateAnalysis_SO);
                }
            }
            catch (Exception ex)
            {
                // A failure partway through the loop discards the partly built list, because the
                // exception leaves the method before the return.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _BatchTemplateAnalysislistSO;
        }
        /// <summary>
        /// This method GetManyBatchTemplateAnalysis used getting list of BatchTemplateAnalysis
        /// </summary>
        /// <param name="id">id as input</param>
        /// <returns>list of BatchTemplateAnalysisSO</returns>
        public List<BatchTemplateAnalysisSO> GetManyBatchTemplateAnalysis(List<int> id)
        {
            // The result mirrors the controller's list, so its length and order come from GetMany
            // rather than from the ids requested.
            List<BatchTemplateAnalysisSO> _BatchTemplateAnalysislistSO = new List<BatchTemplateAnalysisSO>();

            try
            {
                // The whole id list goes to the controller in one call.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new BatchTemplateAnalysisDataController().GetMany(id);

                // Each returned entity becomes one new service object, in the order the controller
                // returned them.
                foreach (var _objBatchTemplateAnalysis_BE in _BatchTemplateAnalysislistBE)
                {
                    BatchTemplateAnalysisSO _objBatchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();
                    TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(_objBatchTemplateAnalysis_BE, ref _objBatchTemplateAnalysis_SO);
                    _BatchTemplateAnalysislistSO.Add(_objBatchTemplateAnalysis_SO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _BatchTemplateAnalysislistSO;
        }
        /// <summary>
        /// This method  GetAllBatchTemplateAnalysis is getting all BatchTemplateAnalysis
        /// </summary>
        /// <returns>BatchTemplateAnalysisSO</returns>
        public List<BatchTemplateAnalysisSO> GetAllBatchTemplateAnalysis()
        {
            // Empty when the controller returns no rows.
            List<BatchTemplateAnalysisSO> _BatchTemplateAnalysislistSO = new List<BatchTemplateAnalysisSO>();

            try
            {
                // No filter is applied here; every record the controller returns is translated.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new BatchTemplateAnalysisDataController().GetAll();

                // Same per-entity translation as the other list reads, so the mapped fields are
                // identical across all lookups.
                foreach (var _objBatchTemplateAnalysis_BE in _BatchTemplateAnalysislistBE)
                {
                    BatchTemplateAnalysisSO _objBatchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();
                    TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(_objBatchTemplateAnalysis_BE, ref _objBatchTemplateAnalysis_SO);
                    _BatchTemplateAnalysislistSO.Add(_objBatchTemplateAnalysis_SO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _BatchTemplateAnalysislistSO;
        }
        /// <summary>
        /// This method is used for Inserting
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        /// <returns>BatchTemplateAnalysisSO</returns>
        public BatchTemplateAnalysisSO InsertBatchTemplateAnalysis(BatchTemplateAnalysisSO BatchTemplateAnalysis)
        {
            // The caller's object is changed in place and the same instance is returned, so the
            // caller and the return value point at one object.
            try
            {
                // A fresh entity receives a copy of every mapped field, including whatever
                // BatchTemplateAnalysisID the caller set before the insert.
                BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(BatchTemplateAnalysis, ref _objBatchTemplateAnalysis_BE);
                // InsertOne returns an entity, and its id is the value copied back.
                BatchTemplateAnalysis objBatchTemplateAnalysisBe = new BatchTemplateAnalysisDataController().InsertOne(_objBatchTemplateAnalysis_BE);
                // Only the id is copied back. Every other field of the returned object still holds
                // the caller's values, not anything the controller may have set.
                BatchTemplateAnalysis.BatchTemplateAnalysisID = objBatchTemplateAnalysisBe.BatchTemplateAnalysisID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // This is the same reference as the parameter, now carrying the id from the insert.
            return BatchTemplateAnalysis;
        }
        /// <summary>
        /// InsertManyBatchTemplateAnalysis
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        /// <returns>list of BatchTemplateAnalysisSO</returns>
        public List<BatchTemplateAnalysisSO> InsertManyBatchTemplateAnalysis(List<BatchTemplateAnalysisSO> BatchTemplateAnalysis)
        {
            // Unlike the single insert, this method returns new objects built from the
            // controller's output, so the objects in the caller's list are left unchanged.
            List<BatchTemplateAnalysisSO> _BatchTemplateAnalysislistSO = new List<BatchTemplateAnalysisSO>();

            try
            {
                // Every input is translated first so the controller gets the whole batch in one
                // call.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new List<BatchTemplateAnalysis>();

                foreach (var _objBatchTemplateAnalysis_SO in BatchTemplateAnalysis)
                {
                    BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                    TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(_objBatchTemplateAnalysis_SO, ref _objBatchTemplateAnalysis_BE);
                    _BatchTemplateAnalysislistBE.Add(_objBatchTemplateAnalysis_BE);
                }

                // The result here, not the input list, is what gets translated back. Its count and
                // order are whatever InsertMany returns.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE_Out = new BatchTemplateAnalysisDataController().InsertMany(_BatchTemplateAnalysislistBE);

                foreach (var _objBatchTemplateAnalysis_BE_Out in _BatchTemplateAnalysislistBE_Out)
                {
                    // Each output entity gets its own new service object, so the returned list
                    // shares no instances with the input.
                    BatchTemplateAnalysisSO _objBatchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();
                    TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(_objBatchTemplateAnalysis_BE_Out, ref _objBatchTemplateAnalysis_SO);
                    _BatchTemplateAnalysislistSO.Add(_objBatchTemplateAnalysis_SO);
                }
            }
            catch (Exception ex)
            {
                // If translation or the insert fails, nothing is returned. Whether some rows were
                // already written depends on the controller.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _BatchTemplateAnalysislistSO;
        }
        /// <summary>
        /// This method  UpdateBatchTemplateAnalysis  for update operations
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        public void UpdateBatchTemplateAnalysis(BatchTemplateAnalysisSO BatchTemplateAnalysis)
        {
            try
            {
                // Every mapped field is copied. The entity passed to UpdateOne therefore carries
                // everything the caller's object holds, including default values for fields the
                // caller never set.
                BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(BatchTemplateAnalysis, ref _objBatchTemplateAnalysis_BE);
                // Nothing is returned, so the caller learns of a failure only through the rethrown
                // exception.
                new BatchTemplateAnalysisDataController().UpdateOne(_objBatchTemplateAnalysis_BE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method  UpdateManyBatchTemplateAnalysis used for Updatemany operations
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        public void UpdateManyBatchTemplateAnalysis(List<BatchTemplateAnalysisSO> BatchTemplateAnalysis)
        {
            try
            {
                // The whole list is translated before any update is sent. A translation failure on
                // any item means UpdateMany is never called.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new List<BatchTemplateAnalysis>();

                foreach (var _objBatchTemplateAnalysis_SO in BatchTemplateAnalysis)
                {
                    BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                    TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(_objBatchTemplateAnalysis_SO, ref _objBatchTemplateAnalysis_BE);
                    _BatchTemplateAnalysislistBE.Add(_objBatchTemplateAnalysis_BE);
                }

                // One controller call for the whole batch.
                new BatchTemplateAnalysisDataController().UpdateMany(_BatchTemplateAnalysislistBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method DeleteBatchTemplateAnalysis use for doing Deletions
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        public void DeleteBatchTemplateAnalysis(BatchTemplateAnalysisSO BatchTemplateAnalysis)
        {
            try
            {
                // A full entity is built even for a delete, so the controller receives all mapped
                // fields and not just the id.
                BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(BatchTemplateAnalysis, ref _objBatchTemplateAnalysis_BE);
                // Nothing is returned, so success is signalled only by the absence of an
                // exception.
                new BatchTemplateAnalysisDataController().DeleteOne(_objBatchTemplateAnalysis_BE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method DeleteManyBatchTemplateAnalysis use for doing many Deletions
        /// </summary>
        /// <param name="BatchTemplateAnalysis">BatchTemplateAnalysis as input</param>
        public void DeleteManyBatchTemplateAnalysis(List<BatchTemplateAnalysisSO> BatchTemplateAnalysis)
        {
            try
            {
                // As with the other batch methods, all items are translated before the single
                // DeleteMany call.
                List<BatchTemplateAnalysis> _BatchTemplateAnalysislistBE = new List<BatchTemplateAnalysis>();

                foreach (var _objBatchTemplateAnalysis_SO in BatchTemplateAnalysis)
                {
                    BatchTemplateAnalysis _objBatchTemplateAnalysis_BE = new BatchTemplateAnalysis();
                    TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(_objBatchTemplateAnalysis_SO, ref _objBatchTemplateAnalysis_BE);
                    _BatchTemplateAnalysislistBE.Add(_objBatchTemplateAnalysis_BE);
                }

                // One call covers the whole list.
                new BatchTemplateAnalysisDataController().DeleteMany(_BatchTemplateAnalysislistBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method BatchTemplateAnalysisSearch is for Searching purpose
        /// </summary>
        /// <param name="parameter">parameter as input</param>
        /// <returns>list of BatchTemplateAnalysisSO</returns>
        public List<BatchTemplateAnalysisSO> BatchTemplateAnalysisSearch(WCFSearchParameter parameter)
        {
            // The return sits inside the try, so a failure while translating the results is logged
            // the same way as a failure in the search itself.
            try
            {
                // The search parameter goes to the controller unchanged, and the controller
                // applies it.
                BatchTemplateAnalysisDataController _objbatchTemplateAnalysis_BC = new BatchTemplateAnalysisDataController();
                List<BatchTemplateAnalysis> batchTemplateAnalysislist_BE = _objbatchTemplateAnalysis_BC.Search(parameter);
                List<BatchTemplateAnalysisSO> batchTemplateAnalysislist_SO = new List<BatchTemplateAnalysisSO>();
                // Each matching entity becomes one service object, in the controller's order. No
                // matches give an empty list.
                foreach (BatchTemplateAnalysis batchTemplateAnalysis in batchTemplateAnalysislist_BE)
                {
                    BatchTemplateAnalysisSO batchTemplateAnalysis_SO = new BatchTemplateAnalysisSO();
                    TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(batchTemplateAnalysis, ref batchTemplateAnalysis_SO);
                    batchTemplateAnalysislist_SO.Add(batchTemplateAnalysis_SO);
                }
                return batchTemplateAnalysislist_SO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary BatchTemplateAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This method TranslateBatchTemplateAnalysisBusinessEntityToServiceObject used for object translations
        /// </summary>
        /// <param name="_objBE">_objBE as input</param>
        /// <param name="_objSO">_objSO as output</param>
        private void TranslateBatchTemplateAnalysisBusinessEntityToServiceObject(BatchTemplateAnalysis _objBE, ref BatchTemplateAnalysisSO _objSO)
        {
            // Copies 21 properties one by one. A property added to both types but not here never
            // reaches callers on reads.
            _objSO.BatchTemplateAnalysisID = _objBE.BatchTemplateAnalysisID;
            _objSO.BatchID = _objBE.BatchID;
            _objSO.SchemeID = _objBE.SchemeID;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.Position = _objBE.Position;
            _objSO.StandardAtBeginning = _objBE.StandardAtBeginning;
            _objSO.StandardAtEnd = _objBE.StandardAtEnd;
            _objSO.Flag = _objBE.Flag;
            _objSO.LastModifiedBy = _objBE.LastModifiedBy;
            _objSO.LastModifiedOn = _objBE.LastModifiedOn;
            _objSO.Active = _objBE.Active;
            _objSO.CycleSize = _objBE.CycleSize;
            _objSO.StandardsPerCycle = _objBE.StandardsPerCycle;
            _objSO.Name = _objBE.Name;
            // These values pass through unchanged, with no lookup or conversion.
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.ParentID = _objBE.ParentID;
            // The property name is spelled the same way on both types, and the reverse translator
            // uses the same spelling.
            _objSO.PostionType = _objBE.PostionType;
            _objSO.Sequence = _objBE.Sequence;
            // StartIndex and EndIndex are copied as they stand, and no check between them is made
            // here.
            _objSO.StartIndex = _objBE.StartIndex;
            _objSO.EndIndex = _objBE.EndIndex;
        }
        /// <summary>
        /// This method TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity used for object translations
        /// </summary>
        /// <param name="_objSO">_objSO as input</param>
        /// <param name="_objBE">_objBE as output</param>
        private void TranslateBatchTemplateAnalysisServiceObjectToBusinessEntity(BatchTemplateAnalysisSO _objSO, ref BatchTemplateAnalysis _objBE)
        {

            // Mirrors the translator above in the same field order, so a property added to one
            // direction must also be added here, or writes silently drop it.
            _objBE.BatchTemplateAnalysisID = _objSO.BatchTemplateAnalysisID;
            _objBE.BatchID = _objSO.BatchID;
            _objBE.SchemeID = _objSO.SchemeID;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.Position = _objSO.Position;
            _objBE.StandardAtBeginning = _objSO.StandardAtBeginning;
            // No combination of the standard placement values is checked here; whatever the caller
            // sets is written through.
            _objBE.StandardAtEnd = _objSO.StandardAtEnd;
            _objBE.Flag = _objSO.Flag;
            _objBE.LastModifiedBy = _objSO.LastModifiedBy;
            // LastModifiedBy and LastModifiedOn come from the caller's object as is. Nothing here
            // stamps the current user or time.
            _objBE.LastModifiedOn = _objSO.LastModifiedOn;
            _objBE.Active = _objSO.Active;
            _objBE.CycleSize = _objSO.CycleSize;
            _objBE.StandardsPerCycle = _objSO.StandardsPerCycle;
            _objBE.Name = _objSO.Name;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.ParentID = _objSO.ParentID;
            _objBE.PostionType = _objSO.PostionType;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.StartIndex = _objSO.StartIndex;
            // After this line the entity holds a full copy of the caller's values and is ready for
            // the controller call that follows in each caller.
            _objBE.EndIndex = _objSO.EndIndex;
        }
    }
}
