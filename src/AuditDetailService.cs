/*
 * Exposes audit detail records by converting between AuditDetailSO and the AuditDetail business
 * entity, and delegates each read, insert, update, delete, search and field lookup to a fresh
 * AuditDetailDataController. Most methods copy the same eight fields inline (CreatedBy, CreatedOn,
 * AuditID, AuditDetailID, AuditTypeID, Description, EventType, EventID) and leave out RCount.
 * AuditDetailSearch goes through TranslateAuditDetailBOToSO, which adds RCount.
 * GetManyAuditDetailsByField uses TranslateAuditDetailBusinessEntityToServiceObject, which also
 * carries AuditDescription, JobID and JobName. Which fields are filled therefore depends on the
 * method that produced the object. Exceptions are logged and rethrown, and no state is kept
 * between calls.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class AuditDetailService
    {
        /// <summary>
        ///Returns Audit detail based on object id passed
        /// </summary>
        /// <param name="Id">id</param>
        public BraveNor.LIMS.ServiceObjects.AuditDetailSO GetAuditDetailByID(long id)
        {
            // There is no null check here. If GetOne returns null, the first field copy below
            // throws a NullReferenceException, which is logged and rethrown instead of returning
            // an empty object.
            BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail = ctrl.GetOne(id);
                // The inline copy sets eight fields and leaves RCount, AuditDescription, JobID and
                // JobName at their defaults.
                auditDetailSO.CreatedBy = auditDetail.CreatedBy;
                auditDetailSO.CreatedOn = auditDetail.CreatedOn;
                auditDetailSO.AuditID = auditDetail.AuditID;
                auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
                auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
                auditDetailSO.Description = auditDetail.Description;
                auditDetailSO.EventType = auditDetail.EventType;
                auditDetailSO.EventID = auditDetail.EventID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
            //any extra logic before returning object should be done here. i.e. alota, track , chain of custody

            return auditDetailSO;
        }

        /// <summary>
        /// Looks up one detail matching both the audit id (passed as id) and the audit type id, in
        /// that argument order, and copies the same eight fields.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.AuditDetailSO GetOneByAuditIDAndByAuditTypeID(long id, int auditTypeID)
        {
            BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                // A null result from the controller throws on the next line, as in
                // GetAuditDetailByID.
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail = ctrl.GetOneByAuditIDAndByAuditTypeID(id, auditTypeID);
                auditDetailSO.CreatedBy = auditDetail.CreatedBy;
                auditDetailSO.CreatedOn = auditDetail.CreatedOn;
                auditDetailSO.AuditID = auditDetail.AuditID;
                auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
                auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
                auditDetailSO.Description = auditDetail.Description;
                auditDetailSO.EventType = auditDetail.EventType;
                auditDetailSO.EventID = auditDetail.EventID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
            //any extra logic before returning object should be done here. i.e. alota, track , chain of custody

            return auditDetailSO;
        }
        /// <summary>
        ///Returns All Audit detail based on Ids passed
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> GetMany(List<long> id)
        {
            // An empty list comes back when the controller finds none of the ids. Output order
            // follows the controller's results, not the id list.
            List<ServiceObjects.AuditDetailSO> auditDetailSOCollection = new List<AuditDetailSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                // All ids go to the controller in one GetMany call. Each returned entity becomes a
                // new AuditDetailSO; a null element would throw while its fields are copied.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail in ctrl.GetMany(id))
                {
                    BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    auditDetailSO.CreatedBy = auditDetail.CreatedBy;
                    auditDetailSO.CreatedOn = auditDetail.CreatedOn;
                    auditDetailSO.AuditID = auditDetail.AuditID;
                    auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailSO.Description = auditDetail.Description;
                    auditDetailSO.EventType = auditDetail.EventType;
                    auditDetailSO.EventID = auditDetail.EventID;
                    auditDetailSOCollection.Add(auditDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
            return auditDetailSOCollection;
        }
        
         /// <summary>
        ///Returns All AuditDetail
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> GetAllAuditDetail()
        {
            // Returns every audit detail the controller's GetAll yields, each copied field by
            // field into a fresh AuditDetailSO.
            List<ServiceObjects.AuditDetailSO> auditDetailSOCollection = new List<AuditDetailSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail in ctrl.GetAll())
                {
                    BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    auditDetailSO.CreatedOn = auditDetail.CreatedOn;
                    auditDetailSO.CreatedBy = auditDetail.CreatedBy;
                    auditDetailSO.AuditID = auditDetail.AuditID;
                    auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailSO.Description = auditDetail.Description;
                    auditDetailSO.EventType = auditDetail.EventType;
                    auditDetailSO.EventID = auditDetail.EventID;
                    auditDetailSOCollection.Add(auditDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
            return auditDetailSOCollection;
        }
        /// <summary>
        /// Inserts One AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public BraveNor.LIMS.ServiceObjects.AuditDetailSO InsertAuditDetail(BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail)
        {
            // A new object is returned, built from the entity InsertOne gives back, rather than
            // the caller's object being updated. The input object is only read.
            BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();

            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                auditDetailBE.AuditID = auditDetail.AuditID;
                // AuditDetailID is sent as the caller set it. Whatever value the data layer stores
                // comes back through the returned entity below.
                auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                auditDetailBE.Description = auditDetail.Description;
                auditDetailBE.EventType = auditDetail.EventType;
                auditDetailBE.EventID = auditDetail.EventID;

                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                // If InsertOne returns null, the next line throws a NullReferenceException, which
                // is logged and rethrown.
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetailBENew = ctrl.InsertOne(auditDetailBE);

                // All eight fields are read from the inserted entity, so the result reflects what
                // the data layer returned, not what the caller sent.
                auditDetailSO.CreatedBy = auditDetailBENew.CreatedBy;
                auditDetailSO.CreatedOn = auditDetailBENew.CreatedOn;
                auditDetailSO.AuditID = auditDetailBENew.AuditID;
                auditDetailSO.AuditDetailID = auditDetailBENew.AuditDetailID;
                auditDetailSO.AuditTypeID = auditDetailBENew.AuditTypeID;
                auditDetailSO.Description = auditDetailBENew.Description;
                auditDetailSO.EventType = auditDetailBENew.EventType;
                auditDetailSO.EventID = auditDetailBENew.EventID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
            //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
            return auditDetailSO;
        }
        /// <summary>
        /// Inserts Many AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> InsertManyAuditDetail(List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> auditDetails)
        {
            // The result is rebuilt from the controller's return value. Its count and order come
            // from InsertMany, not from the input list.
            List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> auditDetailSOCollection = new List<AuditDetailSO>();

            try
            {
                List<DAL.BusinessEntities.AuditDetail> auditDetailBECollection = new List<DAL.BusinessEntities.AuditDetail>();
                // A null input list throws here. An empty one still reaches InsertMany with an
                // empty collection.
                foreach (BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail in auditDetails)
                {
                    DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                    auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                    auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                    auditDetailBE.AuditID = auditDetail.AuditID;
                    auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailBE.Description = auditDetail.Description;
                    auditDetailBE.EventType = auditDetail.EventType;
                    auditDetailBE.EventID = auditDetail.EventID;
                    auditDetailBECollection.Add(auditDetailBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                // One InsertMany call covers the whole batch, and each returned entity is copied
                // into a new AuditDetailSO.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail in ctrl.InsertMany(auditDetailBECollection))
                {
                    BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    auditDetailSO.CreatedBy = auditDetail.CreatedBy;
                    auditDetailSO.CreatedOn = auditDetail.CreatedOn;
                    auditDetailSO.AuditID = auditDetail.AuditID;
                    auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailSO.Description = auditDetail.Description;
                    auditDetailSO.EventType = auditDetail.EventType;
                    auditDetailSO.EventID = auditDetail.EventID;
                    auditDetailSOCollection.Add(auditDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
            return auditDetailSOCollection;
        }

        /// <summary>
        /// Updates One AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public void UpdateAuditDetail(BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail)
        {
            try
            {
                // All eight fields, CreatedBy and CreatedOn included, are copied from the caller's
                // object for UpdateOne. The caller should pass the full record.
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                auditDetailBE.AuditID = auditDetail.AuditID;
                auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                auditDetailBE.Description = auditDetail.Description;
                auditDetailBE.EventType = auditDetail.EventType;
                auditDetailBE.EventID = auditDetail.EventID;
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                // Nothing is copied back, so values the controller changes during the update are
                // not visible to the caller.
                ctrl.UpdateOne(auditDetailBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
        }
        /// <summary>
        /// Updates Many AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public void UpdateManyAuditDetail(List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> auditDetails)
        {
            try
            {
                // The batch is translated in full before the single UpdateMany call, so a failure
                // on any item means the controller is never called.
                List<BraveNor.LIMS.DAL.BusinessEntities.AuditDetail> auditDetailBECollection = new List<DAL.BusinessEntities.AuditDetail>();
                foreach (BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail in auditDetails)
                {
                    DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                    auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                    auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                    auditDetailBE.AuditID = auditDetail.AuditID;
                    auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailBE.Description = auditDetail.Description;
                    auditDetailBE.EventType = auditDetail.EventType;
                    auditDetailBE.EventID = auditDetail.EventID;
                    auditDetailBECollection.Add(auditDetailBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                ctrl.UpdateMany(auditDetailBECollection);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
        }
        /// <summary>
        /// Delete One AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public void DeleteAuditDetail(BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail)
        {
            try
            {
                // The whole object is translated, although DeleteOne receives every field, not
                // just the ids.
                BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                auditDetailBE.AuditID = auditDetail.AuditID;
                auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                auditDetailBE.Description = auditDetail.Description;
                auditDetailBE.EventType = auditDetail.EventType;
                auditDetailBE.EventID = auditDetail.EventID;
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                ctrl.DeleteOne(auditDetailBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
        }
        /// <summary>
        /// Delete Many AuditDetail
        /// </summary>
        /// <param name="auditDetail">auditDetail</param>
        public void DeleteManyAuditDetail(List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> auditDetails)
        {
            try
            {
                // As with the update batch, every item is translated first and DeleteMany is
                // called once with the full collection.
                List<BraveNor.LIMS.DAL.BusinessEntities.AuditDetail> auditDetailBECollection = new List<DAL.BusinessEntities.AuditDetail>();
                foreach (BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetail in auditDetails)
                {
                    DAL.BusinessEntities.AuditDetail auditDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.AuditDetail();
                    auditDetailBE.CreatedBy = auditDetail.CreatedBy;
                    auditDetailBE.CreatedOn = auditDetail.CreatedOn;
                    auditDetailBE.AuditID = auditDetail.AuditID;
                    auditDetailBE.AuditDetailID = auditDetail.AuditDetailID;
                    auditDetailBE.AuditTypeID = auditDetail.AuditTypeID;
                    auditDetailBE.Description = auditDetail.Description;
                    auditDetailBE.EventType = auditDetail.EventType;
                    auditDetailBE.EventID = auditDetail.EventID;
                    auditDetailBECollection.Add(auditDetailBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AuditDetailDataController();
                ctrl.DeleteMany(auditDetailBECollection);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AuditDetailService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                throw;
            }
        }

        public List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> AuditDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> resultsSO = new List<AuditDetailSO>();
                // The search parameter is forwarded unchanged, and the controller decides
                // filtering and RCount.
                List<BraveNor.LIMS.DAL.BusinessEntities.AuditDetail> results = new DAL.BusinessLogic.AuditDetailDataController().Search(parameter);

                foreach (DAL.BusinessEntities.AuditDetail auditDetail in results)
                {
                    // The loop variable is copied into a local because C# does not allow a foreach
                    // iteration variable to be passed by ref, and TranslateAuditDetailBOToSO takes
                    // both arguments by ref.
                    DAL.BusinessEntities.AuditDetail auditDetailBO = auditDetail;
                    AuditDetailSO auditDetailSO = new AuditDetailSO();
                    // Unlike the inline copies, this translator also sets RCount, so search
                    // results carry the count value the controller supplies.
                    TranslateAuditDetailBOToSO(ref auditDetailBO, ref auditDetailSO);
                    resultsSO.Add(auditDetailSO);
                }
                return resultsSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> GetManyAuditDetailsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.AuditDetailSO> resultsSO = new List<AuditDetailSO>();
                // Builds an XML string from the element name "Audit", the field name and the
                // values with HelperMethods.XMLStringBuilder. That string is passed to the
                // controller along with the field name and the optional extra parameter, both
                // unchanged.
                List<BraveNor.LIMS.DAL.BusinessEntities.AuditDetail> results = new DAL.BusinessLogic.AuditDetailDataController().GetManyAuditDetailsByField(HelperMethods.XMLStringBuilder("Audit", searchField, searchValues), searchField, extraParameter);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail in results)
                {
                    BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO = new BraveNor.LIMS.ServiceObjects.AuditDetailSO();
                    // This translator is the only one here that also fills AuditDescription, JobID
                    // and JobName, so field-lookup results carry more data than the other read
                    // methods.
                    TranslateAuditDetailBusinessEntityToServiceObject(auditDetail, ref auditDetailSO);
                    resultsSO.Add(auditDetailSO);
                }
                return resultsSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #region "TranslateMethods" 

        // To translate BO's to SO's.
        #region "AuditDetailSO"

        private static void TranslateAuditDetailBOToSO(ref DAL.BusinessEntities.AuditDetail auditDetail, ref AuditDetailSO auditDetailSO)
        {
            // There is no null guard: a null entity or target throws a NullReferenceException,
            // unlike the asset type translators, which skip silently.
            auditDetailSO.RCount = auditDetail.RCount;
            auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
            auditDetailSO.AuditID = auditDetail.AuditID;
            auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
            auditDetailSO.CreatedBy = auditDetail.CreatedBy;
            auditDetailSO.CreatedOn = auditDetail.CreatedOn;
            auditDetailSO.Description = auditDetail.Description;
            auditDetailSO.EventType = auditDetail.EventType;
            auditDetailSO.EventID = auditDetail.EventID;
        }
        #endregion


        // To translate SO's to BO's.
        #region "AuditDetailSO"

        private static void TranslateAuditDetailSOToBO(ref BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO, ref BraveNor.LIMS.DAL.BusinessEntities.AuditDetail auditDetail)
        {
            // Copies nine fields, including RCount, from the service object into the entity.
            auditDetail.RCount = auditDetailSO.RCount;
            auditDetail.AuditDetailID = auditDetailSO.AuditDetailID;
            auditDetail.AuditID = auditDetailSO.AuditID;
            auditDetail.AuditTypeID = auditDetailSO.AuditTypeID;
            auditDetail.CreatedBy = auditDetailSO.CreatedBy;
            auditDetail.CreatedOn = auditDetailSO.CreatedOn;
            auditDetail.Description = auditDetailSO.Description;
            auditDetail.EventType = auditDetailSO.EventType;
            auditDetail.EventID = auditDetailSO.EventID;
        }
        #endregion

        /// <summary>
        /// The entity is taken by value and only the target is ref, so callers can pass a foreach
        /// variable directly. It copies twelve fields, adding the audit description and job fields
        /// to the nine of the BO-to-SO translator.
        /// </summary>
        private static void TranslateAuditDetailBusinessEntityToServiceObject(DAL.BusinessEntities.AuditDetail auditDetail, ref BraveNor.LIMS.ServiceObjects.AuditDetailSO auditDetailSO)
        {
            auditDetailSO.RCount = auditDetail.RCount;
            auditDetailSO.AuditDetailID = auditDetail.AuditDetailID;
            auditDetailSO.AuditID = auditDetail.AuditID;
            auditDetailSO.AuditDescription = auditDetail.AuditDescription;
            auditDetailSO.JobID = auditDetail.JobID;
            auditDetailSO.JobName = auditDetail.JobName;
            auditDetailSO.AuditTypeID = auditDetail.AuditTypeID;
            auditDetailSO.CreatedBy = auditDetail.CreatedBy;
            auditDetailSO.CreatedOn = auditDetail.CreatedOn;
            auditDetailSO.Description = auditDetail.Description;
            auditDetailSO.EventType = auditDetail.EventType;
            auditDetailSO.EventID = auditDetail.EventID;
        }
        #endregion
    }
}
