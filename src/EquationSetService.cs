/*
 * Exposes equation sets and their detail rows to service callers by converting between service
 * objects (the SO types) and data-layer business objects (the BO types) on every call. Each public
 * method creates a fresh EquationSetDataController or EquationSetDetailDataController and
 * translates its inputs with one of the four private Translate helpers. It then hands them to the
 * controller and translates any returned rows back into new SOs. The class keeps no fields, so
 * calls share no state and need no particular order. Failures are logged through BVLogger and then
 * rethrown unchanged to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class EquationSetService
    {
        /// <summary>
        /// This methods gets all EquationSet.
        /// </summary>
        /// <returns>List of EquationSet.</returns>
        public List<EquationSetSO> GetAllEquationSet()
        {
            // The try covers both the data fetch and the translation loop, so a failure in either
            // one is logged before it propagates.
            try
            {
                List<EquationSetSO> equationSetListSO = new List<EquationSetSO>();

                // The controller is created for this call only and dropped afterward; the returned
                // list is walked once and not kept.
                List<EquationSet> equationSetList = new EquationSetDataController().GetAll();

                foreach (EquationSet equationSet in equationSetList)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied into a local first; both names refer to the same object, so
                    // nothing is duplicated.
                    EquationSet equationSetBO = equationSet;
                    // A fresh SO per row, filled property by property by the translator, so the
                    // output list holds no data-layer objects.
                    EquationSetSO equationSetSO = new EquationSetSO();
                    // Translate EquationSet BO to SO.
                    TranslateEquationSetBOToSO(ref equationSetBO, ref equationSetSO);
                    equationSetListSO.Add(equationSetSO);
                }

                // An empty result from GetAll gives an empty list here, never null.
                return equationSetListSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging, so the caller sees the real failure and no partial list is ever
                // returned.
                throw;
            }
        }

        /// <summary>
        /// This method gets EquationSet By Id.
        /// </summary> 
        /// <param name="equationSetID">By EquationSet ID</param>
        /// <returns>Returns EquationSet Object.</returns>
        public EquationSetSO GetEquationSetByID(int equationSetID)
        {
            try
            {
                // Created up front so that a missing ID still yields an object: when GetOne
                // returns null the caller receives an untranslated EquationSetSO instead of null,
                // and must inspect its fields to tell a miss from a hit.
                EquationSetSO equationSetSO = new EquationSetSO();
                EquationSet equationSetBO = new EquationSetDataController().GetOne(equationSetID);
                // Only a found row is translated; the helper's signature requires ref, but it only
                // reads from the BO.
                if (equationSetBO != null)
                {
                    // Translate EquationSet BO to SO.
                    TranslateEquationSetBOToSO(ref equationSetBO, ref equationSetSO);
                }

                return equationSetSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method inserts EquationSet.
        /// </summary> 
        /// <param name="equationSetSO">By EquationSetSO.</param>
        /// <returns>EquationSetSO.</returns>
        public EquationSetSO InsertEquationSet(EquationSetSO equationSetSO)
        {
            try
            {
                // This BO is filled by the translator and then replaced by whatever InsertOne
                // returns, so the values read back below come from the stored row, not from the
                // submission.
                EquationSet equationSet = new EquationSet();
                // A null argument skips the data layer entirely, and the method returns that same
                // null.
                if (equationSetSO != null)
                {
                    // Translate EquationSetSO to BO.
                    TranslateEquationSetSOToBO(ref equationSetSO, ref equationSet);
                    // InsertOne's result is the source of the identity and creation fields copied
                    // next; every other property on the SO stays as the caller set it.
                    equationSet = new EquationSetDataController().InsertOne(equationSet);
                    // The caller's own object is updated in place, so the reference the caller
                    // already holds now carries the new ID; for example, an SO sent without an ID
                    // comes back with whatever ID InsertOne assigned.
                    equationSetSO.EquationSetID = equationSet.EquationSetID;
                    equationSetSO.CreatedOn = equationSet.CreatedOn;
                    equationSetSO.CreatedBy = equationSet.CreatedBy;
                }
                // Returns the same reference that was passed in, not a new object.
                return equationSetSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method updates EquationSet.
        /// </summary>
        /// <param name="equationSetSO">By EquationSetSO.</param>
        public void UpdateEquationSet(EquationSetSO equationSetSO)
        {
            try
            {
                // A blank BO that the translator overwrites; it reaches UpdateOne only when an SO
                // was given.
                EquationSet equationSet = new EquationSet();
                // A null argument makes the update a silent no-op: nothing is sent and no
                // exception is raised.
                if (equationSetSO != null)
                {
                    // Translate EquationSetSO To BO.
                    TranslateEquationSetSOToBO(ref equationSetSO, ref equationSet);
                    // All translated fields, including CreatedBy and CreatedOn taken from the SO,
                    // are handed to UpdateOne; which of them get written is decided inside the
                    // controller.
                    new EquationSetDataController().UpdateOne(equationSet);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method deletes EquationSet.
        /// </summary>
        /// <param name="equationSetSO">By EquationSetSO.</param>
        public void DeleteEquationSet(EquationSetSO equationSetSO)
        {
            try
            {
                EquationSet equationSet = new EquationSet();
                // As with update, a null input is ignored without error and nothing is deleted.
                if (equationSetSO != null)
                {
                    // Translate EquationSetSO To BO.
                    TranslateEquationSetSOToBO(ref equationSetSO, ref equationSet);
                    // The whole translated object goes to DeleteOne, not just its ID, so the SO's
                    // other fields travel with it.
                    new EquationSetDataController().DeleteOne(equationSet);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method deletes many EquationSet.
        /// </summary>
        /// <param name="equationSetSO">By list of EquationSetSO</param>
        public void DeleteManyEquationSet(List<EquationSetSO> equationSetSO)
        {
            try
            {
                // All items are translated first and then deleted in one DeleteMany call, so an
                // item that fails translation stops the method before anything is sent for
                // deletion.
                List<EquationSet> equationSetListBO = new List<EquationSet>();
                // There is no null check here: a null list or a null element throws inside this
                // loop, and the catch logs it and rethrows.
                foreach (EquationSetSO equationSetSOItem in equationSetSO)
                {
                    // Copied to a local because the translator takes ref and the foreach variable
                    // cannot be passed by ref.
                    EquationSetSO equationSetSObj = equationSetSOItem;
                    EquationSet equationSet = new EquationSet();
                    // Translate EquationSetSO TO BO.
                    TranslateEquationSetSOToBO(ref equationSetSObj, ref equationSet);
                    equationSetListBO.Add(equationSet);
                }
                // Delete many EquationSet.
                new EquationSetDataController().DeleteMany(equationSetListBO);
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method search the EquationSet based on the search parameter.
        /// </summary>
        /// <param name="parameter">By WCFSearch Parameter.</param>
        /// <returns>List of EquationSetSO</returns>
        public List<EquationSetSO> EquationSetSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<EquationSetSO> equationSetListSO = new List<EquationSetSO>();

                // The search parameter is passed through unchanged; filtering and matching happen
                // in the controller, and this method only maps the rows it returns.
                List<EquationSet> equaSetList = new EquationSetDataController().Search(parameter);

                foreach (EquationSet equationSet in equaSetList)
                {
                    EquationSet equationSetBO = equationSet;
                    EquationSetSO equationSetSO = new EquationSetSO();
                    // Translate EquationSet BO to SO.
                    TranslateEquationSetBOToSO(ref equationSetBO, ref equationSetSO);
                    // Rows are appended in the order the controller returned them, so the result
                    // keeps the controller's ordering.
                    equationSetListSO.Add(equationSetSO);
                }

                return equationSetListSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This methods gets all EquationSetDetail.
        /// </summary>
        /// <returns>List of EquationSetDetailSO.</returns>
        public List<EquationSetDetailSO> GetAllEquationDetailSet()
        {
            try
            {
                List<EquationSetDetailSO> equationSetDetailListSO = new List<EquationSetDetailSO>();

                // Same flow as GetAllEquationSet, but against the detail controller and the detail
                // translators.
                List<EquationSetDetail> equationSetDetailList = new EquationSetDetailDataController().GetAll();

                foreach (EquationSetDetail equationSetDetail in equationSetDetailList)
                {
                    EquationSetDetail equationSetDetailBO = equationSetDetail;
                    EquationSetDetailSO equationSetDetailSO = new EquationSetDetailSO();
                    // Translate EquationSetDetail BO to SO.
                    TranslateEquationSetDetailBOToSO(ref equationSetDetailBO, ref equationSetDetailSO);
                    equationSetDetailListSO.Add(equationSetDetailSO);
                }

                return equationSetDetailListSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method gets EquationSetDetail By Id.
        /// </summary>
        /// <param name="equationSetDetailID">By EquationSetDetail ID</param>
        /// <returns>Returns EquationSetDetail Object.</returns>
        public EquationSetDetailSO GetEquationSetDetailByID(int equationSetDetailID)
        {
            try
            {
                // As for sets, a detail ID that GetOne does not find returns an untranslated
                // EquationSetDetailSO rather than null.
                EquationSetDetailSO equationSetDetailSO = new EquationSetDetailSO();
                EquationSetDetail equationSetDetailBO = new EquationSetDetailDataController().GetOne(equationSetDetailID);
                if (equationSetDetailBO != null)
                {
                    // Translate EquationSetDetail BO to SO.
                    TranslateEquationSetDetailBOToSO(ref equationSetDetailBO, ref equationSetDetailSO);
                }

                return equationSetDetailSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method gets the list of EquationSetDetail based on list of IDs.
        /// </summary>
        /// <param name="id">By List of EquationSetDetail IDs.</param>
        /// <returns>List of EquationSetDetail.</returns>
        public List<EquationSetDetailSO> GetManyEquationSetDetail(List<int> id)
        {
            // Declared outside the try so it can be returned after it; the catch always rethrows,
            // so a partly filled list is never returned.
            List<EquationSetDetailSO> equationSetDetailSOList = new List<EquationSetDetailSO>();

            try
            {
                // The ID list goes straight to GetMany; how duplicates, unknown IDs or an empty
                // list are handled is up to the controller, and the output holds one SO per row it
                // returns.
                foreach (EquationSetDetail equationSetDetailBO in new EquationSetDetailDataController().GetMany(id))
                {
                    EquationSetDetail equationSetDetail = equationSetDetailBO;
                    EquationSetDetailSO equationSetDetailSO = new EquationSetDetailSO();
                    // Translate EquationSetDetail BO to SO
                    TranslateEquationSetDetailBOToSO(ref equationSetDetail, ref equationSetDetailSO);
                    equationSetDetailSOList.Add(equationSetDetailSO);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return equationSetDetailSOList;
        }

        /// <summary>
        /// This method inserts EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By EquationSetDetailSO.</param>
        /// <returns>EquationSetDetailSO.</returns>
        public EquationSetDetailSO InsertEquationSetDetail(EquationSetDetailSO equationSetDetailSO)
        {
            try
            {
                EquationSetDetail equationSetDetail = new EquationSetDetail();
                // A null input returns null without calling the data layer.
                if (equationSetDetailSO != null)
                {
                    // Translate EquationSetDetailSO to BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSO, ref equationSetDetail);
                    equationSetDetail = new EquationSetDetailDataController().InsertOne(equationSetDetail);
                    // Only the ID and creation fields come back from InsertOne; they are written
                    // into the caller's object, which is then returned as the same reference.
                    equationSetDetailSO.EquationSetDetailID = equationSetDetail.EquationSetDetailID;
                    equationSetDetailSO.CreatedOn = equationSetDetail.CreatedOn;
                    equationSetDetailSO.CreatedBy = equationSetDetail.CreatedBy;
                }
                return equationSetDetailSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method updates EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By EquationSetDetailSO.</param>
        public void UpdateEquationSetDetail(EquationSetDetailSO equationSetDetailSO)
        {
            try
            {
                EquationSetDetail equationSetDetail = new EquationSetDetail();
                // As in UpdateEquationSet, a null SO means nothing is sent to the controller.
                if (equationSetDetailSO != null)
                {
                    // Translate EquationSetDetailSO To BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSO, ref equationSetDetail);
                    new EquationSetDetailDataController().UpdateOne(equationSetDetail);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method deletes EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By EquationSetDetailSO.</param>
        public void DeleteEquationSetDetail(EquationSetDetailSO equationSetDetailSO)
        {
            try
            {
                EquationSetDetail equationSetDetail = new EquationSetDetail();
                // A null input is ignored without error.
                if (equationSetDetailSO != null)
                {
                    // Translate EquationSetDetailSO To BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSO, ref equationSetDetail);
                    new EquationSetDetailDataController().DeleteOne(equationSetDetail);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method inserts many EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By List of EquationSetDetailSO.</param>
        /// <returns>List of EquationSetDetailSO.</returns>
        public List<EquationSetDetailSO> InsertManyEquationSetDetail(List<EquationSetDetailSO> equationSetDetailSO)
        {
            // The result list is built from InsertMany's return value, not from the caller's
            // objects, so the SOs passed in are not updated with generated IDs; callers must read
            // IDs from the returned list.
            List<EquationSetDetailSO> equationSetDetailListSO = new List<EquationSetDetailSO>();
            try
            {
                List<EquationSetDetail> equationSetDetailListBO = new List<EquationSetDetail>();
                // The first pass translates every input; a null list or a null element throws
                // here, before anything reaches the data layer.
                foreach (EquationSetDetailSO equationSetDetailSOItem in equationSetDetailSO)
                {
                    EquationSetDetailSO equationSetDetailSOObj = equationSetDetailSOItem;
                    EquationSetDetail equationSetDetailObj = new EquationSetDetail();
                    // Translate EquationSetDetailSO TO BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSOObj, ref equationSetDetailObj);
                    equationSetDetailListBO.Add(equationSetDetailObj);
                }
                // Insert many EquationSetDetail.
                foreach (EquationSetDetail equationSetDetailBO in new EquationSetDetailDataController().InsertMany(equationSetDetailListBO))
                {
                    // The second pass maps each row InsertMany returns into a fresh SO; the count
                    // and order of results follow that return value, not the input list.
                    EquationSetDetail equationSetDetail = equationSetDetailBO;
                    EquationSetDetailSO equationSetDetailSOObj = new EquationSetDetailSO();
                    // Translate EquationSetDetailBO TO SO.
                    TranslateEquationSetDetailBOToSO(ref equationSetDetail, ref equationSetDetailSOObj);
                    equationSetDetailListSO.Add(equationSetDetailSOObj);
                }
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            // Reached only when both passes succeed.
            return equationSetDetailListSO;
        }

        /// <summary>
        /// This method updates many EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By List of EquationSetDetailSO.</param>
        public void UpdateManyEquationSetDetail(List<EquationSetDetailSO> equationSetDetailSO)
        {
            try
            {
                // The whole batch is translated before the single UpdateMany call, so one bad item
                // aborts the update before any data call is made.
                List<EquationSetDetail> equationSetDetailListBO = new List<EquationSetDetail>();
                // A null list throws here and is logged and rethrown by the catch.
                foreach (EquationSetDetailSO equationSetDetailSOItem in equationSetDetailSO)
                {
                    EquationSetDetailSO equationSetDetailSOObj = equationSetDetailSOItem;
                    EquationSetDetail equationSetDetailObj = new EquationSetDetail();
                    // Translate EquationSetDetailSO TO BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSOObj, ref equationSetDetailObj);
                    equationSetDetailListBO.Add(equationSetDetailObj);
                }
                // Update many EquationSetDetail.
                new EquationSetDetailDataController().UpdateMany(equationSetDetailListBO);
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method deletes many EquationSetDetail.
        /// </summary>
        /// <param name="equationSetDetailSO">By list of EquationSetDetailSO</param>
        public void DeleteManyEquationSetDetail(List<EquationSetDetailSO> equationSetDetailSO)
        {
            try
            {
                // Builds the delete batch the same way as DeleteManyEquationSet: translate every
                // item, then make one DeleteMany call.
                List<EquationSetDetail> equationSetListBO = new List<EquationSetDetail>();
                foreach (EquationSetDetailSO equationSetDetailSOItem in equationSetDetailSO)
                {
                    EquationSetDetailSO equationSetDetailSOObj = equationSetDetailSOItem;
                    EquationSetDetail equationSetDetail = new EquationSetDetail();
                    // Translate EquationSetDetailSO TO BO.
                    TranslateEquationSetDetailSOToBO(ref equationSetDetailSOObj, ref equationSetDetail);
                    equationSetListBO.Add(equationSetDetail);
                }
                // Delete many EquationSetDetail.
                new EquationSetDetailDataController().DeleteMany(equationSetListBO);
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method search the EquationSetDetail based on the search parameter.
        /// </summary>
        /// <param name="parameter">By WCFSearch Parameter.</param>
        /// <returns>List of EquationSetDetailSO</returns>
        public List<EquationSetDetailSO> EquationSetDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<EquationSetDetailSO> equationSetDetailListSO = new List<EquationSetDetailSO>();

                // The search is delegated to the detail controller with the parameter unchanged.
                List<EquationSetDetail> equationSetDetailList = new EquationSetDetailDataController().Search(parameter);

                foreach (EquationSetDetail equationSetDetail in equationSetDetailList)
                {
                    EquationSetDetail equationSetDetailBO = equationSetDetail;
                    EquationSetDetailSO equationSetDetailSO = new EquationSetDetailSO();
                    // Translate EquationSetDetail BO to SO.
                    TranslateEquationSetDetailBOToSO(ref equationSetDetailBO, ref equationSetDetailSO);
                    equationSetDetailListSO.Add(equationSetDetailSO);
                }

                // Rows come back as new SOs in the controller's order; an empty search result
                // gives an empty list.
                return equationSetDetailListSO;
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method maps a equation to equation set.
        /// </summary>
        /// <param name="equationID">By equation id.</param>
        /// <param name="equationSetID">By equation set id.</param>
        /// <param name="equation">By equation.</param>
        public void AddEquationToEquationSet(int equationID, int equationSetID, string equation)
        {
            try
            {
                // Maps by the raw IDs and the equation text with no translation step; any check
                // that the equation or set exists happens in the controller.
                new EquationSetDetailDataController().MapEquationToEquationSet(equationID, equationSetID, equation);
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// This method removes a equation from equation set.
        /// </summary>
        /// <param name="equationID">By equation id.</param>
        /// <param name="equationSetID">By equation set id.</param>
        public void RemoveEquationFromEquationSet(int equationID, int equationSetID)
        {
            try
            {
                // Removal takes only the two IDs; what happens when no such mapping exists is
                // decided in the controller.
                new EquationSetDetailDataController().RemoveEquationToEquationSet(equationID, equationSetID);
            }
            catch (Exception exception)
            {
                // Log the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Translate EquationSet BO to SO.
        /// </summary>
        /// <param name="equationSet"></param>
        /// <param name="equationSetSO"></param>
        private static void TranslateEquationSetBOToSO(ref EquationSet equationSet, ref EquationSetSO equationSetSO)
        {
            // Copies each field one by one; a property added to both types is not carried across
            // until a line is added here and in the reverse translator.
            equationSetSO.Active = equationSet.Active;
            equationSetSO.CreatedBy = equationSet.CreatedBy;
            equationSetSO.CreatedOn = equationSet.CreatedOn;
            equationSetSO.LastUpdatedBy = equationSet.LastUpdatedBy;
            equationSetSO.LastUpdatedOn = equationSet.LastUpdatedOn;
            equationSetSO.EquationSetID = equationSet.EquationSetID;
            // InstrumentID is nullable on the BO; when it is null nothing is assigned, and the SO
            // keeps the value it was constructed with instead of receiving a copied null.
            if (equationSet.InstrumentID != null)
            {
                equationSetSO.InstrumentID = equationSet.InstrumentID.Value;
            }
            equationSetSO.EquationSetName = equationSet.EquationSetName;
            equationSetSO.EquationDescription = equationSet.EquationDescription;
            equationSetSO.Flags = equationSet.Flags;
            equationSetSO.LocationID = equationSet.LocationID;
            equationSetSO.RCount = equationSet.RCount;
        }

        /// <summary>
        /// Translate EquationSet SO to BO.
        /// </summary>
        /// <param name="equationSetSO"></param>
        /// <param name="equationSet"></param>
        private static void TranslateEquationSetSOToBO(ref EquationSetSO equationSetSO, ref EquationSet equationSet)
        {
            // Mirror of the BO-to-SO translator, copying the same fields the other way, including
            // the ID and audit fields the controller receives.
            equationSet.Active = equationSetSO.Active;
            equationSet.CreatedBy = equationSetSO.CreatedBy;
            equationSet.CreatedOn = equationSetSO.CreatedOn;
            equationSet.LastUpdatedBy = equationSetSO.LastUpdatedBy;
            equationSet.LastUpdatedOn = equationSetSO.LastUpdatedOn;
            equationSet.EquationSetID = equationSetSO.EquationSetID;
            // A null InstrumentID on the SO leaves the BO's InstrumentID as constructed; every
            // caller in this class passes a newly created BO, so no stale value can remain.
            if (equationSetSO.InstrumentID != null)
            {
                equationSet.InstrumentID = equationSetSO.InstrumentID.Value;
            }
            equationSet.EquationSetName = equationSetSO.EquationSetName;
            equationSet.EquationDescription = equationSetSO.EquationDescription;
            equationSet.Flags = equationSetSO.Flags;
            equationSet.LocationID = equationSetSO.LocationID;
            equationSet.RCount = equationSetSO.RCount;
        }

        /// <summary>
        /// Translate EquationSetDetail BO to SO.
        /// </summary>
        /// <param name="equationSetDetail"></param>
        /// <param name="equationSetDetailSO"></param>
        private static void TranslateEquationSetDetailBOToSO(ref EquationSetDetail equationSetDetail, ref EquationSetDetailSO equationSetDetailSO)
        {
            // Copies twelve fields straight across; unlike InstrumentID in the set translators,
            // none gets a null check here.
            equationSetDetailSO.EquationSetDetailID = equationSetDetail.EquationSetDetailID;
            equationSetDetailSO.EquationSetID = equationSetDetail.EquationSetID;
            equationSetDetailSO.EquationPrefix = equationSetDetail.EquationPrefix;
            equationSetDetailSO.EquationDescription = equationSetDetail.EquationDescription;
            equationSetDetailSO.Equation = equationSetDetail.Equation;
            equationSetDetailSO.Active = equationSetDetail.Active;
            equationSetDetailSO.LastUpdatedOn = equationSetDetail.LastUpdatedOn;
            equationSetDetailSO.LastUpdatedBy = equationSetDetail.LastUpdatedBy;
            equationSetDetailSO.CreatedOn = equationSetDetail.CreatedOn;
            equationSetDetailSO.CreatedBy = equationSetDetail.CreatedBy;
            equationSetDetailSO.RCount = equationSetDetail.RCount;
            equationSetDetailSO.EquationID = equationSetDetail.EquationID;
        }

        /// <summary>
        /// Translate EquationSetDetail SO to BO.
        /// </summary>
        /// <param name="equationSetDetailSO"></param>
        /// <param name="equationSetDetail"></param>
        private static void TranslateEquationSetDetailSOToBO(ref EquationSetDetailSO equationSetDetailSO, ref EquationSetDetail equationSetDetail)
        {
            // Reverse of the detail BO-to-SO copy over the same twelve fields; the
            // EquationSetDetailID and EquationSetID set here are what the controller's update and
            // delete calls receive.
            equationSetDetail.EquationSetDetailID = equationSetDetailSO.EquationSetDetailID;
            equationSetDetail.EquationSetID = equationSetDetailSO.EquationSetID;
            equationSetDetail.EquationPrefix = equationSetDetailSO.EquationPrefix;
            equationSetDetail.EquationDescription = equationSetDetailSO.EquationDescription;
            equationSetDetail.Equation = equationSetDetailSO.Equation;
            equationSetDetail.Active = equationSetDetailSO.Active;
            equationSetDetail.LastUpdatedOn = equationSetDetailSO.LastUpdatedOn;
            equationSetDetail.LastUpdatedBy = equationSetDetailSO.LastUpdatedBy;
            equationSetDetail.CreatedOn = equationSetDetailSO.CreatedOn;
            equationSetDetail.CreatedBy = equationSetDetailSO.CreatedBy;
            equationSetDetail.RCount = equationSetDetailSO.RCount;
            equationSetDetail.EquationID = equationSetDetailSO.EquationID;
        }
    }
}
