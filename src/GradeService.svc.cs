/*
 * Gives callers GradeSO objects for grade records, translating to and from the Grade entities that
 * GradeDataController reads and writes. Each public method builds a controller for that call only,
 * converts its input with one private translator, makes one controller call and converts any
 * returned entities with the other. The class keeps no state between calls. Batch methods
 * translate the whole list before their single controller call. Every method logs any exception
 * through BVLogger.LogException before rethrowing it unchanged with throw;.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class GradeService
    {
        #region Methods
        /// <summary>
        /// If GetOne returns null, the translator skips copying and the caller receives a GradeSO
        /// with default values, so a lookup that finds nothing is not reported as null.
        /// </summary>
        public GradeSO GetGradeByGradeID(int id)
        {
            GradeSO boGrade = new GradeSO();
            try
            {
                GradeDataController gradeDC = new GradeDataController();
                Grade dbGrade = gradeDC.GetOne(id);
                TranslateGradeBusinessEntityToServiceObject(dbGrade, ref boGrade);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boGrade;
        }
        /// <summary>
        /// Returns one GradeSO per entity that GetMany returns, in the same order; the length of id
        /// does not set the result's length.
        /// </summary>
        public List<GradeSO> GetManyGrade(List<int> id)
        {
            List<GradeSO> boGradeList = new List<GradeSO>();
            try
            {
                List<Grade> dbGradeList = new GradeDataController().GetMany(id);
                foreach (Grade item in dbGradeList)
                {
                    GradeSO _objSO = new GradeSO();
                    TranslateGradeBusinessEntityToServiceObject(item, ref _objSO);
                    boGradeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boGradeList;
        }
        /// <summary>
        /// An empty controller result gives an empty list, never null.
        /// </summary>
        public List<GradeSO> GetAllGrade()
        {
            List<GradeSO> boGradeList = new List<GradeSO>();
            try
            {
                List<Grade> dbGradeList = new GradeDataController().GetAll();
                foreach (Grade item in dbGradeList)
                {
                    GradeSO _objSO = new GradeSO();
                    TranslateGradeBusinessEntityToServiceObject(item, ref _objSO);
                    boGradeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boGradeList;
        }
        /// <summary>
        /// Returns the caller's own GradeSO after setting CreatedBy, CreatedOn and GradeID from the
        /// entity InsertOne returns. Barcode, ActionRequired and the other fields keep the values
        /// the caller sent, even if the controller changed them on the entity.
        /// </summary>
        public GradeSO InsertGrade(GradeSO Grade)
        {
            try
            {
                Grade dbGrade = new Grade();
                TranslateGradeServiceObjectToBusinessEntity(Grade, ref dbGrade);
                Grade retDBGrade = new GradeDataController().InsertOne(dbGrade);
                Grade.CreatedBy = retDBGrade.CreatedBy;
                Grade.CreatedOn = retDBGrade.CreatedOn;
                Grade.GradeID = retDBGrade.GradeID;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return Grade;
        }
        /// <summary>
        /// Builds new GradeSO objects from InsertMany's result with all thirteen fields translated.
        /// Unlike InsertGrade, every value the controller filled in comes back, and the caller's
        /// items stay as they were.
        /// </summary>
        public List<GradeSO> InsertManyGrade(List<GradeSO> Grade)
        {
            List<GradeSO> boRetGradeList = new List<GradeSO>();
            try
            {
                List<Grade> dbRetializationReviewList = new List<Grade>();
                foreach (GradeSO item in Grade)
                {
                    Grade dbGrade = new Grade();
                    TranslateGradeServiceObjectToBusinessEntity(item, ref dbGrade);
                    dbRetializationReviewList.Add(dbGrade);
                }

                // A null entry in the input reaches InsertMany as a Grade with default values,
                // because the translator leaves dbGrade untouched when its source is null.
                foreach (Grade item in new GradeDataController().InsertMany(dbRetializationReviewList))
                {
                    GradeSO _objSO = new GradeSO();
                    TranslateGradeBusinessEntityToServiceObject(item, ref _objSO);
                    boRetGradeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boRetGradeList;
        }
        /// <summary>
        /// All thirteen fields, including DivisionID, Active and the audit fields, are copied into
        /// the entity given to UpdateOne. Nothing is written back to the caller.
        /// </summary>
        public void UpdateGrade(GradeSO Grade)
        {
            try
            {
                Grade dbGrade = new Grade();
                TranslateGradeServiceObjectToBusinessEntity(Grade, ref dbGrade);
                new GradeDataController().UpdateOne(dbGrade);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Builds the full entity list first, so a failure while translating, such as a null list,
        /// happens before any controller exists or UpdateMany runs.
        /// </summary>
        public void UpdateManyGrade(List<GradeSO> Grade)
        {
            try
            {
                List<Grade> dbGradeList = new List<Grade>();
                foreach (GradeSO item in Grade)
                {
                    Grade dbGrade = new Grade();
                    TranslateGradeServiceObjectToBusinessEntity(item, ref dbGrade);
                    dbGradeList.Add(dbGrade);
                }
                new GradeDataController().UpdateMany(dbGradeList);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// DeleteOne receives a fully translated entity rather than only the GradeID.
        /// </summary>
        public void DeleteGrade(GradeSO Grade)
        {
            try
            {
                Grade dbGrade = new Grade();
                TranslateGradeServiceObjectToBusinessEntity(Grade, ref dbGrade);
                new GradeDataController().DeleteOne(dbGrade);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// One DeleteMany call covers the whole batch, after every item is translated.
        /// </summary>
        public void DeleteManyGrade(List<GradeSO> Grade)
        {
            try
            {
                List<Grade> dbGradeList = new List<Grade>();
                foreach (GradeSO item in Grade)
                {
                    Grade dbGrade = new Grade();
                    TranslateGradeServiceObjectToBusinessEntity(item, ref dbGrade);
                    dbGradeList.Add(dbGrade);
                }
                new GradeDataController().DeleteMany(dbGradeList);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Forwards the WCFSearchParameter unchanged to Search and maps each result. The list is
        /// returned from inside the try block, so an exception during mapping still goes through
        /// the logging catch.
        /// </summary>
        public List<GradeSO> GradeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<GradeSO> GradeSOList = new List<GradeSO>();
                List<Grade> GradeList = new GradeDataController().Search(parameter);

                foreach (Grade item in GradeList)
                {
                    GradeSO _objSO = new GradeSO();
                    TranslateGradeBusinessEntityToServiceObject(item, ref _objSO);

                    GradeSOList.Add(_objSO);
                }
                return GradeSOList;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary GradeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }

        /// <summary>
        /// Translates every item and passes the batch to the controller's ProcessManyGradeXML in
        /// one call. It returns fresh GradeSO objects built from the entities that call returns,
        /// and does not modify the caller's list. As in the other batch methods, a null item is
        /// sent as a default Grade.
        /// </summary>
        public List<GradeSO> ProcessManyGradeXML(List<GradeSO> items)
        {
            List<GradeSO> boGradeList = new List<GradeSO>();

            try
            {
                List<Grade> dbGradeList = new List<Grade>();

                foreach (GradeSO item in items)
                {
                    Grade dbGrade = new Grade();
                    TranslateGradeServiceObjectToBusinessEntity(item, ref dbGrade);
                    dbGradeList.Add(dbGrade);
                }

                foreach (Grade item in new GradeDataController().ProcessManyGradeXML(dbGradeList))
                {
                    GradeSO _objSO = new GradeSO();
                    TranslateGradeBusinessEntityToServiceObject(item, ref _objSO);
                    boGradeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boGradeList;
        }
        #endregion
        #region Helper Functions
        /// <summary>
        /// Copies all thirteen fields from the entity onto an existing service object. If either
        /// side is null, nothing is copied and no exception is raised, which is how a lookup that
        /// finds nothing becomes a default GradeSO. A field present on both types but left out here
        /// is lost on every read.
        /// </summary>
        private void TranslateGradeBusinessEntityToServiceObject(Grade _objBE, ref GradeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.GradeName = _objBE.GradeName;
                _objSO.GradeDescription = _objBE.GradeDescription;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Barcode = _objBE.Barcode;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Reverses the method above for inserts, updates, deletes and batch processing. Barcode
        /// and ActionRequired must stay listed in both translators so that writes and reads carry
        /// them.
        /// </summary>
        private void TranslateGradeServiceObjectToBusinessEntity(GradeSO _objSO, ref Grade _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.GradeName = _objSO.GradeName;
                _objBE.GradeDescription = _objSO.GradeDescription;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Barcode = _objSO.Barcode;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
