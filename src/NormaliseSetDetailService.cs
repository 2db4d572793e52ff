/*
 * Exposes create, read, update, delete and search operations for normalise set detail records. It
 * translates between the service-layer NormaliseSetDetailSO and the data-layer NormaliseSetDetail,
 * and hands the latter to a NormaliseSetDetailDataController. Each public method creates its own
 * controller and the class holds no fields, so no state is kept between calls and they can be made
 * in any order. Reads call the controller first and then the private BO-to-SO translator; writes
 * run the SO-to-BO translator first and then call the controller. Every method logs any exception
 * and rethrows it, so callers still see the original failure.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.BusinessLogic;
    using System.Collections.Generic;
    using System;
    using BraveNor.Utilities;

    /// <summary>
    /// NormaliseSetDetailService class contains all the WCF method to perform basic operations with NormaliseSetDetail BO
    /// </summary>
    public class NormaliseSetDetailService
    {
        /// <summary>
        /// To get the selected normaliseSetDetail
        /// </summary>
        /// <param name="id">id of the normaliseSetDetail</param>
        /// <returns>normaliseSetDetailSO</returns>
        public NormaliseSetDetailSO GetNormaliseSetDetailByID(int id)
        {
            // Created before the try so that this same instance is returned; when GetOne succeeds
            // the translator fills its properties in place rather than replacing the object.
            NormaliseSetDetailSO normaliseSetDetailSO = new NormaliseSetDetailSO();
            // If the controller yields null, the first property read inside the translator throws,
            // which lands in the catch below and is rethrown, so the caller never gets back an
            // empty object in that case.
            try
            {
                // Get the normaliseSetDetail by normaliseSetDetail Id
                NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetailDataController().GetOne(id);

                // Transform BL to SL object
                TranslateLabsectionBOToSO(ref normaliseSetDetail, ref normaliseSetDetailSO);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its original stack trace
                // after logging, so the caller sees the controller's failure and not a wrapped
                // one.
                throw;
            }

            // returning object
            return normaliseSetDetailSO;
        }

        /// <summary>
        /// To get many normaliseSetDetails based on the normaliseSetDetail ids
        /// </summary>
        /// <param name="id">normaliseSetDetail ids</param>
        /// <returns>list of normaliseSetDetails</returns>
        public List<NormaliseSetDetailSO> GetManyNormaliseSetDetail(List<int> id)
        {
            List<NormaliseSetDetailSO> normaliseSetDetailSOList = new List<NormaliseSetDetailSO>();
            // Unlike GetNormaliseSetDetailByID, the return sits inside the try, but the effect is
            // the same: either a fully translated list comes back or the exception propagates.
            try
            {
                // Get normaliseSetDetails
                List<NormaliseSetDetail> normaliseSetDetails = new NormaliseSetDetailDataController().GetMany(id);

                // Back loop for persistance dependency
                foreach (NormaliseSetDetail normaliseSetDetailItem in normaliseSetDetails)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local to satisfy the translator's ref parameter; both names
                    // point at the same object.
                    NormaliseSetDetail normaliseSetDetail = normaliseSetDetailItem;

                    // Creating new object for iteration
                    NormaliseSetDetailSO normaliseSetDetailSO = new NormaliseSetDetailSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSetDetail, ref normaliseSetDetailSO);

                    // Output count and order follow the controller's list exactly; when it returns
                    // no items the result is an empty list, not null.
                    normaliseSetDetailSOList.Add(normaliseSetDetailSO);
                }

                // returning object
                return normaliseSetDetailSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To get all normaliseSetDetails
        /// </summary>
        /// <returns>list of normaliseSetDetails</returns>
        public List<NormaliseSetDetailSO> GetAllNormaliseSetDetail()
        {
            List<NormaliseSetDetailSO> normaliseSetDetailSOList = new List<NormaliseSetDetailSO>();
            try
            {
                // Get normaliseSetDetail
                List<NormaliseSetDetail> normaliseSetDetails = new NormaliseSetDetailDataController().GetAll();

                // Back loop for persistance dependency
                foreach (NormaliseSetDetail normaliseSetDetailItem in normaliseSetDetails)
                {
                    // Same read-only foreach workaround as in GetManyNormaliseSetDetail, needed
                    // only because the translator takes ref arguments.
                    NormaliseSetDetail normaliseSetDetail = normaliseSetDetailItem;

                    // Creating new object for iteration
                    NormaliseSetDetailSO normaliseSetDetailSO = new NormaliseSetDetailSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSetDetail, ref normaliseSetDetailSO);

                    // Each returned element is a new service object, so callers can change them
                    // without affecting the controller's entities.
                    normaliseSetDetailSOList.Add(normaliseSetDetailSO);
                }

                // returning object
                return normaliseSetDetailSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To insert normaliseSetDetail
        /// </summary>
        /// <param name="normaliseSetDetailSO">normaliseSetDetail SL object</param>
        /// <returns>normaliseSetDetailSO</returns>
        public NormaliseSetDetailSO InsertNormaliseSetDetail(NormaliseSetDetailSO normaliseSetDetailSO)
        {
            try
            {
                NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                // A null argument skips both translation and storage, so the method returns null
                // and nothing is written.
                if (normaliseSetDetailSO != null)
                {
                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    // The controller's returned entity replaces the local one, so the fields read
                    // below are the values the controller reports after the insert.
                    normaliseSetDetail = new NormaliseSetDetailDataController().InsertOne(normaliseSetDetail);

                    // Transform persistance dependency
                    normaliseSetDetailSO.CreatedBy = normaliseSetDetail.CreatedBy;
                    // Only the two creation audit fields and the id are copied back onto the
                    // caller's own object; every other property, including LastUpdatedBy,
                    // LastUpdatedOn and RCount, keeps whatever the caller sent.
                    normaliseSetDetailSO.CreatedOn = normaliseSetDetail.CreatedOn;
                    // For example, if the controller returns an entity whose NormaliseSetDetailID
                    // is 42, the caller's object now carries 42, and it is that same instance that
                    // is returned.
                    normaliseSetDetailSO.NormaliseSetDetailID = normaliseSetDetail.NormaliseSetDetailID;
                }

                // Returning updated object
                return normaliseSetDetailSO;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To insert many normaliseSetDetails
        /// </summary>
        /// <param name="normaliseSetDetails">normaliseSetDetail SL object list</param>
        /// <returns>list of normaliseSetDetails</returns>
        public List<NormaliseSetDetailSO> InsertManyNormaliseSetDetail(List<NormaliseSetDetailSO> normaliseSetDetails)
        {
            // Unlike InsertNormaliseSetDetail, this returns new service objects built from the
            // controller's results; the objects passed in are left unchanged.
            List<NormaliseSetDetailSO> normaliseSetDetailSOList = new List<NormaliseSetDetailSO>();

            try
            {
                List<NormaliseSetDetail> normaliseSetDetailList = new List<NormaliseSetDetail>();

                // Every item is translated before any storage call, so a null list or a null
                // element throws here and nothing is inserted.
                foreach (NormaliseSetDetailSO normaliseSetDetailSOItem in normaliseSetDetails)
                {
                    // Local copy so the read-only iteration variable can be passed by ref to the
                    // translator.
                    NormaliseSetDetailSO normaliseSetDetailSO = normaliseSetDetailSOItem;

                    // Creating new object for iteration
                    NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    normaliseSetDetailList.Add(normaliseSetDetail);
                }

                // The whole batch goes to the controller in one call; the list it returns, not the
                // input, drives the output, so the caller receives its count and order.
                List<NormaliseSetDetail> normaliseSetDetailBOList = new NormaliseSetDetailDataController().InsertMany(normaliseSetDetailList);

                foreach (NormaliseSetDetail normaliseSetDetailItem in normaliseSetDetailBOList)
                {
                    NormaliseSetDetail normaliseSetDetail = normaliseSetDetailItem;

                    // Creating new object for iteration
                    NormaliseSetDetailSO normaliseSetDetailSO = new NormaliseSetDetailSO();

                    // This is the full BO-to-SO translation, so unlike the single insert, RCount
                    // and the update audit fields come from the controller's entities. If anything
                    // throws from here on, the controller call has already completed.
                    TranslateLabsectionBOToSO(ref normaliseSetDetail, ref normaliseSetDetailSO);

                    normaliseSetDetailSOList.Add(normaliseSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Returning updated objects
            return normaliseSetDetailSOList;
        }

        /// <summary>
        /// To update normaliseSetDetail
        /// </summary>
        /// <param name="normaliseSetDetailSO">normaliseSetDetail SL object</param>
        public void UpdateNormaliseSetDetail(NormaliseSetDetailSO normaliseSetDetailSO)
        {
            try
            {
                NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                // A null argument makes the update a silent no-op: no controller call and no
                // exception.
                if (normaliseSetDetailSO != null)
                {
                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    // The whole translated entity is handed over; it never carries the caller's
                    // RCount, because the SO-to-BO translator has no assignment for that field.
                    new NormaliseSetDetailDataController().UpdateOne(normaliseSetDetail);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To update many normaliseSetDetails
        /// </summary>
        /// <param name="normaliseSetDetails">normaliseSetDetail SL object list</param>
        public void UpdateManyNormaliseSetDetail(List<NormaliseSetDetailSO> normaliseSetDetails)
        {
            try
            {
                List<NormaliseSetDetail> normaliseSetDetailList = new List<NormaliseSetDetail>();

                // A null list throws on enumeration and is logged and rethrown; an empty list
                // still reaches UpdateMany, as an empty list.
                foreach (NormaliseSetDetailSO normaliseSetDetailSOItem in normaliseSetDetails)
                {
                    NormaliseSetDetailSO normaliseSetDetailSO = normaliseSetDetailSOItem;

                    // Creating new object for iteration
                    NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                    // Transform persistance dependency
                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    normaliseSetDetailList.Add(normaliseSetDetail);
                }

                // A single controller call for the batch, made only after every element has been
                // translated, so a null element stops the batch before it reaches the controller.
                new NormaliseSetDetailDataController().UpdateMany(normaliseSetDetailList);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To delete normaliseSetDetail
        /// </summary>
        /// <param name="normaliseSetDetailSO">normaliseSetDetail SL object</param>
        public void DeleteNormaliseSetDetail(NormaliseSetDetailSO normaliseSetDetailSO)
        {
            try
            {
                NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                // Null input is ignored without error, the same as in UpdateNormaliseSetDetail.
                if (normaliseSetDetailSO != null)
                {
                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    // The fully translated entity is passed, not only its id, so every field the
                    // caller set reaches DeleteOne.
                    new NormaliseSetDetailDataController().DeleteOne(normaliseSetDetail);
                }
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To delete many normaliseSetDetails
        /// </summary>
        /// <param name="normaliseSetDetailSOList">normaliseSetDetails SL object list</param>
        public void DeleteManyNormaliseSetDetail(List<NormaliseSetDetailSO> normaliseSetDetailSOList)
        {
            try
            {
                List<NormaliseSetDetail> normaliseSetDetailList = new List<NormaliseSetDetail>();

                // A null list or a null element fails during this loop, before DeleteMany is
                // called, so no partial batch reaches the controller.
                foreach (NormaliseSetDetailSO normaliseSetDetailSOItem in normaliseSetDetailSOList)
                {
                    NormaliseSetDetailSO normaliseSetDetailSO = normaliseSetDetailSOItem;

                    // Creating new object for iteration
                    NormaliseSetDetail normaliseSetDetail = new NormaliseSetDetail();

                    TranslateLabsectionSOToBO(ref normaliseSetDetailSO, ref normaliseSetDetail);

                    normaliseSetDetailList.Add(normaliseSetDetail);
                }

                // The entities are sent in one call; this method neither returns nor checks how
                // many records were affected.
                new NormaliseSetDetailDataController().DeleteMany(normaliseSetDetailList);
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary NormaliseSetDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To search
        /// </summary>
        /// <param name="parameter">search parameter</param>
        /// <returns>SO </returns>
        public List<NormaliseSetDetailSO> NormaliseSetDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<NormaliseSetDetailSO> normaliseSetDetailSOList = new List<NormaliseSetDetailSO>();

                // The search parameter is passed to the controller unchanged; any filtering
                // happens there, and this method only translates the matches.
                List<NormaliseSetDetail> normaliseSetDetail = new NormaliseSetDetailDataController().Search(parameter);

                foreach (NormaliseSetDetail normaliseSetDetailItem in normaliseSetDetail)
                {
                    // Local copy so the read-only iteration variable can be passed by ref.
                    NormaliseSetDetail normaliseSetDetailBO = normaliseSetDetailItem;

                    // Creating new object for iteration
                    NormaliseSetDetailSO normaliseSetDetailSO = new NormaliseSetDetailSO();

                    // Transform BL to SL object
                    TranslateLabsectionBOToSO(ref normaliseSetDetailBO, ref normaliseSetDetailSO);
                    // Results keep the controller's order, and an empty match set yields an empty
                    // list.
                    normaliseSetDetailSOList.Add(normaliseSetDetailSO);
                }

                // Returning searched objects
                return normaliseSetDetailSOList;
            }
            catch (Exception ex)
            {
                // Logging Exception
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To convert normaliseSetDetail business objects to service object
        /// </summary>
        /// <param name="normaliseSetDetail">normaliseSetDetail business object</param>
        /// <param name="normaliseSetDetailSO">normaliseSetDetail service object</param>
        private static void TranslateLabsectionBOToSO(ref NormaliseSetDetail normaliseSetDetail, ref NormaliseSetDetailSO normaliseSetDetailSO)
        {
            // Copies eleven properties onto the existing target; neither ref parameter is ever
            // reassigned, so the caller's object is filled in place. RCount flows only in this
            // direction, because TranslateLabsectionSOToBO has no matching assignment.
            normaliseSetDetailSO.RCount = normaliseSetDetail.RCount;
            normaliseSetDetailSO.Include = normaliseSetDetail.Include;
            normaliseSetDetailSO.Flags = normaliseSetDetail.Flags;
            normaliseSetDetailSO.NormaliseSetID = normaliseSetDetail.NormaliseSetID;
            normaliseSetDetailSO.CreatedBy = normaliseSetDetail.CreatedBy;
            normaliseSetDetailSO.CreatedOn = normaliseSetDetail.CreatedOn;
            normaliseSetDetailSO.LastUpdatedBy = normaliseSetDetail.LastUpdatedBy;
            normaliseSetDetailSO.LastUpdatedOn = normaliseSetDetail.LastUpdatedOn;
            normaliseSetDetailSO.NormaliseSetDetailID = normaliseSetDetail.NormaliseSetDetailID;
            normaliseSetDetailSO.ElementSymbol = normaliseSetDetail.ElementSymbol;
            normaliseSetDetailSO.Equation = normaliseSetDetail.Equation;
        }

        /// <summary>
        /// To convert normaliseSetDetail service objects to business object
        /// </summary>
        /// <param name="normaliseSetDetailSO">normaliseSetDetail service object</param>
        /// <param name="normaliseSetDetail">normaliseSetDetail business object</param>
        private static void TranslateLabsectionSOToBO(ref NormaliseSetDetailSO normaliseSetDetailSO, ref NormaliseSetDetail normaliseSetDetail)
        {
            // Copies ten properties, all but RCount, onto an entity each caller has just created,
            // so RCount stays at whatever a new NormaliseSetDetail holds. A null source throws on
            // this line, which only the list-based methods can reach because the single-item
            // methods check for null first.
            normaliseSetDetail.Include = normaliseSetDetailSO.Include;
            normaliseSetDetail.Flags = normaliseSetDetailSO.Flags;
            normaliseSetDetail.NormaliseSetID = normaliseSetDetailSO.NormaliseSetID;
            normaliseSetDetail.CreatedOn = normaliseSetDetailSO.CreatedOn;
            normaliseSetDetail.CreatedBy = normaliseSetDetailSO.CreatedBy;
            normaliseSetDetail.LastUpdatedBy = normaliseSetDetailSO.LastUpdatedBy;
            normaliseSetDetail.LastUpdatedOn = normaliseSetDetailSO.LastUpdatedOn;
            // The id is carried across so that UpdateOne and DeleteOne receive it; on insert it
            // holds whatever the caller sent, and the value the controller returns is copied back
            // afterwards.
            normaliseSetDetail.NormaliseSetDetailID = normaliseSetDetailSO.NormaliseSetDetailID;
            normaliseSetDetail.ElementSymbol = normaliseSetDetailSO.ElementSymbol;
            normaliseSetDetail.Equation = normaliseSetDetailSO.Equation;
        }
    }
}
