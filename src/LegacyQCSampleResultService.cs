/*
 * Converts QC sample result records between the data layer's entity type and the service object
 * type that callers receive. Each public method creates a new LegacyQCSampleResultDataController
 * for that one call and runs a single controller operation. Incoming service objects are copied
 * field by field into entities by TranslateServiceObjectToBusinessEntity, and returned entities
 * are copied back by TranslateBusinessEntityToServiceObject. The class holds no fields, so calls
 * share no state and can be made in any order. Every public method logs a failure through BVLogger
 * and then rethrows it, so callers still have to handle the exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state; every operation works only on its arguments and a data controller created
    /// inside that method.
    /// </summary>
    public class LegacyQCSampleResultService
    {
        #region Get Legacy QC Sample Result Functions
        /// <summary>
        /// The result object is created before the controller is called, so if GetOne returns null
        /// the translator returns early and the caller gets a blank LegacyQCSampleResultSO with
        /// default field values instead of null.
        /// </summary>
        public LegacyQCSampleResultSO GetLegacyQCSampleResultByID(int id)
        {
            LegacyQCSampleResultSO mySO = new LegacyQCSampleResultSO();
            try
            {
                TranslateBusinessEntityToServiceObject(new LegacyQCSampleResultDataController().GetOne(id), ref mySO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the log entry has been written.
                throw;
            }
            return mySO;
        }

        /// <summary>
        /// The returned list holds one service object for each entity the controller yields, in the
        /// controller's order. Its length follows what GetMany returns, not the number of ids
        /// requested; for example, asking for ids 4 and 9 when only 4 exists gives a one-element
        /// list if the controller skips the missing id.
        /// </summary>
        public List<LegacyQCSampleResultSO> GetManyLegacyQCSampleResult(List<int> id)
        {
            List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();
            try
            {
                // A null element from the controller would still add a blank service object,
                // because the translator only skips the copy and the Add still runs.
                foreach (LegacyQCSampleResult myLegacyQCSampleResult in new LegacyQCSampleResultDataController().GetMany(id))
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }

        /// <summary>
        /// Converts every record the controller returns, so the list's size grows with the whole
        /// table behind GetAll.
        /// </summary>
        public List<LegacyQCSampleResultSO> GetAllLegacyQCSampleResult()
        {
            List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();
            try
            {
                foreach (LegacyQCSampleResult myLegacyQCSampleResult in new LegacyQCSampleResultDataController().GetAll())
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }
        #endregion

        #region Insert Legacy QC Sample Result Functions
        /// <summary>
        /// Returns the same instance the caller passed in. After InsertOne it is overwritten with
        /// the fields of the entity the controller returns, so any values the data layer set on
        /// that entity reach the caller through both the argument and the return value. If
        /// InsertOne returns null, the object comes back with its original values.
        /// </summary>
        public LegacyQCSampleResultSO InsertLegacyQCSampleResult(LegacyQCSampleResultSO stdSO)
        {
            try
            {

                LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                TranslateServiceObjectToBusinessEntity(stdSO, ref myLegacyQCSampleResult);

                myLegacyQCSampleResult = new LegacyQCSampleResultDataController().InsertOne(myLegacyQCSampleResult);
                TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }


        /// <summary>
        /// All inputs are converted before the single InsertMany call, so a failure while
        /// converting, such as a null element, throws before anything reaches the controller. The
        /// returned list holds new service objects built from the controller's result, not the
        /// caller's instances.
        /// </summary>
        public List<LegacyQCSampleResultSO> InsertManyLegacyQCSampleResult(List<LegacyQCSampleResultSO> legacyQCSampleResults)
        {
            List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();
            try
            {
                List<LegacyQCSampleResult> entityLegacyQCSampleResults = new List<LegacyQCSampleResult>();
                // A null list makes the foreach throw; the exception is logged and rethrown like
                // any other failure.
                foreach (LegacyQCSampleResultSO std in legacyQCSampleResults)
                {
                    LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSampleResult);
                    entityLegacyQCSampleResults.Add(myLegacyQCSampleResult);
                }
                foreach (LegacyQCSampleResult myLegacyQCSampleResult in new LegacyQCSampleResultDataController().InsertMany(entityLegacyQCSampleResults))
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }
        #endregion

        #region Update Legacy QC Sample Result Functions
        /// <summary>
        /// The entity sent to UpdateOne carries all nine copied fields, including
        /// LegacyQCSampleResultID. Nothing is read back, so the caller's object is not refreshed
        /// with anything the data layer changes.
        /// </summary>
        public void UpdateLegacyQCSampleResult(LegacyQCSampleResultSO std)
        {
            try
            {
                LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSampleResult);

                new LegacyQCSampleResultDataController().UpdateOne(myLegacyQCSampleResult);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds one entity per input and hands the whole batch to UpdateMany in a single call; an
        /// empty list still calls UpdateMany with an empty batch.
        /// </summary>
        public void UpdateManyLegacyQCSampleResult(List<LegacyQCSampleResultSO> legacyQCSampleResults)
        {
            try
            {
                List<LegacyQCSampleResult> entityLegacyQCSampleResults = new List<LegacyQCSampleResult>();
                foreach (LegacyQCSampleResultSO std in legacyQCSampleResults)
                {
                    LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSampleResult);
                    entityLegacyQCSampleResults.Add(myLegacyQCSampleResult);
                }

                new LegacyQCSampleResultDataController().UpdateMany(entityLegacyQCSampleResults);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Legacy QC Sample Result Functions
        /// <summary>
        /// The controller receives a full entity rebuilt from every field of the service object,
        /// not just the id.
        /// </summary>
        public void DeleteLegacyQCSampleResult(LegacyQCSampleResultSO std)
        {
            try
            {
                LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSampleResult);

                new LegacyQCSampleResultDataController().DeleteOne(myLegacyQCSampleResult);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts every input first, then issues a single DeleteMany call with the whole batch.
        /// </summary>
        public void DeleteManyLegacyQCSampleResult(List<LegacyQCSampleResultSO> legacyQCSampleResults)
        {
            try
            {
                List<LegacyQCSampleResult> entityLegacyQCSampleResults = new List<LegacyQCSampleResult>();
                foreach (LegacyQCSampleResultSO std in legacyQCSampleResults)
                {
                    LegacyQCSampleResult myLegacyQCSampleResult = new LegacyQCSampleResult();
                    TranslateServiceObjectToBusinessEntity(std, ref myLegacyQCSampleResult);
                    entityLegacyQCSampleResults.Add(myLegacyQCSampleResult);
                }

                new LegacyQCSampleResultDataController().DeleteMany(entityLegacyQCSampleResults);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search Function
        /// <summary>
        /// The search parameter is passed to the controller unchanged; which of its arrays are used
        /// and how is decided in the controller's Search.
        /// </summary>
        public List<LegacyQCSampleResultSO> LegacyQCSampleResultSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();

                LegacyQCSampleResultDataController dataController = new LegacyQCSampleResultDataController();

                foreach (LegacyQCSampleResult myLegacyQCSampleResult in dataController.Search(parameter))
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
                return mySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Get list of Results using LegacyQCSampleID
        /// <summary>
        /// Reuses the controller's general Search with a parameter that carries only the sample id,
        /// then converts each match the same way the other list methods do.
        /// </summary>
        public List<LegacyQCSampleResultSO> GetLegacyQCSampleResultByLegacyQCSampleID(long legacyQCSampleID)
        {
            try
            {
                List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();
                WCFSearchParameter parameter = new WCFSearchParameter();
                // The id is the single element of the nullable long array.
                parameter.SearchBigInts = new long?[] { legacyQCSampleID };
                // Both arrays are created at fixed lengths, three and two, and every element keeps
                // its default null, so only the big-int slot holds a value. The controller's
                // Search decides how these slots are read.
                parameter.SearchInts = new int?[3];
                parameter.SearchStrings = new string[2];

                LegacyQCSampleResultDataController dataController = new LegacyQCSampleResultDataController();

                foreach (LegacyQCSampleResult myLegacyQCSampleResult in dataController.Search(parameter))
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
                return mySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSamplesResultService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Fetches results through a client-specific controller query.
        /// LegacyQCSampleService.GetLegacyQCSampleByClientID calls this and groups the results
        /// under their samples.
        /// </summary>
        public List<LegacyQCSampleResultSO> GetLegacyQCSampleResultByClientID(int clientID)
        {
            List<LegacyQCSampleResultSO> mySO = new List<LegacyQCSampleResultSO>();
            try
            {
                foreach (LegacyQCSampleResult myLegacyQCSampleResult in new LegacyQCSampleResultDataController().GetLegacyQCSampleResultByClientID(clientID))
                {
                    LegacyQCSampleResultSO obj = new LegacyQCSampleResultSO();
                    TranslateBusinessEntityToServiceObject(myLegacyQCSampleResult, ref obj);
                    mySO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LegacyQCSampleResultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return mySO;
        }

        #region Private Functions


        /// <summary>
        /// Copies nine fields from entity to service object. A null entity returns at once and
        /// leaves the target untouched, which is how the Get methods can return blank objects. Any
        /// field added to both types must be copied here and in the reverse translator, or it will
        /// be lost on one leg of the trip.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(LegacyQCSampleResult _objBE, ref LegacyQCSampleResultSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.FormatedEntry = _objBE.FormatedEntry;
            _objSO.UnitName = _objBE.UnitName;
            _objSO.LegacyQCSampleID = _objBE.LegacyQCSampleID;
            _objSO.LegacyQCSampleResultID = _objBE.LegacyQCSampleResultID;
            _objSO.Flags = _objBE.Flags;

        } // Translate BE 2 SO


        /// <summary>
        /// Has no null check, so a null service object throws here. That happens inside the calling
        /// method's try block, where it is logged and rethrown.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(LegacyQCSampleResultSO _objSO, ref LegacyQCSampleResult _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.FormatedEntry = _objSO.FormatedEntry;
            _objBE.UnitName = _objSO.UnitName;
            _objBE.LegacyQCSampleID = _objSO.LegacyQCSampleID;
            _objBE.LegacyQCSampleResultID = _objSO.LegacyQCSampleResultID;
            _objBE.Flags = _objSO.Flags;
        } // Translate SO 2 BE

        #endregion Translate Functions

    }
}
