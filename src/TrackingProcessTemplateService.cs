/*
 * Provides read, insert, update, delete, search and bulk XML processing for tracking process
 * template records. It converts between service objects and data-layer entities around calls to
 * TrackingProcessTemplateDataController. Every public method builds its own data controller, so
 * the class holds no fields and its methods can be called in any order. Inbound objects pass
 * through the service-to-entity translator before the controller call. Each returned entity goes
 * through the entity-to-service translator into a new service object. Any exception is written to
 * BVLogger with a fixed message and then rethrown, so callers still see the original failure.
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
//---------------------------------------
#endregion


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// TrackingProcessTemplateService Class is a service layer class
    /// </summary>
    public class TrackingProcessTemplateService
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Get TrackingProcessTemplate Information from TrackingProcessTemplateID
        /// </summary>
        /// <param name="id"></param>
        public TrackingProcessTemplateSO GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(int id)
        {
            // Created before the try because it is the value returned. If the controller yields no
            // entity, the null guard in the translator leaves this object with its constructor
            // defaults, so the method returns a default-valued object rather than null.
            TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();

            try
            {
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                // The id goes straight to GetOne; which key GetOne matches against is decided in
                // the data layer, not here.
                TrackingProcessTemplate _objBE = _objDC.GetOne(id);

                TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and its stack trace; writing throw ex
                // instead would reset the trace to this line.
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Get Many TrackingProcessTemplate
        /// </summary>
        /// <param name="id"></param>
        public List<TrackingProcessTemplateSO> GetManyTrackingProcessTemplate(List<int> id)
        {
            // The result has exactly as many items as GetMany returns, in the same order, and this
            // need not match the count or order of the id list.
            List<TrackingProcessTemplateSO> lstOfResults = new List<TrackingProcessTemplateSO>();

            try
            {
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                List<TrackingProcessTemplate> lstRes = _objDC.GetMany(id);

                // A fresh service object is needed on each pass; reusing one instance would make
                // every list entry the same reference holding the last entity's values.
                foreach (TrackingProcessTemplate _objBE in lstRes)
                {
                    TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();
                    TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstOfResults.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Get All TrackingProcessTemplate
        /// </summary>
        public List<TrackingProcessTemplateSO> GetAllTrackingProcessTemplate()
        {
            // If GetAll returns an empty list the result is an empty list, never null; a null from
            // GetAll would throw at the foreach and be logged and rethrown.
            List<TrackingProcessTemplateSO> lstOfResults = new List<TrackingProcessTemplateSO>();

            try
            {
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                List<TrackingProcessTemplate> lstRes = _objDC.GetAll();

                foreach (TrackingProcessTemplate _objBE in lstRes)
                {
                    TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();
                    TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstOfResults.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Insert One TrackingProcessTemplate
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public TrackingProcessTemplateSO InsertTrackingProcessTemplate(TrackingProcessTemplateSO TrackingProcessTemplate)
        {
            try
            {
                // The caller's service object is copied field by field into a new entity, so the
                // data layer works on that entity and not on the caller's instance.
                TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(TrackingProcessTemplate, ref _objBE);
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                TrackingProcessTemplate objNew = _objDC.InsertOne(_objBE);

                // Only the TrackingProcessTemplateID of the inserted entity is copied back; every
                // other property, TrackingProcessTemplateAutoID included, keeps the value the
                // caller sent. For example, an object sent with TrackingProcessTemplateID 0 comes
                // back as the same object holding whatever id InsertOne returned, say 57.
                TrackingProcessTemplate.TrackingProcessTemplateID = objNew.TrackingProcessTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the very instance the caller passed in, now changed, not a new object.
            return TrackingProcessTemplate;
        }

        /// <summary>
        /// Insert Many TrackingProcessTemplate
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public List<TrackingProcessTemplateSO> InsertManyTrackingProcessTemplate(List<TrackingProcessTemplateSO> TrackingProcessTemplate)
        {
            // Unlike the single insert, the caller's objects are left untouched and the result is
            // a new list built from the entities InsertMany returns, so callers must read ids from
            // the returned list.
            List<TrackingProcessTemplateSO> lstOfResults = new List<TrackingProcessTemplateSO>();

            try
            {
                // All entities are translated before the controller is called; a null input list
                // throws at the foreach before any data-layer call, and is logged and rethrown
                // like any other failure.
                List<TrackingProcessTemplate> lstBEs = new List<TrackingProcessTemplate>();

                foreach (TrackingProcessTemplateSO _objSO in TrackingProcessTemplate)
                {
                    TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                    // A null element is not rejected: the translator's null guard skips the copy
                    // and a default-valued entity is still added to lstBEs.
                    TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }

                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                List<TrackingProcessTemplate> lstRes = _objDC.InsertMany(lstBEs);

                foreach (TrackingProcessTemplate _objBE in lstRes)
                {
                    TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();
                    TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstOfResults.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }

        /// <summary>
        /// Update One TrackingProcessTemplate
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public void UpdateTrackingProcessTemplate(TrackingProcessTemplateSO TrackingProcessTemplate)
        {
            try
            {
                // Every mapped field, including CreatedBy and CreatedOn, is copied from the
                // caller's object, so the entity sent to UpdateOne carries whatever audit values
                // the caller supplies.
                TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(TrackingProcessTemplate, ref _objBE);
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                // Nothing is returned; the caller gets no refreshed values and learns of a failure
                // only through the rethrown exception.
                _objDC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many TrackingProcessTemplate 
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public void UpdateManyTrackingProcessTemplate(List<TrackingProcessTemplateSO> TrackingProcessTemplate)
        {
            try
            {
                // The whole batch is built before a single UpdateMany call rather than being
                // updated item by item; whether that call is all-or-nothing is up to the data
                // controller.
                List<TrackingProcessTemplate> lstBEs = new List<TrackingProcessTemplate>();

                foreach (TrackingProcessTemplateSO _objSO in TrackingProcessTemplate)
                {
                    TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                    TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                _objDC.UpdateMany(lstBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete One TrackingProcessTemplate
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public void DeleteTrackingProcessTemplate(TrackingProcessTemplateSO TrackingProcessTemplate)
        {
            try
            {
                // The full object is translated even for a delete, so DeleteOne receives every
                // field; which of them it uses to find the record is decided in the data layer.
                TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(TrackingProcessTemplate, ref _objBE);
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                _objDC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many TrackingProcessTemplate 
        /// </summary>
        /// <param name="TrackingProcessTemplate"></param>
        public void DeleteManyTrackingProcessTemplate(List<TrackingProcessTemplateSO> TrackingProcessTemplate)
        {
            try
            {
                // Same build-then-call shape as UpdateManyTrackingProcessTemplate, ending in one
                // DeleteMany call with the translated batch.
                List<TrackingProcessTemplate> lstBEs = new List<TrackingProcessTemplate>();

                foreach (TrackingProcessTemplateSO _objSO in TrackingProcessTemplate)
                {
                    TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                    TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                _objDC.DeleteMany(lstBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// TrackingProcessTemplate Search
        /// </summary>
        /// <param name="parameter"></param>
        public List<TrackingProcessTemplateSO> TrackingProcessTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Declared inside the try and returned from inside it, so there is no return after
                // the catch: every path either returns this list or rethrows.
                List<TrackingProcessTemplateSO> lstResults = new List<TrackingProcessTemplateSO>();
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                // The search parameter is passed through unchanged; the filtering and the RCount
                // value carried by each result come from the data controller's entities.
                List<TrackingProcessTemplate> lstBEs = _objDC.Search(parameter);

                foreach (TrackingProcessTemplate _objBE in lstBEs)
                {
                    TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();
                    TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);

                    lstResults.Add(_objSO);
                }
                return lstResults;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TrackingProcessTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Process many TrackingProcessTemplate with xml
        /// </summary>
        /// <param name="items"></param>
        public List<TrackingProcessTemplateSO> ProcessManyTrackingProcessTemplateXML(List<TrackingProcessTemplateSO> items)
        {
            // Sends the whole translated batch to the controller's XML-based bulk process and
            // turns every entity it returns into a new service object. As with InsertMany, the
            // input objects are not updated, so callers read results from the returned list.
            List<TrackingProcessTemplateSO> lstOfResults = new List<TrackingProcessTemplateSO>();

            try
            {
                List<TrackingProcessTemplate> lstBEs = new List<TrackingProcessTemplate>();

                foreach (TrackingProcessTemplateSO _objSO in items)
                {
                    TrackingProcessTemplate _objBE = new TrackingProcessTemplate();
                    TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);

                    lstBEs.Add(_objBE);
                }

                #region Process With XML
                TrackingProcessTemplateDataController _objDC = new TrackingProcessTemplateDataController();
                List<TrackingProcessTemplate> lstRes = _objDC.ProcessManyTrackingProcessTemplateXML(lstBEs);

                foreach (TrackingProcessTemplate _objBE in lstRes)
                {
                    TrackingProcessTemplateSO _objSO = new TrackingProcessTemplateSO();
                    TranslateTrackingProcessTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstOfResults.Add(_objSO);
                }
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstOfResults;
        }
        #endregion

        #region Private Methods

        ///<summary>
        ///<para>Object Name         : TrackingProcessTemplateSO</para> 
        ///<para>Arguments           : TrackingProcessTemplateBusinessEntity, ref TrackingProcessTemplateServiceObject</para>
        ///<para>Returns             :</para>
        ///<para>Description         : This method is for object transalation from BusinessEntity to ServiceObject </para>
        ///</summary>
        private void TranslateTrackingProcessTemplateBusinessEntityToServiceObject(TrackingProcessTemplate _objBE, ref TrackingProcessTemplateSO _objSO)
        {
            // Both arguments are checked, so a null entity or null target is skipped and the
            // target keeps its prior values. This is what lets
            // GetTrackingProcessTemplateByTrackingProcessTemplateAutoID return a default-valued
            // object instead of throwing.
            if (_objBE != null && _objSO != null)
            {
                // Fourteen properties are copied one by one with no conversion. A property added
                // to either type must be added here and in the reverse translator, or it will be
                // lost crossing the layer.
                _objSO.RCount = _objBE.RCount;
                _objSO.TrackingProcessTemplateAutoID = _objBE.TrackingProcessTemplateAutoID;
                _objSO.TrackingProcessTemplateID = _objBE.TrackingProcessTemplateID;
                _objSO.TrackingProcessID = _objBE.TrackingProcessID;
                _objSO.TrackingChildProcessID = _objBE.TrackingChildProcessID;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Flags = _objBE.Flags;
                _objSO.TrackingProcessTemplateName = _objBE.TrackingProcessTemplateName;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        ///<summary>
        ///<para>Object Name         : TrackingProcessTemplateSO</para> 
        ///<para>Arguments           : TrackingProcessTemplateServiceObject, ref TrackingProcessTemplateBusinessEntity</para>
        ///<para>Returns             :</para>
        ///<para>Description         : This method is for object transalation from ServiceObject to BusinessEntity </para>
        ///</summary>
        private void TranslateTrackingProcessTemplateServiceObjectToBusinessEntity(TrackingProcessTemplateSO _objSO, ref TrackingProcessTemplate _objBE)
        {
            // Same null guard as the forward translator. The ref modifier is not needed for the
            // copy, because the method only sets properties on the existing entity and never
            // assigns a new one to _objBE.
            if (_objBE != null && _objSO != null)
            {
                // The field list mirrors the entity-to-service translator exactly, so a round trip
                // through both keeps all fourteen values.
                _objBE.RCount = _objSO.RCount;
                _objBE.TrackingProcessTemplateAutoID = _objSO.TrackingProcessTemplateAutoID;
                _objBE.TrackingProcessTemplateID = _objSO.TrackingProcessTemplateID;
                _objBE.TrackingProcessID = _objSO.TrackingProcessID;
                _objBE.TrackingChildProcessID = _objSO.TrackingChildProcessID;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Flags = _objSO.Flags;
                _objBE.TrackingProcessTemplateName = _objSO.TrackingProcessTemplateName;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
