/*
 * Maps pre-formed header detail records between the service-facing PreFormedHeaderDetailSO objects
 * and the DAL PreFormedHeaderDetail entities, and hands every read and write to a
 * PreFormedHeaderDetailDataController. Each public method builds its own controller and translates
 * input objects into entities. It then makes one controller call and translates any returned
 * entities back into new service objects. Every method wraps its work in a try block that logs
 * through BVLogger and rethrows, so callers still receive the exception. Two pairs of private
 * translators do the copying: the ref-based pair copies 17 fields, and the null-checked pair also
 * copies ActionRequired and is used only by the search and XML processing methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Declares no fields, so instances share nothing between calls; every method creates its own
    /// data controller.
    /// </summary>
    public class PreFormedHeaderDetailService
    {
        /// <summary>
        /// Get All The PreFormedHeaderDetail.
        /// </summary>
        /// <returns>All PreFormedHeaderDetail</returns>
        public List<PreFormedHeaderDetailSO> GetAllPreFormedHeaderDetail()
        {
            // Each method follows the same error rule: the exception is logged, then rethrown with
            // a bare throw, which keeps the original stack trace for the caller.
            try
            {
                // The list starts empty and only gains one entry per entity the controller
                // returns, so an empty table yields an empty list rather than null.
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new List<PreFormedHeaderDetailSO>();

                DAL.BusinessLogic.PreFormedHeaderDetailDataController controller = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                DAL.BusinessEntities.PreFormedHeaderDetail[] PreFormedHeaderDetailBOs = controller.GetAll();

                foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in PreFormedHeaderDetailBOs)
                {
                    // The foreach iteration variable cannot be passed by ref in C#, so it is
                    // copied into a local first; the translator only reads it and never reassigns
                    // it.
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = preFormedHeaderDetailBO;

                    PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                    // This translator does not copy ActionRequired, so that property keeps
                    // whatever a newly constructed PreFormedHeaderDetailSO holds.
                    TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref preFormedHeaderDetailSOLocal);

                    preFormedHeaderDetails.Add(preFormedHeaderDetailSOLocal);
                }
                // Entries appear in the same order the controller returned them.
                return preFormedHeaderDetails;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get The PreFormedHeaderDetails of the headers at one location.
        /// </summary>
        /// <returns>The PreFormedHeaderDetails of the location's headers</returns>
        public List<PreFormedHeaderDetailSO> GetPreFormedHeaderDetailByLocationID(int locationID)
        {
            try
            {
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new List<PreFormedHeaderDetailSO>();

                // The query below first loads every header through a new
                // PreFormedHeaderDataController. It keeps those whose LocationID equals locationID
                // and joins their IDs with commas, so headers 4 and 9 at the location become
                // "4,9". That string goes to GetManyByPreformedHeaderIDs. When no header matches,
                // string.Join produces an empty string and that is what the detail controller
                // receives.
                DAL.BusinessLogic.PreFormedHeaderDetailDataController controller = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                // A detail carries no location of its own: it belongs to the location of its header.
                DAL.BusinessEntities.PreFormedHeaderDetail[] preFormedHeaderDetailBOs = controller.GetManyByPreformedHeaderIDs(string.Join<int>(",", new DAL.BusinessLogic.PreFormedHeaderDataController().GetAll().Where(h => h.LocationID == locationID).Select(h => h.PreFormedHeaderID)));

                // Same translate-and-append loop as GetAllPreFormedHeaderDetail, applied to the
                // details of the matching headers only.
                foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in preFormedHeaderDetailBOs)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = preFormedHeaderDetailBO;

                    PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                    TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref preFormedHeaderDetailSOLocal);

                    preFormedHeaderDetails.Add(preFormedHeaderDetailSOLocal);
                }
                return preFormedHeaderDetails;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the PreFormedHeaderDetail.
        /// </summary>
        /// <returns>The PreFormedHeaderDetail.</returns>
        public PreFormedHeaderDetailSO GetPreFormedHeaderDetailByID(int PreFormedHeaderDetailID)
        {
            try
            {
                // The result is created before the lookup, so an unknown ID returns this freshly
                // constructed object with nothing copied into it, never null; callers must inspect
                // its fields to tell a miss from a hit.
                PreFormedHeaderDetailSO PreFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = dataController.GetOne(PreFormedHeaderDetailID);

                // Translation only runs when GetOne found an entity, which avoids dereferencing a
                // null entity in the ref-based translator.
                if (preFormedHeaderDetailBOLocal != null)
                {
                    TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref PreFormedHeaderDetailSOLocal);
                }
                return PreFormedHeaderDetailSOLocal;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get All The PreFormedHeaderDetails by PreformedHeaderId
        /// </summary>
        public List<PreFormedHeaderDetailSO> GetPreFormedHeaderDetailsByPreformedHeaderID(int preFormedHeaderID)
        {
            try
            {
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new List<PreFormedHeaderDetailSO>();

                DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                // A single header ID is passed straight through; the controller decides which
                // details belong to it.
                DAL.BusinessEntities.PreFormedHeaderDetail[] preFormedHeaderDetailBOs = dataController.GetManyByPreformedHeaderID(preFormedHeaderID);

                foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in preFormedHeaderDetailBOs)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = preFormedHeaderDetailBO;

                    PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                    TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref preFormedHeaderDetailSOLocal);

                    preFormedHeaderDetails.Add(preFormedHeaderDetailSOLocal);
                }
                return preFormedHeaderDetails;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get PreFormedHeaderDetails by PreformedHeaderId's.
        /// </summary>
        public List<PreFormedHeaderDetailSO> GetPreFormedHeaderDetailsByPreformedHeaderIDs(IList<int> preFormedHeaderIDs)
        {
            try
            {
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new List<PreFormedHeaderDetailSO>();

                DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                // The IDs are flattened into one comma-separated string, for example [3, 7, 12]
                // becomes "3,7,12", matching the form used by the location lookup above; an empty
                // list becomes an empty string.
                DAL.BusinessEntities.PreFormedHeaderDetail[] preFormedHeaderDetailBOs = dataController.GetManyByPreformedHeaderIDs(string.Join<int>(",", preFormedHeaderIDs));

                foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in preFormedHeaderDetailBOs)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = preFormedHeaderDetailBO;

                    PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                    TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref preFormedHeaderDetailSOLocal);

                    preFormedHeaderDetails.Add(preFormedHeaderDetailSOLocal);
                }
                return preFormedHeaderDetails;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the PreFormedHeaderDetail.
        /// </summary>
        /// <returns>The PreFormedHeaderDetail.</returns>

        public PreFormedHeaderDetailSO InsertPreFormedHeaderDetail(PreFormedHeaderDetailSO PreFormedHeaderDetailSO)
        {
            try
            {
                // The entity is allocated even when the argument is null; in that case nothing is
                // inserted and the null argument itself is returned.
                DAL.BusinessEntities.PreFormedHeaderDetail PreFormedHeaderDetailBOLocal = new DAL.BusinessEntities.PreFormedHeaderDetail();

                if (PreFormedHeaderDetailSO != null)
                {

                    // Passing the parameter by ref only lets the translator read it; the caller's
                    // reference is not replaced.
                    TranslatePreFormedHeaderDetailSOToBO(ref PreFormedHeaderDetailSO, ref PreFormedHeaderDetailBOLocal);

                    DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                    // The entity returned by InsertOne replaces the local one, and the next line
                    // reads its PreFormedHeaderDetailID.
                    PreFormedHeaderDetailBOLocal = dataController.InsertOne(PreFormedHeaderDetailBOLocal);


                    // Only the ID is copied back onto the caller's own object, which is mutated in
                    // place and returned. No other field of the inserted entity reaches the
                    // caller.
                    PreFormedHeaderDetailSO.PreFormedHeaderDetailID = PreFormedHeaderDetailBOLocal.PreFormedHeaderDetailID;


                }


                return PreFormedHeaderDetailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetail Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Insert's Many PreFormed HeaderDetails
        /// </summary>
        /// <param name="preFormedHeaderDetails"></param>
        public List<PreFormedHeaderDetailSO> InsertManyPreFormedHeaderDetails(List<PreFormedHeaderDetailSO> preFormedHeaderDetails)
        {
            try
            {
                // The returned list is built from what InsertMany returns, not from the input
                // objects, so the caller gets new service objects rather than its own.
                List<PreFormedHeaderDetailSO> preFormedHeaderDetailsSO = new List<PreFormedHeaderDetailSO>();

                List<DAL.BusinessEntities.PreFormedHeaderDetail> preFormedHeaderDetailBOs = new List<DAL.BusinessEntities.PreFormedHeaderDetail>();

                // All inputs are translated before any database call. A null element makes the
                // ref-based translator throw here, before InsertMany runs, so nothing from the
                // batch is inserted.
                foreach (PreFormedHeaderDetailSO phdSO in preFormedHeaderDetails)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO = new DAL.BusinessEntities.PreFormedHeaderDetail();
                    // Local copy of the iteration variable so it can be passed by ref.
                    PreFormedHeaderDetailSO preFormedHeaderDetailSOlocal = phdSO;

                    TranslatePreFormedHeaderDetailSOToBO(ref preFormedHeaderDetailSOlocal, ref preFormedHeaderDetailBO);

                    preFormedHeaderDetailBOs.Add(preFormedHeaderDetailBO);
                }

                DAL.BusinessLogic.PreFormedHeaderDetailDataController jobElementDataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                List<DAL.BusinessEntities.PreFormedHeaderDetail> preFormedHeaderDetailUpdatedBOs = jobElementDataController.InsertMany(preFormedHeaderDetailBOs);

                // A null or empty result from InsertMany skips the loop and yields an empty list
                // instead of throwing.
                if (preFormedHeaderDetailUpdatedBOs != null && preFormedHeaderDetailUpdatedBOs.Count() > 0)
                {
                    foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in preFormedHeaderDetailUpdatedBOs)
                    {
                        DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBOLocal = preFormedHeaderDetailBO;
                        PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                        // The ref-based translator is used here, so ActionRequired is not carried
                        // back from the inserted entities.
                        TranslatePreFormedHeaderDetailBOToSO(ref preFormedHeaderDetailBOLocal, ref preFormedHeaderDetailSOLocal);
                        preFormedHeaderDetailsSO.Add(preFormedHeaderDetailSOLocal);
                    }
                }
                return preFormedHeaderDetailsSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the PreFormedHeaderDetail.
        /// </summary>
        public void UpdatePreFormedHeaderDetail(PreFormedHeaderDetailSO PreFormedHeaderDetailSO)
        {
            try
            {
                // As with insert, a null argument is silently ignored: the branch below is skipped
                // and no update is sent.
                DAL.BusinessEntities.PreFormedHeaderDetail PreFormedHeaderDetailBOLocal = new DAL.BusinessEntities.PreFormedHeaderDetail();

                if (PreFormedHeaderDetailSO != null)
                {

                    TranslatePreFormedHeaderDetailSOToBO(ref PreFormedHeaderDetailSO, ref PreFormedHeaderDetailBOLocal);

                    DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                    // The whole entity, including its ID and all 17 translated fields, is handed
                    // to UpdateOne, so every one of those values on the service object is written
                    // as given.
                    dataController.UpdateOne(PreFormedHeaderDetailBOLocal);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many PreFormedHeaderDetails
        /// </summary>
        /// <param name="PreFormedHeaderDetails"></param>
        public void UpdateManyJobElement(List<PreFormedHeaderDetailSO> PreFormedHeaderDetails)
        {
            try
            {
                // Every service object is translated first, then a single UpdateMany call receives
                // the full list; a null element throws during translation before any update is
                // sent.
                List<DAL.BusinessEntities.PreFormedHeaderDetail> preFormedHeaderDetailBOs = new List<DAL.BusinessEntities.PreFormedHeaderDetail>();

                foreach (PreFormedHeaderDetailSO jeSO in PreFormedHeaderDetails)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO = new DAL.BusinessEntities.PreFormedHeaderDetail();
                    // Local copy needed because the foreach variable cannot be passed by ref.
                    PreFormedHeaderDetailSO preFormedHeaderDetailSOlocal = jeSO;

                    TranslatePreFormedHeaderDetailSOToBO(ref preFormedHeaderDetailSOlocal, ref preFormedHeaderDetailBO);

                    preFormedHeaderDetailBOs.Add(preFormedHeaderDetailBO);
                }

                DAL.BusinessLogic.PreFormedHeaderDetailDataController jobElementDataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                jobElementDataController.UpdateMany(preFormedHeaderDetailBOs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the PreFormedHeaderDetail.
        /// </summary>
        public void DeletePreFormedHeaderDetail(PreFormedHeaderDetailSO PreFormedHeaderDetailSO)
        {
            try
            {
                // A null argument skips the delete entirely and returns without error.
                DAL.BusinessEntities.PreFormedHeaderDetail PreFormedHeaderDetailBOLocal = new DAL.BusinessEntities.PreFormedHeaderDetail();

                if (PreFormedHeaderDetailSO != null)
                {

                    // The full object is translated, not just its ID, and DeleteOne receives the
                    // complete entity.
                    TranslatePreFormedHeaderDetailSOToBO(ref PreFormedHeaderDetailSO, ref PreFormedHeaderDetailBOLocal);

                    DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                    dataController.DeleteOne(PreFormedHeaderDetailBOLocal);

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hard deletes multiple PreFormedHeaderDetails
        /// </summary>
        /// <param name="PreFormedHeaderDetailsSO"></param>
        public void DeleteManyPreFormedHeaderDetails(List<PreFormedHeaderDetailSO> PreFormedHeaderDetailsSO)
        {
            try
            {
                // Entities are collected for the whole batch and passed to DeleteMany in one call,
                // in the same order as the input list.
                List<DAL.BusinessEntities.PreFormedHeaderDetail> preFormedHeaderDetailBOs = new List<DAL.BusinessEntities.PreFormedHeaderDetail>();

                foreach (PreFormedHeaderDetailSO jeSO in PreFormedHeaderDetailsSO)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail jeBOLocal = new DAL.BusinessEntities.PreFormedHeaderDetail();
                    PreFormedHeaderDetailSO jeSOLocal = jeSO;

                    // The translator is used on the local copies because the foreach variables
                    // cannot be passed by ref.
                    TranslatePreFormedHeaderDetailSOToBO(ref jeSOLocal, ref jeBOLocal);

                    preFormedHeaderDetailBOs.Add(jeBOLocal);
                }

                DAL.BusinessLogic.PreFormedHeaderDetailDataController jobElementDataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                jobElementDataController.DeleteMany(preFormedHeaderDetailBOs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Description : To Search For PreFormedHeaderDetails
        /// </summary>
        /// <param name="parameter"></param>
        public List<PreFormedHeaderDetailSO> PreFormedHeaderDetailSearch(WCFSearchParameter parameter)
        {
            try
            {

                // Search results are translated with the null-checked translator, which also
                // copies ActionRequired, unlike the lookup methods above.
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new List<PreFormedHeaderDetailSO>();

                DAL.BusinessLogic.PreFormedHeaderDetailDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                // The controller's Search result is enumerated directly. A null entity in it
                // leaves the new service object untouched, but that empty object is still added to
                // the list.
                foreach (DAL.BusinessEntities.PreFormedHeaderDetail preFormedHeaderDetailBO in dataController.Search(parameter))
                {
                    PreFormedHeaderDetailSO preFormedHeaderDetailSOLocal = new PreFormedHeaderDetailSO();

                    TranslatePreFormedHeaderDetailBusinessEntityToServiceObject(preFormedHeaderDetailBO, ref preFormedHeaderDetailSOLocal);

                    preFormedHeaderDetails.Add(preFormedHeaderDetailSOLocal);
                }

                return preFormedHeaderDetails;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PreFormedHeaderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// XML based Process Many PreFormedHeaderDetails
        /// </summary> 
        /// <param name="items"></param>
        public List<PreFormedHeaderDetailSO> ProcessManyPreFormedHeaderDetailXML(List<PreFormedHeaderDetailSO> items)
        {
            // The result list is declared outside the try so it can be returned after it. Because
            // the catch always rethrows, a partially filled list is never returned.
            List<PreFormedHeaderDetailSO> returnObj = new List<PreFormedHeaderDetailSO>();
            try
            {
                List<DAL.BusinessEntities.PreFormedHeaderDetail> items_BOs = new List<DAL.BusinessEntities.PreFormedHeaderDetail>();
                // A null item does not throw here. The null-checked translator skips it, leaving a
                // freshly constructed entity that is still added and sent to the controller.
                foreach (PreFormedHeaderDetailSO iO in items)
                {
                    DAL.BusinessEntities.PreFormedHeaderDetail item_BO = new DAL.BusinessEntities.PreFormedHeaderDetail();
                    TranslatePreFormedHeaderDetailServiceObjectToBusinessEntity(iO, ref item_BO);

                    items_BOs.Add(item_BO);
                }

                //Process
                DAL.BusinessLogic.PreFormedHeaderDetailDataController jobElementDataController = new DAL.BusinessLogic.PreFormedHeaderDetailDataController();

                // Whatever the controller's ProcessManyPreFormedHeaderDetailXML returns is
                // translated back one by one, in the order returned, including ActionRequired.
                foreach (DAL.BusinessEntities.PreFormedHeaderDetail ret_BO in jobElementDataController.ProcessManyPreFormedHeaderDetailXML(items_BOs))
                {
                    PreFormedHeaderDetailSO ret_SOlocal = new PreFormedHeaderDetailSO();
                    TranslatePreFormedHeaderDetailBusinessEntityToServiceObject(ret_BO, ref ret_SOlocal);
                    returnObj.Add(ret_SOlocal);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnObj;
        }

        #region Data Converters

        /// <summary>
        /// Copies 17 fields from entity to service object; ActionRequired is not among them. Both
        /// arguments are taken by ref but only read and assigned through, never reassigned. A null
        /// argument throws a NullReferenceException on the first assignment.
        /// </summary>
        private static void TranslatePreFormedHeaderDetailBOToSO(ref DAL.BusinessEntities.PreFormedHeaderDetail PreFormedHeaderDetail, ref PreFormedHeaderDetailSO PreFormedHeaderDetailSO)
        {
            PreFormedHeaderDetailSO.RCount = PreFormedHeaderDetail.RCount;
            PreFormedHeaderDetailSO.BelongsTo = PreFormedHeaderDetail.BelongsTo;
            PreFormedHeaderDetailSO.DigestCode = PreFormedHeaderDetail.DigestCode;
            PreFormedHeaderDetailSO.LastUpdatedBy = PreFormedHeaderDetail.LastUpdatedBy;
            PreFormedHeaderDetailSO.LastUpdatedOn = PreFormedHeaderDetail.LastUpdatedOn;
            PreFormedHeaderDetailSO.PreFormedHeaderDetailID = PreFormedHeaderDetail.PreFormedHeaderDetailID;
            PreFormedHeaderDetailSO.PreFormedHeaderDetailTypeID = PreFormedHeaderDetail.PreFormedHeaderDetailTypeID;
            PreFormedHeaderDetailSO.PreFormedHeaderID = PreFormedHeaderDetail.PreFormedHeaderID;
            PreFormedHeaderDetailSO.RecordID = PreFormedHeaderDetail.RecordID;
            PreFormedHeaderDetailSO.CatchWeight = PreFormedHeaderDetail.CatchWeight;
            PreFormedHeaderDetailSO.Product = PreFormedHeaderDetail.Product;
            PreFormedHeaderDetailSO.InvoiceGroupID = PreFormedHeaderDetail.InvoiceGroupID;
            PreFormedHeaderDetailSO.InvoiceBasis = PreFormedHeaderDetail.InvoiceBasis;
            PreFormedHeaderDetailSO.DetailDesc = PreFormedHeaderDetail.DetailDesc;
            PreFormedHeaderDetailSO.StandardRevNo = PreFormedHeaderDetail.StandardRevNo;
            PreFormedHeaderDetailSO.SequenceNo = PreFormedHeaderDetail.SequenceNo;
            PreFormedHeaderDetailSO.RetestCount = PreFormedHeaderDetail.RetestCount;
        }

        /// <summary>
        /// Mirror of the translator above in the opposite direction, copying the same 17 fields
        /// including PreFormedHeaderDetailID, which update and delete rely on to address the row.
        /// </summary>
        private static void TranslatePreFormedHeaderDetailSOToBO(ref PreFormedHeaderDetailSO PreFormedHeaderDetailSO, ref DAL.BusinessEntities.PreFormedHeaderDetail PreFormedHeaderDetail)
        {
            PreFormedHeaderDetail.RCount = PreFormedHeaderDetailSO.RCount;
            PreFormedHeaderDetail.BelongsTo = PreFormedHeaderDetailSO.BelongsTo;
            PreFormedHeaderDetail.DigestCode = PreFormedHeaderDetailSO.DigestCode;
            PreFormedHeaderDetail.LastUpdatedBy = PreFormedHeaderDetailSO.LastUpdatedBy;
            PreFormedHeaderDetail.LastUpdatedOn = PreFormedHeaderDetailSO.LastUpdatedOn;
            PreFormedHeaderDetail.PreFormedHeaderDetailID = PreFormedHeaderDetailSO.PreFormedHeaderDetailID;
            PreFormedHeaderDetail.PreFormedHeaderDetailTypeID = PreFormedHeaderDetailSO.PreFormedHeaderDetailTypeID;
            PreFormedHeaderDetail.PreFormedHeaderID = PreFormedHeaderDetailSO.PreFormedHeaderID;
            PreFormedHeaderDetail.RecordID = PreFormedHeaderDetailSO.RecordID;
            PreFormedHeaderDetail.CatchWeight = PreFormedHeaderDetailSO.CatchWeight;
            PreFormedHeaderDetail.Product = PreFormedHeaderDetailSO.Product;
            PreFormedHeaderDetail.InvoiceGroupID = PreFormedHeaderDetailSO.InvoiceGroupID;
            PreFormedHeaderDetail.InvoiceBasis = PreFormedHeaderDetailSO.InvoiceBasis;
            PreFormedHeaderDetail.DetailDesc = PreFormedHeaderDetailSO.DetailDesc;
            PreFormedHeaderDetail.StandardRevNo = PreFormedHeaderDetailSO.StandardRevNo;
            PreFormedHeaderDetail.SequenceNo = PreFormedHeaderDetailSO.SequenceNo;
            PreFormedHeaderDetail.RetestCount = PreFormedHeaderDetailSO.RetestCount;
        }

        /// <summary>
        /// Copies the same fields as the ref-based translator plus ActionRequired, 18 in all. When
        /// either argument is null it does nothing, leaving the target as it was rather than
        /// throwing.
        /// </summary>
        private void TranslatePreFormedHeaderDetailBusinessEntityToServiceObject(DAL.BusinessEntities.PreFormedHeaderDetail _objBE, ref PreFormedHeaderDetailSO _objSO)
        {
            if (null != _objBE && null != _objSO)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.PreFormedHeaderDetailID = _objBE.PreFormedHeaderDetailID;
                _objSO.PreFormedHeaderID = _objBE.PreFormedHeaderID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.PreFormedHeaderDetailTypeID = _objBE.PreFormedHeaderDetailTypeID;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CatchWeight = _objBE.CatchWeight;
                _objSO.Product = _objBE.Product;
                _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
                _objSO.InvoiceBasis = _objBE.InvoiceBasis;
                _objSO.DetailDesc = _objBE.DetailDesc;
                _objSO.StandardRevNo = _objBE.StandardRevNo;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.RetestCount = _objBE.RetestCount;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Service-object-to-entity counterpart of the null-checked translator, also carrying
        /// ActionRequired; used only when building entities for
        /// ProcessManyPreFormedHeaderDetailXML.
        /// </summary>
        private void TranslatePreFormedHeaderDetailServiceObjectToBusinessEntity(PreFormedHeaderDetailSO _objSO, ref DAL.BusinessEntities.PreFormedHeaderDetail _objBE)
        {
            if (null != _objBE && null != _objSO)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.PreFormedHeaderDetailID = _objSO.PreFormedHeaderDetailID;
                _objBE.PreFormedHeaderID = _objSO.PreFormedHeaderID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.PreFormedHeaderDetailTypeID = _objSO.PreFormedHeaderDetailTypeID;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CatchWeight = _objSO.CatchWeight;
                _objBE.Product = _objSO.Product;
                _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
                _objBE.InvoiceBasis = _objSO.InvoiceBasis;
                _objBE.DetailDesc = _objSO.DetailDesc;
                _objBE.StandardRevNo = _objSO.StandardRevNo;
                _objBE.SequenceNo = _objSO.SequenceNo;
                _objBE.RetestCount = _objSO.RetestCount;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
