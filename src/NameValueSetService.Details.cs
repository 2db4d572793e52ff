/*
 * Gives service callers access to the detail rows of name-value sets. Each public method creates a
 * NameValueSetDetailDataController, runs one read, search or write, and converts between
 * data-layer NameValueSetDetail entities and NameValueSetDetailSO objects through the private
 * translate helpers at the end of the file. The lookups by type and by type and name work in two
 * stages: a NameValueSetDataController search finds the matching sets, then one detail search runs
 * per set and the results are joined into one list. No state is kept between calls, because every
 * call builds its own controllers. Each method logs any exception through BVLogger and rethrows it
 * unchanged.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using global::BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.BusinessLogic;
    using global::BraveNor.LIMS.ServiceObjects;
    using global::BraveNor.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Service class for NameValueSetDetail
    /// </summary>
    public partial class NameValueSetService
    {
        /// <summary>
        /// GetAllNameValueSetDetail
        /// </summary>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetAllNameValueSetDetail()
        {
            // The read and the conversion both sit inside the try, so a failure in the data
            // controller or in a translation is logged before it reaches the caller.
            try
            {
                List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();

                NameValueSetDetailDataController dataController = new NameValueSetDetailDataController();

                // GetAll applies no filter, so the list grows with the whole detail table and
                // every row is translated.
                List<NameValueSetDetail> nameValueSetDetails = dataController.GetAll();

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    // The loop variable is copied into a local because a foreach iteration
                    // variable is read-only in C# and cannot be passed by ref to the translate
                    // helper.
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    // Each row gets a new service object. Reusing one instance would leave every
                    // list entry pointing at the last row translated.
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }

                return nameValueSetDetailSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees the data-layer failure itself.
                throw;
            }
        }

        /// <summary>
        /// GetNameValueSetDetailByID
        /// </summary>
        /// <param name="nameValueSetDetailID"></param>
        /// <returns></returns>
        public NameValueSetDetailSO GetNameValueSetDetailByID(int nameValueSetDetailID)
        {
            try
            {
                // This object is created before the lookup. When no row has the ID, it is returned
                // untouched instead of null, so a caller cannot detect a miss by a null check.
                NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                NameValueSetDetailDataController dataController = new NameValueSetDetailDataController();
                NameValueSetDetail nameValueSetDetail = dataController.GetOne(nameValueSetDetailID);

                // Only a found entity is translated; otherwise the result keeps whatever values
                // the NameValueSetDetailSO constructor gives it.
                if (nameValueSetDetail != null)
                {
                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetail, ref nameValueSetDetailSO);
                }

                return nameValueSetDetailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetManyNameValueSetDetailByNameValueSetID
        /// </summary>
        /// <param name="nameValueSetIDs"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetManyNameValueSetDetailByNameValueSetID(List<string> nameValueSetIDs)
        {
            // Declared outside the try so the return after the catch can reach it. It is only
            // returned when nothing was thrown, because the catch always rethrows.
            List<NameValueSetDetailSO> NameValueSetDetailSO = new List<NameValueSetDetailSO>();

            try
            {
                NameValueSetDetailDataController NameValueSetDetailDataController = new NameValueSetDetailDataController();
                // HelperMethods.XMLStringBuilder joins the list of set IDs into one string. The
                // NameValueSetDetailGetMany value chooses the lookup GetManyByIDs runs, here
                // matching on the owning set ID. Every set's details therefore come back from a
                // single call instead of one call per set.
                List<NameValueSetDetail> nameValueSetDetails = NameValueSetDetailDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("NameValueSetDetail", "ID", nameValueSetIDs), NameValueSetDetailGetMany.GetManyNameValueSetDetailsByNameValueSetID);

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    // The by-value translate helper copies the same thirteen fields as
                    // TranslateNameValueSetDetailBOToSO, so the loop variable can be passed
                    // directly without a local copy.
                    TranslateNameValueSetDetailBusinessEntityToServiceObject(nameValueSetDetail, ref nameValueSetDetailSO);
                    NameValueSetDetailSO.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return NameValueSetDetailSO;
        }

        /// <summary>
        /// GetManyNameValueSetDetailByNameValueSetDetailIDs
        /// </summary>
        /// <param name="nameValueSetDetailIDs"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetManyNameValueSetDetailByNameValueSetDetailIDs(List<string> nameValueSetDetailIDs)
        {
            List<NameValueSetDetailSO> NameValueSetDetailSO = new List<NameValueSetDetailSO>();

            try
            {
                NameValueSetDetailDataController NameValueSetDetailDataController = new NameValueSetDetailDataController();
                // The string is built the same way as in the set-ID lookup. Only the selector
                // differs: GetManyNameValueSetDetailsByNameValueSetDetailIDs makes the controller
                // match the IDs against the details' own IDs.
                List<NameValueSetDetail> nameValueSetDetails = NameValueSetDetailDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("NameValueSetDetail", "ID", nameValueSetDetailIDs), NameValueSetDetailGetMany.GetManyNameValueSetDetailsByNameValueSetDetailIDs);

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBusinessEntityToServiceObject(nameValueSetDetail, ref nameValueSetDetailSO);
                    NameValueSetDetailSO.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return NameValueSetDetailSO;
        }

        /// <summary>
        /// InsertNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        /// <returns></returns>
        public NameValueSetDetailSO InsertNameValueSetDetail(NameValueSetDetailSO nameValueSetDetailSO)
        {
            try
            {
                // The entity is created even when the input is null. In that case nothing is
                // written and null is returned.
                NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                if (nameValueSetDetailSO != null)
                {
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSO, ref nameValueSetDetail);
                    // InsertOne returns the stored entity. Three of its fields, the new detail ID,
                    // CreatedOn and CreatedBy, are then copied back onto the caller's own object,
                    // which is the object returned, so the argument itself is changed.
                    nameValueSetDetail = new NameValueSetDetailDataController().InsertOne(nameValueSetDetail);
                    nameValueSetDetailSO.NameValueSetDetailID = nameValueSetDetail.NameValueSetDetailID;
                    nameValueSetDetailSO.CreatedOn = nameValueSetDetail.CreatedOn;
                    nameValueSetDetailSO.CreatedBy = nameValueSetDetail.CreatedBy;
                }
                return nameValueSetDetailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        public void UpdateNameValueSetDetail(NameValueSetDetailSO nameValueSetDetailSO)
        {
            try
            {
                NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                // A null argument is ignored: no update runs and no exception is raised.
                if (nameValueSetDetailSO != null)
                {
                    // The whole service object is copied into a new entity, so UpdateOne receives
                    // every field exactly as the caller sent it, audit fields such as CreatedOn
                    // and LastUpdatedOn included.
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSO, ref nameValueSetDetail);
                    new NameValueSetDetailDataController().UpdateOne(nameValueSetDetail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        public void DeleteNameValueSetDetail(NameValueSetDetailSO nameValueSetDetailSO)
        {
            try
            {
                NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                if (nameValueSetDetailSO != null)
                {
                    // The full object is translated for a delete as well, so the entity passed to
                    // DeleteOne carries the caller's ID together with every other field.
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSO, ref nameValueSetDetail);
                    new NameValueSetDetailDataController().DeleteOne(nameValueSetDetail);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// NameValueSetDetailSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> NameValueSetDetailSearch(WCFSearchParameter domainObject)
        {
            // Declared before the try so it can be returned after the catch block, which always
            // rethrows.
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            try
            {
                NameValueSetDetailDataController dataController = new NameValueSetDetailDataController();

                // The search parameter is passed through unchanged; the controller's Search alone
                // decides how its arrays become filters.
                List<NameValueSetDetail> nameValueSetDetails = dataController.Search(domainObject);

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// GetNameValueSetDetailByNameValueTypeAndName
        /// </summary>
        /// <param name="nameValueTypeID"></param>
        /// <param name="nameValueSetName"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetNameValueSetDetailByNameValueTypeAndName(int nameValueTypeID, string nameValueSetName, int? locationID)
        {
            // There are two accumulators. nameValueSetDetails gathers raw entities from every
            // matching set, and it is translated into nameValueSetDetailSOs only after all
            // searches have finished.
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();
            try
            {
                //Find NameValueSet
                NameValueSetDataController nameValueSetDataController = new NameValueSetDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                // Search values are positional. The set name goes in the first string slot. In the
                // integer array the location ID sits in the third slot and the type ID in the
                // fourth, and every other slot stays null. The first search object is set to true.
                parameter.SearchStrings = new string[] { nameValueSetName, null, null };
                parameter.SearchInts = new int?[] { default(int?), default(int?), locationID, nameValueTypeID, default(int?), default(int?), default(int?), default(int?), default(int?) };
                parameter.SearchObjects = new object[] { true };

                List<NameValueSet> nameValueSets = nameValueSetDataController.Search(parameter);

                // When no set matches, the detail search is skipped and an empty list is returned,
                // not null.
                if (nameValueSets != null && nameValueSets.Count() > 0)
                {
                    // One detail controller serves every set's search in the loop below.
                    NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                    foreach (NameValueSet item in nameValueSets)
                    {
                        WCFSearchParameter parameterDetail = new WCFSearchParameter();
                        parameterDetail.SearchStrings = new string[7] {null,null,null,null,null,null,null};
                        // The detail search puts the set ID in the first of eleven integer slots
                        // and leaves all seven string slots null, so the owning set is the only
                        // value placed in the query.
                        parameterDetail.SearchInts = new int?[] { item.NameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?)  };

                        List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameterDetail);

                        // Null or empty results are skipped. The combined list keeps set order
                        // first and each set's detail order second. If sets 3 and 7 return two
                        // details and one detail, the output holds the two of set 3 followed by
                        // the one of set 7.
                        if (nameValueSetDetailResults != null && nameValueSetDetailResults.Count() > 0)
                        {
                            nameValueSetDetails.AddRange(nameValueSetDetailResults.ToList());
                        }
                    }
                }

                // Translation runs once over the combined list after every per-set search, so a
                // failure in any search ends the call before any conversion.
                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// GetAllNameValueSetDetailByNameValueType
        /// </summary>
        /// <param name="nameValueSetTypeID"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetAllNameValueSetDetailByNameValueType(int nameValueSetTypeID)
        {
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();
            try
            {
                //Find NameValueSet
                NameValueSetDataController nameValueSetDataController = new NameValueSetDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                // This is the same two-stage lookup as
                // GetNameValueSetDetailByNameValueTypeAndName, but the name and location slots are
                // both null, so sets are matched by type alone. The overload that takes a location
                // builds exactly these arrays when locationID is null.
                parameter.SearchInts = new int?[] { default(int?), default(int?), default(int?), nameValueSetTypeID, default(int?), default(int?), default(int?), default(int?), default(int?) };
                // This three-slot string array of nulls has the same length as the one the
                // name-based lookup fills with the set name in its first slot.
                parameter.SearchStrings = new string[3] { null, null, null };
                parameter.SearchObjects = new object[] { true };

                List<NameValueSet> nameValueSets = nameValueSetDataController.Search(parameter);

                if (nameValueSets != null && nameValueSets.Count() > 0)
                {
                    NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                    // One detail search runs per matching set, so N matching sets cost N + 1
                    // searches, counting the set search.
                    foreach (NameValueSet item in nameValueSets)
                    {
                        WCFSearchParameter parameterDetail = new WCFSearchParameter();
                        parameterDetail.SearchStrings = new string[7] { null, null, null, null, null, null, null };
                        parameterDetail.SearchInts = new int?[] { item.NameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?)  };

                        List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameterDetail);

                        if (nameValueSetDetailResults != null && nameValueSetDetailResults.Count() > 0)
                        {
                            nameValueSetDetails.AddRange(nameValueSetDetailResults.ToList());
                        }
                    }
                }

                // When no set matched, this loop runs over an empty list and the result stays
                // empty.
                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// GetAllNameValueSetDetailByNameValueType
        /// </summary>
        /// <param name="nameValueSetTypeID"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetAllNameValueSetDetailByNameValueType(int nameValueSetTypeID, int? locationID)
        {
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();
            try
            {
                //Find NameValueSet
                NameValueSetDataController nameValueSetDataController = new NameValueSetDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                // The only difference from the type-only overload is that locationID fills the
                // third integer slot. A null locationID reproduces the type-only query exactly.
                parameter.SearchInts = new int?[] { default(int?), default(int?), locationID, nameValueSetTypeID, default(int?), default(int?), default(int?), default(int?), default(int?) };
                parameter.SearchStrings = new string[3] { null, null, null };
                parameter.SearchObjects = new object[] { true };

                List<NameValueSet> nameValueSets = nameValueSetDataController.Search(parameter);

                if (nameValueSets != null && nameValueSets.Count() > 0)
                {
                    NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                    foreach (NameValueSet item in nameValueSets)
                    {
                        WCFSearchParameter parameterDetail = new WCFSearchParameter();
                        parameterDetail.SearchStrings = new string[7] { null, null, null, null, null, null, null };
                        // The detail query is built the same way for every set: the set ID goes in
                        // slot 0 and the ten other integer slots and all seven string slots stay
                        // null.
                        parameterDetail.SearchInts = new int?[] { item.NameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?) };

                        List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameterDetail);

                        if (nameValueSetDetailResults != null && nameValueSetDetailResults.Count() > 0)
                        {
                            nameValueSetDetails.AddRange(nameValueSetDetailResults.ToList());
                        }
                    }
                }

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// GetFirstNameValueSetDetailByNameValueType
        /// </summary>
        /// <param name="nameValueSetTypeID"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetFirstNameValueSetDetailByNameValueType(int nameValueSetTypeID, int? locationID)
        {
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();
            try
            {
                //Find NameValueSet
                NameValueSetDataController nameValueSetDataController = new NameValueSetDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                // The set query is the same as in GetAllNameValueSetDetailByNameValueType with a
                // location: the location goes in the third slot, the type in the fourth, and the
                // first search object is true.
                parameter.SearchInts = new int?[] { default(int?), default(int?), locationID, nameValueSetTypeID, default(int?), default(int?), default(int?), default(int?), default(int?) };
                parameter.SearchStrings = new string[3] { null, null, null };
                parameter.SearchObjects = new object[] { true };

                List<NameValueSet> nameValueSets = nameValueSetDataController.Search(parameter);

                if (nameValueSets != null && nameValueSets.Count() > 0)
                {
                    // Only the first set, in the order Search returns, is used. Details of any
                    // further matching sets are ignored, and the list returned holds that one
                    // set's details.
                    NameValueSet nameValueSet = nameValueSets[0];
                    NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                    WCFSearchParameter parameterDetail = new WCFSearchParameter();
                    parameterDetail.SearchStrings = new string[7] { null, null, null, null, null, null, null };
                    parameterDetail.SearchInts = new int?[] { nameValueSet.NameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?) };

                    // A single detail search takes the place of the per-set loop used by the other
                    // type lookups.
                    List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameterDetail);

                    if (nameValueSetDetailResults != null && nameValueSetDetailResults.Count() > 0)
                    {
                        nameValueSetDetails.AddRange(nameValueSetDetailResults.ToList());
                    }
                }

                foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetails)
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                    nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// InsertManyNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> InsertManyNameValueSetDetail(List<NameValueSetDetailSO> nameValueSetDetailSO)
        {
            // The result list is kept apart from the input. It is filled from the entities
            // InsertMany returns, and the caller's objects are read but not changed.
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();
            try
            {
                List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();

                // Every input is translated before any write, so a failing translation ends the
                // call with nothing sent to InsertMany.
                foreach (NameValueSetDetailSO nameValueSetDetailSOItem in nameValueSetDetailSO)
                {
                    NameValueSetDetailSO nameValueSetDetailSo = nameValueSetDetailSOItem;
                    NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSo, ref nameValueSetDetail);
                    nameValueSetDetails.Add(nameValueSetDetail);
                }

                // All translated entities go to InsertMany in one call. Each entity it hands back
                // is translated into a new service object, so the results reflect the controller's
                // entities rather than the inputs.
                foreach (NameValueSetDetail nameValueSetDetail in new NameValueSetDetailDataController().InsertMany(nameValueSetDetails))
                {
                    NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                    NameValueSetDetailSO nameValueSetSO = new NameValueSetDetailSO();

                    TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetSO);
                    nameValueSetDetailSOs.Add(nameValueSetSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return nameValueSetDetailSOs;
        }

        /// <summary>
        /// UpdateManyNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        public void UpdateManyNameValueSetDetail(List<NameValueSetDetailSO> nameValueSetDetailSO)
        {
            try
            {
                // The full entity list is built first and passed to UpdateMany in one call. An
                // empty input sends an empty list.
                List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();

                foreach (NameValueSetDetailSO nameValueSetDetailSOItem in nameValueSetDetailSO)
                {
                    NameValueSetDetailSO nameValueSetDetailSo = nameValueSetDetailSOItem;
                    NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSo, ref nameValueSetDetail);
                    nameValueSetDetails.Add(nameValueSetDetail);
                }

                new NameValueSetDetailDataController().UpdateMany(nameValueSetDetails);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteManyNameValueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        public void DeleteManyNameValueSetDetail(List<NameValueSetDetailSO> nameValueSetDetailSO)
        {
            try
            {
                List<NameValueSetDetail> nameValueSetDetails = new List<NameValueSetDetail>();

                // All inputs are translated before the one DeleteMany call, so a failing
                // translation means no delete request is made.
                foreach (NameValueSetDetailSO nameValueSetDetailSOItem in nameValueSetDetailSO)
                {
                    NameValueSetDetailSO nameValueSetDetailSo = nameValueSetDetailSOItem;
                    NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();
                    TranslateNameValueSetDetailSOToBO(ref nameValueSetDetailSo, ref nameValueSetDetail);
                    nameValueSetDetails.Add(nameValueSetDetail);
                }

                new NameValueSetDetailDataController().DeleteMany(nameValueSetDetails);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobNameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// DeleteManyNameValueSetDetailByNameValueSetID
        /// </summary>
        /// <param name="nameValueSetID"></param>
        public void DeleteManyNameValueSetDetailByNameValueSetID(int nameValueSetID)
        {
            try
            {
                // The details are found with the same positional search as the other lookups,
                // using the set ID in the first integer slot and leaving everything else null.
                NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                parameter.SearchStrings = new string[7] { null, null, null, null, null, null, null };
                parameter.SearchInts = new int?[] { nameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?)  };

                List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameter);

                // The entities returned by Search go straight to DeleteMany untranslated, so no
                // service objects are built on this path.
                nameValueSetDetailDataController.DeleteMany(nameValueSetDetailResults);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobNameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetManyNameValueSetDetailByNameValueSetID
        /// </summary>
        /// <param name="nameValueSetID"></param>
        /// <returns></returns>
        public List<NameValueSetDetailSO> GetManyNameValueSetDetailByNameValueSetID(int nameValueSetID)
        {
            // This int overload reaches the details through a positional Search. The List<string>
            // overload of the same name uses the batched GetManyByIDs lookup instead.
            List<NameValueSetDetailSO> nameValueSetDetailSOs = new List<NameValueSetDetailSO>();

            try
            {
                NameValueSetDetailDataController nameValueSetDetailDataController = new NameValueSetDetailDataController();
                WCFSearchParameter parameter = new WCFSearchParameter();
                parameter.SearchStrings = new string[7] { null, null, null, null, null, null, null };
                parameter.SearchInts = new int?[] { nameValueSetID, default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?), default(int?) };

                List<NameValueSetDetail> nameValueSetDetailResults = nameValueSetDetailDataController.Search(parameter);

                // A null or empty search result leaves the returned list empty rather than null.
                if (nameValueSetDetailResults != null && nameValueSetDetailResults.Count() > 0)
                {
                    foreach (NameValueSetDetail nameValueSetDetail in nameValueSetDetailResults)
                    {
                        NameValueSetDetail nameValueSetDetailBO = nameValueSetDetail;
                        NameValueSetDetailSO nameValueSetDetailSO = new NameValueSetDetailSO();

                        TranslateNameValueSetDetailBOToSO(ref nameValueSetDetailBO, ref nameValueSetDetailSO);
                        nameValueSetDetailSOs.Add(nameValueSetDetailSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetDetailService Class NameValueSetDetailSearch method", ex);
                throw;
            }
            return nameValueSetDetailSOs;
        }

        #region Helper Methods
        /// <summary>
        /// NamevalueSetDetail
        /// </summary>
        /// <param name="nameValueSetDetail"></param>
        /// <param name="nameValueSetDetailSO"></param>
        private static void TranslateNameValueSetDetailBusinessEntityToServiceObject(NameValueSetDetail nameValueSetDetail, ref NameValueSetDetailSO nameValueSetDetailSO)
        {
            // Copies all thirteen fields, audit fields included, onto the object the caller
            // supplied; the entity is only read. The field list matches
            // TranslateNameValueSetDetailBOToSO, so a new field must be added to both helpers.
            nameValueSetDetailSO.RCount = nameValueSetDetail.RCount;
            nameValueSetDetailSO.NameValueSetDetailID = nameValueSetDetail.NameValueSetDetailID;
            nameValueSetDetailSO.NameValueSetID = nameValueSetDetail.NameValueSetID;
            nameValueSetDetailSO.NameValueSetDetailName = nameValueSetDetail.NameValueSetDetailName;
            nameValueSetDetailSO.Sequance = nameValueSetDetail.Sequance;
            nameValueSetDetailSO.Value1 = nameValueSetDetail.Value1;
            nameValueSetDetailSO.Value2 = nameValueSetDetail.Value2;
            nameValueSetDetailSO.Value3 = nameValueSetDetail.Value3;
            nameValueSetDetailSO.Value4 = nameValueSetDetail.Value4;
            nameValueSetDetailSO.CreatedBy = nameValueSetDetail.CreatedBy;
            nameValueSetDetailSO.CreatedOn = nameValueSetDetail.CreatedOn;
            nameValueSetDetailSO.LastUpdatedBy = nameValueSetDetail.LastUpdatedBy;
            nameValueSetDetailSO.LastUpdatedOn = nameValueSetDetail.LastUpdatedOn;
        }

        /// <summary>
        /// TranslateNameValueSetDetailBOToSO
        /// </summary>
        /// <param name="nameValueSetDetail"></param>
        /// <param name="nameValueSetDetailSO"></param>
        private static void TranslateNameValueSetDetailBOToSO(ref NameValueSetDetail nameValueSetDetail, ref NameValueSetDetailSO nameValueSetDetailSO)
        {
            // The ref modifiers are never used to replace either object. Fields are written onto
            // the existing instance, which the caller already holds.
            nameValueSetDetailSO.RCount = nameValueSetDetail.RCount;
            nameValueSetDetailSO.NameValueSetDetailID = nameValueSetDetail.NameValueSetDetailID;
            nameValueSetDetailSO.NameValueSetID = nameValueSetDetail.NameValueSetID;
            nameValueSetDetailSO.NameValueSetDetailName = nameValueSetDetail.NameValueSetDetailName;
            nameValueSetDetailSO.Sequance = nameValueSetDetail.Sequance;
            nameValueSetDetailSO.Value1 = nameValueSetDetail.Value1;
            nameValueSetDetailSO.Value2 = nameValueSetDetail.Value2;
            nameValueSetDetailSO.Value3 = nameValueSetDetail.Value3;
            nameValueSetDetailSO.Value4 = nameValueSetDetail.Value4;
            nameValueSetDetailSO.CreatedBy = nameValueSetDetail.CreatedBy;
            nameValueSetDetailSO.CreatedOn = nameValueSetDetail.CreatedOn;
            nameValueSetDetailSO.LastUpdatedBy = nameValueSetDetail.LastUpdatedBy;
            nameValueSetDetailSO.LastUpdatedOn = nameValueSetDetail.LastUpdatedOn;
        }

        /// <summary>
        /// TranslateNameValueSetDetailSOToBO
        /// </summary>
        /// <param name="nameValueSetDetailSO"></param>
        /// <param name="nameValueSetDetail"></param>
        private static void TranslateNameValueSetDetailSOToBO(ref NameValueSetDetailSO nameValueSetDetailSO, ref NameValueSetDetail nameValueSetDetail)
        {
            // Copies the same thirteen fields in the other direction, RCount and audit fields
            // included. Whatever the caller put in CreatedOn, CreatedBy, LastUpdatedOn and
            // LastUpdatedBy reaches the data layer unchanged.
            nameValueSetDetail.RCount = nameValueSetDetailSO.RCount;
            nameValueSetDetail.NameValueSetDetailID = nameValueSetDetailSO.NameValueSetDetailID;
            nameValueSetDetail.NameValueSetID = nameValueSetDetailSO.NameValueSetID;
            nameValueSetDetail.NameValueSetDetailName = nameValueSetDetailSO.NameValueSetDetailName;
            nameValueSetDetail.Sequance = nameValueSetDetailSO.Sequance;
            nameValueSetDetail.Value1 = nameValueSetDetailSO.Value1;
            nameValueSetDetail.Value2 = nameValueSetDetailSO.Value2;
            nameValueSetDetail.Value3 = nameValueSetDetailSO.Value3;
            nameValueSetDetail.Value4 = nameValueSetDetailSO.Value4;
            nameValueSetDetail.CreatedBy = nameValueSetDetailSO.CreatedBy;
            nameValueSetDetail.CreatedOn = nameValueSetDetailSO.CreatedOn;
            nameValueSetDetail.LastUpdatedBy = nameValueSetDetailSO.LastUpdatedBy;
            nameValueSetDetail.LastUpdatedOn = nameValueSetDetailSO.LastUpdatedOn;
        }
        #endregion
    }
}
