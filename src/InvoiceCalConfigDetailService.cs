/*
 * Converts InvoiceCalConfigDetail records between the data-layer entity InvoiceCalConfigDetail and
 * the service object InvoiceCalConfigDetailSO, and passes get, insert, update, delete and search
 * requests to InvoiceCalConfigDetailDataController. Data going in is translated from service
 * object to entity, and entities coming back are translated the other way before being returned.
 * Each public method makes a new controller and keeps nothing between calls, so calls need no
 * particular order. Failures are logged through BVLogger with a fixed message for the class and
 * rethrown with throw;, keeping the original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless: there are no fields, so one instance can be shared or recreated freely.
    /// </summary>
    public class InvoiceCalConfigDetailService
    {
        #region Get methods
        /// <summary>
        /// Returns one record by key. The service object exists before the try block and is filled
        /// in place, so the translated values reach the caller through that instance.
        /// </summary>
        public InvoiceCalConfigDetailSO GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID(System.Int32 id)
        {
            InvoiceCalConfigDetailSO objSO = new InvoiceCalConfigDetailSO();
            try
            {
                InvoiceCalConfigDetailDataController objBC = new InvoiceCalConfigDetailDataController();
                 // If GetOne yields null, the translator's first property read throws, and the
                 // exception goes to the catch block instead of an empty object being returned.
                 InvoiceCalConfigDetail objBE = objBC.GetOne(id);
                TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The message is fixed for the class, so it does not say which method failed; the
                // bare throw; keeps the original stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;

        }
        /// <summary>
        /// Maps each entity that GetMany returns to a new service object, keeping the controller's
        /// order; no key check or de-duplication happens here.
        /// </summary>
        public List<InvoiceCalConfigDetailSO> GetManyInvoiceCalConfigDetail(List<System.Int32> id)
        {
            List<InvoiceCalConfigDetailSO> objSOList = new List<InvoiceCalConfigDetailSO>();
            try
            {
                InvoiceCalConfigDetailDataController objBC = new InvoiceCalConfigDetailDataController();
                List<InvoiceCalConfigDetail> objBEList = objBC.GetMany(id);

                // Each iteration builds its own service object, so list entries never share state.
                foreach (InvoiceCalConfigDetail objBE in objBEList)
                {
                    InvoiceCalConfigDetailSO objSO = new InvoiceCalConfigDetailSO();
                    TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        /// <summary>
        /// Unfiltered fetch; an empty list from GetAll yields an empty result list.
        /// </summary>
        public List<InvoiceCalConfigDetailSO> GetAllInvoiceCalConfigDetail()
        {
            List<InvoiceCalConfigDetailSO> objSOList = new List<InvoiceCalConfigDetailSO>();
            try
            {
                InvoiceCalConfigDetailDataController objBC = new InvoiceCalConfigDetailDataController();
                List<InvoiceCalConfigDetail> objBEList = objBC.GetAll();

                foreach (InvoiceCalConfigDetail objBE in objBEList)
                {
                    InvoiceCalConfigDetailSO objSO = new InvoiceCalConfigDetailSO();
                    TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        #endregion
        #region insert methods
        /// <summary>
        /// Inserts one record and hands back the same object the caller passed in. Only CreatedBy,
        /// CreatedOn and the key are refreshed from the inserted entity; every other property keeps
        /// the caller's value.
        /// </summary>
        public InvoiceCalConfigDetailSO InsertInvoiceCalConfigDetail(InvoiceCalConfigDetailSO   InvoiceCalConfigDetail)
        {
            try
            {
                InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(InvoiceCalConfigDetail, ref objBE);

                // objNewBE, the entity InsertOne returns, is the source of the generated values
                // copied below.
                InvoiceCalConfigDetail objNewBE = new InvoiceCalConfigDetailDataController().InsertOne(objBE);

                //Assign auto generated field values to the Service object
                InvoiceCalConfigDetail.CreatedBy = objNewBE.CreatedBy;
                InvoiceCalConfigDetail.CreatedOn = objNewBE.CreatedOn;
                // For example, an object sent in with an unset key returns with
                // InvoiceCalConfigDetailID holding the key from objNewBE.
                InvoiceCalConfigDetail.InvoiceCalConfigDetailID = objNewBE.InvoiceCalConfigDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InvoiceCalConfigDetail;
        }
        /// <summary>
        /// Batch insert through one InsertMany call. The result is a fresh list built from the
        /// returned entities, so the input objects are not updated, unlike in the single insert.
        /// </summary>
        public List<InvoiceCalConfigDetailSO> InsertManyInvoiceCalConfigDetail(List<InvoiceCalConfigDetailSO>   InvoiceCalConfigDetail)
        {
            List<InvoiceCalConfigDetailSO> objSOList = new List<InvoiceCalConfigDetailSO>();
            try
            {
                // All items are translated before the controller runs; a null entry throws here,
                // so InsertMany is never reached for that batch.
                List<InvoiceCalConfigDetail> objBEList = new List<InvoiceCalConfigDetail>();
                foreach (InvoiceCalConfigDetailSO objSO in InvoiceCalConfigDetail)
                {
                    InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                    TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                List<InvoiceCalConfigDetail> objNewBEList = new InvoiceCalConfigDetailDataController().InsertMany(objBEList);

                // The output count and order follow the entities InsertMany returns, not the input
                // list.
                foreach (InvoiceCalConfigDetail objBE in objNewBEList)
                {
                    InvoiceCalConfigDetailSO objSO = new InvoiceCalConfigDetailSO();
                    TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        #endregion 
        #region Update methods
        /// <summary>
        /// Passes every property, RCount and the created fields included, to UpdateOne; the
        /// controller decides what is stored.
        /// </summary>
        public void UpdateInvoiceCalConfigDetail(InvoiceCalConfigDetailSO InvoiceCalConfigDetail)
        {
            try
            {
                InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(InvoiceCalConfigDetail, ref objBE);

                new InvoiceCalConfigDetailDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the full entity list first and then calls UpdateMany once; a null list fails in
        /// the foreach and is logged and rethrown.
        /// </summary>
        public void UpdateManyInvoiceCalConfigDetail(List<InvoiceCalConfigDetailSO>   InvoiceCalConfigDetail)
        {
            try
            {
                List<InvoiceCalConfigDetail> objBEList = new List<InvoiceCalConfigDetail>();
                foreach (InvoiceCalConfigDetailSO objSO in InvoiceCalConfigDetail)
                {
                    InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                    TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new InvoiceCalConfigDetailDataController().UpdateMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 
        #region Delete methods
        /// <summary>
        /// The whole object, not only its key, is translated and handed to DeleteOne.
        /// </summary>
        public void DeleteInvoiceCalConfigDetail(InvoiceCalConfigDetailSO InvoiceCalConfigDetail)
        {
            try
            {
                InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(InvoiceCalConfigDetail, ref objBE); ;

                new InvoiceCalConfigDetailDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete: every item is translated before the single DeleteMany call, so a null
        /// entry ends the method before DeleteMany is called.
        /// </summary>
        public void DeleteManyInvoiceCalConfigDetail(List<InvoiceCalConfigDetailSO> InvoiceCalConfigDetail)
        {
            try
            {
                List<InvoiceCalConfigDetail> objBEList = new List<InvoiceCalConfigDetail>();
                foreach (InvoiceCalConfigDetailSO objSO in InvoiceCalConfigDetail)
                {
                    InvoiceCalConfigDetail objBE = new InvoiceCalConfigDetail();
                    TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                new InvoiceCalConfigDetailDataController().DeleteMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 

        #region Search methods
        /// <summary>
        /// Runs the controller's search for a WCFSearchParameter and translates each hit. The list
        /// lives inside the try block and is returned from there.
        /// </summary>
        public List<InvoiceCalConfigDetailSO> InvoiceCalConfigDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InvoiceCalConfigDetailSO> objSOList = new List<InvoiceCalConfigDetailSO>();
                List<InvoiceCalConfigDetail> objBEList = new InvoiceCalConfigDetailDataController().Search(parameter);
                foreach (InvoiceCalConfigDetail objBE in objBEList)
                {
                    InvoiceCalConfigDetailSO objSO = new InvoiceCalConfigDetailSO();
                    TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region private methods

       

        /// <summary>
        /// Copies seven properties one by one onto the object passed in and never replaces it, so
        /// the caller's instance is the one filled. Any property added to the entity or service
        /// object must be added here and in the reverse translator.
        /// </summary>
        private void TranslateInvoiceCalConfigDetailBusinessEntityToServiceObject(InvoiceCalConfigDetail _objBE, ref InvoiceCalConfigDetailSO _objSO)
        {
            _objSO.RCount   = _objBE.RCount  ;
            _objSO.InvoiceCalConfigDetailID   = _objBE.InvoiceCalConfigDetailID  ;
            // InvoiceCalConfigID is copied as a plain value; this class does not load or check the
            // record it refers to.
            _objSO.InvoiceCalConfigID   = _objBE.InvoiceCalConfigID  ;
            _objSO.InvoiceCalConfigDetailName   = _objBE.InvoiceCalConfigDetailName  ;
            // Flags is copied unchanged; nothing in this class reads or alters it.
            _objSO.Flags   = _objBE.Flags  ;
            _objSO.CreatedBy   = _objBE.CreatedBy  ;
            _objSO.CreatedOn   = _objBE.CreatedOn  ;

        }
        /// <summary>
        /// Used by every insert, update and delete method; it copies the same seven properties,
        /// including RCount, CreatedBy and CreatedOn, exactly as the caller set them.
        /// </summary>
        private void TranslateInvoiceCalConfigDetailServiceObjectToBusinessEntity(InvoiceCalConfigDetailSO _objSO, ref InvoiceCalConfigDetail _objBE)
        {
            _objBE.RCount   = _objSO.RCount  ;
            _objBE.InvoiceCalConfigDetailID   = _objSO.InvoiceCalConfigDetailID  ;
            _objBE.InvoiceCalConfigID   = _objSO.InvoiceCalConfigID  ;
            _objBE.InvoiceCalConfigDetailName   = _objSO.InvoiceCalConfigDetailName  ;
            _objBE.Flags   = _objSO.Flags  ;
            // Whatever the caller sets in CreatedBy and CreatedOn is sent on; after a single
            // insert both are replaced on the caller's object with the values from the inserted
            // entity.
            _objBE.CreatedBy   = _objSO.CreatedBy  ;
            _objBE.CreatedOn   = _objSO.CreatedOn  ;
        }
        #endregion

    }
}
