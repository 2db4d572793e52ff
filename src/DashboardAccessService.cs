/*
 * Maps dashboard access records between the DashboardAccess entity and DashboardAccessSO, and
 * offers get, insert, update, delete and search operations over DashboardAccessDataController.
 * Most public methods build their own controller, convert inputs with a private translator, make
 * their controller call, and convert returned entities into new service objects. The class keeps
 * no state. Neither translator has a null guard, so every entity and service object passed to them
 * must be non-null. GetDashboardAccessesByDashboardID assembles a search parameter and goes
 * through DashboardAccessSearch, so a failure on that path is logged by both methods before it is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so one instance can serve any sequence of calls; each data method
    /// creates its own DashboardAccessDataController.
    /// </summary>
    public class DashboardAccessService
    {
        /// <summary>
        /// Translate DashboardAccess Business Entity To ServiceObject.
        /// </summary>
        /// <param name="_objBE">BraveNor.LIMS.DAL.BusinessEntities.DashboardAccess _objBE</param>
        /// <param name="_objSO">ref BraveNor.LIMS.ServiceObjects.DashboardAccessSO _objSO</param>


        private void TranslateDashboardAccessBusinessEntityToServiceObject(DashboardAccess _objBE, ref DashboardAccessSO _objSO)
        {

            // There is no null check, unlike the CurrencyService translators. If GetOne returns
            // null for an id, the dereference here throws, and the calling method logs and
            // rethrows that exception.
            _objSO.RCount = _objBE.RCount;
            // Copies the fourteen record fields one to one after RCount. A new field must be added
            // here and in the reverse translator to travel in both directions.
            _objSO.DashboardAccessID = _objBE.DashboardAccessID;
            _objSO.DashboardID = _objBE.DashboardID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.BelongsToColumn = _objBE.BelongsToColumn;
            _objSO.BelongsToID = _objBE.BelongsToID;
            _objSO.BelongsToKey = _objBE.BelongsToKey;
            _objSO.BelongsToKeyColumn = _objBE.BelongsToKeyColumn;
            _objSO.BelongsToKeyID = _objBE.BelongsToKeyID;
            _objSO.Priority = _objBE.Priority;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;



        }


        /// <summary>
        /// Translate DashboardAccess ServiceObject To Business Entity.
        /// </summary>
        /// <param name="_objSO"> BraveNor.LIMS.ServiceObjects.DashboardAccessSO _objSO</param>
        /// <param name="_objBE"> ref BraveNor.LIMS.DAL.BusinessEntities.DashboardAccess _objBE</param>


        private void TranslateDashboardAccessServiceObjectToBusinessEntity(DashboardAccessSO _objSO, ref DashboardAccess _objBE)
        {

            // GetValueOrDefault(0) turns a null RCount on the service object into 0 before it
            // reaches the entity. For example, null gives 0 and 7 gives 7; every other field is
            // assigned as is.
            _objBE.RCount = _objSO.RCount.GetValueOrDefault(0);
            // The remaining fields are copied unchanged, in the same order as in the forward
            // translator, which makes the two easy to keep in step.
            _objBE.DashboardAccessID = _objSO.DashboardAccessID;
            _objBE.DashboardID = _objSO.DashboardID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.BelongsToColumn = _objSO.BelongsToColumn;
            _objBE.BelongsToID = _objSO.BelongsToID;
            _objBE.BelongsToKey = _objSO.BelongsToKey;
            _objBE.BelongsToKeyColumn = _objSO.BelongsToKeyColumn;
            _objBE.BelongsToKeyID = _objSO.BelongsToKeyID;
            _objBE.Priority = _objSO.Priority;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;



        }

        /// <summary>
        /// Get the DashboardAccess  By DashboardAccessID.
        /// </summary>
        /// <param name="id">int ID</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.DashboardAccessSO object</returns>
        public DashboardAccessSO GetDashboardAccessByDashboardAccessID(int id)
        {
            // Created before the try so it can be returned after it; the translator fills it in
            // place through the ref parameter.
            DashboardAccessSO objSO = new DashboardAccessSO();
            try
            {
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                DashboardAccess objBE;
                // GetOne's result goes straight to the translator, which dereferences it without
                // checking for null.
                objBE = objDC.GetOne(id);
                TranslateDashboardAccessBusinessEntityToServiceObject(objBE, ref objSO);

            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Get the Many DashboardAccess.
        /// </summary>
        /// <param name="id">List<int> ID</param>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> object</returns>
        public List<DashboardAccessSO> GetManyDashboardAccess(List<int> id)
        {
            List<DashboardAccessSO> objSOList = new List<DashboardAccessSO>();
            try
            {
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                List<DashboardAccess> objBEList;
                objBEList = objDC.GetMany(id);
                // Results keep the controller's order, and each entity is translated into its own
                // new DashboardAccessSO.
                foreach (DashboardAccess objBE in objBEList)
                {
                    DashboardAccessSO objSO = new DashboardAccessSO();
                    TranslateDashboardAccessBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Get the All DashboardAccess.
        /// </summary>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> object</returns>
        public List<DashboardAccessSO> GetAllDashboardAccess()
        {
            List<DashboardAccessSO> objSOList = new List<DashboardAccessSO>();
            try
            {
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                List<DashboardAccess> objBEList;
                objBEList = objDC.GetAll();
                // Translates the full set from GetAll one by one; an empty set yields an empty
                // list.
                foreach (DashboardAccess objBE in objBEList)
                {
                    DashboardAccessSO objSO = new DashboardAccessSO();
                    TranslateDashboardAccessBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Inserts an  DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">BraveNor.LIMS.ServiceObjects.DashboardAccessSO DashboardAccess</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.DashboardAccessSO object</returns>
        public DashboardAccessSO InsertDashboardAccess(DashboardAccessSO DashboardAccess)
        {
            try
            {
                DashboardAccess objBE = new DashboardAccess();
                // A fresh entity is filled from every field of the caller's object, and a null
                // RCount is sent as 0.
                TranslateDashboardAccessServiceObjectToBusinessEntity(DashboardAccess, ref objBE);
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                // objBE is replaced by the entity InsertOne returns, and the copy-back reads only
                // from that returned entity.
                objBE = objDC.InsertOne(objBE);
                // Only CreatedBy, CreatedOn and DashboardAccessID are copied back onto the
                // caller's object, which is the instance returned. Other fields stay as the caller
                // sent them.
                DashboardAccess.CreatedBy = objBE.CreatedBy;
                DashboardAccess.CreatedOn = objBE.CreatedOn;
                DashboardAccess.DashboardAccessID = objBE.DashboardAccessID;
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return DashboardAccess;
        }


        /// <summary>
        /// Inserts Many  DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> DashboardAccess </param>
        /// <returns> List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> object </returns>
        public List<DashboardAccessSO> InsertManyDashboardAccess(List<DashboardAccessSO> DashboardAccess)
        {
            List<DashboardAccessSO> DashboardAccessListResult = new List<DashboardAccessSO>();
            try
            {
                List<DashboardAccess> objBEList = new List<DashboardAccess>();
                // A null element in the input list throws inside the translator before InsertMany
                // is called, so none of the batch is inserted by this method.
                foreach (DashboardAccessSO objSO in DashboardAccess)
                {
                    DashboardAccess objBE = new DashboardAccess();
                    TranslateDashboardAccessServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                List<DashboardAccess> outputobjBEList;
                outputobjBEList = objDC.InsertMany(objBEList);
                // Returns new DashboardAccessSO objects built from the controller's output, not
                // the caller's input objects, which are left unchanged.
                foreach (DashboardAccess objBE in outputobjBEList)
                {
                    DashboardAccessSO objSO = new DashboardAccessSO();
                    TranslateDashboardAccessBusinessEntityToServiceObject(objBE, ref objSO);
                    DashboardAccessListResult.Add(objSO);
                }
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
            return DashboardAccessListResult;
        }

        /// <summary>
        /// Updates an  DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">BraveNor.LIMS.ServiceObjects.DashboardAccessSO DashboardAccess</param>
        public void UpdateDashboardAccess(DashboardAccessSO DashboardAccess)
        {
            try
            {
                DashboardAccess objBE = new DashboardAccess();
                // UpdateOne receives every field of the caller's object, including the Created and
                // LastUpdated values; nothing is returned to the caller.
                TranslateDashboardAccessServiceObjectToBusinessEntity(DashboardAccess, ref objBE);
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                objDC.UpdateOne(objBE);
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Updates Many  DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> DashboardAccess </param>
        public void UpdateManyDashboardAccess(List<DashboardAccessSO> DashboardAccess)
        {
            try
            {
                List<DashboardAccess> objBEList = new List<DashboardAccess>();
                // Every item is translated before the single UpdateMany call, so a null element
                // stops the method before any update is sent.
                foreach (DashboardAccessSO objSO in DashboardAccess)
                {
                    DashboardAccess objBE = new DashboardAccess();
                    TranslateDashboardAccessServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                objDC.UpdateMany(objBEList);
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Deletes an DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">BraveNor.LIMS.ServiceObjects.DashboardAccessSO DashboardAccess</param>
        public void DeleteDashboardAccess(DashboardAccessSO DashboardAccess)
        {
            try
            {
                DashboardAccess objBE = new DashboardAccess();
                // The whole record is translated and passed to DeleteOne, not only
                // DashboardAccessID.
                TranslateDashboardAccessServiceObjectToBusinessEntity(DashboardAccess, ref objBE);
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                objDC.DeleteOne(objBE);
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Deletes Many  DashboardAccess.
        /// </summary>
        /// <param name="DashboardAccess">List<BraveNor.LIMS.ServiceObjects.DashboardAccessSO> DashboardAccess </param>
        public void DeleteManyDashboardAccess(List<DashboardAccessSO> DashboardAccess)
        {
            try
            {
                List<DashboardAccess> objBEList = new List<DashboardAccess>();
                // Builds the complete entity list first; DeleteMany is called once, and only if
                // every item translated.
                foreach (DashboardAccessSO objSO in DashboardAccess)
                {
                    DashboardAccess objBE = new DashboardAccess();
                    TranslateDashboardAccessServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                objDC.DeleteMany(objBEList);
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// Search DashboardAccess.
        /// </summary>
        /// <param name="parameters">BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameters </param>
        public List<DashboardAccessSO> DashboardAccessSearch(WCFSearchParameter parameters)
        {
            try
            {
                List<DashboardAccessSO> outList = new List<DashboardAccessSO>();
                DashboardAccessDataController objDC = new DashboardAccessDataController();
                // The parameters object is passed to the controller as received; the search
                // criteria are applied there, not here.
                List<DashboardAccess> result = objDC.Search(parameters);


                foreach (DashboardAccess objBE in result)
                {
                    DashboardAccessSO objSO = new DashboardAccessSO();
                    TranslateDashboardAccessBusinessEntityToServiceObject(objBE, ref objSO);
                    outList.Add(objSO);
                }

                // Returning from inside the try means the caller gets either the fully translated
                // list or the rethrown exception, never a partial list.
                return outList;
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }

        /// <summary>
        /// GetDashboardAccessesByDashboardID.
        /// </summary>
        /// <param name="dashboardID">int dashboardID </param>
        public List<DashboardAccessSO> GetDashboardAccessesByDashboardID(int dashboardID)
        {
            // The outer try wraps a call to DashboardAccessSearch, which already logs and
            // rethrows. A search failure is therefore logged twice with the same message before it
            // reaches the caller.
            try
            {
                // Builds a search in which every criterion is empty except one. The new arrays
                // hold default nulls, SearchObjects gets one null slot, and only SearchInts[1] is
                // set.
                WCFSearchParameter parameters = new WCFSearchParameter();
                parameters.SearchObjects = new object[1];
                // SearchInts gets thirteen slots, SearchStrings nine and SearchDates two. Search
                // receives these lengths and index 1 exactly as built here, so changing either
                // changes the query handed to the controller.
                parameters.SearchInts = new int?[13];
                // dashboardID is stored as an int? in slot 1. For example, 42 gives SearchInts of
                // null, 42, then eleven more nulls.
                parameters.SearchInts[1] = dashboardID;
                parameters.SearchStrings = new string[9];
                parameters.SearchDates = new DateTime?[2];

                // Delegates to DashboardAccessSearch, so translation happens there and results
                // come back in the controller's order.
                return this.DashboardAccessSearch(parameters);
            }
            catch (Exception eException)
            {
                //Log Exception in File
                BVLogger.LogException("Error in OblavanServiceLibrary DashboardAccessService Class -> BraveNor.LIMS.ServicesLibrary", eException);
                throw;
            }
        }
    }




}
