/*
 * Gives service callers access to name-value sets themselves, plus a search that can attach each
 * set's detail rows. Reads, writes and batch calls each create a NameValueSetDataController and
 * convert between NameValueSet entities and NameValueSetSO objects with the translate helpers at
 * the end. Both searches go through NameValueSetSearchFunction, which can also collect the IDs of
 * the sets it found. The extended search then fetches all of those sets' details in one batched
 * call to GetManyNameValueSetDetailByNameValueSetID and attaches each detail to its set. Failures
 * are logged through BVLogger and rethrown.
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
    /// Service class for NameValueSet
    /// </summary>
    public partial class NameValueSetService
    {
        /// <summary>
        /// GetAllNameValueSet
        /// </summary>
        /// <returns></returns>
        public List<NameValueSetSO> GetAllNameValueSet()
        {
            try
            {
                List<NameValueSetSO> nameValueSetSOs = new List<NameValueSetSO>();

                NameValueSetDataController dataController = new NameValueSetDataController();

                // GetAll returns every set with no filter, and no details are loaded here.
                List<NameValueSet> nameValueSets = dataController.GetAll();

                foreach (NameValueSet nameValueSet in nameValueSets)
                {
                    // A local copy is needed because a foreach variable cannot be passed by ref.
                    NameValueSet nameValueSetBO = nameValueSet;
                    NameValueSetSO nameValueSetSO = new NameValueSetSO();

                    TranslateNameValueSetBOToSO(ref nameValueSetBO, ref nameValueSetSO);
                    nameValueSetSOs.Add(nameValueSetSO);
                }

                return nameValueSetSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// GetNameValueSetByID
        /// </summary>
        /// <param name="nameValueSetID"></param>
        /// <returns></returns>
        public NameValueSetSO GetNameValueSetByID(int nameValueSetID)
        {
            try
            {
                // This object is returned untouched when no set has the ID, so a miss gives an
                // empty object rather than null.
                NameValueSetSO nameValueSetSO = new NameValueSetSO();

                NameValueSetDataController dataController = new NameValueSetDataController();
                NameValueSet nameValueSet = dataController.GetOne(nameValueSetID);

                if (nameValueSet != null)
                {
                    TranslateNameValueSetBOToSO(ref nameValueSet, ref nameValueSetSO);
                }

                return nameValueSetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// InsertNameValueSet
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        /// <returns></returns>
        public NameValueSetSO InsertNameValueSet(NameValueSetSO nameValueSetSO)
        {
            try
            {
                NameValueSet nameValueSet = new NameValueSet();
                // A null argument skips the insert and returns null.
                if (nameValueSetSO != null)
                {
                    TranslateNameValueSetSOToBO(ref nameValueSetSO, ref nameValueSet);
                    // InsertOne returns the stored entity. Its new ID, CreatedOn and CreatedBy are
                    // copied onto the caller's object, which is then returned, so the argument
                    // itself changes.
                    nameValueSet = new NameValueSetDataController().InsertOne(nameValueSet);
                    nameValueSetSO.NameValueSetID = nameValueSet.NameValueSetID;
                    nameValueSetSO.CreatedOn = nameValueSet.CreatedOn;
                    nameValueSetSO.CreatedBy = nameValueSet.CreatedBy;
                }
                return nameValueSetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateNameValueSet
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        public void UpdateNameValueSet(NameValueSetSO nameValueSetSO)
        {
            try
            {
                NameValueSet nameValueSet = new NameValueSet();
                if (nameValueSetSO != null)
                {
                    // Only the set's own twelve fields reach UpdateOne. Any NameValueSetDetailSOs
                    // list on the object is not translated, so this call sends no detail changes.
                    TranslateNameValueSetSOToBO(ref nameValueSetSO, ref nameValueSet);
                    new NameValueSetDataController().UpdateOne(nameValueSet);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteNameValueSet
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        public void DeleteNameValueSet(NameValueSetSO nameValueSetSO)
        {
            try
            {
                NameValueSet nameValueSet = new NameValueSet();
                if (nameValueSetSO != null)
                {
                    // Only DeleteOne is called for the set; no detail or mapping method runs here.
                    TranslateNameValueSetSOToBO(ref nameValueSetSO, ref nameValueSet);
                    new NameValueSetDataController().DeleteOne(nameValueSet);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Search
        /// <summary>
        /// NameValueSetSearch
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<NameValueSetSO> NameValueSetSearch(WCFSearchParameter parameter)
        {
            try
            {
                // NameValueSetSearchFunction requires an out dictionary. With no required IDs it
                // comes back empty and is discarded.
                Dictionary<string, List<string>> items;
                return NameValueSetSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// NameValueSetSearch
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="extendedItems"></param>
        /// <returns></returns>
        public List<NameValueSetSO> NameValueSetSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // Maps each requested extension to the ID the search must gather. Only
                // 'NameValueSetDetail' is recognised, and the Contains check adds 'NameValueSetID'
                // once even if the extension is listed twice. Any other name adds nothing.
                List<string> IDs = new List<string>();
                foreach (string item in extendedItems)
                {
                    if (item == "NameValueSetDetail" && !IDs.Contains("NameValueSetID"))
                    {
                        IDs.Add("NameValueSetID");
                    }
                }

                Dictionary<string, List<string>> items;
                // The search fills items['NameValueSetID'] with the string form of each returned
                // set's ID. For example, sets 5 and 9 give ['5', '9'].
                List<NameValueSetSO> nameValueSetSOs = NameValueSetSearchFunction(parameter, IDs, out items);

                if (IDs != null)
                {
                    List<NameValueSetDetailSO> nameValueSetDetailSOs = null;
                    foreach (string item in extendedItems)
                    {
                        int nameValueSetIndex = -1;
                        // Each occurrence of 'NameValueSetDetail' in extendedItems runs the fetch
                        // and attach steps again, so listing it twice appends each detail twice.
                        if (item == "NameValueSetDetail")
                        {
                            if (items["NameValueSetID"] != null)
                            {
                                // The details of every found set come back from one batched lookup
                                // rather than one query per set. When no set was found, the lookup
                                // receives an empty ID list.
                                nameValueSetDetailSOs = GetManyNameValueSetDetailByNameValueSetID(items["NameValueSetID"]);
                            }

                            foreach (NameValueSetDetailSO nameValueSetDetailSO in nameValueSetDetailSOs)
                            {
                                // Each detail is matched to its set by NameValueSetID through
                                // FindIndex. With sets 5 and 9 at positions 0 and 1, a detail of
                                // set 9 gives index 1. A detail whose set is not in the results
                                // gives -1 and is dropped.
                                nameValueSetIndex = nameValueSetSOs.FindIndex(p => p.NameValueSetID == nameValueSetDetailSO.NameValueSetID);

                                if (nameValueSetIndex >= 0)
                                {
                                    // The list is created only for a set's first detail. A set
                                    // with no details keeps whatever NameValueSetDetailSOs value
                                    // its new NameValueSetSO had.
                                    if (nameValueSetSOs[nameValueSetIndex].NameValueSetDetailSOs == null)
                                    {
                                        nameValueSetSOs[nameValueSetIndex].NameValueSetDetailSOs = new List<NameValueSetDetailSO>();
                                    }

                                    nameValueSetSOs[nameValueSetIndex].NameValueSetDetailSOs.Add(nameValueSetDetailSO);
                                }
                            }
                        }
                    }
                }

                return nameValueSetSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// NameValueSetSearchFunction
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="IDsRequired"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<NameValueSetSO> NameValueSetSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out dictionary is assigned before anything else, so it is set on every
                // normal return. One empty list is created per distinct required name.
                items = new Dictionary<string, List<string>>();
                bool check = false;
                // A null list means the caller wants no IDs collected. check then stays false and
                // items stays empty.
                if (IDsRequired != null)
                {
                    check = true;
                    foreach (string IDRequired in IDsRequired)
                    {
                        if (!items.ContainsKey(IDRequired))
                        {
                            items.Add(IDRequired, new List<string>());
                        }
                    }
                }
                NameValueSetDataController dataController = new NameValueSetDataController();

                // The parameter goes to the controller unchanged, so the caller decides every
                // filter.
                List<NameValueSet> nameValueSets = dataController.Search(parameter);

                List<NameValueSetSO> nameValueSetSOs = new List<NameValueSetSO>();
                foreach (NameValueSet nameValueSet in nameValueSets)
                {
                    NameValueSetSO nameValueSetSO = new NameValueSetSO();
                    // The by-value translate helper copies the same twelve fields as
                    // TranslateNameValueSetBOToSO.
                    TranslateNameValueSetBusinessEntityToServiceObject(nameValueSet, ref nameValueSetSO);
                    nameValueSetSOs.Add(nameValueSetSO);

                    if (check == true)
                    {
                        foreach (string IDRequired in IDsRequired)
                        {
                            // Only 'NameValueSetID' is gathered, and any other required name keeps
                            // an empty list. IDs are stored as strings because the batched detail
                            // lookup takes a list of strings.
                            if (IDRequired == "NameValueSetID")
                            {
                                items[IDRequired].Add(nameValueSetSO.NameValueSetID.ToString());
                            }
                        }
                    }
                }

                return nameValueSetSOs;
            }
            catch (Exception ex)
            {
                // A failure here is logged in this method and again in the public search that
                // called it, and then it is rethrown.
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Many Transaction

        /// <summary>
        /// UpdateManyNameValueSet
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        public void UpdateManyNameValueSet(List<NameValueSetSO> nameValueSetSO)
        {
            try
            {
                List<NameValueSet> nameValueSets = new List<NameValueSet>();

                // All sets are translated before the single UpdateMany call, so a failing
                // translation means nothing is sent.
                foreach (NameValueSetSO nameValueSetSOItem in nameValueSetSO)
                {
                    NameValueSetSO nameValueSetSo = nameValueSetSOItem;
                    NameValueSet nameValueSet = new NameValueSet();
                    TranslateNameValueSetSOToBO(ref nameValueSetSo, ref nameValueSet);
                    nameValueSets.Add(nameValueSet);
                }

                new NameValueSetDataController().UpdateMany(nameValueSets);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NameValueSetService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteManyNameValueSet
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        public void DeleteManyNameValueSet(List<NameValueSetSO> nameValueSetSO)
        {
            try
            {
                List<NameValueSet> nameValueSets = new List<NameValueSet>();

                foreach (NameValueSetSO nameValueSetSOItem in nameValueSetSO)
                {
                    NameValueSetSO nameValueSetSo = nameValueSetSOItem;
                    NameValueSet nameValueSet = new NameValueSet();
                    TranslateNameValueSetSOToBO(ref nameValueSetSo, ref nameValueSet);
                    nameValueSets.Add(nameValueSet);
                }

                // Only the sets passed in go to DeleteMany in one call; no detail or mapping
                // method runs here.
                new NameValueSetDataController().DeleteMany(nameValueSets);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobNameValueSetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// NameValueSet
        /// </summary>
        /// <param name="nameValueSet"></param>
        /// <param name="nameValueSetSO"></param>
        private static void TranslateNameValueSetBusinessEntityToServiceObject(NameValueSet nameValueSet, ref NameValueSetSO nameValueSetSO)
        {
            // Copies twelve fields onto the existing object. NameValueSetDetailSOs is not set
            // here, which is why the extended search fills it afterwards.
            nameValueSetSO.RCount = nameValueSet.RCount;
            nameValueSetSO.Active = nameValueSet.Active;
            nameValueSetSO.NameValueSetID = nameValueSet.NameValueSetID;
            nameValueSetSO.NameValueSetTypeID = nameValueSet.NameValueSetTypeID;
            nameValueSetSO.NameValueSetName = nameValueSet.NameValueSetName;
            nameValueSetSO.NameValueSetDescription = nameValueSet.NameValueSetDescription;
            nameValueSetSO.CreatedBy = nameValueSet.CreatedBy;
            nameValueSetSO.CreatedOn = nameValueSet.CreatedOn;
            nameValueSetSO.LastUpdatedBy = nameValueSet.LastUpdatedBy;
            nameValueSetSO.LastUpdatedOn = nameValueSet.LastUpdatedOn;
            nameValueSetSO.LocationID = nameValueSet.LocationID;
            nameValueSetSO.Flags = nameValueSet.Flags;
        }

        /// <summary>
        /// TranslateNameValueSetBOToSO
        /// </summary>
        /// <param name="nameValueSet"></param>
        /// <param name="nameValueSetSO"></param>
        private static void TranslateNameValueSetBOToSO(ref NameValueSet nameValueSet, ref NameValueSetSO nameValueSetSO)
        {
            // Copies the same twelve fields as the by-value helper. The ref modifiers are never
            // used to replace either object.
            nameValueSetSO.RCount = nameValueSet.RCount;
            nameValueSetSO.Active = nameValueSet.Active;
            nameValueSetSO.NameValueSetID = nameValueSet.NameValueSetID;
            nameValueSetSO.NameValueSetTypeID = nameValueSet.NameValueSetTypeID;
            nameValueSetSO.NameValueSetName = nameValueSet.NameValueSetName;
            nameValueSetSO.NameValueSetDescription = nameValueSet.NameValueSetDescription;
            nameValueSetSO.CreatedBy = nameValueSet.CreatedBy;
            nameValueSetSO.CreatedOn = nameValueSet.CreatedOn;
            nameValueSetSO.LastUpdatedBy = nameValueSet.LastUpdatedBy;
            nameValueSetSO.LastUpdatedOn = nameValueSet.LastUpdatedOn;
            nameValueSetSO.LocationID = nameValueSet.LocationID;
            nameValueSetSO.Flags = nameValueSet.Flags;
        }

        /// <summary>
        /// TranslateNameValueSetSOToBO
        /// </summary>
        /// <param name="nameValueSetSO"></param>
        /// <param name="nameValueSet"></param>
        private static void TranslateNameValueSetSOToBO(ref NameValueSetSO nameValueSetSO, ref NameValueSet nameValueSet)
        {
            // Copies the same twelve fields back, RCount and audit fields included, exactly as the
            // caller supplied them.
            nameValueSet.RCount = nameValueSetSO.RCount;
            nameValueSet.Active = nameValueSetSO.Active;
            nameValueSet.NameValueSetID = nameValueSetSO.NameValueSetID;
            nameValueSet.NameValueSetTypeID = nameValueSetSO.NameValueSetTypeID;
            nameValueSet.NameValueSetName = nameValueSetSO.NameValueSetName;
            nameValueSet.NameValueSetDescription = nameValueSetSO.NameValueSetDescription;
            nameValueSet.CreatedBy = nameValueSetSO.CreatedBy;
            nameValueSet.CreatedOn = nameValueSetSO.CreatedOn;
            nameValueSet.LastUpdatedBy = nameValueSetSO.LastUpdatedBy;
            nameValueSet.LastUpdatedOn = nameValueSetSO.LastUpdatedOn;
            nameValueSet.LocationID = nameValueSetSO.LocationID;
            nameValueSet.Flags = nameValueSetSO.Flags;
        }
        #endregion
    }
}
