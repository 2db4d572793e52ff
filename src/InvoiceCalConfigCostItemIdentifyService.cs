/*
 * Converts between InvoiceCalConfigCostItemIdentifySO objects and InvoiceCalConfigCostItemIdentify
 * entities, and passes the entities to InvoiceCalConfigCostItemIdentifyDataController to read,
 * insert, update, delete and search. Incoming objects go through
 * TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity before the controller
 * call. Entities coming back go through
 * TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject. The class holds no
 * fields and each public method builds its own controller, so the methods can be called in any
 * order. Every public method logs any exception through BVLogger with one fixed message and then
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next and one instance can
    /// serve any sequence of the methods below.
    /// </summary>
    public class InvoiceCalConfigCostItemIdentifyService
    {
        #region GetOne
        /// <summary>
        /// Description        :This function will Get_One InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID<br />
        /// </summary>
        /// <param name="id">int id</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO</returns>
        public ServiceObjects.InvoiceCalConfigCostItemIdentifySO GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID(int id)
        {
            // This is created before the try so the translate call can fill it in place. On
            // success the caller receives this new instance, never the entity from the controller.
            ServiceObjects.InvoiceCalConfigCostItemIdentifySO objInvoiceCalConfigCostItemIdentifySO = new ServiceObjects.InvoiceCalConfigCostItemIdentifySO();
            try
            {
                // Each call builds its own controller, so nothing here depends on an earlier call
                // having run.
                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // If the controller returns null for an unknown id, the translate call throws
                // NullReferenceException on its first property read. That exception is logged and
                // rethrown below, so no empty object is returned.
                InvoiceCalConfigCostItemIdentify objInvoiceCalConfigCostItemIdentify = objInvDataController.GetOne(id);
                TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(objInvoiceCalConfigCostItemIdentify, ref objInvoiceCalConfigCostItemIdentifySO);
            }
            catch (Exception ex)
            {
                // Every method in this class logs this same message, so the logged exception and
                // its stack trace, not the text, show which operation failed.
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data layer's exception itself rather than a wrapped one.
                throw;
            }
            return objInvoiceCalConfigCostItemIdentifySO;
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Description        :This function will Get_Many InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :GetManyInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="id">List<int> id</param>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO></returns>
        public List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> GetManyInvoiceCalConfigCostItemIdentify(List<int> id)
        {
            // This stays empty when the controller returns no entities, so the result is then an
            // empty list, not null.
            List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> objInvoiceCalConfigCostItemIdentifySO = new List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>();
            try
            {
                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // The result has one entry per entity the controller returns, in the controller's
                // order. Entries are not matched back to the requested ids, so an id with no
                // entity simply produces no entry.
                List<InvoiceCalConfigCostItemIdentify> objInvoiceCalConfigCostItemIdentifyList = objInvDataController.GetMany(id);
                foreach (InvoiceCalConfigCostItemIdentify item in objInvoiceCalConfigCostItemIdentifyList)
                {
                    // Each entity needs a fresh object because the translate method only sets
                    // properties on the target it is given. Reusing one instance would leave every
                    // list slot referring to the same object, which holds the last record's
                    // values.
                    ServiceObjects.InvoiceCalConfigCostItemIdentifySO ItemInvoiceCalConfigCostItemIdentifySO = new ServiceObjects.InvoiceCalConfigCostItemIdentifySO();
                    TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(item, ref ItemInvoiceCalConfigCostItemIdentifySO);
                    objInvoiceCalConfigCostItemIdentifySO.Add(ItemInvoiceCalConfigCostItemIdentifySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objInvoiceCalConfigCostItemIdentifySO;
        }
        #endregion

        #region GetAll
        /// <summary>
        /// Description        :This function will Get_All InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :GetAllInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO></returns>
        public List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> GetAllInvoiceCalConfigCostItemIdentify()
        {
            // Starts empty, so when GetAll yields no entities the caller gets an empty list rather
            // than null.
            List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> objInvoiceCalConfigCostItemIdentifySO = new List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>();
            try
            {
                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // The loop is the same as in GetManyInvoiceCalConfigCostItemIdentify, without an
                // id filter. For example, three entities from GetAll yield a three-element list in
                // the same order.
                List<InvoiceCalConfigCostItemIdentify> objInvoiceCalConfigCostItemIdentifyList = objInvDataController.GetAll();
                foreach (InvoiceCalConfigCostItemIdentify item in objInvoiceCalConfigCostItemIdentifyList)
                {
                    ServiceObjects.InvoiceCalConfigCostItemIdentifySO ItemInvoiceCalConfigCostItemIdentifySO = new ServiceObjects.InvoiceCalConfigCostItemIdentifySO();
                    TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(item, ref ItemInvoiceCalConfigCostItemIdentifySO);
                    objInvoiceCalConfigCostItemIdentifySO.Add(ItemInvoiceCalConfigCostItemIdentifySO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objInvoiceCalConfigCostItemIdentifySO;
        }
        #endregion

        #region InsertOne
        /// <summary>
        /// Description        :This function will Insert_One InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :InsertInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify</param>
        /// <returns>BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO</returns>
        public ServiceObjects.InvoiceCalConfigCostItemIdentifySO InsertInvoiceCalConfigCostItemIdentify(ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify)
        {
            try
            {
                // A new entity is filled from the caller's object, so the controller works on that
                // entity and not on the object passed in.
                InvoiceCalConfigCostItemIdentify objInsertBO = new InvoiceCalConfigCostItemIdentify();
                TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(InvoiceCalConfigCostItemIdentify, ref objInsertBO);

                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // Only three values are read from the returned entity. Any other value the
                // controller may have set on it is not carried back to the caller.
                InvoiceCalConfigCostItemIdentify objInsert = objInvDataController.InsertOne(objInsertBO);
                // These assignments change the caller's argument in place. For example, an object
                // sent with ID 0 comes back as that same object, now holding the ID the controller
                // assigned, such as 42, along with CreatedBy and CreatedOn.
                InvoiceCalConfigCostItemIdentify.CreatedBy = objInsert.CreatedBy;
                InvoiceCalConfigCostItemIdentify.CreatedOn = objInsert.CreatedOn;
                InvoiceCalConfigCostItemIdentify.InvoiceCalConfigCostItemIdentifyID = objInsert.InvoiceCalConfigCostItemIdentifyID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the argument itself, not a new object, so the caller's reference and the
            // return value are the same instance.
            return InvoiceCalConfigCostItemIdentify;
        }
        #endregion

        #region InsertMany
        /// <summary>
        /// Description        :This function will Insert_Many InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :InsertManyInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>InvoiceCalConfigCostItemIdentify</param>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO></returns>
        public List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> InsertManyInvoiceCalConfigCostItemIdentify(List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> InvoiceCalConfigCostItemIdentify)
        {
            // Unlike InsertInvoiceCalConfigCostItemIdentify, this method returns new objects built
            // from the controller's entities. Items in the caller's list are not written to.
            List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> objInvoiceCalConfigCostItemIdentifySO = new List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>();
            try
            {
                List<InvoiceCalConfigCostItemIdentify> objInsertBO = new List<InvoiceCalConfigCostItemIdentify>();
                // All items are translated before the controller is called. If translating any
                // item throws, InsertMany is never reached, so no item in the batch is sent.
                foreach (ServiceObjects.InvoiceCalConfigCostItemIdentifySO objInvoiceCalConfigCostItemIdentify in InvoiceCalConfigCostItemIdentify)
                {
                    InvoiceCalConfigCostItemIdentify objInsert = new InvoiceCalConfigCostItemIdentify();
                    TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(objInvoiceCalConfigCostItemIdentify, ref objInsert);
                    objInsertBO.Add(objInsert);
                }

                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // One controller call inserts the whole batch. The returned list, not the input
                // list, sets the size and order of the result.
                List<InvoiceCalConfigCostItemIdentify> objInsert2 = objInvDataController.InsertMany(objInsertBO);
                foreach (InvoiceCalConfigCostItemIdentify objInvoiceCalConfigCostItemIdentify in objInsert2)
                {
                    // Each returned entity gets a new object, for the same reason as in the read
                    // loops: the translate method only fills the target it receives.
                    ServiceObjects.InvoiceCalConfigCostItemIdentifySO objInsertSO = new ServiceObjects.InvoiceCalConfigCostItemIdentifySO();
                    TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(objInvoiceCalConfigCostItemIdentify, ref objInsertSO);
                    objInvoiceCalConfigCostItemIdentifySO.Add(objInsertSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objInvoiceCalConfigCostItemIdentifySO;
        }
        #endregion

        #region UpdateOne
        /// <summary>
        /// Description        :This function will Update_One InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :UpdateInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify</param>
        public void UpdateInvoiceCalConfigCostItemIdentify(ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify)
        {
            try
            {
                // Every translated property goes to UpdateOne exactly as the caller supplied it,
                // including CreatedBy and CreatedOn.
                InvoiceCalConfigCostItemIdentify objUpdateBO = new InvoiceCalConfigCostItemIdentify();
                TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(InvoiceCalConfigCostItemIdentify, ref objUpdateBO);

                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // Nothing from the update is copied back, so the caller's object keeps the values
                // it already had.
                objInvDataController.UpdateOne(objUpdateBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region UpdateMany
        /// <summary>
        /// Description        :This function will Update_Many InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :UpdateManyInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>InvoiceCalConfigCostItemIdentify</param>
        public void UpdateManyInvoiceCalConfigCostItemIdentify(List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> InvoiceCalConfigCostItemIdentify)
        {
            try
            {
                List<InvoiceCalConfigCostItemIdentify> objUpdateBO = new List<InvoiceCalConfigCostItemIdentify>();
                // As in the insert batch, the whole list is translated first and then sent in a
                // single UpdateMany call. A translation error on any item stops the call before
                // UpdateMany is reached.
                foreach (ServiceObjects.InvoiceCalConfigCostItemIdentifySO objInvoiceCalConfigCostItemIdentify in InvoiceCalConfigCostItemIdentify)
                {
                    InvoiceCalConfigCostItemIdentify objUpdate = new InvoiceCalConfigCostItemIdentify();
                    TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(objInvoiceCalConfigCostItemIdentify, ref objUpdate);
                    objUpdateBO.Add(objUpdate);
                }

                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // Returns nothing, so a caller that needs current values must read the records
                // again, for instance with GetManyInvoiceCalConfigCostItemIdentify.
                objInvDataController.UpdateMany(objUpdateBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Description        :This function will Delete_One InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :DeleteInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify</param>
        public void DeleteInvoiceCalConfigCostItemIdentify(ServiceObjects.InvoiceCalConfigCostItemIdentifySO InvoiceCalConfigCostItemIdentify)
        {
            try
            {
                // The full object is translated, not only its ID, so DeleteOne receives every
                // property the caller set.
                InvoiceCalConfigCostItemIdentify objDeleteBO = new InvoiceCalConfigCostItemIdentify();
                TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(InvoiceCalConfigCostItemIdentify, ref objDeleteBO);

                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // Any exception from DeleteOne is logged and rethrown below. Otherwise the method
                // returns with no result.
                objInvDataController.DeleteOne(objDeleteBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteMany
        /// <summary>
        /// Description        :This function will Delete_Many InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :DeleteManyInvoiceCalConfigCostItemIdentify<br />
        /// </summary>
        /// <param name="InvoiceCalConfigCostItemIdentify">List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>InvoiceCalConfigCostItemIdentify</param>
        public void DeleteManyInvoiceCalConfigCostItemIdentify(List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> InvoiceCalConfigCostItemIdentify)
        {

            try
            {
                List<InvoiceCalConfigCostItemIdentify> objDeleteBO = new List<InvoiceCalConfigCostItemIdentify>();
                // The complete batch is built before DeleteMany is called. An empty input list
                // still reaches DeleteMany, as an empty list.
                foreach (ServiceObjects.InvoiceCalConfigCostItemIdentifySO objInvoiceCalConfigCostItemIdentify in InvoiceCalConfigCostItemIdentify)
                {
                    InvoiceCalConfigCostItemIdentify objDelete = new InvoiceCalConfigCostItemIdentify();
                    TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(objInvoiceCalConfigCostItemIdentify, ref objDelete);
                    objDeleteBO.Add(objDelete);
                }


                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                objInvDataController.DeleteMany(objDeleteBO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Description        :This function will Search InvoiceCalConfigCostItemIdentify <br />
        /// Function Name      :InvoiceCalConfigCostItemIdentifySearch<br />
        /// </summary>
        /// <param name="parameter">ServiceObjects.WCFSearchParameter parameter </param>
        /// <returns>List<BraveNor.LIMS.ServiceObjects.InvoiceCalConfigCostItemIdentifySO></returns>
        public List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> InvoiceCalConfigCostItemIdentifySearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                InvoiceCalConfigCostItemIdentifyDataController objInvDataController = new InvoiceCalConfigCostItemIdentifyDataController();
                // The search parameter is passed straight to the controller. This method neither
                // reads nor changes it.
                List<InvoiceCalConfigCostItemIdentify> objInvoiceCalConfigCostItemIdentifyList = objInvDataController.Search(parameter);
                // Unlike the other read methods, the result list is created after the controller
                // call, so it exists only once Search has returned.
                List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO> objInvoiceCalConfigCostItemIdentifySO = new List<ServiceObjects.InvoiceCalConfigCostItemIdentifySO>();
                foreach (InvoiceCalConfigCostItemIdentify item in objInvoiceCalConfigCostItemIdentifyList)
                {
                    ServiceObjects.InvoiceCalConfigCostItemIdentifySO ItemInvoiceCalConfigCostItemIdentifySO = new ServiceObjects.InvoiceCalConfigCostItemIdentifySO();
                    TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(item, ref ItemInvoiceCalConfigCostItemIdentifySO);
                    objInvoiceCalConfigCostItemIdentifySO.Add(ItemInvoiceCalConfigCostItemIdentifySO);
                }
                // The return sits inside the try, so an exception while translating any result is
                // logged and rethrown in the same way as one from Search itself.
                return objInvoiceCalConfigCostItemIdentifySO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceCalConfigCostItemIdentifyService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region TranslateBusinessEntityToServiceObject
        /// <summary>
        /// Description        :This function will Translate BusinessEntity To ServiceObject<br />
        /// Function Name      :TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject<br />
        /// </summary>
        /// <param name="_objBE">InvoiceCalConfigCostItemIdentify _objBE</param>
        /// <param name="_objSO">ServiceObjects.InvoiceCalConfigCostItemIdentifySO& _objSO</param>
        private void TranslateInvoiceCalConfigCostItemIdentifyBusinessEntityToServiceObject(InvoiceCalConfigCostItemIdentify _objBE, ref ServiceObjects.InvoiceCalConfigCostItemIdentifySO _objSO)
        {
            // Copies eleven properties one by one, the same set as the reverse method below, so a
            // property added to both types must be added to both methods or one direction drops
            // it. If _objBE is null, this first read throws NullReferenceException.
            _objSO.RCount = _objBE.RCount;
            _objSO.InvoiceCalConfigCostItemIdentifyID = _objBE.InvoiceCalConfigCostItemIdentifyID;
            _objSO.InvoiceCalConfigDetailID = _objBE.InvoiceCalConfigDetailID;
            _objSO.TableName = _objBE.TableName; 
            _objSO.FieldName = _objBE.FieldName; 
            _objSO.CreatedBy = _objBE.CreatedBy; 
            _objSO.CreatedOn = _objBE.CreatedOn; 
            _objSO.LocationID = _objBE.LocationID; 
            _objSO.SourceQuery = _objBE.SourceQuery; 
            _objSO.Flags = _objBE.Flags; 
            _objSO.LabelText = _objBE.LabelText;    
        }
        #endregion

        #region TranslateServiceObjectToBusinessEntity
        /// <summary>
        /// Description        :This function will Translate ServiceObject To BusinessEntity<br />
        /// Function Name      :TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity<br />
        /// </summary>
        /// <param name="_objSO">ServiceObjects.InvoiceCalConfigCostItemIdentifySO </param>
        /// <param name="_objBE">InvoiceCalConfigCostItemIdentify& _objBE</param>
        private void TranslateInvoiceCalConfigCostItemIdentifyServiceObjectToBusinessEntity(ServiceObjects.InvoiceCalConfigCostItemIdentifySO _objSO, ref InvoiceCalConfigCostItemIdentify _objBE)
        {
            // Mirrors the method above in the other direction. Callers create _objBE before the
            // call and this method only assigns its properties, so the caller's variable still
            // refers to the same entity afterwards.
            _objBE.RCount = _objSO.RCount;
            _objBE.InvoiceCalConfigCostItemIdentifyID = _objSO.InvoiceCalConfigCostItemIdentifyID;
            _objBE.InvoiceCalConfigDetailID = _objSO.InvoiceCalConfigDetailID;
            _objBE.TableName = _objSO.TableName; 
            _objBE.FieldName = _objSO.FieldName; 
            _objBE.CreatedBy = _objSO.CreatedBy; 
            _objBE.CreatedOn = _objSO.CreatedOn; 
            _objBE.LocationID = _objSO.LocationID; 
            _objBE.SourceQuery = _objSO.SourceQuery; 
            _objBE.Flags = _objSO.Flags; 
            _objBE.LabelText = _objSO.LabelText;    
        }
        #endregion
    }
}
