/*
 * Provides create, read, update, delete, recover and search operations for audit records and audit
 * types. It translates service objects into business entities and hands them to data controllers.
 * Each public method creates a fresh AuditDataController or AuditTypeDataController for its one
 * call, so the service keeps no state between calls and its methods need no set order. Audit
 * records pass through the private translators TranslateAuditBOToSO and TranslateAuditSOToBO,
 * except in InsertManyAudit, which repeats the same seventeen assignments inline. Audit types are
 * mapped inline with field sets that differ from method to method, while search results use
 * TranslateAuditTypeBOToSO. Every public method logs any exception through BVLogger and rethrows
 * it unchanged.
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
    /// The class declares no fields and no constructor, so every instance behaves the same and
    /// nothing carries over within the service from one call to the next.
    /// </summary>
    public class AuditService
    {
        /// <summary>
        ///  Method is used to Get  Audit By ID 
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public AuditSO GetAuditByID(long iD)
        {
            // The result object is created before the try, but any failure inside the try is
            // rethrown, so a caller never receives this empty object in place of an error.
            var searchResults = new AuditSO();
            try
            {
                // If GetOne returns null, the first property read inside TranslateAuditBOToSO
                // throws a NullReferenceException, which the catch below logs and rethrows.
                var auditBO = new AuditDataController().GetOne(iD);
                TranslateAuditBOToSO(ref auditBO, ref searchResults);
            }
            catch (Exception ex)
            {
                // The message is a fixed string, so only the logged exception object shows which
                // call failed; throw; rethrows the original exception with its stack trace intact.
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
            return searchResults;
        }

        /// <summary>
        /// Method is used to Get  Many Audit 
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<AuditSO> GetManyAudit(List<long> iD)
        {
            // Starts empty, so if the controller yields no rows the loop never runs and the caller
            // gets an empty list rather than null.
            var auditSOList = new List<AuditSO>();
            try
            {

                // The whole ID list goes to the controller in one call. The output has one service
                // object per returned row, in the order the controller's result enumerates, not
                // necessarily the order of the IDs passed in.
                var auditList = new AuditDataController().GetMany(iD);

                foreach (var auditBO in auditList)
                {
                    var auditSO = new AuditSO();
                    // A foreach iteration variable is read-only and cannot be passed by ref, so
                    // each entity is assigned to this local before translation.
                    Audit audit = auditBO;
                    TranslateAuditBOToSO(ref audit, ref auditSO);

                    // A new AuditSO is created for each row, so every list entry is a distinct
                    // object even when two rows hold identical values.
                    auditSOList.Add(auditSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return auditSOList;
        }

        /// <summary>
        /// Method is used to Get All Audit 
        /// </summary>
        /// <returns></returns>
        public List<AuditSO> GetAllAudit()
        {
            // GetAllAudit passes no filter and translates every returned row before returning, so
            // the whole result is held in memory at once.
            var auditSOList = new List<AuditSO>();
            try
            {

                var auditList = new AuditDataController().GetAll();

                foreach (var auditBO in auditList)
                {
                    var auditSO = new AuditSO();
                    // Copied to a local for the same reason as in GetManyAudit: the translator
                    // takes its source by ref.
                    Audit audit = auditBO;
                    TranslateAuditBOToSO(ref audit, ref auditSO);

                    auditSOList.Add(auditSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return auditSOList;
        }

        /// <summary>
        ///  Method is used to Insert Audit
        /// </summary>
        /// <param name="auditSO"></param>
        /// <returns></returns>
        public AuditSO InsertAudit(AuditSO auditSO)
        {
            // Filled only from what InsertOne returns, never from the caller's input. Any value
            // the data layer fills in or changes on insert therefore reaches the caller here. The
            // passed auditSO is only read.
            AuditSO auditSoOut = new AuditSO();

            try
            {
                var auditBO = new Audit();

                // All seventeen fields are copied, AuditID included, so whatever ID the caller set
                // is sent to InsertOne unchanged.
                TranslateAuditSOToBO(ref auditSO, ref auditBO);

                var result = new AuditDataController().InsertOne(auditBO);

                // The returned entity goes through this local so it can be handed by ref to the
                // translator before its fields are copied into auditSoOut.
                Audit resultBO1 = result;

                TranslateAuditBOToSO(ref resultBO1, ref auditSoOut);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return auditSoOut;

        }
        /// <summary>
        /// Method is used to Insert Many Audit
        /// </summary>
        /// <param name="auditSos"></param>
        /// <returns></returns>
        public List<AuditSO> InsertManyAudit(List<AuditSO> auditSos)
        {
            // Holds the translated output of InsertMany. The input list is only read and is not
            // modified.
            var audits = new List<AuditSO>();
            try
            {
                var auditBOList = new List<Audit>();
                // A null auditSos throws a NullReferenceException here, which is logged and
                // rethrown. An empty list still reaches InsertMany as an empty batch.
                foreach (var auditSO in auditSos)
                {
                    // These seventeen assignments match TranslateAuditSOToBO field for field but
                    // are written inline. A field added to Audit must be added here as well as in
                    // both translators, or batch inserts will drop it without error.
                    var auditBO = new Audit
                    {
                        RCount = auditSO.RCount,
                        AuditDescription = auditSO.AuditDescription,
                        AuditID = auditSO.AuditID,
                        CreatedBy = auditSO.CreatedBy,
                        CreatedOn = auditSO.CreatedOn,
                        JobID = auditSO.JobID,
                        JobXML = auditSO.JobXML,
                        LocationID = auditSO.LocationID,
                        ResultXML = auditSO.ResultXML,
                        SampleXML = auditSO.SampleXML,
                        WorkSheetMessageXML = auditSO.WorkSheetMessageXML,
                        JobElementXML = auditSO.JobElementXML,
                        JobStandardXML = auditSO.JobStandardXML,
                        JobSampleConfigurationXML = auditSO.JobSampleConfigurationXML,
                        JobLabSectionXML = auditSO.JobLabSectionXML,
                        Flags = auditSO.Flags,
                        BelongsTo = auditSO.BelongsTo
                    };

                    auditBOList.Add(auditBO);
                }

                // All entities go to the controller in a single InsertMany call. The entities it
                // returns, not the inputs, are mapped back, so values set by the data layer appear
                // in the output.
                var result = new AuditDataController().InsertMany(auditBOList);

                foreach (var audit1 in result)
                {
                    // Inline mirror of TranslateAuditBOToSO. The count and order of the output
                    // follow what InsertMany returns, not the input list.
                    var audit = new AuditSO
                    {
                        RCount = audit1.RCount,
                        AuditDescription = audit1.AuditDescription,
                        AuditID = audit1.AuditID,
                        CreatedBy = audit1.CreatedBy,
                        CreatedOn = audit1.CreatedOn,
                        JobID = audit1.JobID,
                        JobXML = audit1.JobXML,
                        LocationID = audit1.LocationID,
                        ResultXML = audit1.ResultXML,
                        SampleXML = audit1.SampleXML,
                        WorkSheetMessageXML = audit1.WorkSheetMessageXML,
                        JobElementXML = audit1.JobElementXML,
                        JobStandardXML = audit1.JobStandardXML,
                        JobSampleConfigurationXML = audit1.JobSampleConfigurationXML,
                        JobLabSectionXML = audit1.JobLabSectionXML,
                        Flags = audit1.Flags,
                        BelongsTo = audit1.BelongsTo
                    };
                    audits.Add(audit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return audits;
        }

        /// <summary>
        /// Method is used to Update Audit
        /// </summary>
        /// <param name="auditSO"></param>
        public void UpdateAudit(AuditSO auditSO)
        {
            try
            {
                // A fresh entity is built from auditSO rather than loaded, so all seventeen fields
                // reach UpdateOne, including any nulls or defaults the caller left unset.
                var auditBO = new Audit();

                TranslateAuditSOToBO(ref auditSO, ref auditBO);

                // Nothing is returned, so a caller learns of a failure only through the rethrown
                // exception.
                new AuditDataController().UpdateOne(auditBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        /// Method is used to Delete Audit 
        /// </summary>
        /// <param name="auditSO"></param>
        public void DeleteAudit(AuditSO auditSO)
        {
            try
            {
                // DeleteOne receives the full translated entity, not just AuditID. Which of its
                // fields locate the record is decided by the controller.
                var auditBO = new Audit();

                TranslateAuditSOToBO(ref auditSO, ref auditBO);

                new AuditDataController().DeleteOne(auditBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        /// Method to recover Audit
        /// </summary>
        /// <param name="auditSO"></param>
        public void RecoverAudit(AuditSO auditSO)
        {
            try
            {
                var auditBO = new Audit();

                TranslateAuditSOToBO(ref auditSO, ref auditBO);

                // Recovery gets the same full seventeen-field entity as update and delete, and
                // this method checks nothing about the audit before calling it.
                new AuditDataController().Recovery(auditBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        ///  Web Method is used to Audit Search Results 
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<AuditSO> AuditSearch(WCFSearchParameter parameter)
        {
            try
            {
                var auditSOList = new List<AuditSO>();
                // The search result is enumerated directly in the foreach header. The list is
                // built and returned inside the try, so a failure part-way through surfaces as the
                // exception, never as a partial list.
                foreach (var auditBO in new AuditDataController().Search(parameter))
                {
                    var auditSO = new AuditSO();
                    // Same local copy as in the other loops, needed because the translator takes
                    // its source by ref.
                    Audit audit = auditBO;
                    TranslateAuditBOToSO(ref audit, ref auditSO);

                    auditSOList.Add(auditSO);
                }
                return auditSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Method is used to TranslateAuditBOToSO
        /// </summary>
        /// <param name="audit"></param>
        /// <param name="auditSO"></param>
        private static void TranslateAuditBOToSO(ref Audit audit, ref AuditSO auditSO)
        {
            // Overwrites every one of the seventeen fields on the existing target, whatever it
            // held before. The target is only written and never replaced, so callers must pass an
            // already constructed AuditSO.
            auditSO.RCount = audit.RCount;
            auditSO.AuditDescription = audit.AuditDescription;
            auditSO.AuditID = audit.AuditID;
            auditSO.CreatedBy = audit.CreatedBy;
            auditSO.CreatedOn = audit.CreatedOn;
            auditSO.JobID = audit.JobID;
            auditSO.JobXML = audit.JobXML;
            auditSO.LocationID = audit.LocationID;
            auditSO.ResultXML = audit.ResultXML;
            auditSO.SampleXML = audit.SampleXML;
            auditSO.WorkSheetMessageXML = audit.WorkSheetMessageXML;
            auditSO.JobElementXML=audit.JobElementXML;
            auditSO.JobStandardXML=audit.JobStandardXML;
            auditSO.JobSampleConfigurationXML=audit.JobSampleConfigurationXML;
            auditSO.JobLabSectionXML=audit.JobLabSectionXML;
            auditSO.Flags=audit.Flags;
            auditSO.BelongsTo=audit.BelongsTo;
        }

        /// <summary>
        /// Method is used to TranslateAuditSOToBO
        /// </summary>
        /// <param name="auditSO"></param>
        /// <param name="audit"></param>
        private static void TranslateAuditSOToBO(ref AuditSO auditSO, ref Audit audit)
        {
            // The reverse mapping uses the same seventeen fields. Values pass through as they are,
            // with no checks or defaults applied, so whatever the caller sent is what the data
            // layer receives.
            audit.RCount = auditSO.RCount;
            audit.AuditDescription = auditSO.AuditDescription;
            audit.AuditID = auditSO.AuditID;
            audit.CreatedBy = auditSO.CreatedBy;
            audit.CreatedOn = auditSO.CreatedOn;
            audit.JobID = auditSO.JobID;
            audit.JobXML = auditSO.JobXML;
            audit.LocationID = auditSO.LocationID;
            audit.ResultXML = auditSO.ResultXML;
            audit.SampleXML = auditSO.SampleXML;
            audit.WorkSheetMessageXML = auditSO.WorkSheetMessageXML;
            audit.JobElementXML=auditSO.JobElementXML;
            audit.JobStandardXML=auditSO.JobStandardXML;
            audit.JobSampleConfigurationXML=auditSO.JobSampleConfigurationXML;
            audit.JobLabSectionXML=auditSO.JobLabSectionXML;
            audit.Flags=auditSO.Flags;
            audit.BelongsTo=auditSO.BelongsTo;
        }

        /// <summary>
        /// Method is used to Get AuditType By ID 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AuditTypeSO GetAuditTypeByID(int id)
        {
            // The three AuditType read methods copy only five fields. RCount, LastUpdatedBy and
            // LastUpdatedOn keep their AuditTypeSO defaults here even when the entity holds
            // values, unlike in AuditTypeSearch.
            AuditTypeSO audit = new AuditTypeSO();
            try
            {
                // Audit types are looked up by an int id, while audits use a long.
                var auditTypeBO = new AuditTypeDataController().GetOne(id);
                audit.CreatedBy = auditTypeBO.CreatedBy;
                audit.CreatedOn = auditTypeBO.CreatedOn;
                audit.LocationID = auditTypeBO.LocationID;
                audit.AuditTypeID = auditTypeBO.AuditTypeID;
                audit.AuditTypeName = auditTypeBO.AuditTypeName;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
            return audit;
        }

        /// <summary>
        /// Method is used to Get Many AuditType 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<AuditTypeSO> GetManyAuditType(List<int> id)
        {
            List<AuditTypeSO> finalResult = new List<AuditTypeSO>();
            try
            {
                // As with GetManyAudit, output order follows how the controller's result
                // enumerates, and an empty result gives an empty list.
                var auditTypeList = new AuditTypeDataController().GetMany(id);

                foreach (var auditTypeBO in auditTypeList)
                {
                    AuditTypeSO audit = new AuditTypeSO();
                    audit.CreatedBy = auditTypeBO.CreatedBy;
                    audit.CreatedOn = auditTypeBO.CreatedOn;
                    audit.LocationID = auditTypeBO.LocationID;
                    audit.AuditTypeID = auditTypeBO.AuditTypeID;
                    audit.AuditTypeName = auditTypeBO.AuditTypeName;

                    finalResult.Add(audit);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResult;
        }

        /// <summary>
        /// Method is used to Get All AuditType 
        /// </summary>
        /// <returns></returns>
        public List<AuditTypeSO> GetAllAuditType()
        {
            List<AuditTypeSO> finalResult = new List<AuditTypeSO>();
            try
            {
                // Same five-field mapping as GetManyAuditType; only the order of the two Created
                // assignments differs, which has no effect.
                var auditTypeList = new AuditTypeDataController().GetAll();

                foreach (var auditTypeBO in auditTypeList)
                {
                    AuditTypeSO audit = new AuditTypeSO();
                    audit.CreatedOn = auditTypeBO.CreatedOn;
                    audit.CreatedBy = auditTypeBO.CreatedBy;
                    audit.LocationID = auditTypeBO.LocationID;
                    audit.AuditTypeID = auditTypeBO.AuditTypeID;
                    audit.AuditTypeName = auditTypeBO.AuditTypeName;

                    finalResult.Add(audit);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResult;
        }

        /// <summary>
        /// Method is used to Insert AuditType
        /// </summary>
        /// <param name="auditType"></param>
        /// <returns></returns>
        public AuditTypeSO InsertAuditType(AuditTypeSO auditType)
        {
            // Filled from the entity that InsertOne returns, so seven fields come back to the
            // caller; RCount is not copied in either direction.
            AuditTypeSO finalResult = new AuditTypeSO();
            try
            {
                // Insert and both updates also copy LastUpdatedBy and LastUpdatedOn. The other
                // batch methods below copy only the five base fields.
                var auditTypeBO = new AuditType();
                auditTypeBO.CreatedBy = auditType.CreatedBy;
                auditTypeBO.CreatedOn = auditType.CreatedOn;
                auditTypeBO.LastUpdatedBy = auditType.LastUpdatedBy;
                auditTypeBO.LastUpdatedOn = auditType.LastUpdatedOn;
                auditTypeBO.LocationID = auditType.LocationID;
                auditTypeBO.AuditTypeID = auditType.AuditTypeID;
                auditTypeBO.AuditTypeName = auditType.AuditTypeName;

                // The controller's returned entity, not auditTypeBO, is the source of the output,
                // so values it assigns on insert reach the caller.
                var result = new AuditTypeDataController().InsertOne(auditTypeBO);

                finalResult.CreatedBy = result.CreatedBy;
                finalResult.CreatedOn = result.CreatedOn;
                finalResult.LastUpdatedBy = result.LastUpdatedBy;
                finalResult.LastUpdatedOn = result.LastUpdatedOn;
                finalResult.LocationID = result.LocationID;
                finalResult.AuditTypeID = result.AuditTypeID;
                finalResult.AuditTypeName = result.AuditTypeName;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return finalResult;

        }

        /// <summary>
        /// Method is used to Insert Many AuditType
        /// </summary>
        /// <param name="auditTypes"></param>
        /// <returns></returns>
        public List<AuditTypeSO> InsertManyAuditType(List<AuditTypeSO> auditTypes)
        {
            List<AuditTypeSO> finalResultSo = new List<AuditTypeSO>();
            try
            {
                // Because only five fields go in and come back, LastUpdated values set by the
                // caller are dropped before InsertMany, and any the data layer sets are not
                // returned.
                var auditTypeBOList = new List<AuditType>();
                foreach (AuditTypeSO auditTypeSO in auditTypes)
                {
                    AuditType auditTypeBO = new AuditType();
                    auditTypeBO.CreatedBy = auditTypeSO.CreatedBy;
                    auditTypeBO.CreatedOn = auditTypeSO.CreatedOn;
                    auditTypeBO.LocationID = auditTypeSO.LocationID;
                    auditTypeBO.AuditTypeID = auditTypeSO.AuditTypeID;
                    auditTypeBO.AuditTypeName = auditTypeSO.AuditTypeName;

                    auditTypeBOList.Add(auditTypeBO);
                }
                // One batch call. The output's count and order follow the sequence the controller
                // returns.
                var result = new AuditTypeDataController().InsertMany(auditTypeBOList);

                foreach (var auditType1 in result)
                {
                    AuditTypeSO audit = new AuditTypeSO();
                    audit.CreatedBy = auditType1.CreatedBy;
                    audit.CreatedOn = auditType1.CreatedOn;
                    audit.LocationID = auditType1.LocationID;
                    audit.AuditTypeID = auditType1.AuditTypeID;
                    audit.AuditTypeName = auditType1.AuditTypeName;

                    finalResultSo.Add(audit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return finalResultSo;
        }

        /// <summary>
        /// Method is used to Update AuditType
        /// </summary>
        /// <param name="auditType"></param>
        public void UpdateAuditType(AuditTypeSO auditType)
        {
            try
            {
                // Built fresh from the service object, so unset LastUpdated values on auditType
                // are sent to UpdateOne as their defaults.
                var auditTypeBO = new AuditType();
                auditTypeBO.CreatedBy = auditType.CreatedBy;
                auditTypeBO.CreatedOn = auditType.CreatedOn;
                auditTypeBO.LastUpdatedBy = auditType.LastUpdatedBy;
                auditTypeBO.LastUpdatedOn = auditType.LastUpdatedOn;
                auditTypeBO.LocationID = auditType.LocationID;
                auditTypeBO.AuditTypeID = auditType.AuditTypeID;
                auditTypeBO.AuditTypeName = auditType.AuditTypeName;

                // No result comes back, so a caller relies on the absence of an exception to know
                // the update went through.
                new AuditTypeDataController().UpdateOne(auditTypeBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        /// Method is used to Update Many AuditType 
        /// </summary>
        /// <param name="auditTypes"></param>
        public void UpdateManyAuditType(List<AuditTypeSO> auditTypes)
        {
            try
            {
                var auditTypeBOList = new List<AuditType>();
                // The five base fields and the LastUpdated fields are copied for each item, as in
                // the single update.
                foreach (AuditTypeSO auditTypeSO in auditTypes)
                {
                    AuditType auditTypeBO = new AuditType();
                    auditTypeBO.CreatedBy = auditTypeSO.CreatedBy;
                    auditTypeBO.CreatedOn = auditTypeSO.CreatedOn;
                    auditTypeBO.LastUpdatedBy = auditTypeSO.LastUpdatedBy;
                    auditTypeBO.LastUpdatedOn = auditTypeSO.LastUpdatedOn;
                    auditTypeBO.LocationID = auditTypeSO.LocationID;
                    auditTypeBO.AuditTypeID = auditTypeSO.AuditTypeID;
                    auditTypeBO.AuditTypeName = auditTypeSO.AuditTypeName;

                    auditTypeBOList.Add(auditTypeBO);
                }
                // All items go to UpdateMany in one call. A null list throws in the foreach above
                // before the controller is reached.
                new AuditTypeDataController().UpdateMany(auditTypeBOList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        /// Method is used to Delete AuditType
        /// </summary>
        /// <param name="auditType"></param>
        public void DeleteAuditType(AuditTypeSO auditType)
        {
            try
            {
                // Only the five base fields are set, so the entity passed to DeleteOne carries
                // default LastUpdatedBy and LastUpdatedOn even if the caller filled them in.
                var auditTypeBO = new AuditType();
                auditTypeBO.CreatedBy = auditType.CreatedBy;
                auditTypeBO.CreatedOn = auditType.CreatedOn;
                auditTypeBO.LocationID = auditType.LocationID;
                auditTypeBO.AuditTypeID = auditType.AuditTypeID;
                auditTypeBO.AuditTypeName = auditType.AuditTypeName;

                new AuditTypeDataController().DeleteOne(auditTypeBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        /// Method is used to Delete Many AuditType
        /// </summary>
        /// <param name="auditTypes"></param>
        public void DeleteManyAuditType(List<AuditTypeSO> auditTypes)
        {
            try
            {
                var auditTypeBOList = new List<AuditType>();
                foreach (AuditTypeSO auditTypeSO in auditTypes)
                {
                    AuditType auditTypeBO = new AuditType();
                    auditTypeBO.CreatedBy = auditTypeSO.CreatedBy;
                    auditTypeBO.CreatedOn = auditTypeSO.CreatedOn;
                    auditTypeBO.LocationID = auditTypeSO.LocationID;
                    auditTypeBO.AuditTypeID = auditTypeSO.AuditTypeID;
                    auditTypeBO.AuditTypeName = auditTypeSO.AuditTypeName;

                    auditTypeBOList.Add(auditTypeBO);
                }
                // One DeleteMany call for the whole list. An empty list reaches the controller as
                // an empty batch.
                new AuditTypeDataController().DeleteMany(auditTypeBOList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AuditTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;

            }
        }

        /// <summary>
        ///  Web Method is used to Audit Type Search Results 
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<AuditTypeSO> AuditTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                var auditTypeSOList = new List<AuditTypeSO>();
                // Results go through TranslateAuditTypeBOToSO, which copies eight fields. RCount
                // and the LastUpdated pair are therefore present here but not in GetAllAuditType's
                // results.
                foreach (var auditTypeBO in new AuditTypeDataController().Search(parameter))
                {
                    var auditTypeSO = new AuditTypeSO();
                    // A foreach iteration variable cannot be passed by ref, so each entity is
                    // assigned to this local first.
                    AuditType auditType = auditTypeBO;
                    TranslateAuditTypeBOToSO(ref auditType, ref auditTypeSO);

                    auditTypeSOList.Add(auditTypeSO);
                }
                return auditTypeSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Method is used to TranslateAuditTypeBOToSO
        /// </summary>
        /// <param name="auditType"></param>
        /// <param name="auditTypeSO"></param>
        private static void TranslateAuditTypeBOToSO(ref AuditType auditType, ref AuditTypeSO auditTypeSO)
        {
            // Copies eight fields onto the existing target without replacing it. A null auditType
            // makes the first read throw.
            auditTypeSO.RCount = auditType.RCount;
            auditTypeSO.AuditTypeID = auditType.AuditTypeID;
            auditTypeSO.AuditTypeName = auditType.AuditTypeName;
            auditTypeSO.CreatedBy = auditType.CreatedBy;
            auditTypeSO.CreatedOn = auditType.CreatedOn;
            auditTypeSO.LastUpdatedBy = auditType.LastUpdatedBy;
            auditTypeSO.LastUpdatedOn = auditType.LastUpdatedOn;
            auditTypeSO.LocationID = auditType.LocationID;
        }

        /// <summary>
        /// Method is used to TranslateAuditTypeSOToBO
        /// </summary>
        /// <param name="auditTypeSO"></param>
        /// <param name="auditType"></param>
        private static void TranslateAuditTypeSOToBO(ref AuditTypeSO auditTypeSO, ref AuditType auditType)
        {
            // Mirror of TranslateAuditTypeBOToSO for the other direction, with the same eight
            // fields. RCount is copied here and in that translator but by none of the inline
            // AuditType mappings in this class.
            auditType.RCount = auditTypeSO.RCount;
            auditType.AuditTypeID = auditTypeSO.AuditTypeID;
            auditType.AuditTypeName = auditTypeSO.AuditTypeName;
            auditType.CreatedBy = auditTypeSO.CreatedBy;
            auditType.CreatedOn = auditTypeSO.CreatedOn;
            auditType.LastUpdatedBy = auditTypeSO.LastUpdatedBy;
            auditType.LastUpdatedOn = auditTypeSO.LastUpdatedOn;
            auditType.LocationID = auditTypeSO.LocationID;
        }
    }
}
