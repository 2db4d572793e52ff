/*
 * Provides read, insert, update, delete, search and batch XML-processing calls for
 * SQCChartTemplate records, translating between the SQCChartTemplateSO objects given to callers
 * and the SQCChartTemplate entities that SQCChartTemplateDataController works with. Lookups by key
 * take short IDs. Each public method builds a fresh controller and passes inbound objects through
 * TranslateSQCChartTemplateServiceObjectToBusinessEntity. Any returned entities go back through
 * TranslateSQCChartTemplateBusinessEntityToServiceObject. The class has no fields, so calls depend
 * on no order. Each public method logs any exception with BVLogger.LogException and then rethrows
 * it unchanged.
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
 	/// There are no fields here; every call builds its own SQCChartTemplateDataController, so one
 	/// instance carries nothing between calls.
 	/// </summary>
 	public class SQCChartTemplateService
    {
        /// <summary>
        /// Looks up a single template by its short ID. When GetOne yields null, the translator
        /// copies nothing, and the caller receives a default-valued SQCChartTemplateSO instead of
        /// null.
        /// </summary>
        public SQCChartTemplateSO GetSQCChartTemplateBySQCChartTemplateID(short id)
        { 
            // This object is created ahead of the try so that the return after the try always has
            // an instance, even when nothing was copied into it.
            SQCChartTemplateSO result = new SQCChartTemplateSO();

            try
            {
               SQCChartTemplateDataController objC = new SQCChartTemplateDataController();
               SQCChartTemplate objBE = objC.GetOne(id);
               // The translator fills result in place and never swaps the reference, so the object
               // created above is the one returned.
               TranslateSQCChartTemplateBusinessEntityToServiceObject(objBE, ref result);
            }
            catch(Exception ex)
            {
                // The message is the same whichever method fails, so the stack trace of the logged
                // exception is what locates the error. The bare throw keeps that trace for the
                // caller.
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary",ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return result; 
        }

        /// <summary>
        /// Passes the list of short IDs to GetMany and translates each entity it returns, keeping
        /// that order and count. Missing IDs and duplicate IDs are not checked here.
        /// </summary>
        public List<SQCChartTemplateSO> GetManySQCChartTemplate(List<short> id)
        {
            List<SQCChartTemplateSO> results = new List<SQCChartTemplateSO>();

            try
            {
                SQCChartTemplateDataController objC = new SQCChartTemplateDataController();
                List<SQCChartTemplate> objBEs = objC.GetMany(id);               

                foreach (SQCChartTemplate objBE in objBEs)
                {
                    // A new SQCChartTemplateSO is created for every entity; sharing one instance
                    // would leave every list entry holding the last template's values.
                    SQCChartTemplateSO result = new SQCChartTemplateSO();
                    TranslateSQCChartTemplateBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }

        /// <summary>
        /// Returns every template that GetAll yields, with no filtering. An empty result gives an
        /// empty list. A null result makes the loop throw, and that exception is logged and
        /// rethrown.
        /// </summary>
        public List<SQCChartTemplateSO> GetAllSQCChartTemplate()
        {
            List<SQCChartTemplateSO> results = new List<SQCChartTemplateSO>();

            try
            {
                SQCChartTemplateDataController objC = new SQCChartTemplateDataController();
                List<SQCChartTemplate> objBEs = objC.GetAll();               

                foreach (SQCChartTemplate objBE in objBEs)
                {
                    SQCChartTemplateSO result = new SQCChartTemplateSO();
                    TranslateSQCChartTemplateBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }

        /// <summary>
        /// Translates and inserts the caller's object, then copies back only CreatedBy, CreatedOn
        /// and SQCChartTemplateID. Fields such as LastUpdatedOn and LastUpdatedBy are left as the
        /// caller sent them, even though the translator maps them. The caller's own instance is
        /// returned.
        /// </summary>
        public SQCChartTemplateSO InsertSQCChartTemplate(SQCChartTemplateSO SQCChartTemplate)
        {
            try
            {
                SQCChartTemplate objBE = new SQCChartTemplate();
                TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplate, ref objBE);
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                SQCChartTemplate objBEResult = ctrlr.InsertOne(objBE);
                // Because these assignments change the argument, a caller that keeps its reference
                // sees the assigned ID without reading the return value. If InsertOne throws, none
                // of these assignments run.
                SQCChartTemplate.CreatedBy = objBEResult.CreatedBy; 
                SQCChartTemplate.CreatedOn = objBEResult.CreatedOn; 
                SQCChartTemplate.SQCChartTemplateID = objBEResult.SQCChartTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return SQCChartTemplate;
        }

        /// <summary>
        /// Returns newly built SQCChartTemplateSO objects made from the entities that InsertMany
        /// gives back, so every mapped field, LastUpdatedOn and LastUpdatedBy included, reflects
        /// the inserted entities. The caller's input objects are left unchanged.
        /// </summary>
        public List<SQCChartTemplateSO> InsertManySQCChartTemplate(List<SQCChartTemplateSO> SQCChartTemplate)
        {
            List<SQCChartTemplateSO> result = new List<SQCChartTemplateSO>();

            try
            {
                List<SQCChartTemplate> objBEs = new List<SQCChartTemplate>();
                foreach (SQCChartTemplateSO SQCChartTemplateSO in SQCChartTemplate)
                {
                    SQCChartTemplate objBE = new SQCChartTemplate();
                    // A null input item is not copied and becomes a default-valued
                    // SQCChartTemplate in the batch rather than an error at this point.
                    TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplateSO, ref objBE);
                    objBEs.Add(objBE);
                }       
                // The controller is created only after the whole list is translated, so InsertMany
                // gets the entire batch in a single call.
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                List<SQCChartTemplate> objBEResultSet = ctrlr.InsertMany(objBEs);

                foreach (SQCChartTemplate objBEResult in objBEResultSet)
                {
                    SQCChartTemplateSO resultSO = new SQCChartTemplateSO();
                    TranslateSQCChartTemplateBusinessEntityToServiceObject(objBEResult, ref resultSO);
                    result.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return result;
        }

        /// <summary>
        /// Sends the fully translated entity, including the Created and LastUpdated values the
        /// caller supplied, to UpdateOne. Nothing is returned or copied back, so the caller's
        /// object keeps the values it already had.
        /// </summary>
        public void UpdateSQCChartTemplate(SQCChartTemplateSO SQCChartTemplate)
        {
            try
            {
                SQCChartTemplate objBE = new SQCChartTemplate();
                TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplate, ref objBE);
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                ctrlr.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Translates every template and then makes one UpdateMany call; the caller's objects are
        /// not changed afterward.
        /// </summary>
        public void UpdateManySQCChartTemplate(List<SQCChartTemplateSO> SQCChartTemplate)
        {
            try
            {
                List<SQCChartTemplate> objBEs = new List<SQCChartTemplate>();
                foreach (SQCChartTemplateSO SQCChartTemplateSO in SQCChartTemplate)
                {
                    SQCChartTemplate objBE = new SQCChartTemplate();
                    TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplateSO, ref objBE);
                    objBEs.Add(objBE);
                }                
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                ctrlr.UpdateMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Takes a whole SQCChartTemplateSO and translates every mapped field before handing the
        /// entity to DeleteOne.
        /// </summary>
        public void DeleteSQCChartTemplate(SQCChartTemplateSO SQCChartTemplate)
        {
            try
            {
                SQCChartTemplate objBE = new SQCChartTemplate();
                TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplate, ref objBE);
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                ctrlr.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// This is the batch counterpart of DeleteSQCChartTemplate: the list is translated in full
        /// and then passed to DeleteMany in a single call.
        /// </summary>
        public void DeleteManySQCChartTemplate(List<SQCChartTemplateSO> SQCChartTemplate)
        {
            try
            {
                List<SQCChartTemplate> objBEs = new List<SQCChartTemplate>();
                foreach (SQCChartTemplateSO SQCChartTemplateSO in SQCChartTemplate)
                {
                    SQCChartTemplate objBE = new SQCChartTemplate();
                    TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplateSO, ref objBE);
                    objBEs.Add(objBE);
                }                 
                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                ctrlr.DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// The results list lives inside the try and is returned from there. The catch always
        /// rethrows, so each call ends with either a list or an exception.
        /// </summary>
        public List<SQCChartTemplateSO> SQCChartTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCChartTemplateSO> results = new List<SQCChartTemplateSO>();
                SQCChartTemplateDataController objC = new SQCChartTemplateDataController();
                // The parameter passes through untouched; the controller's Search defines what
                // matches.
                List<SQCChartTemplate> objBEs = objC.Search(parameter);


                foreach (SQCChartTemplate objBE in objBEs)
                {
                    SQCChartTemplateSO result = new SQCChartTemplateSO();
                    TranslateSQCChartTemplateBusinessEntityToServiceObject(objBE, ref result);
                    results.Add(result);
                }

                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }
        }

        /// <summary>
        /// Translates all items, makes one call to the controller's ProcessManySQCChartTemplateXML,
        /// and wraps each returned entity in a new SQCChartTemplateSO. The result follows the
        /// controller's output, and its length and order are not compared with the input.
        /// </summary>
        public List<SQCChartTemplateSO> ProcessManySQCChartTemplateXML(List<SQCChartTemplateSO> items)
        {
            List<SQCChartTemplateSO> results = new List<SQCChartTemplateSO>();

            try
            {
                List<SQCChartTemplate> objBEs = new List<SQCChartTemplate>();
                foreach (SQCChartTemplateSO SQCChartTemplateSO in items)
                {
                    SQCChartTemplate objBE = new SQCChartTemplate();
                    TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplateSO, ref objBE);
                    objBEs.Add(objBE);
                }

                SQCChartTemplateDataController ctrlr = new SQCChartTemplateDataController();
                List<SQCChartTemplate> objBEResultSet = ctrlr.ProcessManySQCChartTemplateXML(objBEs);

                foreach (SQCChartTemplate objBEResult in objBEResultSet)
                {
                    SQCChartTemplateSO resultSO = new SQCChartTemplateSO();
                    TranslateSQCChartTemplateBusinessEntityToServiceObject(objBEResult, ref resultSO);
                    results.Add(resultSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                //rethrow to ensure it continues to get logged to the service for the client
                throw;
            }

            return results;
        }           
          		
        #region TranslateBusinessEntityObjectsToServiceObjects
        /// <summary>
        /// Copies each mapped field, including Name, Sequence, Active and the LastUpdated pair,
        /// onto an existing SQCChartTemplateSO in place. A null argument on either side means
        /// nothing is copied and nothing is thrown. Keep this list matched with the reverse
        /// translator, or a field added to one side will be dropped on a round trip.
        /// </summary>
        private void TranslateSQCChartTemplateBusinessEntityToServiceObject(SQCChartTemplate _objBE, ref SQCChartTemplateSO _objSO)
        {            
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCChartTemplateID = _objBE.SQCChartTemplateID;
                _objSO.Name = _objBE.Name;
                _objSO.SQCChartTypeID = _objBE.SQCChartTypeID;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.SQCDataSourceID = _objBE.SQCDataSourceID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired; 
            }
        }
        #endregion

        #region TranslateServiceObjectsToBusinessEntityObjects
        /// <summary>
        /// Mirrors the method above in the other direction. Because the Created and LastUpdated
        /// fields also come from the caller's object, the values the caller sets are the ones that
        /// reach the controller on insert, update and delete.
        /// </summary>
        private void TranslateSQCChartTemplateServiceObjectToBusinessEntity(SQCChartTemplateSO _objSO, ref SQCChartTemplate _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCChartTemplateID = _objSO.SQCChartTemplateID;
                _objBE.Name = _objSO.Name;
                _objBE.SQCChartTypeID = _objSO.SQCChartTypeID;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.SQCDataSourceID = _objSO.SQCDataSourceID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired; 
            }
        }
        #endregion
	}
}
