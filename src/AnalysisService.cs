/*
 * Exposes Analysis and AnalysisType records to the service layer by calling a data controller for
 * each operation and copying fields between the data-layer entities and the service objects. Reads
 * fetch entities through AnalysisDataController or AnalysisTypeDataController and convert each one
 * with a BO-to-SO translator. Writes go the other way: the incoming service object is translated
 * into a fresh entity, which is then handed to InsertOne, UpdateOne or DeleteOne. The class holds
 * no fields and every public method builds its own controller instance, so no state is shared and
 * the methods can be called in any order. Every public method logs any exception through BVLogger
 * and rethrows it, so callers still see the failure.
 */
using BraveNor.LIMS.ServicesLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

//*********************************Import Namespaces**************************************
using BVDAL = BraveNor.LIMS.DAL;
using BVServiceObjects = BraveNor.LIMS.ServiceObjects;
//****************************************************************************************

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the global namespace BVUtilities (BVUtilities.Helpers).
    using BVUtilities = BraveNor.Utilities;

    /// <summary>
    /// Class to handle all Analysis related functionality.
    /// </summary>
    public class AnalysisService
    {
        #region Analysis

        #region GET

        /// <summary>
        /// Method to get the list of all Analysis.
        /// </summary>
        /// <returns>List of AnalysisSO</returns>
        public List<BVServiceObjects.AnalysisSO> GetAllAnalysis()
        {
            // The try block covers both the data call and the conversion loop, so a failure in
            // either is logged here before it propagates to the caller.
            try
            {
                List<BVServiceObjects.AnalysisSO> analyticalSOList = new List<BVServiceObjects.AnalysisSO>();
                // The output keeps the order GetAll supplies, one entry per entity: for three
                // stored analyses the result holds three AnalysisSO objects in the same three
                // positions.
                List<BVDAL.BusinessEntities.Analysis> analyticalList = new BVDAL.BusinessLogic.AnalysisDataController().GetAll();

                // There is no null check on analyticalList here, unlike GetManyAnalysisByCode. If
                // GetAll returned null, this foreach would throw a NullReferenceException, which
                // the catch below logs and rethrows.
                foreach (BVDAL.BusinessEntities.Analysis analysis in analyticalList)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local before the translator call.
                    BVDAL.BusinessEntities.Analysis obj = analysis;
                    // A new AnalysisSO is created for each entity so that every list entry
                    // receives its own set of copied fields.
                    BVServiceObjects.AnalysisSO analyticalSO = new BVServiceObjects.AnalysisSO();
                    TranslateAnalysisBOToSO(ref obj, ref analyticalSO);
                    analyticalSOList.Add(analyticalSO);
                }

                return analyticalSOList;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // logging here does not hide where the failure happened.
                throw;
            }
        }

        /// <summary>
        /// Method to get Analysis by Code.
        /// </summary>
        /// <param name="analysisCode">Code of Analysis.</param>
        /// <returns>AnalysisSO obj</returns>
        public BVServiceObjects.AnalysisSO GetAnalysisByCode(string analysisCode)
        {
            try
            {
                // The result is created before the lookup and returned even when nothing matches.
                // An unknown code therefore yields a non-null AnalysisSO with default field
                // values, so callers must inspect its fields to tell a miss from a hit.
                BVServiceObjects.AnalysisSO analysisSO = new BVServiceObjects.AnalysisSO();
                BVDAL.BusinessEntities.Analysis analysis = new BVDAL.BusinessLogic.AnalysisDataController().GetAnalysisByAnalysisCode(analysisCode);

                // The translator is skipped for a missing entity because it reads analysis fields
                // directly and would throw on a null entity.
                if (analysis != null)
                {
                    TranslateAnalysisBOToSO(ref analysis, ref analysisSO);
                }

                return analysisSO;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Takes a list of codes and returns one AnalysisSO for each entity that GetMany hands
        /// back. How unknown or repeated codes are treated is decided inside GetMany, not here.
        /// </summary>
        public List<BVServiceObjects.AnalysisSO> GetManyAnalysisByCode(List<string> analysisCode)
        {
            try
            {
                List<BVServiceObjects.AnalysisSO> analysisSOList = new List<BVServiceObjects.AnalysisSO>();
                List<BVDAL.BusinessEntities.Analysis> analysisList = new BVDAL.BusinessLogic.AnalysisDataController().GetMany(analysisCode);

                // A null list from GetMany is treated as no matches, so the method returns an
                // empty list instead of throwing.
                if (analysisList != null)
                {
                    // Result order follows analysisList as returned by GetMany, one AnalysisSO per
                    // entity.
                    foreach (BVDAL.BusinessEntities.Analysis analysis in analysisList) {
                        BVDAL.BusinessEntities.Analysis obj = analysis;
                        BVServiceObjects.AnalysisSO analyticalSO = new BVServiceObjects.AnalysisSO();
                        TranslateAnalysisBOToSO(ref obj, ref analyticalSO);
                        analysisSOList.Add(analyticalSO);
                    }
                }

                return analysisSOList;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalyticalService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion


        #region Insert/Update/Delete

        /// <summary>
        /// Method to insert Analysis details.
        /// </summary>
        /// <param name="analysisSO">AnalysisSO object containing data to be inserted.</param>
        /// <returns>AnalysisSO object</returns>
        public BVServiceObjects.AnalysisSO InsertAnalysis(BVServiceObjects.AnalysisSO analysisSO)
        {
            try
            {
                // The entity is built up front but only filled and sent when analysisSO is not
                // null. A null argument skips the insert entirely, and the method returns that
                // null.
                BVDAL.BusinessEntities.Analysis analysisInsert = new BVDAL.BusinessEntities.Analysis();

                if (analysisSO != null)
                {
                    TranslateAnalysisSOToBO(ref analysisSO, ref analysisInsert);
                    // InsertOne's return value replaces the local entity, so the values read below
                    // come from what the data controller hands back after the insert, not from the
                    // values that were sent.
                    analysisInsert = new BVDAL.BusinessLogic.AnalysisDataController().InsertOne(analysisInsert);
                    // Only AnalysisCode, CreatedOn and CreatedBy are copied back onto analysisSO.
                    // Every other field of the returned object keeps the value the caller
                    // supplied.
                    analysisSO.AnalysisCode = analysisInsert.AnalysisCode;
                    analysisSO.CreatedOn = analysisInsert.CreatedOn;
                    analysisSO.CreatedBy = analysisInsert.CreatedBy;
                }

                return analysisSO;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Method to Update Analysis details.
        /// </summary>
        /// <param name="analysisSO">AnalysisSO object containing updated data.</param>
        public void UpdateAnalysis(BVServiceObjects.AnalysisSO analysisSO)
        {
            try
            {
                BVDAL.BusinessEntities.Analysis analysisUpdate = new BVDAL.BusinessEntities.Analysis();

                // A null analysisSO is ignored without error, so the caller gets no signal that
                // nothing was updated.
                if (analysisSO != null)
                {
                    // The translator copies every field, including CreatedBy and CreatedOn.
                    // UpdateOne therefore receives the entity exactly as the service object
                    // describes it, creation fields included.
                    TranslateAnalysisSOToBO(ref analysisSO, ref analysisUpdate);
                    new BVDAL.BusinessLogic.AnalysisDataController().UpdateOne(analysisUpdate);
                }
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Method to delete Analysis details.
        /// </summary>
        public void DeleteAnalysis(BVServiceObjects.AnalysisSO analysisSO)
        {
            try
            {
                BVDAL.BusinessEntities.Analysis analysisDelete = new BVDAL.BusinessEntities.Analysis();

                // As with update, a null argument makes this call a silent no-op.
                if (analysisSO != null)
                {
                    // The full translated entity is passed to DeleteOne, not just its code. Which
                    // fields identify the record to remove is decided by the data controller.
                    TranslateAnalysisSOToBO(ref analysisSO, ref analysisDelete);
                    new BVDAL.BusinessLogic.AnalysisDataController().DeleteOne(analysisDelete);
                }
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion


        #region TRANSLATORS

        /// <summary>
        /// Method to Translate Analysis object from BO to SO.
        /// </summary>
        /// <param name="analysis">Bo object</param>
        /// <param name="analysisSO">SO object</param>
        private static void TranslateAnalysisBOToSO(ref BVDAL.BusinessEntities.Analysis analysis, ref BVServiceObjects.AnalysisSO analysisSO)
        {
            // This is a field-by-field copy with no null checks, so both arguments must be
            // non-null; a null analysis throws on this first read. The ref modifiers never replace
            // either object, and values are only written into the existing analysisSO.
            analysisSO.RCount = analysis.RCount;
            analysisSO.AnalysisCode = analysis.AnalysisCode;
            analysisSO.Active = analysis.Active;
            analysisSO.AnalysisDescription = analysis.AnalysisDescription;
            analysisSO.AnalysisName = analysis.AnalysisName;
            analysisSO.AnalysisTypeID = analysis.AnalysisTypeID;
            analysisSO.CreatedBy = analysis.CreatedBy;
            analysisSO.CreatedOn = analysis.CreatedOn;
            analysisSO.LastUpdatedBy = analysis.LastUpdatedBy;
            analysisSO.LastUpdatedOn = analysis.LastUpdatedOn;
            analysisSO.LocationID = analysis.LocationID;
            // Any property added to the entity or the service object has to be added here and in
            // TranslateAnalysisSOToBO, otherwise it is dropped on that path without error.
            analysisSO.Flags = analysis.Flags;
        }

        /// <summary>
        /// Method to Translate Analysis object from SO to BO.
        /// </summary>
        /// <param name="analysisSO">SO object</param>
        /// <param name="analysis">BO object</param>
        private static void TranslateAnalysisSOToBO(ref BVServiceObjects.AnalysisSO analysisSO, ref BVDAL.BusinessEntities.Analysis analysis)
        {
            // This mirrors TranslateAnalysisBOToSO over the same twelve fields, so an entity
            // converted to a service object and back carries each listed field across.
            analysis.RCount = analysisSO.RCount;
            analysis.AnalysisCode = analysisSO.AnalysisCode;
            analysis.Active = analysisSO.Active;
            analysis.AnalysisDescription = analysisSO.AnalysisDescription;
            analysis.AnalysisName = analysisSO.AnalysisName;
            analysis.AnalysisTypeID = analysisSO.AnalysisTypeID;
            analysis.CreatedBy = analysisSO.CreatedBy;
            analysis.CreatedOn = analysisSO.CreatedOn;
            analysis.LastUpdatedBy = analysisSO.LastUpdatedBy;
            analysis.LastUpdatedOn = analysisSO.LastUpdatedOn;
            analysis.LocationID = analysisSO.LocationID;
            analysis.Flags = analysisSO.Flags;
        }

        #endregion

        /// <summary>
        /// Method to get one or more Analysis details based on search condition.
        /// </summary>
        /// <param name="parameter">criteria Constraints</param>
        /// <returns>List of Analysis SO</returns>
        public List<BVServiceObjects.AnalysisSO> AnalysisSearch(BVServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BVServiceObjects.AnalysisSO> analysisSOList = new List<BVServiceObjects.AnalysisSO>();
                // The search parameter is passed through untouched. All filtering happens in
                // AnalysisDataController.Search, and this method only converts the matches in the
                // order they are returned.
                List<BVDAL.BusinessEntities.Analysis> analysisList = new BVDAL.BusinessLogic.AnalysisDataController().Search(parameter);

                // The search result is not null-checked, so no matches must come back as an empty
                // list; a null would throw here and be logged and rethrown.
                foreach (BVDAL.BusinessEntities.Analysis analysis in analysisList)
                {
                    BVDAL.BusinessEntities.Analysis obj = analysis;
                    BVServiceObjects.AnalysisSO analysisSO = new BVServiceObjects.AnalysisSO();
                    TranslateAnalysisBOToSO(ref obj, ref analysisSO);
                    analysisSOList.Add(analysisSO);
                }

                return analysisSOList;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        #endregion

        #region AnalysisType

        #region GET

        /// <summary>
        /// Method to get All Analysis Types.
        /// </summary>
        /// <returns>List of AnalysisTypeSO</returns>
        public List<BVServiceObjects.AnalysisTypeSO> GetAllAnalysisTypes()
        {
            try
            {
                List<BVServiceObjects.AnalysisTypeSO> analysisTypeSOList = new List<BVServiceObjects.AnalysisTypeSO>();
                // Same pattern as GetAllAnalysis, but it works against AnalysisTypeDataController
                // and produces AnalysisTypeSO objects.
                List<BVDAL.BusinessEntities.AnalysisType> analysisTypeList = new BVDAL.BusinessLogic.AnalysisTypeDataController().GetAll();

                // A null list from GetAll would throw here, and nothing guards against it.
                foreach (BVDAL.BusinessEntities.AnalysisType analysisType in analysisTypeList)
                {
                    BVDAL.BusinessEntities.AnalysisType obj = analysisType;
                    BVServiceObjects.AnalysisTypeSO analysisTypeSO = new BVServiceObjects.AnalysisTypeSO();
                    TranslateAnalysisTypeBOToSO(ref obj, ref analysisTypeSO);
                    analysisTypeSOList.Add(analysisTypeSO);
                }

                return analysisTypeSOList;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Method to get AnalysisType by ID.
        /// </summary>
        /// <param name="analysisTypeID">ID of Analysis.</param>
        /// <returns>AnalysisTypeSO obj</returns>
        public BVServiceObjects.AnalysisTypeSO GetAnalysisTypeByID(int analysisTypeID)
        {
            try
            {
                // As in GetAnalysisByCode, a miss still returns a non-null object. For example, if
                // GetOne returns null for an ID such as -1, the returned AnalysisTypeSO keeps its
                // default AnalysisTypeID rather than -1.
                BVServiceObjects.AnalysisTypeSO analysisTypeSO = new BVServiceObjects.AnalysisTypeSO();
                BVDAL.BusinessEntities.AnalysisType analysisType = new BVDAL.BusinessLogic.AnalysisTypeDataController().GetOne(analysisTypeID);

                if (analysisType != null)
                {
                    TranslateAnalysisTypeBOToSO(ref analysisType, ref analysisTypeSO);
                }

                return analysisTypeSO;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion


        #region Insert/Update/Delete

        /// <summary>
        /// Method to insert Analysis Type details.
        /// </summary>
        /// <param name="anaylsisTypeSO">AnalysisTypeSO object containing data to be inserted.</param>
        /// <returns>AnalysisTypeSO object</returns>
        public BVServiceObjects.AnalysisTypeSO InsertAnalysisType(BVServiceObjects.AnalysisTypeSO anaylsisTypeSO)
        {
            try
            {
                BVDAL.BusinessEntities.AnalysisType analysisTypeInsert = new BVDAL.BusinessEntities.AnalysisType();

                // A null argument skips the insert and returns null.
                if (anaylsisTypeSO != null)
                {
                    TranslateAnalysisTypeSOToBO(ref anaylsisTypeSO, ref analysisTypeInsert);
                    // The entity returned by InsertOne supplies the stored AnalysisTypeID and
                    // creation stamps. Only those three values are copied back to the service
                    // object.
                    analysisTypeInsert = new BVDAL.BusinessLogic.AnalysisTypeDataController().InsertOne(analysisTypeInsert);
                    anaylsisTypeSO.AnalysisTypeID = analysisTypeInsert.AnalysisTypeID;
                    anaylsisTypeSO.CreatedOn = analysisTypeInsert.CreatedOn;
                    anaylsisTypeSO.CreatedBy = analysisTypeInsert.CreatedBy;
                }

                return anaylsisTypeSO;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Method to Update Analysis Type details.
        /// </summary>
        /// <param name="anaylsisTypeSO">AnalysisTypeSO object containing updated data.</param>
        public void UpdateAnalysisType(BVServiceObjects.AnalysisTypeSO anaylsisTypeSO)
        {
            try
            {
                BVDAL.BusinessEntities.AnalysisType analysisTypeUpdate = new BVDAL.BusinessEntities.AnalysisType();

                // A null argument is ignored silently, the same as in UpdateAnalysis.
                if (anaylsisTypeSO != null)
                {
                    // All nine fields are copied into the entity, so UpdateOne receives the
                    // creation fields exactly as the caller holds them, alongside the changed
                    // ones.
                    TranslateAnalysisTypeSOToBO(ref anaylsisTypeSO, ref analysisTypeUpdate);
                    new BVDAL.BusinessLogic.AnalysisTypeDataController().UpdateOne(analysisTypeUpdate);
                }
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Method to delete Analysis Type details.
        /// </summary>
        public void DeleteAnalysisType(BVServiceObjects.AnalysisTypeSO anaylsisTypeSO)
        {
            try
            {
                BVDAL.BusinessEntities.AnalysisType analysisTypeDelete = new BVDAL.BusinessEntities.AnalysisType();

                if (anaylsisTypeSO != null)
                {
                    // Like DeleteAnalysis, the whole translated entity is passed to DeleteOne, and
                    // a null argument never reaches this line.
                    TranslateAnalysisTypeSOToBO(ref anaylsisTypeSO, ref analysisTypeDelete);
                    new BVDAL.BusinessLogic.AnalysisTypeDataController().DeleteOne(analysisTypeDelete);
                }
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        #endregion



        #region TRANSLATORS

        /// <summary>
        /// Method to Translate Analysis type object from BO to SO.
        /// </summary>
        /// <param name="analysisType">Bo object</param>
        /// <param name="analysisTypeSO">SO object</param>
        private static void TranslateAnalysisTypeBOToSO(ref BVDAL.BusinessEntities.AnalysisType analysisType, ref BVServiceObjects.AnalysisTypeSO analysisTypeSO)
        {
            // Nine fields are copied here, with no description or Flags field, unlike the Analysis
            // translators. The same rule applies: both objects must exist before the call.
            analysisTypeSO.RCount = analysisType.RCount;
            analysisTypeSO.AnalysisTypeID = analysisType.AnalysisTypeID;
            analysisTypeSO.Active = analysisType.Active;
            analysisTypeSO.AnalysisTypeName = analysisType.AnalysisTypeName;
            analysisTypeSO.CreatedBy = analysisType.CreatedBy;
            analysisTypeSO.CreatedOn = analysisType.CreatedOn;
            analysisTypeSO.LastUpdatedBy = analysisType.LastUpdatedBy;
            analysisTypeSO.LastUpdatedOn = analysisType.LastUpdatedOn;
            analysisTypeSO.LocationID = analysisType.LocationID;
        }

        /// <summary>
        /// Method to Translate Analysis type object from SO to BO.
        /// </summary>
        /// <param name="analysisTypeSO">SO object</param>
        /// <param name="analysisType">BO object</param>
        private static void TranslateAnalysisTypeSOToBO(ref BVServiceObjects.AnalysisTypeSO analysisTypeSO, ref BVDAL.BusinessEntities.AnalysisType analysisType)
        {
            // This is the reverse of TranslateAnalysisTypeBOToSO. Keep the two field lists in step
            // when adding a property, since a field missing from one direction is lost on that
            // path without error.
            analysisType.RCount = analysisTypeSO.RCount;
            analysisType.AnalysisTypeID = analysisTypeSO.AnalysisTypeID;
            analysisType.Active = analysisTypeSO.Active;
            analysisType.AnalysisTypeName = analysisTypeSO.AnalysisTypeName;
            analysisType.CreatedBy = analysisTypeSO.CreatedBy;
            analysisType.CreatedOn = analysisTypeSO.CreatedOn;
            analysisType.LastUpdatedBy = analysisTypeSO.LastUpdatedBy;
            analysisType.LastUpdatedOn = analysisTypeSO.LastUpdatedOn;
            analysisType.LocationID = analysisTypeSO.LocationID;
        }

        #endregion

        /// <summary>
        /// Method to get one or more Analysis Type details based on search condition.
        /// </summary>
        /// <param name="parameter">criteria Constraints</param>
        /// <returns>List of Analysis Type SO</returns>
        public List<BVServiceObjects.AnalysisTypeSO> AnalysisTypeSearch(BVServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BVServiceObjects.AnalysisTypeSO> analysisTypeSOList = new List<BVServiceObjects.AnalysisTypeSO>();
                // Filtering is left entirely to AnalysisTypeDataController.Search, and this method
                // converts each match in the returned order.
                List<BVDAL.BusinessEntities.AnalysisType> analysisTypeList = new BVDAL.BusinessLogic.AnalysisTypeDataController().Search(parameter);

                // As in AnalysisSearch, a null result would throw here and be logged and rethrown.
                foreach (BVDAL.BusinessEntities.AnalysisType analysisType in analysisTypeList)
                {
                    BVDAL.BusinessEntities.AnalysisType obj = analysisType;
                    BVServiceObjects.AnalysisTypeSO analysisTypeSO = new BVServiceObjects.AnalysisTypeSO();
                    TranslateAnalysisTypeBOToSO(ref obj, ref analysisTypeSO);
                    analysisTypeSOList.Add(analysisTypeSO);
                }

                return analysisTypeSOList;
            }
            catch (Exception e)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        #endregion
    }
}
