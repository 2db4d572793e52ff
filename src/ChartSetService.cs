/*
 * Moves chart set records between the service-layer shape (ChartSetSO) and the data-layer shape
 * (ChartSet), and passes them to a new ChartSetDataController on each call to read, insert,
 * update, delete, search and batch-process them. Most public methods follow the same path: copy
 * the inputs field by field into entities, call the controller, then copy the returned entities
 * back into new service objects. Every exception caught is logged through BVLogger and rethrown
 * with a bare throw, so callers still receive the original exception and stack trace.
 * GetChartSetWrapper instead gathers a chart set's related data from four other services.
 * GetAndLockChartSet holds a static monitor while it reads a record and claims its lock fields, so
 * concurrent callers of this class cannot both claim the same unlocked chart set.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class ChartSetService
    {
        /// <summary>
        /// Static, so one monitor is shared by every ChartSetService instance; GetAndLockChartSet
        /// relies on this, because each request may create its own service object.
        /// </summary>
        private static readonly object chartSetLockSync = new object();

        /// <summary>
        /// Builds the wrapper from four independent lookups keyed by the same chart set ID, run one
        /// after another in the order written. There is no try/catch here, so an exception from any
        /// lookup leaves the wrapper unbuilt and reaches the caller without being logged by this
        /// class.
        /// </summary>
        public ChartSetWrapperSO GetChartSetWrapper(long chartSetID)
        {
            ChartSetWrapperSO objChartSetWrapper = new ChartSetWrapperSO
            {
                ChartDataSOs = new ChartDataService().GetChartDataByChartSetID(chartSetID, true),
                ChartSOs = new ChartService().SearchByChartSetID(chartSetID, true),
                StatisticalAnalysisSOs = new StatisticalAnalysisService().SearchByChartSetID(chartSetID),
                ChartDataPointSOs = new ChartDataPointService().SearchByChartSetID(chartSetID:chartSetID),
            };
            return objChartSetWrapper;
        }

        #region GetService

        /// <summary>
        /// Provide Service Method for Get ChartSet By ChartSetID.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <returns>
        /// return Service Object For Get ChartSet By ChartSetID.
        /// </returns>
        public ChartSetSO GetChartSetByChartSetID(long id)
        {
            // Created before the read so that, when GetOne yields null, the translator copies
            // nothing and the caller gets an empty ChartSetSO rather than null.
            ChartSetSO objChartSetSO = new ChartSetSO();
            try
            {
                ChartSet objChartSetBO = new ChartSetDataController().GetOne(id);
                TranslateChartSetBusinessEntityToServiceObject(objChartSetBO, ref objChartSetSO);
            }
            catch (Exception ex)
            {
                // The appended text is the namespace of the method's declaring type, so the log
                // line identifies the namespace, not the method. The bare throw that follows keeps
                // the original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
            return objChartSetSO;
        }



        /// <summary>
        /// Provide Service Method for Get Many ChartSet.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>
        /// return Service Object For Get Many ChartSet.
        /// </returns>
        public List<ChartSetSO> GetManyChartSet(List<long> id)
        {
            // Result order and count follow whatever GetMany returns; each returned entity becomes
            // one new ChartSetSO, and an empty result gives an empty list, never null.
            List<ChartSetSO> lstChartSetSO = new List<ChartSetSO>();
            try
            {
                // All IDs are sent to the controller in a single call rather than fetched one by
                // one.
                List<ChartSet> lstBOChartSet = new ChartSetDataController().GetMany(id);
                foreach (ChartSet objChartSetBO in lstBOChartSet)
                {
                    ChartSetSO objChartSetSO = new ChartSetSO();
                    TranslateChartSetBusinessEntityToServiceObject(objChartSetBO, ref objChartSetSO);
                    lstChartSetSO.Add(objChartSetSO);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }

            return lstChartSetSO;
        }

        /// <summary>
        /// Provide Service Method for Get All ChartSet.
        /// </summary>
        /// <returns>
        /// return Service Object For Get All ChartSet.
        /// </returns>
        public List<ChartSetSO> GetAllChartSet()
        {
            // Same translation loop as GetManyChartSet, applied to every record the controller
            // returns from GetAll.
            List<ChartSetSO> lstChartSetSO = new List<ChartSetSO>();
            try
            {
                List<ChartSet> lstBOChartSet = new ChartSetDataController().GetAll();
                foreach (ChartSet objChartSetBO in lstBOChartSet)
                {
                    ChartSetSO objChartSetSO = new ChartSetSO();
                    TranslateChartSetBusinessEntityToServiceObject(objChartSetBO, ref objChartSetSO);
                    lstChartSetSO.Add(objChartSetSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }


            return lstChartSetSO;
        }

        #endregion GetService

        #region DataOperationService

        /// <summary>
        /// Provide Service Method for Insert ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        /// <returns>
        /// return Service Object For Insert ChartSet.
        /// </returns>
        public ChartSetSO InsertChartSet(ChartSetSO ChartSet)
        {
            // Works on the caller's object in place: after the insert, only CreatedBy, CreatedOn
            // and ChartSetID are copied back from the stored record, and the same instance is
            // returned. Every other field keeps the value the caller sent.
            try
            {
                ChartSet objChartSetBE = new ChartSet();
                TranslateChartSetServiceObjectToBusinessEntity(ChartSet, ref objChartSetBE);
                ChartSet objAddedChartSetBE = new ChartSetDataController().InsertOne(objChartSetBE);
                // These three values come from the entity returned by InsertOne, which is how the
                // new ID and audit stamps reach the caller.
                ChartSet.CreatedBy = objAddedChartSetBE.CreatedBy;
                ChartSet.CreatedOn = objAddedChartSetBE.CreatedOn;
                ChartSet.ChartSetID = objAddedChartSetBE.ChartSetID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
            return ChartSet;
        }


        /// <summary>
        /// Provide Service Method for Insert Many ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        /// <returns>
        /// return Service Object For Add Many ChartSet.
        /// </returns>
        public List<ChartSetSO> InsertManyChartSet(List<ChartSetSO> ChartSet)
        {
            // Unlike InsertChartSet, this returns new ChartSetSO objects built from the
            // controller's result, so the caller's input objects are not updated with new IDs or
            // audit stamps.
            List<ChartSetSO> lstChartSetSO = new List<ChartSetSO>();
            try
            {
                List<ChartSet> lstChartSetBE = new List<ChartSet>();
                foreach (ChartSetSO ChartSets in ChartSet)
                {
                    ChartSet objChartSetBE = new ChartSet();
                    TranslateChartSetServiceObjectToBusinessEntity(ChartSets, ref objChartSetBE);
                    lstChartSetBE.Add(objChartSetBE);
                }
                // The whole translated batch goes to the controller in one call.
                List<ChartSet> lstBOChartSet = new ChartSetDataController().InsertMany(lstChartSetBE);
                foreach (ChartSet objChartSetBO in lstBOChartSet)
                {
                    ChartSetSO objChartSetSO = new ChartSetSO();
                    TranslateChartSetBusinessEntityToServiceObject(objChartSetBO, ref objChartSetSO);
                    lstChartSetSO.Add(objChartSetSO);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }

            return lstChartSetSO;
        }


        /// <summary>
        /// Provide Service Method for Update ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        public void UpdateChartSet(ChartSetSO ChartSet)
        {
            // The full object is translated, so every mapped field, including the audit and lock
            // fields, is handed to UpdateOne exactly as the caller supplied it.
            try
            {
                ChartSet objChartSetBE = new ChartSet();
                TranslateChartSetServiceObjectToBusinessEntity(ChartSet, ref objChartSetBE);
                new ChartSetDataController().UpdateOne(objChartSetBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
        }


        /// <summary>
        /// Provide Service Method for Update Many ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        public void UpdateManyChartSet(List<ChartSetSO> ChartSet)
        {
            // Translates every item first and then updates them in one UpdateMany call, so nothing
            // is sent to the data layer if a translation throws.
            try
            {
                List<ChartSet> lstChartSetBE = new List<ChartSet>();
                foreach (ChartSetSO ChartSets in ChartSet)
                {
                    ChartSet objChartSetBE = new ChartSet();
                    TranslateChartSetServiceObjectToBusinessEntity(ChartSets, ref objChartSetBE);
                    lstChartSetBE.Add(objChartSetBE);

                }
                // One batch call for the whole list; an empty input list still reaches UpdateMany,
                // as an empty entity list.
                new ChartSetDataController().UpdateMany(lstChartSetBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }

        }



        /// <summary>
        /// Provide Service Method for Delete ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        public void DeleteChartSet(ChartSetSO ChartSet)
        {
            try
            {
                // The whole service object is copied into the entity before DeleteOne, not just
                // its ID.
                ChartSet objChartSetBE = new ChartSet();
                TranslateChartSetServiceObjectToBusinessEntity(ChartSet, ref objChartSetBE);
                new ChartSetDataController().DeleteOne(objChartSetBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
        }


        /// <summary>
        /// Provide Service Method For Delete Many ChartSet.
        /// </summary>
        /// <param name="ChartSet">Service Object.</param>
        public void DeleteManyChartSet(List<ChartSetSO> ChartSet)
        {
            try
            {
                // Builds the full entity list before calling DeleteMany once for the batch.
                List<ChartSet> lstChartSetBE = new List<ChartSet>();
                foreach (ChartSetSO ChartSets in ChartSet)
                {
                    ChartSet objChartSetBE = new ChartSet();
                    TranslateChartSetServiceObjectToBusinessEntity(ChartSets, ref objChartSetBE);
                    lstChartSetBE.Add(objChartSetBE);
                }
                new ChartSetDataController().DeleteMany(lstChartSetBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }

        }
        #endregion DataOperationService

        #region search
        /// <summary>
        /// Provide Service Method For Search
        /// </summary>
        /// <param name="parameter">Service Object.</param>
        /// <returns>
        /// return Service Object List of ChartSetSO.
        /// </returns>
        public List<ChartSetSO> ChartSetSearch(WCFSearchParameter parameter)
        {

            // The result list is built and returned inside the try, so any controller or
            // translation failure is logged and rethrown instead of returning a partial list.
            try
            {
                List<ChartSetSO> lstChartSetSO = new List<ChartSetSO>();
                // The search parameter is passed through unchanged; all filtering is done by the
                // controller's Search.
                List<ChartSet> lstChartSetBE=new ChartSetDataController().Search(parameter);
                foreach (ChartSet objChartSetBE in lstChartSetBE)
                {
                    ChartSetSO objChartSetSO = new ChartSetSO();
                    TranslateChartSetBusinessEntityToServiceObject(objChartSetBE, ref objChartSetSO);
                    lstChartSetSO.Add(objChartSetSO);
                }
                return lstChartSetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
        }
        #endregion search
        /// <summary>
        /// Provide Service Method for Process Many ChartSet.
        /// </summary>
        /// <param name="items">Service Objects.</param>
        /// <returns>
        /// return Service Objects For Processed ChartSet.
        /// </returns>
        public List<ChartSetSO> ProcessManyChartSetXML(List<ChartSetSO> items)
        {
            // Same three-stage path as InsertManyChartSet: translate every input, make one
            // ProcessManyChartSetXML call on the controller, and translate each returned entity
            // into a new object. The output count is whatever the controller returns, not
            // necessarily the input count.
            List<ChartSetSO> returnValue = new List<ChartSetSO>();
            try
            {
                List<ChartSet> dboItems = new List<ChartSet>();
                foreach (ChartSetSO ChartSets in items)
                {
                    ChartSet objChartSetBE = new ChartSet();
                    TranslateChartSetServiceObjectToBusinessEntity(ChartSets, ref objChartSetBE);
                    dboItems.Add(objChartSetBE);

                }

                List<ChartSet> result = new ChartSetDataController().ProcessManyChartSetXML(dboItems);
                foreach (ChartSet objChartSetBO in result)
                {
                    ChartSetSO objChartSetSO = new ChartSetSO();
                    TranslateChartSetBusinessEntityToServiceObject(objChartSetBO, ref objChartSetSO);
                    returnValue.Add(objChartSetSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
            return returnValue;
        }

        /// <summary>
        /// Provide Service Method for Get ChartSet and Lock it if not locked.
        /// </summary>
        /// <param name="chartSetID">Id.</param>
        /// <param name="lockedBy">User locking the ChartSet.</param>
        /// <param name="lockedOn">Lock time.</param>
        /// <returns>
        /// return Service Object For the ChartSet.
        /// </returns>
        public ChartSetSO GetAndLockChartSet(long chartSetID, string lockedBy, DateTime lockedOn)
        {
            // Returned as an empty object if translation has nothing to copy.
            ChartSetSO objChartSetSO = new ChartSetSO();
            try
            {
                // The same controller instance serves both the read and the conditional update
                // inside the lock.
                ChartSetDataController objChartSetDataController = new ChartSetDataController();
                ChartSet objChartSetBE;
                // The read, the unlocked check and the write all happen inside the monitor, so no
                // other call through this class can read the same record between the check and the
                // update.
                lock (chartSetLockSync)
                {
                objChartSetBE = objChartSetDataController.GetOne(chartSetID);
                // A record counts as unlocked only when LockedOn is null and LockedBy is null or
                // empty. For example, LockedBy "" with LockedOn null is claimed, but LockedBy null
                // with LockedOn set is not. When the record is already locked, nothing is written
                // and the current holder's values are returned. A caller can compare the returned
                // LockedBy with its own name to learn whether the claim succeeded.
                if (objChartSetBE.LockedOn == null && string.IsNullOrEmpty(objChartSetBE.LockedBy))
                {
                    objChartSetBE.LockedBy = lockedBy;
                    objChartSetBE.LockedOn = lockedOn;

                    // Runs only when the lock was just claimed. The in-memory entity already holds
                    // the new values, so the returned object shows them in either case.
                    objChartSetDataController.UpdateOne(objChartSetBE);
                }
                }
                // Translation is done after the monitor is released, because it touches only this
                // call's local objects.
                TranslateChartSetBusinessEntityToServiceObject(objChartSetBE, ref objChartSetSO);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartSetService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
            return objChartSetSO;
        }
        /// <summary>
        /// Provide Service Method For Translate Business Entity used in Business Logic To Service Object Used in Service Library
        /// </summary>
        /// <param name="_objBE">Business Entity used in Business Logic.</param>
        /// <param name="_objSO">Service Object used in Service Library.</param>
        private void TranslateChartSetBusinessEntityToServiceObject(ChartSet _objBE, ref ChartSetSO _objSO)
        {
            // If either argument is null, nothing is copied and the target keeps its default
            // values; callers depend on this to return empty objects rather than throw.
            if (_objBE != null && _objSO != null)

            {

                _objSO.RCount = _objBE.RCount;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.ChartSetName = _objBE.ChartSetName;
                _objSO.Description = _objBE.Description;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.ChartStatusID = _objBE.ChartStatusID;
                _objSO.StandardID = _objBE.StandardID;
                _objSO.InstrumentID = _objBE.InstrumentID;
                _objSO.AssessmentStatusID = _objBE.AssessmentStatusID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.ChartConfigurationID = _objBE.ChartConfigurationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                // The lock fields are copied, so every read tells the caller who holds the lock
                // and since when.
                _objSO.LockedOn = _objBE.LockedOn;
                _objSO.LockedBy = _objBE.LockedBy;
				_objSO.ActionRequired = _objBE.ActionRequired;


            }

        }

        /// <summary>
        /// Provide Service Method For Translate Service Object Used in Service Library To Business Entity used in Business Logic.
        /// </summary>
        /// <param name="_objSO">Service Object used in Service Library.</param>
        /// <param name="_objBE">Business Entity used in Business Logic.</param>
        private void TranslateChartSetServiceObjectToBusinessEntity(ChartSetSO _objSO, ref ChartSet _objBE)
        {
            // Same guard as the reverse translator: a null source or target leaves the entity
            // untouched.
            if (_objBE != null && _objSO != null)
            {
                 _objBE.RCount = _objSO.RCount;
                 _objBE.ChartSetID = _objSO.ChartSetID;
                 _objBE.ChartSetName = _objSO.ChartSetName;
                 _objBE.Description = _objSO.Description;
                 _objBE.SchemeID = _objSO.SchemeID;
                 _objBE.ChartStatusID = _objSO.ChartStatusID;
                 _objBE.StandardID = _objSO.StandardID;
                 _objBE.InstrumentID = _objSO.InstrumentID;
                 _objBE.AssessmentStatusID = _objSO.AssessmentStatusID;
                 _objBE.DivisionID = _objSO.DivisionID;
                 _objBE.LocationID = _objSO.LocationID;
                 _objBE.Active = _objSO.Active;
                 _objBE.ChartConfigurationID = _objSO.ChartConfigurationID;
                 _objBE.Flags = _objSO.Flags;
                 // The audit fields are taken from the caller's object, so updates and deletes
                 // carry whatever CreatedOn, CreatedBy and LastUpdated values the caller holds.
                 _objBE.CreatedOn = _objSO.CreatedOn;
                 _objBE.CreatedBy = _objSO.CreatedBy;
                 _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                 _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                 // The lock fields also travel with every translated object, so an UpdateChartSet
                 // call sends the lock state held by the caller's copy.
                 _objBE.LockedOn = _objSO.LockedOn;
                 _objBE.LockedBy = _objSO.LockedBy;
				_objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
