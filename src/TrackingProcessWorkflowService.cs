/*
 * Provides read, insert, update, delete and search operations for tracking process workflow
 * records. It translates service objects to data-layer entities and back around calls to
 * TrackingProcessWorkflowDataController. Each public method creates its own controller and the
 * class keeps no state, so calls are independent. Unlike the template service, the translators
 * here have no null check and map only six properties. A null entity or null list element
 * therefore raises a NullReferenceException, which is logged through BVLogger and rethrown like
 * every other failure.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Linq;
//---------------------------------------
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
#endregion


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// TrackingProcessWorkflowService Class is a service layer class
    /// </summary>
    public class TrackingProcessWorkflowService
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Get TrackingProcessWorkflow Information from TrackingProcessWorkflowID
        /// </summary>
        /// <param name="id"></param>
        public TrackingProcessWorkflowSO GetTrackingProcessWorkflowByID(int id)
        {
            // The object returned on success; it is only returned after the translator has written
            // all six fields into it.
            TrackingProcessWorkflowSO _objSO = new TrackingProcessWorkflowSO();

            try
            {
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                TrackingProcessWorkflow _objBE = _objDC.GetOne(id);

                // This translator has no null guard, so if GetOne returns null the property read
                // throws NullReferenceException, which the catch logs and rethrows. The method
                // never returns a default-valued object.
                TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // After logging, the bare throw keeps the original exception type and stack trace
                // for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Get Many TrackingProcessWorkflow
        /// </summary>
        /// <param name="id"></param>
        public List<TrackingProcessWorkflowSO> GetManyTrackingProcessWorkflow(List<int> id)
        {
            // One new service object is built for each entity GetMany returns, in that order; the
            // count and order need not match the id list, since matching is done in the data
            // controller.
            List<TrackingProcessWorkflowSO> lstOfResults = new List<TrackingProcessWorkflowSO>();

            try
            {
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                List<TrackingProcessWorkflow> lstRes = _objDC.GetMany(id);

                foreach (TrackingProcessWorkflow _objBE in lstRes)
                {
                    // A new instance on each pass keeps the list entries as distinct objects
                    // rather than many references to one.
                    TrackingProcessWorkflowSO _objSO = new TrackingProcessWorkflowSO();
                    TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstOfResults.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Get All TrackingProcessWorkflow
        /// </summary>
        public List<TrackingProcessWorkflowSO> GetAllTrackingProcessWorkflow()
        {
            // A null entry in the controller's result stops the loop with an exception rather than
            // being skipped, because the translator reads it without checking.
            List<TrackingProcessWorkflowSO> lstOfResults = new List<TrackingProcessWorkflowSO>();

            try
            {
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                List<TrackingProcessWorkflow> lstRes = _objDC.GetAll();

                foreach (TrackingProcessWorkflow _objBE in lstRes)
                {
                    TrackingProcessWorkflowSO _objSO = new TrackingProcessWorkflowSO();
                    TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstOfResults.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Insert One TrackingProcessWorkflow
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public  TrackingProcessWorkflowSO InsertTrackingProcessWorkflow(TrackingProcessWorkflowSO TrackingProcessWorkflow)
        {
            try
            {
                // The caller's object is copied into a new entity; a null argument throws inside
                // the translator before any controller call is made.
                TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(TrackingProcessWorkflow, ref _objBE);
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                TrackingProcessWorkflow objNew = _objDC.InsertOne(_objBE);

                // Only TrackingProcessWorkflowID is copied back from the inserted entity. For
                // example, 0 on input becomes the id InsertOne returned, say 12, while the other
                // five fields stay as the caller sent them.
                TrackingProcessWorkflow.TrackingProcessWorkflowID = objNew.TrackingProcessWorkflowID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the caller's own instance after the change, so the caller's reference and
            // the return value are the same object.
            return TrackingProcessWorkflow;
        }

        /// <summary>
        /// Insert Many TrackingProcessWorkflow
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public List<TrackingProcessWorkflowSO> InsertManyTrackingProcessWorkflow(List<TrackingProcessWorkflowSO> TrackingProcessWorkflow)
        {
            List<TrackingProcessWorkflowSO> lstOfResults = new List<TrackingProcessWorkflowSO>();

            try
            {
                // Every input object is translated before the single InsertMany call, so a null
                // list or a null element fails before anything reaches the data layer.
                List<TrackingProcessWorkflow> lstBEs = new List<TrackingProcessWorkflow>();

                foreach (TrackingProcessWorkflowSO _objSO in TrackingProcessWorkflow)
                {
                    TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                    TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }

                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                List<TrackingProcessWorkflow> lstRes = _objDC.InsertMany(lstBEs);

                // The results are new service objects built from the entities InsertMany returns;
                // the input objects keep whatever TrackingProcessWorkflowID they were sent with.
                foreach (TrackingProcessWorkflow _objBE in lstRes)
                {
                    TrackingProcessWorkflowSO _objSO = new TrackingProcessWorkflowSO();
                    TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstOfResults.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Update One TrackingProcessWorkflow
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public void UpdateTrackingProcessWorkflow(TrackingProcessWorkflowSO TrackingProcessWorkflow)
        {
            try
            {
                // All six fields, including TrackingProcessWorkflowID and ParentTrackingProcessID,
                // are sent to UpdateOne exactly as the caller set them.
                TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(TrackingProcessWorkflow, ref _objBE);
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                _objDC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many TrackingProcessWorkflow 
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public void UpdateManyTrackingProcessWorkflow(List<TrackingProcessWorkflowSO> TrackingProcessWorkflow)
        {
            try
            {
                // The batch is built in full before one UpdateMany call; a null element throws
                // during translation, so no partial batch is sent.
                List<TrackingProcessWorkflow> lstBEs = new List<TrackingProcessWorkflow>();

                foreach (TrackingProcessWorkflowSO _objSO in TrackingProcessWorkflow)
                {
                    TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                    TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                _objDC.UpdateMany(lstBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete One TrackingProcessWorkflow
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public void DeleteTrackingProcessWorkflow(TrackingProcessWorkflowSO TrackingProcessWorkflow)
        {
            try
            {
                // The full object is translated even for a delete; which fields DeleteOne uses to
                // locate the record is decided in the data layer.
                TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(TrackingProcessWorkflow, ref _objBE);
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                _objDC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many TrackingProcessWorkflow 
        /// </summary>
        /// <param name="TrackingProcessWorkflow"></param>
        public void DeleteManyTrackingProcessWorkflow(List<TrackingProcessWorkflowSO> TrackingProcessWorkflow)
        {
            try
            {
                // Same build-then-call shape as the bulk update, ending in one DeleteMany call; a
                // null element stops the method before DeleteMany runs.
                List<TrackingProcessWorkflow> lstBEs = new List<TrackingProcessWorkflow>();

                foreach (TrackingProcessWorkflowSO _objSO in TrackingProcessWorkflow)
                {
                    TrackingProcessWorkflow _objBE = new TrackingProcessWorkflow();
                    TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                _objDC.DeleteMany(lstBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// TrackingProcessWorkflow Search
        /// </summary>
        /// <param name="parameter"></param>
        public List<TrackingProcessWorkflowSO> TrackingProcessWorkflowSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Declared and returned inside the try, so every path either returns this list or
                // rethrows from the catch.
                List<TrackingProcessWorkflowSO> lstResults = new List<TrackingProcessWorkflowSO>();
                TrackingProcessWorkflowDataController _objDC = new TrackingProcessWorkflowDataController();
                // Filtering by parameter is done entirely by the data controller; this method only
                // converts the entities it returns, one new service object each.
                List<TrackingProcessWorkflow> lstBEs = _objDC.Search(parameter);

                foreach (TrackingProcessWorkflow _objBE in lstBEs)
                {
                    TrackingProcessWorkflowSO _objSO = new TrackingProcessWorkflowSO();
                    TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstResults.Add(_objSO);
                }
                return lstResults;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Private Methods

        ///<summary>
        ///<para>Object Name         : TrackingProcessWorkflowSO</para> 
        ///<para>Arguments           : TrackingProcessWorkflowBusinessEntity, ref TrackingProcessWorkflowServiceObject</para>
        ///<para>Returns             :</para>
        ///<para>Description         : This method is for object transalation from BusinessEntity to ServiceObject </para>
        ///</summary>
        private void TranslateTrackingProcessWorkflowBusinessEntityToServiceObject(TrackingProcessWorkflow _objBE, ref TrackingProcessWorkflowSO _objSO)
        {
            // Six properties are copied with no null check on either argument. The ref modifier is
            // not needed, since the method only sets properties on the existing object. A property
            // added to either type must be mapped here and in the reverse translator, or it will
            // be dropped.
            _objSO.TrackingProcessWorkflowID = _objBE.TrackingProcessWorkflowID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.TrackingProcessID = _objBE.TrackingProcessID;
            _objSO.ParentTrackingProcessID = _objBE.ParentTrackingProcessID;
            _objSO.Sequence = _objBE.Sequence;
            _objSO.UseTemplate = _objBE.UseTemplate;
          
        }

        ///<summary>
        ///<para>Object Name         : TrackingProcessWorkflowSO</para> 
        ///<para>Arguments           : TrackingProcessWorkflowServiceObject, ref TrackingProcessWorkflowBusinessEntity</para>
        ///<para>Returns             :</para>
        ///<para>Description         : This method is for object transalation from ServiceObject to BusinessEntity </para>
        ///</summary>
        private void TranslateTrackingProcessWorkflowServiceObjectToBusinessEntity(TrackingProcessWorkflowSO _objSO, ref TrackingProcessWorkflow _objBE)
        {
            // An exact mirror of the entity-to-service mapping, so a round trip keeps all six
            // values; a null _objSO or _objBE throws NullReferenceException at this first
            // assignment.
            _objBE.TrackingProcessWorkflowID = _objSO.TrackingProcessWorkflowID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.TrackingProcessID = _objSO.TrackingProcessID;
            _objBE.ParentTrackingProcessID = _objSO.ParentTrackingProcessID;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.UseTemplate = _objSO.UseTemplate;
        }
        #endregion
    }
}
