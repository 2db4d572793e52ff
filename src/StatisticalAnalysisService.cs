/*
 * Converts statistical analysis records between the data layer's business entities and the service
 * objects returned to callers, and exposes lookup, search, insert, update, delete and batch
 * processing over them. Each public method creates its own StatisticalAnalysisDataController, so
 * nothing is shared between calls. Reads fetch entities from the controller and copy each into a
 * new service object. Writes first copy every incoming service object into a fresh entity and only
 * then make a single controller call. Each public method logs any exception through BVLogger and
 * rethrows it unchanged.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class declares no fields, so one instance can serve any number of calls in any order.
    /// </summary>
    public class StatisticalAnalysisService
    {

        /// <summary>
        ///  Gets the statistical analyses of a chart set
        /// </summary>
        /// <param name="chartSetID">ID of the chart set</param>
        /// <returns>The statistical analyses of the chart set</returns>
        public List<StatisticalAnalysisSO> SearchByChartSetID(long chartSetID)
        {
            // If the controller call or a translation fails, the catch logs the exception and
            // rethrows it with a bare throw, which keeps the original stack trace for the caller.
            try
            {
                List<StatisticalAnalysisSO> _statisticalSOCollection = new List<StatisticalAnalysisSO>();
                // Results keep the order in which the controller enumerates them, and each entity
                // gets its own new service object.
                foreach (StatisticalAnalysis _objBE in new StatisticalAnalysisDataController().SearchByChartSetID(chartSetID))
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _statisticalSOCollection.Add(_objSO);
                }
                return _statisticalSOCollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Loads one record by its ID through the controller's GetOne and returns it as a service
        /// object.
        /// </summary>
        public StatisticalAnalysisSO GetStatisticalAnalysisByStatisticalAnalysisID(long id)
        {
            // The result is created before the try block, so a non-null object is returned even if
            // no values are copied into it.
            StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
            try
            {
                StatisticalAnalysis _objBE = new StatisticalAnalysisDataController().GetOne(id);
                // If GetOne yields null, the null guard in the translation skips all copying. The
                // caller then receives an empty service object with default values rather than
                // null, so a missing record must be detected by checking, for example,
                // StatisticalAnalysisID.
                TranslateStatisticalAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Takes a list of IDs and passes it unchanged to the controller. How many objects come
        /// back, and in what order, depends only on what GetMany returns.
        /// </summary>
        public List<StatisticalAnalysisSO> GetManyStatisticalAnalysis(List<long> id)
        {
            List<StatisticalAnalysisSO> _statisticalSOCollection = new List<StatisticalAnalysisSO>();
            try
            {
                foreach (StatisticalAnalysis _objBE in new StatisticalAnalysisDataController().GetMany(id))
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _statisticalSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _statisticalSOCollection;
        }

        /// <summary>
        /// Every entity returned by GetAll is translated and held in memory at once, so the list
        /// grows with the whole table.
        /// </summary>
        public List<StatisticalAnalysisSO> GetAllStatisticalAnalysis()
        {
            List<StatisticalAnalysisSO> _statisticalSOCollection = new List<StatisticalAnalysisSO>();
            try
            {
                foreach (StatisticalAnalysis _objBE in new StatisticalAnalysisDataController().GetAll())
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _statisticalSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _statisticalSOCollection;
        }

        /// <summary>
        /// Returns the same object the caller passed in, not a new one, after filling in values
        /// produced by the insert.
        /// </summary>
        public StatisticalAnalysisSO InsertStatisticalAnalysis(StatisticalAnalysisSO StatisticalAnalysis)
        {
            try
            {

                StatisticalAnalysis selStatisticalAnalysis = new StatisticalAnalysis();
                TranslateStatisticalAnalysisServiceObjectToBusinessEntity(StatisticalAnalysis, ref selStatisticalAnalysis);
                // Only CreatedBy, CreatedOn and StatisticalAnalysisID are copied back from the
                // inserted entity. Any other value the data layer sets during the insert is not
                // reflected in the returned object.
                StatisticalAnalysis returnStatisticalAnalysis = new StatisticalAnalysisDataController().InsertOne(selStatisticalAnalysis);
                StatisticalAnalysis.CreatedBy = returnStatisticalAnalysis.CreatedBy;
                StatisticalAnalysis.CreatedOn = returnStatisticalAnalysis.CreatedOn;
                StatisticalAnalysis.StatisticalAnalysisID = returnStatisticalAnalysis.StatisticalAnalysisID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StatisticalAnalysis;
        }

        /// <summary>
        /// Unlike the single insert, this returns newly built service objects from the controller's
        /// result. The caller's input objects are left without generated IDs or audit values, so
        /// callers must read the returned list.
        /// </summary>
        public List<StatisticalAnalysisSO> InsertManyStatisticalAnalysis(List<StatisticalAnalysisSO> StatisticalAnalysis)
        {

            List<StatisticalAnalysisSO> _statisticalSOCollection = new List<StatisticalAnalysisSO>();
            try
            {
                List<StatisticalAnalysis> selStatisticalAnalysis = new List<StatisticalAnalysis>();
                // A null list throws a NullReferenceException here, which is logged and rethrown.
                // An empty list leads to an empty list being passed to InsertMany.
                foreach (StatisticalAnalysisSO item in StatisticalAnalysis)
                {
                    StatisticalAnalysis _BE = new StatisticalAnalysis();
                    TranslateStatisticalAnalysisServiceObjectToBusinessEntity(item, ref _BE);
                    selStatisticalAnalysis.Add(_BE);
                }

                // All translations finish before InsertMany is called, so an error while building
                // the entities happens before anything is written.
                foreach (StatisticalAnalysis _objBE in new StatisticalAnalysisDataController().InsertMany(selStatisticalAnalysis))
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _statisticalSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _statisticalSOCollection;
        }

        /// <summary>
        /// The whole service object is copied, including CreatedOn, CreatedBy and the other audit
        /// fields. Whatever values the caller holds for them are handed to UpdateOne.
        /// </summary>
        public void UpdateStatisticalAnalysis(StatisticalAnalysisSO StatisticalAnalysis)
        {
            try
            {
                // A null argument is not rejected here: the translation's null guard skips
                // copying, and a default-valued entity is passed to UpdateOne.
                StatisticalAnalysis updStatisticalAnalysis = new StatisticalAnalysis();
                TranslateStatisticalAnalysisServiceObjectToBusinessEntity(StatisticalAnalysis, ref updStatisticalAnalysis);
                new StatisticalAnalysisDataController().UpdateOne(updStatisticalAnalysis);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All entities are built first and then sent in one UpdateMany call rather than one update
        /// per item.
        /// </summary>
        public void UpdateManyStatisticalAnalysis(List<StatisticalAnalysisSO> StatisticalAnalysis)
        {
            try
            {
                List<StatisticalAnalysis> updStatisticalAnalysis = new List<StatisticalAnalysis>();
                foreach (StatisticalAnalysisSO item in StatisticalAnalysis)
                {
                    StatisticalAnalysis _BE = new StatisticalAnalysis();
                    TranslateStatisticalAnalysisServiceObjectToBusinessEntity(item, ref _BE);
                    updStatisticalAnalysis.Add(_BE);
                }

                new StatisticalAnalysisDataController().UpdateMany(updStatisticalAnalysis);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The complete translated entity goes to DeleteOne, not just its ID, so every property of
        /// the caller's object reaches the controller.
        /// </summary>
        public void DeleteStatisticalAnalysis(StatisticalAnalysisSO StatisticalAnalysis)
        {
            try
            {

                // As with updates, a null argument yields a default-valued entity instead of an
                // exception at this point.
                StatisticalAnalysis delStatisticalAnalysis = new StatisticalAnalysis();
                TranslateStatisticalAnalysisServiceObjectToBusinessEntity(StatisticalAnalysis, ref delStatisticalAnalysis);
                new StatisticalAnalysisDataController().DeleteOne(delStatisticalAnalysis);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null list throws in the loop before DeleteMany runs, while an empty list is passed on
        /// to DeleteMany as it is.
        /// </summary>
        public void DeleteManyStatisticalAnalysis(List<StatisticalAnalysisSO> StatisticalAnalysis)
        {
            try
            {
                List<StatisticalAnalysis> delStatisticalAnalysis = new List<StatisticalAnalysis>();
                foreach (StatisticalAnalysisSO item in StatisticalAnalysis)
                {
                    StatisticalAnalysis _BE = new StatisticalAnalysis();
                    TranslateStatisticalAnalysisServiceObjectToBusinessEntity(item, ref _BE);
                    delStatisticalAnalysis.Add(_BE);
                }

                new StatisticalAnalysisDataController().DeleteMany(delStatisticalAnalysis);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is handed to the controller's Search untouched. Filtering happens
        /// there, and this method only translates the matches.
        /// </summary>
        public List<StatisticalAnalysisSO> StatisticalAnalysisSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StatisticalAnalysisSO> _hierSO = new List<StatisticalAnalysisSO>();
                foreach (StatisticalAnalysis _hierBE in new StatisticalAnalysisDataController().Search(parameter))
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_hierBE, ref _objSO);
                    _hierSO.Add(_objSO);
                }
                return _hierSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StatisticalAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same two-phase pattern as InsertManyStatisticalAnalysis: every item is
        /// translated first, then one controller call receives the whole list, and its result
        /// becomes new service objects.
        /// </summary>
        public List<StatisticalAnalysisSO> ProcessManyStatisticalAnalysisXML(List<StatisticalAnalysisSO > items)
        {
            List<StatisticalAnalysisSO> _StatisticalSOCollection = new List<StatisticalAnalysisSO>();
            try
            {
                List<StatisticalAnalysis> selHierarchyEventReason = new List<StatisticalAnalysis>();
                foreach (StatisticalAnalysisSO item in items)
                {
                    StatisticalAnalysis _cloStatisticalAnalysisBE = new StatisticalAnalysis();
                    TranslateStatisticalAnalysisServiceObjectToBusinessEntity(item, ref _cloStatisticalAnalysisBE);

                    selHierarchyEventReason.Add(_cloStatisticalAnalysisBE);
                }

                // The returned list is built only from what the controller returns. Its length and
                // order may differ from the input, and the input objects are not modified.
                foreach (StatisticalAnalysis _BE in new StatisticalAnalysisDataController().ProcessManyStatisticalAnalysisXML(selHierarchyEventReason))
                {
                    StatisticalAnalysisSO _objSO = new StatisticalAnalysisSO();
                    TranslateStatisticalAnalysisBusinessEntityToServiceObject(_BE, ref _objSO);
                    _StatisticalSOCollection.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with this message and rethrown as it is.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _StatisticalSOCollection;

        }

        /// <summary>
        /// Translates Business Entity to Service Object 
        /// </summary>
        /// <param name="_objBE">
        /// Business Entity property
        /// </param>
        /// <param name="_objSO">
        /// ServiceObject Property
        /// </param>
        private void TranslateStatisticalAnalysisBusinessEntityToServiceObject(StatisticalAnalysis _objBE, ref StatisticalAnalysisSO _objSO)
        {
            // Copies nothing when either argument is null, so callers receive the object unchanged
            // instead of an exception. The ref parameter is never reassigned, so the caller's
            // variable keeps pointing at the same object.
            if (_objBE != null && _objSO != null)
            {
                // Each property is copied by plain assignment to the property of the same name.
                // The reverse method copies the same properties in the same order, so adding a
                // property to either type needs a line in both methods. Without it, the value is
                // silently lost on a round trip, for example when a read object is passed back to
                // update.
                _objSO.RCount = _objBE.RCount;
                _objSO.StatisticalAnalysisID = _objBE.StatisticalAnalysisID;
                _objSO.ChartSetID = _objBE.ChartSetID;
                _objSO.ChartDataID = _objBE.ChartDataID;
                _objSO.Description = _objBE.Description;
                _objSO.Mean = _objBE.Mean;
                _objSO.SigmaRMS = _objBE.SigmaRMS;
                _objSO.DataCount = _objBE.DataCount;
                _objSO.DFValue = _objBE.DFValue;
                _objSO.DeltaAverage = _objBE.DeltaAverage;
                _objSO.DeltaSigma = _objBE.DeltaSigma;
                _objSO.Reproducibility = _objBE.Reproducibility;
                _objSO.Repeatability = _objBE.Repeatability;
                _objSO.PRValue = _objBE.PRValue;
                _objSO.TPIValue = _objBE.TPIValue;
                _objSO.TPIevaluation = _objBE.TPIevaluation;
                _objSO.XtwoActual = _objBE.XtwoActual;
                _objSO.XtwoCritical = _objBE.XtwoCritical;
                _objSO.ADRMSValue = _objBE.ADRMSValue;
                _objSO.ADMRValue = _objBE.ADMRValue;
                _objSO.XtwoActualEvaluation = _objBE.XtwoActualEvaluation;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // The audit values are carried across as they are, so the service object shows
                // what the entity holds, including defaults if they were never set.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ADRMSEvaluation = _objBE.ADRMSEvaluation;
                _objSO.ADMREvaluation = _objBE.ADMREvaluation;
                _objSO.SitePrecision = _objBE.SitePrecision;
                _objSO.FValue = _objBE.FValue;
                _objSO.FCritical = _objBE.FCritical;
                _objSO.TValue = _objBE.TValue;
                _objSO.TCritical = _objBE.TCritical;
                _objSO.FEvaluation = _objBE.FEvaluation;
                _objSO.TEvaluation = _objBE.TEvaluation;
                // ActionRequired is the last property mapped, and any property without a line
                // above keeps its default value on the service object.
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        ///  Translate ServiceObject  to Business Entity 
        /// </summary>
        /// <param name="_objSO">ServiceObject Property</param>
        /// <param name="_objBE">Business Entity property</param>
        private void TranslateStatisticalAnalysisServiceObjectToBusinessEntity(StatisticalAnalysisSO _objSO, ref StatisticalAnalysis _objBE)
        {
            // Every caller in this class passes a freshly created entity, so in practice only a
            // null service object makes this guard skip.
            if (_objBE != null && _objSO != null)
            {
                // This mirrors the entity-to-service copy line for line. For example, a service
                // object whose RCount is 5 and Mean is 2.5 produces an entity with RCount 5 and
                // Mean 2.5, with nothing recalculated.
                _objBE.RCount = _objSO.RCount;
                _objBE.StatisticalAnalysisID = _objSO.StatisticalAnalysisID;
                _objBE.ChartSetID = _objSO.ChartSetID;
                _objBE.ChartDataID = _objSO.ChartDataID;
                _objBE.Description = _objSO.Description;
                _objBE.Mean = _objSO.Mean;
                _objBE.SigmaRMS = _objSO.SigmaRMS;
                _objBE.DataCount = _objSO.DataCount;
                _objBE.DFValue = _objSO.DFValue;
                _objBE.DeltaAverage = _objSO.DeltaAverage;
                _objBE.DeltaSigma = _objSO.DeltaSigma;
                _objBE.Reproducibility = _objSO.Reproducibility;
                _objBE.Repeatability = _objSO.Repeatability;
                _objBE.PRValue = _objSO.PRValue;
                _objBE.TPIValue = _objSO.TPIValue;
                _objBE.TPIevaluation = _objSO.TPIevaluation;
                _objBE.XtwoActual = _objSO.XtwoActual;
                _objBE.XtwoCritical = _objSO.XtwoCritical;
                _objBE.ADRMSValue = _objSO.ADRMSValue;
                _objBE.ADMRValue = _objSO.ADMRValue;
                _objBE.XtwoActualEvaluation = _objSO.XtwoActualEvaluation;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // The audit fields are taken from the incoming service object on every write,
                // including updates and deletes, so the caller's values for these fields are what
                // the controller receives.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ADRMSEvaluation = _objSO.ADRMSEvaluation;
                _objBE.ADMREvaluation = _objSO.ADMREvaluation;
                _objBE.SitePrecision = _objSO.SitePrecision;
                _objBE.FValue = _objSO.FValue;
                _objBE.FCritical = _objSO.FCritical;
                _objBE.TValue = _objSO.TValue;
                _objBE.TCritical = _objSO.TCritical;
                _objBE.FEvaluation = _objSO.FEvaluation;
                _objBE.TEvaluation = _objSO.TEvaluation;
                // Properties on the entity that are not mapped above keep the defaults of the new
                // entity created by the calling method.
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
