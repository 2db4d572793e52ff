/*
 * Serves weighing-data-detail records to service clients, converting between the
 * WeighingDataDetail entity and WeighingDataDetailSO around calls to
 * WeighingDataDetailDataController. Reads and searches run the controller first and copy each
 * entity into a new service object. Inserts, updates and deletes translate each incoming object
 * into a new entity and make one controller call; inserts also translate the controller's results
 * back. The class holds no fields, and each method constructs its own controller. Every failure is
 * logged with a fixed message and rethrown unchanged with throw;.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Both translators here copy the same field set in both directions, including RCount and the
    /// last-updated audit fields. A record read and sent back unchanged therefore round-trips every
    /// mapped property.
    /// </summary>
    public class WeighingDataDetailService
    {
        #region Weighing Data Detail

        /// <summary>
        /// Looks up one detail by int ID. A null from GetOne would make the translator throw
        /// NullReferenceException, which is logged and rethrown, so the caller never receives the
        /// empty object created above.
        /// </summary>
        public ServiceObjects.WeighingDataDetailSO GetWeighingDataDetailByID(int id)
        {
            var weighingDataDetailSO = new ServiceObjects.WeighingDataDetailSO();
            try
            {
                var weighingDataDetail = new WeighingDataDetailDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(weighingDataDetail, ref weighingDataDetailSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingDataDetailSO;
        }

        /// <summary>
        /// One GetMany call for the whole ID list. Output order and length follow what the
        /// controller returns, with one service object per entity.
        /// </summary>
        public List<ServiceObjects.WeighingDataDetailSO> GetManyWeighingDataDetails(List<int> id)
        {
            List<ServiceObjects.WeighingDataDetailSO> weighingDataDetailSOs = new List<ServiceObjects.WeighingDataDetailSO>();
            try
            {
                WeighingDataDetailDataController weighingDataDetailController = new WeighingDataDetailDataController();
                List<WeighingDataDetail> weighingDataDetails = weighingDataDetailController.GetMany(id);
                foreach (WeighingDataDetail weighingDataDetail in weighingDataDetails)
                {
                    ServiceObjects.WeighingDataDetailSO weighingDataDetailSO = new ServiceObjects.WeighingDataDetailSO();
                    TranslateBusinessEntityToServiceObject(weighingDataDetail, ref weighingDataDetailSO);
                    weighingDataDetailSOs.Add(weighingDataDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingDataDetailSOs;
        }

        /// <summary>
        /// Unfiltered read. When the controller returns no rows, the result is an empty list, never
        /// null.
        /// </summary>
        public List<ServiceObjects.WeighingDataDetailSO> GetAllWeighingDataDetails()
        {
            List<ServiceObjects.WeighingDataDetailSO> weighingDataDetailSOs = new List<ServiceObjects.WeighingDataDetailSO>();
            try
            {
                WeighingDataDetailDataController weighingDataDetailController = new WeighingDataDetailDataController();
                List<WeighingDataDetail> weighingDataDetails = weighingDataDetailController.GetAll();
                foreach (WeighingDataDetail weighingDataDetail in weighingDataDetails)
                {
                    ServiceObjects.WeighingDataDetailSO weighingDataDetailSO = new ServiceObjects.WeighingDataDetailSO();
                    TranslateBusinessEntityToServiceObject(weighingDataDetail, ref weighingDataDetailSO);
                    weighingDataDetailSOs.Add(weighingDataDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingDataDetailSOs;
        }

        /// <summary>
        /// Writes the returned entity's values back into the caller's stdSO and returns that same
        /// instance, so the caller's object is changed in place.
        /// </summary>
        public ServiceObjects.WeighingDataDetailSO InsertWeighingDataDetail(ServiceObjects.WeighingDataDetailSO stdSO)
        {
            try
            {
                var weighingDataDetail = new WeighingDataDetail();
                TranslateServiceObjectToBusinessEntity(stdSO, ref weighingDataDetail);
                // resultSO holds the entity that InsertOne returns. Translating from it rather
                // than from the input is what carries values set during the insert back to the
                // client.
                var resultSO = new WeighingDataDetailDataController().InsertOne(weighingDataDetail);
                TranslateBusinessEntityToServiceObject(resultSO, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }

        /// <summary>
        /// All service objects are translated before the single InsertMany call, so a null entry
        /// stops the batch before any data-layer work. The reply is made of new objects built from
        /// the controller's returned entities.
        /// </summary>
        public List<ServiceObjects.WeighingDataDetailSO> InsertManyWeighingDataDetails(List<ServiceObjects.WeighingDataDetailSO> listStdSetSO)
        {
            List<ServiceObjects.WeighingDataDetailSO> weighingDataDetailSOs = new List<ServiceObjects.WeighingDataDetailSO>();
            try
            {
                WeighingDataDetailDataController weighingDataDetailController = new WeighingDataDetailDataController();
                List<WeighingDataDetail> weighingDataDetails = new List<WeighingDataDetail>();
                foreach (ServiceObjects.WeighingDataDetailSO weighingDataDetailSO in listStdSetSO)
                {
                    var weighingDataDetail = new WeighingDataDetail();
                    TranslateServiceObjectToBusinessEntity(weighingDataDetailSO, ref weighingDataDetail);
                    weighingDataDetails.Add(weighingDataDetail);
                }

                List<WeighingDataDetail> resultBEs = weighingDataDetailController.InsertMany(weighingDataDetails);
                foreach (WeighingDataDetail weighingDataDetail in resultBEs)
                {
                    ServiceObjects.WeighingDataDetailSO weighingDataDetailSO = new ServiceObjects.WeighingDataDetailSO();
                    TranslateBusinessEntityToServiceObject(weighingDataDetail, ref weighingDataDetailSO);
                    weighingDataDetailSOs.Add(weighingDataDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return weighingDataDetailSOs;
        }

        /// <summary>
        /// Sends every mapped field as received, including CreatedBy, CreatedOn, LastUpdatedBy and
        /// LastUpdatedOn. This method sets no audit values itself.
        /// </summary>
        public void UpdateWeighingDataDetail(ServiceObjects.WeighingDataDetailSO stdSetSO)
        {
            try
            {
                WeighingDataDetail weighingDataDetail = new WeighingDataDetail();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref weighingDataDetail);
                new WeighingDataDetailDataController().UpdateOne(weighingDataDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the entity list in input order and makes one UpdateMany call. An empty list still
        /// reaches the controller.
        /// </summary>
        public void UpdateManyWeighingDataDetails(List<ServiceObjects.WeighingDataDetailSO> stdSets)
        {
            try
            {
                List<WeighingDataDetail> weighingDataDetails = new List<WeighingDataDetail>();
                foreach (ServiceObjects.WeighingDataDetailSO stdSO in stdSets)
                {
                    var weighingDataDetail = new WeighingDataDetail();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref weighingDataDetail);
                    weighingDataDetails.Add(weighingDataDetail);
                }
                new WeighingDataDetailDataController().UpdateMany(weighingDataDetails);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Takes the whole service object, not an ID. All fields are translated, and DeleteOne
        /// decides which ones it uses.
        /// </summary>
        public void DeleteWeighingDataDetail(ServiceObjects.WeighingDataDetailSO stdSetSO)
        {
            try
            {
                WeighingDataDetail weighingDataDetail = new WeighingDataDetail();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref weighingDataDetail);
                new WeighingDataDetailDataController().DeleteOne(weighingDataDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete. A null list throws at the foreach before any controller is created, and
        /// the exception is logged and rethrown.
        /// </summary>
        public void DeleteManyWeighingDataDetails(List<ServiceObjects.WeighingDataDetailSO> stdSetSOs)
        {
            try
            {
                List<WeighingDataDetail> weighingDataDetails = new List<WeighingDataDetail>();
                foreach (ServiceObjects.WeighingDataDetailSO stdSO in stdSetSOs)
                {
                    var weighingDataDetail = new WeighingDataDetail();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref weighingDataDetail);
                    weighingDataDetails.Add(weighingDataDetail);
                }
                new WeighingDataDetailDataController().DeleteMany(weighingDataDetails);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the caller's WCFSearchParameter unchanged, so the slot layout it must follow is
        /// set by the controller's Search.
        /// </summary>
        public List<ServiceObjects.WeighingDataDetailSO> WeighingDataDetailSearch(WCFSearchParameter parameter)
        {
            List<ServiceObjects.WeighingDataDetailSO> weighingDataDetailSOs = new List<ServiceObjects.WeighingDataDetailSO>();
            try
            {
                WeighingDataDetailDataController weighingDataDetailController = new WeighingDataDetailDataController();
                List<WeighingDataDetail> weighingDataDetails = weighingDataDetailController.Search(parameter);
                foreach (WeighingDataDetail weighingDataDetail in weighingDataDetails)
                {
                    ServiceObjects.WeighingDataDetailSO weighingDataDetailSO = new ServiceObjects.WeighingDataDetailSO();
                    TranslateBusinessEntityToServiceObject(weighingDataDetail, ref weighingDataDetailSO);
                    weighingDataDetailSOs.Add(weighingDataDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary weighingDataDetailService Class -> weighingDataDetailService() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return weighingDataDetailSOs;
        }

        #endregion

        #region Translation Methods

        /// <summary>
        /// Copies every field onto an existing target and never reassigns the ref, so the caller's
        /// object is what gets filled. For example, an entity with Entry and FormattedEntry set
        /// yields a service object carrying both values exactly as stored, with no formatting
        /// applied here.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(WeighingDataDetail _objBE, ref ServiceObjects.WeighingDataDetailSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.WeighingDataDetailID = _objBE.WeighingDataDetailID;
            _objSO.WeighingDataID = _objBE.WeighingDataID;
            _objSO.CapturedDateTime = _objBE.CapturedDateTime;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.Entry = _objBE.Entry;
            _objSO.FormattedEntry = _objBE.FormattedEntry;
            _objSO.Manual = _objBE.Manual;
            _objSO.ResultID = _objBE.ResultID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.Success = _objBE.Success;
            _objSO.Target = _objBE.Target;
            _objSO.Unit = _objBE.Unit;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
        }

        /// <summary>
        /// Mirrors the method above field for field, so translating there and back leaves every
        /// mapped property unchanged. The target entity must already exist, and a null _objSO
        /// throws on the first read.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(ServiceObjects.WeighingDataDetailSO _objSO, ref WeighingDataDetail _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.WeighingDataDetailID = _objSO.WeighingDataDetailID;
            _objBE.WeighingDataID = _objSO.WeighingDataID;
            _objBE.CapturedDateTime = _objSO.CapturedDateTime;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.Entry = _objSO.Entry;
            _objBE.FormattedEntry = _objSO.FormattedEntry;
            _objBE.Manual = _objSO.Manual;
            _objBE.ResultID = _objSO.ResultID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.Success = _objSO.Success;
            _objBE.Target = _objSO.Target;
            _objBE.Unit = _objSO.Unit;
            _objBE.ClientSampleNo = _objSO.ClientSampleNo;
        }

        #endregion
    }
}
