/*
 * Exposes read, insert, update, delete and search operations for report export template types and
 * report export templates by passing calls through to ReportExportTemplateTypeDataController and
 * ReportExportTemplateDataController. Each public method builds a new data controller for that
 * single call, and the class holds no fields, so calls share no state and need no set order.
 * Inputs are copied field by field into the data-layer entity types, and results are copied back
 * into the ReportExportTemplateTypeSO and ReportExportTemplateSO types, by four private static
 * translator methods. Every public method logs an exception through BVLogger and then rethrows it
 * to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{

    /// <summary>
    /// Class for ReportExportTemplateService -> BraveNor.LIMS.ServicesLibrary
    /// </summary>
    public class ReportExportTemplateService
    {

        #region ReportExportTemplateType

        /// <summary>
        /// Get all ReportExportTemplateType.
        /// </summary>
        public List<ReportExportTemplateTypeSO> GetAllReportExportTemplateTypes()
        {
            // The try/catch here wraps the whole method, so a failure in the data controller or in
            // translation is logged once and then rethrown; the caller still receives the
            // exception, and `throw;` keeps its original stack trace.
            try
            {
                // A fresh list is built on every call, so a GetAll that yields no rows gives an
                // empty list rather than null.
                List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs = new List<ReportExportTemplateTypeSO>();
                // A new data controller is created on each call and is not kept, so nothing from
                // an earlier call carries over into this one.
                var reportExportTemplateTypes = new ReportExportTemplateTypeDataController().GetAll();
                foreach (var reportExportTemplateType in reportExportTemplateTypes)
                {
                    ReportExportTemplateTypeSO reportExportTemplateTypeSO = new ReportExportTemplateTypeSO();
                    // Each row gets its own newly created object, which the translator fills
                    // through the ref parameter before it is added.
                    TranslateReportExportTemplateTypeBEToSO(reportExportTemplateType, ref reportExportTemplateTypeSO);
                    reportExportTemplateTypeSOs.Add(reportExportTemplateTypeSO);
                }
                return reportExportTemplateTypeSOs;
            }
            catch (Exception e)
            {
                // The message is a fixed literal and does not include the row or the arguments;
                // the exception object itself carries the detail.
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Get one ReportExportTemplateType by ReportExportTemplateTypeID.
        /// </summary>
        public ReportExportTemplateTypeSO GetReportExportTemplateTypeByID(Int32 reportExportTemplateTypeID)
        {
            try
            {
                // The result object is created before the lookup so that the method has something
                // to return even when no row matches.
                ReportExportTemplateTypeSO reportExportTemplateTypeSO = new ReportExportTemplateTypeSO();
                var reportExportTemplateType = new ReportExportTemplateTypeDataController().GetOne(reportExportTemplateTypeID);
                // When GetOne returns null, translation is skipped and the caller gets a
                // default-constructed object rather than null; for example, an ID with no matching
                // row comes back as an object whose properties all hold their default values, so
                // callers must test those values instead of testing for null.
                if (reportExportTemplateType != null)
                {
                    TranslateReportExportTemplateTypeBEToSO(reportExportTemplateType, ref reportExportTemplateTypeSO);
                }

                return reportExportTemplateTypeSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Get Many ReportExportTemplateType.
        /// </summary>
        public List<ReportExportTemplateTypeSO> GetManyReportExportTemplateType(List<Int32> id)
        {
            // The list is declared outside the try so it can be returned after the block; because
            // the catch always rethrows, a partly filled list is never handed back.
            List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs = new List<ReportExportTemplateTypeSO>();
            try
            {
                // The ID list goes to GetMany unchanged, so what happens for a null or empty list,
                // and the order of the results, are decided by GetMany and not by this method.
                var reportExportTemplateTypes = new ReportExportTemplateTypeDataController().GetMany(id);
                foreach (var reportExportTemplateType in reportExportTemplateTypes)
                {
                    ReportExportTemplateTypeSO reportExportTemplateTypeSO = new ReportExportTemplateTypeSO();
                    TranslateReportExportTemplateTypeBEToSO(reportExportTemplateType, ref reportExportTemplateTypeSO);
                    reportExportTemplateTypeSOs.Add(reportExportTemplateTypeSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return reportExportTemplateTypeSOs;
        }

        /// <summary>
        /// Insert a ReportExportTemplateType.
        /// </summary>
        public ReportExportTemplateTypeSO InsertReportExportTemplateType(ReportExportTemplateTypeSO reportExportTemplateTypeSO)
        {
            try
            {
                // The entity is created before the null check but is only filled and sent when an
                // input object is given.
                ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                // A null input skips the data controller entirely, and the method returns that
                // null to the caller.
                if (reportExportTemplateTypeSO != null)
                {
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    // The entity returned by InsertOne replaces the local one, so the fields read
                    // back below come from the insert result.
                    reportExportTemplateType = new ReportExportTemplateTypeDataController().InsertOne(reportExportTemplateType);
                    // Only the ID and the two creation fields are copied back, onto the caller's
                    // own instance, which is then returned; any other field the insert may have
                    // set is not read back into it.
                    reportExportTemplateTypeSO.ReportExportTemplateTypeID = reportExportTemplateType.ReportExportTemplateTypeID;
                    reportExportTemplateTypeSO.CreatedOn = reportExportTemplateType.CreatedOn;
                    reportExportTemplateTypeSO.CreatedBy = reportExportTemplateType.CreatedBy;
                }
                return reportExportTemplateTypeSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Insert a ReportExportTemplateType.
        /// </summary>
        public List<ReportExportTemplateTypeSO> InsertManyReportExportTemplateType(List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs)
        {
            // The result list holds new objects built from the inserted rows, not the instances
            // the caller passed in.
            List<ReportExportTemplateTypeSO> reportExportTemplateTypes = new List<ReportExportTemplateTypeSO>();
            try
            {
                List<ReportExportTemplateType> reportExportTemplateTypeBEs = new List<ReportExportTemplateType>();
                // A null list throws from the foreach, and a null element throws inside the
                // translator; either way the exception is logged and rethrown, and because every
                // item is translated before the single insert call, such a failure inserts
                // nothing.
                foreach (var reportExportTemplateTypeSO in reportExportTemplateTypeSOs)
                {
                    ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    reportExportTemplateTypeBEs.Add(reportExportTemplateType);
                }

                // The whole batch is inserted in one InsertMany call, and its returned entities
                // are translated into fresh objects; unlike the single insert, the caller's input
                // objects are left unchanged.
                var reportExportTemplateTypeBEs1 = new ReportExportTemplateTypeDataController().InsertMany(reportExportTemplateTypeBEs);
                foreach (var reportExportTemplateType in reportExportTemplateTypeBEs1)
                {
                    ReportExportTemplateTypeSO reportExportTemplateTypeSO = new ReportExportTemplateTypeSO();
                    // A full translation is used here, so every copied field of the inserted rows,
                    // including the creation fields, appears in the results.
                    TranslateReportExportTemplateTypeBEToSO(reportExportTemplateType, ref reportExportTemplateTypeSO);
                    reportExportTemplateTypes.Add(reportExportTemplateTypeSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return reportExportTemplateTypes;
        }

        /// <summary>
        /// Update a ReportExportTemplateType.
        /// </summary>
        public void UpdateReportExportTemplateType(ReportExportTemplateTypeSO reportExportTemplateTypeSO)
        {
            try
            {
                // As with the single insert, the entity is only used when an input object is
                // given.
                ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                // A null input makes this method a silent no-op: nothing is sent and no exception
                // is raised.
                if (reportExportTemplateTypeSO != null)
                {
                    // Every mapped field goes to UpdateOne, including CreatedOn and CreatedBy, so
                    // the caller should pass an object carrying those values as they were loaded.
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    // Whatever UpdateOne returns is ignored, and this method gives the caller
                    // nothing back.
                    new ReportExportTemplateTypeDataController().UpdateOne(reportExportTemplateType);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Update a ReportExportTemplateType.
        /// </summary>
        public void UpdateManyReportExportTemplateType(List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs)
        {
            try
            {
                // All items are translated first and then sent together, so a null element stops
                // the method before UpdateMany is called.
                List<ReportExportTemplateType> reportExportTemplateTypeBEs = new List<ReportExportTemplateType>();
                foreach (var reportExportTemplateTypeSO in reportExportTemplateTypeSOs)
                {
                    ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    reportExportTemplateTypeBEs.Add(reportExportTemplateType);
                }
                // One UpdateMany call covers the whole list; an empty input list still reaches it
                // as an empty list.
                new ReportExportTemplateTypeDataController().UpdateMany(reportExportTemplateTypeBEs);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Delete a ReportExportTemplateType.
        /// </summary>
        public void DeleteReportExportTemplateType(ReportExportTemplateTypeSO reportExportTemplateTypeSO)
        {
            try
            {
                ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                if (reportExportTemplateTypeSO != null)
                {
                    // The whole translated entity is sent, not only its ID, so the caller passes
                    // the full object to delete.
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    // Which of the entity's fields DeleteOne relies on is decided by the data
                    // controller, not by this method.
                    new ReportExportTemplateTypeDataController().DeleteOne(reportExportTemplateType);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Delete a ReportExportTemplateType.
        /// </summary>
        public void DeleteManyReportExportTemplateType(List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs)
        {
            try
            {
                // Like the batch update, deletion is a translate-all-then-send-once pass; a null
                // list or a null element throws before anything is deleted.
                List<ReportExportTemplateType> reportExportTemplateTypeBEs = new List<ReportExportTemplateType>();
                foreach (var reportExportTemplateTypeSO in reportExportTemplateTypeSOs)
                {
                    ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
                    TranslateReportExportTemplateTypeSOToBE(reportExportTemplateTypeSO, ref reportExportTemplateType);
                    reportExportTemplateTypeBEs.Add(reportExportTemplateType);
                }
                // One DeleteMany call covers every translated item in the order the caller
                // supplied them.
                new ReportExportTemplateTypeDataController().DeleteMany(reportExportTemplateTypeBEs);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Search ReportExportTemplateType.
        /// </summary>
        public List<ReportExportTemplateTypeSO> ReportExportTemplateTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ReportExportTemplateTypeSO> reportExportTemplateTypeSOs = new List<ReportExportTemplateTypeSO>();
                // The search parameter goes to Search unchanged; this method adds no filtering or
                // paging of its own.
                var reportExportTemplateTypes = new ReportExportTemplateTypeDataController().Search(parameter);
                foreach (var reportExportTemplateType in reportExportTemplateTypes)
                {
                    ReportExportTemplateTypeSO reportExportTemplateTypeSO = new ReportExportTemplateTypeSO();
                    // The translator also copies RCount from each row, so paging totals produced
                    // by Search reach the caller on every returned object.
                    TranslateReportExportTemplateTypeBEToSO(reportExportTemplateType, ref reportExportTemplateTypeSO);
                    reportExportTemplateTypeSOs.Add(reportExportTemplateTypeSO);

                }
                return reportExportTemplateTypeSOs;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// TranslateReportExportTemplateTypeBEToSO
        /// </summary>
        private static void TranslateReportExportTemplateTypeBEToSO(ReportExportTemplateType reportExportTemplateType, ref ReportExportTemplateTypeSO reportExportTemplateTypeSO)
        {
            // Ten properties are copied one by one with no conversion; a property added to both
            // types is lost silently unless it is also added here and in the reverse translator
            // below.
            reportExportTemplateTypeSO.RCount = reportExportTemplateType.RCount; //Added for pagination
            reportExportTemplateTypeSO.ReportExportTemplateTypeID = reportExportTemplateType.ReportExportTemplateTypeID;
            reportExportTemplateTypeSO.ReportExportTemplateTypeName = reportExportTemplateType.ReportExportTemplateTypeName;
            reportExportTemplateTypeSO.ReportExportTemplateTypeDescription = reportExportTemplateType.ReportExportTemplateTypeDescription;
            reportExportTemplateTypeSO.LocationID = reportExportTemplateType.LocationID;
            reportExportTemplateTypeSO.LastUpdatedOn = reportExportTemplateType.LastUpdatedOn;
            reportExportTemplateTypeSO.LastUpdatedBy = reportExportTemplateType.LastUpdatedBy;
            reportExportTemplateTypeSO.CreatedOn = reportExportTemplateType.CreatedOn;
            reportExportTemplateTypeSO.CreatedBy = reportExportTemplateType.CreatedBy;
            reportExportTemplateTypeSO.Flags = reportExportTemplateType.Flags;
        }

        /// <summary>
        /// TranslateReportExportTemplateTypeSOToBE
        /// </summary>
        private static void TranslateReportExportTemplateTypeSOToBE(ReportExportTemplateTypeSO reportExportTemplateTypeSO, ref ReportExportTemplateType reportExportTemplateType)
        {
            // This is the exact inverse of the translator above, copying the same ten properties,
            // so an object read and then written back round-trips every mapped field.
            reportExportTemplateType.RCount = reportExportTemplateTypeSO.RCount; ////Added for pagination
            reportExportTemplateType.ReportExportTemplateTypeID = reportExportTemplateTypeSO.ReportExportTemplateTypeID;
            reportExportTemplateType.ReportExportTemplateTypeName = reportExportTemplateTypeSO.ReportExportTemplateTypeName;
            reportExportTemplateType.ReportExportTemplateTypeDescription = reportExportTemplateTypeSO.ReportExportTemplateTypeDescription;
            reportExportTemplateType.LocationID = reportExportTemplateTypeSO.LocationID;
            reportExportTemplateType.LastUpdatedOn = reportExportTemplateTypeSO.LastUpdatedOn;
            reportExportTemplateType.LastUpdatedBy = reportExportTemplateTypeSO.LastUpdatedBy;
            reportExportTemplateType.CreatedOn = reportExportTemplateTypeSO.CreatedOn;
            reportExportTemplateType.CreatedBy = reportExportTemplateTypeSO.CreatedBy;
            reportExportTemplateType.Flags = reportExportTemplateTypeSO.Flags;
        }

        #endregion ReportExportTemplateType

        #region ReportExportTemplate

        /// <summary>
        /// Get all ReportExportTemplate.
        /// </summary>
        public List<ReportExportTemplateSO> GetAllReportExportTemplates()
        {
            // This template region repeats the pattern of the type region: one new data controller
            // per call, translation through the private translators, then log and rethrow on
            // failure.
            try
            {
                List<ReportExportTemplateSO> reportExportTemplateSOs = new List<ReportExportTemplateSO>();
                // GetAll rows are translated in the order the data controller yields them.
                var reportExportTemplates = new ReportExportTemplateDataController().GetAll();
                foreach (var reportExportTemplate in reportExportTemplates)
                {
                    ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateSO();
                    TranslateReportExportTemplateBEToSO(reportExportTemplate, ref reportExportTemplateSO);
                    reportExportTemplateSOs.Add(reportExportTemplateSO);
                }
                return reportExportTemplateSOs;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Get one ReportExportTemplate by ReportExportTemplateID.
        /// </summary>
        public ReportExportTemplateSO GetReportExportTemplateByID(Int32 reportExportTemplateID)
        {
            try
            {
                // Created first so that the method returns a default-valued object, never null,
                // when no template matches the ID.
                ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateSO();
                var reportExportTemplate = new ReportExportTemplateDataController().GetOne(reportExportTemplateID);
                // For example, an ID with no row leaves every property of the returned object at
                // its default value, so a caller checks the ID or name it gets back rather than
                // testing for null.
                if (reportExportTemplate != null)
                {
                    TranslateReportExportTemplateBEToSO(reportExportTemplate, ref reportExportTemplateSO);
                }

                return reportExportTemplateSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Get Many ReportExportTemplate.
        /// </summary>
        public List<ReportExportTemplateSO> GetManyReportExportTemplate(List<Int32> id)
        {
            List<ReportExportTemplateSO> reportExportTemplateSOs = new List<ReportExportTemplateSO>();
            try
            {
                // The ID list goes to GetMany unchanged; result order and the handling of missing
                // IDs are left to GetMany.
                var reportExportTemplates = new ReportExportTemplateDataController().GetMany(id);
                foreach (var reportExportTemplate in reportExportTemplates)
                {
                    ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateSO();
                    TranslateReportExportTemplateBEToSO(reportExportTemplate, ref reportExportTemplateSO);
                    reportExportTemplateSOs.Add(reportExportTemplateSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return reportExportTemplateSOs;
        }

        /// <summary>
        /// Insert a ReportExportTemplate.
        /// </summary>
        public ReportExportTemplateSO InsertReportExportTemplate(ReportExportTemplateSO reportExportTemplateSO)
        {
            try
            {
                ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
 
                // A null input returns null without reaching the data controller.
                if (reportExportTemplateSO != null)
                {
                    TranslateReportExportTemplateSOToBE(reportExportTemplateSO, ref reportExportTemplate);
                    // The entity returned by InsertOne replaces the local one, and the fields
                    // below are read from it.
                    reportExportTemplate = new ReportExportTemplateDataController().InsertOne(reportExportTemplate);
                    // Four fields are copied back onto the caller's instance here, including
                    // ReportExportTemplateTypeID, which the type insert above does not copy; all
                    // other fields keep the values the caller supplied.
                    reportExportTemplateSO.ReportExportTemplateID = reportExportTemplate.ReportExportTemplateID;
                    reportExportTemplateSO.ReportExportTemplateTypeID = reportExportTemplate.ReportExportTemplateTypeID;
                    reportExportTemplateSO.CreatedOn = reportExportTemplate.CreatedOn;
                    reportExportTemplateSO.CreatedBy = reportExportTemplate.CreatedBy;
                }
                return reportExportTemplateSO;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Insert a ReportExportTemplate.
        /// </summary>
        public List<ReportExportTemplateSO> InsertManyReportExportTemplate(List<ReportExportTemplateSO> reportExportTemplateTypeSOs)
        {
            List<ReportExportTemplateSO> reportExportTemplates = new List<ReportExportTemplateSO>();
            try
            {
                List<ReportExportTemplate> reportExportTemplateTypeBEs = new List<ReportExportTemplate>();
                // Every element is translated before InsertMany runs, so a null element throws and
                // logs without inserting any item of the batch.
                foreach (var reportExportTemplateTypeSO in reportExportTemplateTypeSOs)
                {
                    ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
                    TranslateReportExportTemplateSOToBE(reportExportTemplateTypeSO, ref reportExportTemplate);
                    reportExportTemplateTypeBEs.Add(reportExportTemplate);
                }

                // The batch goes to InsertMany in one call, and the results are built from its
                // returned entities, not from the caller's input objects.
                var reportExportTemplateTypeBEs1 = new ReportExportTemplateDataController().InsertMany(reportExportTemplateTypeBEs);
                foreach (var reportExportTemplate in reportExportTemplateTypeBEs1)
                {
                    ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateSO();
                    TranslateReportExportTemplateBEToSO(reportExportTemplate, ref reportExportTemplateSO);
                    reportExportTemplates.Add(reportExportTemplateSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return reportExportTemplates;
        }

        /// <summary>
        /// Update a ReportExportTemplate.
        /// </summary>
        public void UpdateReportExportTemplate(ReportExportTemplateSO reportExportTemplateSO)
        {
            try
            {
                ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
                if (reportExportTemplateSO != null)
                {
                    // The full set of fourteen mapped fields goes to UpdateOne, including the
                    // template type, schema and file fields, so a caller that leaves one unset
                    // sends it unset.
                    TranslateReportExportTemplateSOToBE(reportExportTemplateSO, ref reportExportTemplate);
                    // A null input never gets here, and the method returns nothing either way.
                    new ReportExportTemplateDataController().UpdateOne(reportExportTemplate);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Update a ReportExportTemplate.
        /// </summary>
        public void UpdateManyReportExportTemplate(List<ReportExportTemplateSO> reportExportTemplateSOs)
        {
            try
            {
                List<ReportExportTemplate> reportExportTemplateTypeBEs = new List<ReportExportTemplate>();
                foreach (var reportExportTemplateSO in reportExportTemplateSOs)
                {
                    ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
                    TranslateReportExportTemplateSOToBE(reportExportTemplateSO, ref reportExportTemplate);
                    reportExportTemplateTypeBEs.Add(reportExportTemplate);
                }
                // One UpdateMany call carries the whole translated list; an empty input list still
                // reaches it as an empty list.
                new ReportExportTemplateDataController().UpdateMany(reportExportTemplateTypeBEs);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Delete a ReportExportTemplate.
        /// </summary>
        public void DeleteReportExportTemplate(ReportExportTemplateSO reportExportTemplateSO)
        {
            try
            {
                ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
                if (reportExportTemplateSO != null)
                {
                    // The whole template entity is passed to DeleteOne, not only its ID.
                    TranslateReportExportTemplateSOToBE(reportExportTemplateSO, ref reportExportTemplate);
                    new ReportExportTemplateDataController().DeleteOne(reportExportTemplate);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Delete a ReportExportTemplate.
        /// </summary>
        public void DeleteManyReportExportTemplate(List<ReportExportTemplateSO> reportExportTemplateSOs)
        {
            try
            {
                List<ReportExportTemplate> reportExportTemplateTypeBEs = new List<ReportExportTemplate>();
                foreach (var reportExportTemplateSO in reportExportTemplateSOs)
                {
                    ReportExportTemplate reportExportTemplate = new ReportExportTemplate();
                    TranslateReportExportTemplateSOToBE(reportExportTemplateSO, ref reportExportTemplate);
                    reportExportTemplateTypeBEs.Add(reportExportTemplate);
                }
                // A single DeleteMany call covers the batch, and the caller's input objects are
                // not changed.
                new ReportExportTemplateDataController().DeleteMany(reportExportTemplateTypeBEs);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportExportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Search ReportExportTemplate.
        /// </summary>
        public List<ReportExportTemplateSO> ReportExportTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ReportExportTemplateSO> reportExportTemplateSOs = new List<ReportExportTemplateSO>();
                // The search parameter reaches Search unchanged, and RCount on each returned
                // object carries the paging value the translator copies.
                var reportExportTemplates = new ReportExportTemplateDataController().Search(parameter);
                foreach (var reportExportTemplate in reportExportTemplates)
                {
                    ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateSO();
                    TranslateReportExportTemplateBEToSO(reportExportTemplate, ref reportExportTemplateSO);
                    reportExportTemplateSOs.Add(reportExportTemplateSO);

                }
                return reportExportTemplateSOs;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// TranslateReportExportTemplateBEToSO
        /// </summary>
        private static void TranslateReportExportTemplateBEToSO(ReportExportTemplate reportExportTemplate, ref ReportExportTemplateSO reportExportTemplateSO)
        {
            // Fourteen properties are copied one by one with no conversion, so a property added to
            // both template types must be added here and in the reverse translator or it is
            // dropped silently.
            reportExportTemplateSO.RCount = reportExportTemplate.RCount; //Added for pagination
            reportExportTemplateSO.ReportExportTemplateID = reportExportTemplate.ReportExportTemplateID;
            reportExportTemplateSO.ReportExportTemplateName = reportExportTemplate.ReportExportTemplateName;
            reportExportTemplateSO.ReportExportTemplateDescription = reportExportTemplate.ReportExportTemplateDescription;
            reportExportTemplateSO.ReportExportTemplateTypeID = reportExportTemplate.ReportExportTemplateTypeID;
            reportExportTemplateSO.LocationID = reportExportTemplate.LocationID;
            reportExportTemplateSO.FileType = reportExportTemplate.FileType;
            reportExportTemplateSO.SchemaXML = reportExportTemplate.SchemaXML;
            // TemplateFile and SchemaXML are assigned in the same way as the other properties,
            // with no conversion or check of their contents here.
            reportExportTemplateSO.TemplateFile = reportExportTemplate.TemplateFile;
 
            reportExportTemplateSO.LastUpdatedOn = reportExportTemplate.LastUpdatedOn;
            reportExportTemplateSO.LastUpdatedBy = reportExportTemplate.LastUpdatedBy;
            reportExportTemplateSO.CreatedOn = reportExportTemplate.CreatedOn;
            reportExportTemplateSO.CreatedBy = reportExportTemplate.CreatedBy;
            reportExportTemplateSO.Flags = reportExportTemplate.Flags;
        }

        /// <summary>
        /// TranslateReportExportTemplateSOToBE
        /// </summary>
        private static void TranslateReportExportTemplateSOToBE(ReportExportTemplateSO reportExportTemplateSO, ref ReportExportTemplate reportExportTemplate)
        {
            // This mirrors the translator above field for field, so reading a template and writing
            // it back keeps every mapped property, including the creation and update fields.
            reportExportTemplate.RCount = reportExportTemplateSO.RCount; ////Added for pagination
            reportExportTemplate.ReportExportTemplateID = reportExportTemplateSO.ReportExportTemplateID;
            reportExportTemplate.ReportExportTemplateName = reportExportTemplateSO.ReportExportTemplateName;
            reportExportTemplate.ReportExportTemplateDescription = reportExportTemplateSO.ReportExportTemplateDescription;
            reportExportTemplate.ReportExportTemplateTypeID = reportExportTemplateSO.ReportExportTemplateTypeID;
            reportExportTemplate.LocationID = reportExportTemplateSO.LocationID;
            reportExportTemplate.FileType = reportExportTemplateSO.FileType;
            reportExportTemplate.SchemaXML = reportExportTemplateSO.SchemaXML;
            reportExportTemplate.TemplateFile = reportExportTemplateSO.TemplateFile;
            reportExportTemplate.LastUpdatedOn = reportExportTemplateSO.LastUpdatedOn;
            reportExportTemplate.LastUpdatedBy = reportExportTemplateSO.LastUpdatedBy;
            reportExportTemplate.CreatedOn = reportExportTemplateSO.CreatedOn;
            reportExportTemplate.CreatedBy = reportExportTemplateSO.CreatedBy;
            reportExportTemplate.Flags = reportExportTemplateSO.Flags;
        }


        #endregion ReportExportTemplate

    }
}
