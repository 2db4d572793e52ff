/*
 * Moves email spooler detail records between service objects and data-layer entities, handing each
 * create, read, update, delete, search and batch request to a data controller. Writes translate
 * the incoming service objects into new entities field by field, build a fresh controller and make
 * one controller call. Reads translate each entity the controller returns into a newly created
 * service object. The class keeps no state between calls, and every public method logs any
 * exception through the shared logger and then rethrows it. The two private translators copy the
 * same thirteen fields in opposite directions, so a field added to one must be added to the other.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Infragistics.Documents.Excel;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class declares no fields, so each call works only with the objects it creates or
    /// receives.
    /// </summary>
    public class EmailSpoolerDetailService
    {
        /// <summary>
        /// Inserts one record and returns the caller's own object rather than a new one. Only
        /// CreatedBy, CreatedOn and EmailSpoolerDetailID are copied back from the entity the
        /// controller returns. Any other values the insert sets on the entity stay out of the
        /// returned object.
        /// </summary>
        public ServiceObjects.EmailSpoolerDetailSO InsertEmailSpoolerDetail(ServiceObjects.EmailSpoolerDetailSO EmailSpoolerDetail) {
            try
            {
                DAL.BusinessEntities.EmailSpoolerDetail objEmailSpoolerDetail = new DAL.BusinessEntities.EmailSpoolerDetail();
                TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(EmailSpoolerDetail, ref objEmailSpoolerDetail);
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                // The local variable is replaced with the entity the controller returns, so the
                // next three lines read values produced by the insert instead of the ones just
                // translated from the input.
                objEmailSpoolerDetail = ctrl.InsertOne(objEmailSpoolerDetail);
                EmailSpoolerDetail.CreatedBy = objEmailSpoolerDetail.CreatedBy;
                EmailSpoolerDetail.CreatedOn = objEmailSpoolerDetail.CreatedOn;
                    EmailSpoolerDetail.EmailSpoolerDetailID = objEmailSpoolerDetail.EmailSpoolerDetailID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after it
                // has been logged.
                throw;
            }
            return EmailSpoolerDetail;
        }
        
        /// <summary>
        /// Inserts a whole batch through one controller call. Unlike the single insert, this
        /// returns newly built service objects, so the items in the caller's list are left
        /// unchanged. An empty list still reaches InsertMany. A null list fails in the first
        /// foreach and is logged and rethrown.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> InsertManyEmailSpoolerDetail(List<ServiceObjects.EmailSpoolerDetailSO> EmailSpoolerDetail)
        {
            List<ServiceObjects.EmailSpoolerDetailSO> lstSOs = new List<ServiceObjects.EmailSpoolerDetailSO>();
            try
            {
                List<DAL.BusinessEntities.EmailSpoolerDetail> lstBEs = new List<DAL.BusinessEntities.EmailSpoolerDetail>();
                foreach(var item in EmailSpoolerDetail)
                {
                    DAL.BusinessEntities.EmailSpoolerDetail t = new DAL.BusinessEntities.EmailSpoolerDetail();
                    TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(item, ref t);
                    lstBEs.Add(t);
                }
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                // The result list is whatever the controller returns, so its count and order
                // depend on InsertMany and not on the input list.
                lstBEs = ctrl.InsertMany(lstBEs);
                foreach(var item in lstBEs)
                {
                    ServiceObjects.EmailSpoolerDetailSO t = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(item, ref t);
                    lstSOs.Add(t);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOs;
        }
        /// <summary>
        /// Follows the same shape as InsertManyEmailSpoolerDetail: each item is translated and the
        /// whole list goes to the controller in one call. The difference is that the controller's
        /// ProcessManyEmailSpoolerDetailXML routine does the work, and its returned entities are
        /// translated back.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> ProcessManyEmailSpoolerDetailXML(List<ServiceObjects.EmailSpoolerDetailSO> items)
        {
            List<ServiceObjects.EmailSpoolerDetailSO> lstSO = new List<ServiceObjects.EmailSpoolerDetailSO>();

            try
            {

                List<DAL.BusinessEntities.EmailSpoolerDetail> lstBEs = new List<DAL.BusinessEntities.EmailSpoolerDetail>();
                foreach (var item in items)
                {
                    DAL.BusinessEntities.EmailSpoolerDetail t = new DAL.BusinessEntities.EmailSpoolerDetail();
                    TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(item, ref t);
                    lstBEs.Add(t);
                }

                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                lstBEs = ctrl.ProcessManyEmailSpoolerDetailXML(lstBEs);
                foreach (var item in lstBEs)
                {
                    ServiceObjects.EmailSpoolerDetailSO t = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(item, ref t);
                    lstSO.Add(t);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }
        
        /// <summary>
        /// Reads one record by ID. The result object exists before the lookup runs. If GetOne
        /// returns null, the translator's null check skips the copy, and the caller gets a
        /// default-valued service object instead of null.
        /// </summary>
        public ServiceObjects.EmailSpoolerDetailSO GetEmailSpoolerDetailByEmailSpoolerDetailID(long id) {
            ServiceObjects.EmailSpoolerDetailSO objEmailSpoolerDetailSO = new ServiceObjects.EmailSpoolerDetailSO();
            try
            {
                DAL.BusinessLogic.EmailSpoolerDetailDataController cntrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                DAL.BusinessEntities.EmailSpoolerDetail objEmailSpoolerDetail = cntrl.GetOne(id);
                // The object is passed by ref, but the translator only sets its properties, so the
                // instance created above is the one returned.
                TranslateEmailSpoolerDetailBusinessEntityToServiceObject(objEmailSpoolerDetail, ref objEmailSpoolerDetailSO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objEmailSpoolerDetailSO;
        }

        /// <summary>
        /// Reads several records by a list of IDs in one controller call. The result holds one
        /// service object per entity the controller returns. If the controller returns an empty
        /// list, the result is empty rather than null.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> GetManyEmailSpoolerDetail(List<long> id)
        {
            List<ServiceObjects.EmailSpoolerDetailSO> lstSOs = new List<ServiceObjects.EmailSpoolerDetailSO>();
            try
            {
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                List<DAL.BusinessEntities.EmailSpoolerDetail> lstBEs = ctrl.GetMany(id);
                foreach(var item in lstBEs)
                {
                    ServiceObjects.EmailSpoolerDetailSO t = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(item, ref t);
                    lstSOs.Add(t);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOs;
        }
        
        /// <summary>
        /// Reads every record the controller's GetAll returns and translates each entity into a new
        /// service object, one by one. The whole set is held in memory at once.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> GetAllEmailSpoolerDetail()
        {
            List<ServiceObjects.EmailSpoolerDetailSO> lstSOs = new List<ServiceObjects.EmailSpoolerDetailSO>();
            try
            {
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                var lstBEs = ctrl.GetAll();
                foreach(var item in lstBEs)
                {
                    ServiceObjects.EmailSpoolerDetailSO t = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(item, ref t);
                    lstSOs.Add(t);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOs;
        }

        /// <summary>
        /// Passes the search parameter object straight to the controller's Search and translates
        /// the hits. The list is built and returned inside the try block. If translation fails
        /// partway, no partial list reaches the caller; the exception is logged and rethrown
        /// instead.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> EmailSpoolerDetailSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.EmailSpoolerDetailSO> lstSO = new List<ServiceObjects.EmailSpoolerDetailSO>();
                List<DAL.BusinessEntities.EmailSpoolerDetail> list = new DAL.BusinessLogic.EmailSpoolerDetailDataController().Search(parameter);
                foreach (DAL.BusinessEntities.EmailSpoolerDetail t in list)
                {
                    ServiceObjects.EmailSpoolerDetailSO objSO = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(t, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {

                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Filters records by a BelongsTo value together with a set of record IDs.
        /// HelperMethods.XMLStringBuilder packs the IDs into one XML string, using
        /// "EmailSpoolerDetail" and "RecordID" as its name arguments. The controller therefore
        /// receives the whole ID set as a single string argument.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(String belongsTo, List<string> recordIDs)
        {
            try
            {
                List<ServiceObjects.EmailSpoolerDetailSO> lstEmailSpoolerDetailSO = new List<ServiceObjects.EmailSpoolerDetailSO>();
                DAL.BusinessLogic.EmailSpoolerDetailDataController objController = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                // The controller is given the string built by XMLStringBuilder, not the list
                // itself, so any change to how the IDs are named must agree with what the
                // controller expects.
                List<DAL.BusinessEntities.EmailSpoolerDetail> lstEmailSpoolerDetail = objController.GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(belongsTo, HelperMethods.XMLStringBuilder("EmailSpoolerDetail", "RecordID", recordIDs));
                foreach (DAL.BusinessEntities.EmailSpoolerDetail t in lstEmailSpoolerDetail)
                {
                    ServiceObjects.EmailSpoolerDetailSO objSO = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(t, ref objSO);
                    lstEmailSpoolerDetailSO.Add(objSO);
                }
                return lstEmailSpoolerDetailSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reads details for a list of email spooler IDs. The IDs go through XMLStringBuilder with
        /// the "ID" name. The EmailSpoolerDetailGetMany.ByEmailSpoolerID value tells the shared
        /// GetManyByIDs routine which lookup to run on that string.
        /// </summary>
        public List<ServiceObjects.EmailSpoolerDetailSO> GetManyEmailSpoolerDetailByEmailSpoolerID(List<string> emailSpoolerIDs)
        {
            List<ServiceObjects.EmailSpoolerDetailSO> lstSOs = new List<ServiceObjects.EmailSpoolerDetailSO>();
            try
            {
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                // GetManyByIDs serves several kinds of lookup, so the enum argument picks which
                // key the XML IDs are matched against.
                var lstBEs = ctrl.GetManyByIDs(HelperMethods.XMLStringBuilder("EmailSpoolerDetail", "ID" , emailSpoolerIDs), DAL.BusinessLogic.EmailSpoolerDetailGetMany.ByEmailSpoolerID);
                foreach (var item in lstBEs)
                {
                    ServiceObjects.EmailSpoolerDetailSO t = new ServiceObjects.EmailSpoolerDetailSO();
                    TranslateEmailSpoolerDetailBusinessEntityToServiceObject(item, ref t);
                    lstSOs.Add(t);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return lstSOs;
        }
        
        /// <summary>
        /// Updates one record by translating all thirteen fields, including CreatedOn, CreatedBy,
        /// LastUpdatedOn and LastUpdatedBy, exactly as the caller supplied them. Nothing is
        /// returned, so any values the update sets are not reported back to the caller.
        /// </summary>
        public void UpdateEmailSpoolerDetail(ServiceObjects.EmailSpoolerDetailSO EmailSpoolerDetail) {
            try
            {
                DAL.BusinessEntities.EmailSpoolerDetail objEmailSpoolerDetail = new DAL.BusinessEntities.EmailSpoolerDetail();
                TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(EmailSpoolerDetail, ref objEmailSpoolerDetail);
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                ctrl.UpdateOne(objEmailSpoolerDetail);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Translates the whole batch before the controller is created. A null list therefore fails
        /// in the foreach, before any update call is made.
        /// </summary>
        public void UpdateManyEmailSpoolerDetail(List<ServiceObjects.EmailSpoolerDetailSO> EmailSpoolerDetail)
        {
            try
            {
                List<DAL.BusinessEntities.EmailSpoolerDetail> lstBE = new List<DAL.BusinessEntities.EmailSpoolerDetail>();
                foreach (var item in EmailSpoolerDetail)
                {
                    DAL.BusinessEntities.EmailSpoolerDetail t = new DAL.BusinessEntities.EmailSpoolerDetail();
                    TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(item, ref t);
                    lstBE.Add(t);
                }
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                ctrl.UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Deletes one record by handing the controller a fully translated entity. This method does
        /// not pick which field identifies the row; DeleteOne does.
        /// </summary>
        public void DeleteEmailSpoolerDetail(ServiceObjects.EmailSpoolerDetailSO EmailSpoolerDetail) {
            try
            {
                DAL.BusinessEntities.EmailSpoolerDetail objEmailSpoolerDetail = new DAL.BusinessEntities.EmailSpoolerDetail();
                TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(EmailSpoolerDetail, ref objEmailSpoolerDetail);
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                ctrl.DeleteOne(objEmailSpoolerDetail);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Removes a batch with one DeleteMany call after every item has been translated. An empty
        /// list still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyEmailSpoolerDetail(List<ServiceObjects.EmailSpoolerDetailSO> EmailSpoolerDetail) {
            try
            {
                List<DAL.BusinessEntities.EmailSpoolerDetail> lstBE = new List<DAL.BusinessEntities.EmailSpoolerDetail>();
                foreach (var item in EmailSpoolerDetail)
                {
                    DAL.BusinessEntities.EmailSpoolerDetail t = new DAL.BusinessEntities.EmailSpoolerDetail();
                    TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(item, ref t);
                    lstBE.Add(t);
                }
                DAL.BusinessLogic.EmailSpoolerDetailDataController ctrl = new DAL.BusinessLogic.EmailSpoolerDetailDataController();
                ctrl.DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary EmailSpoolerDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies each entity field onto an existing service object. If either argument is null, it
        /// silently does nothing, so the target keeps its default values. The reference is never
        /// reassigned, which means the caller's variable still points to the object it passed in.
        /// As an example, a null entity from GetOne leaves a new, empty service object in place.
        /// </summary>
        private void TranslateEmailSpoolerDetailBusinessEntityToServiceObject(DAL.BusinessEntities.EmailSpoolerDetail _objBE, ref ServiceObjects.EmailSpoolerDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.EmailSpoolerDetailID = _objBE.EmailSpoolerDetailID;
                _objSO.EmailSpoolerID = _objBE.EmailSpoolerID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This mirrors the entity-to-service-object translator field for field, with the same
        /// silent skip when either side is null. When a field is added or renamed, both translators
        /// must change together, or the value will be lost in one direction.
        /// </summary>
        private void TranslateEmailSpoolerDetailServiceObjectToBusinessEntity(ServiceObjects.EmailSpoolerDetailSO _objSO, ref DAL.BusinessEntities.EmailSpoolerDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.EmailSpoolerDetailID = _objSO.EmailSpoolerDetailID;
                _objBE.EmailSpoolerID = _objSO.EmailSpoolerID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
