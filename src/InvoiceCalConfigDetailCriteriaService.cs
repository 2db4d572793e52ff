/*
 * Converts InvoiceCalConfigDetailCriteria records between the data-layer entity
 * InvoiceCalConfigDetailCriteria and the service object InvoiceCalConfigDetailCriteriaSO, and
 * passes get, insert, update, delete and search requests to
 * InvoiceCalConfigDetailCriteriaDataController. Service objects coming in go through the
 * service-object-to-entity translator before the controller call, and entities coming back go
 * through the reverse translator before being returned. Each public method creates its own
 * controller, so the class keeps no state between calls and needs no call order. Any exception is
 * logged through BVLogger and then rethrown unchanged, with its original stack trace.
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
    /// Has no fields and no constructor, so any instance can serve any number of calls, in any
    /// order.
    /// </summary>
    public class InvoiceCalConfigDetailCriteriaService
    {
        #region Get methods
        /// <summary>
        /// Loads one record by key and returns it as a service object. The result object is created
        /// before the try block and is only filled by the translator, so that same instance is what
        /// the caller gets back.
        /// </summary>
        public InvoiceCalConfigDetailCriteriaSO GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID(System.Int32 id)
        {
            InvoiceCalConfigDetailCriteriaSO objSO = new InvoiceCalConfigDetailCriteriaSO();
            try
            {
                InvoiceCalConfigDetailCriteriaDataController objBC = new InvoiceCalConfigDetailCriteriaDataController();
                 // The translator reads every property of objBE, so if GetOne yields null here the
                 // method ends in the catch block instead of returning an empty object.
                 InvoiceCalConfigDetailCriteria objBE = objBC.GetOne(id);
                TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The log message is the same in every method of this class, so the entry names
                // the class but not the failing method. The bare throw; then rethrows the same
                // exception, keeping its type and stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;

        }
        /// <summary>
        /// Fetches the records for a list of keys and returns one service object per entity, in the
        /// order and count that GetMany returns them.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteriaSO> GetManyInvoiceCalConfigDetailCriteria(List<System.Int32> id)
        {
            List<InvoiceCalConfigDetailCriteriaSO> objSOList = new List<InvoiceCalConfigDetailCriteriaSO>();
            try
            {
                InvoiceCalConfigDetailCriteriaDataController objBC = new InvoiceCalConfigDetailCriteriaDataController();
                List<InvoiceCalConfigDetailCriteria> objBEList = objBC.GetMany(id);

                // A new service object is made for each entity, so no two list entries share an
                // instance.
                foreach (InvoiceCalConfigDetailCriteria objBE in objBEList)
                {
                    InvoiceCalConfigDetailCriteriaSO objSO = new InvoiceCalConfigDetailCriteriaSO();
                    TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        /// <summary>
        /// Same steps as the keyed list fetch but with no filter; an empty list from GetAll gives
        /// an empty result list.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteriaSO> GetAllInvoiceCalConfigDetailCriteria()
        {
            List<InvoiceCalConfigDetailCriteriaSO> objSOList = new List<InvoiceCalConfigDetailCriteriaSO>();
            try
            {
                InvoiceCalConfigDetailCriteriaDataController objBC = new InvoiceCalConfigDetailCriteriaDataController();
                List<InvoiceCalConfigDetailCriteria> objBEList = objBC.GetAll();

                foreach (InvoiceCalConfigDetailCriteria objBE in objBEList)
                {
                    InvoiceCalConfigDetailCriteriaSO objSO = new InvoiceCalConfigDetailCriteriaSO();
                    TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        #endregion
        #region insert methods
        /// <summary>
        /// Inserts one record and returns the caller's own object rather than a new one. Only
        /// CreatedBy, CreatedOn and the key are copied back, so any other value the controller sets
        /// during the insert does not reach the caller.
        /// </summary>
        public InvoiceCalConfigDetailCriteriaSO InsertInvoiceCalConfigDetailCriteria(InvoiceCalConfigDetailCriteriaSO   InvoiceCalConfigDetailCriteria)
        {
            try
            {
                InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(InvoiceCalConfigDetailCriteria, ref objBE);

                // The generated values below are read from objNewBE, the entity InsertOne returns,
                // not from objBE.
                InvoiceCalConfigDetailCriteria objNewBE = new InvoiceCalConfigDetailCriteriaDataController().InsertOne(objBE);

                //Assign auto generated field values to the Service object
                InvoiceCalConfigDetailCriteria.CreatedBy = objNewBE.CreatedBy;
                InvoiceCalConfigDetailCriteria.CreatedOn = objNewBE.CreatedOn;
                // For example, a caller that sends an object with an unset key gets the same
                // object back with InvoiceCalConfigDetailCriteriaID replaced by the key on
                // objNewBE.
                InvoiceCalConfigDetailCriteria.InvoiceCalConfigDetailCriteriaID = objNewBE.InvoiceCalConfigDetailCriteriaID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InvoiceCalConfigDetailCriteria;
        }
        /// <summary>
        /// Inserts a batch in one controller call. Unlike the single insert, it returns new service
        /// objects built from the entities InsertMany returns, so the caller's input objects stay
        /// as they were and the result follows the controller's order and count.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteriaSO> InsertManyInvoiceCalConfigDetailCriteria(List<InvoiceCalConfigDetailCriteriaSO>   InvoiceCalConfigDetailCriteria)
        {
            List<InvoiceCalConfigDetailCriteriaSO> objSOList = new List<InvoiceCalConfigDetailCriteriaSO>();
            try
            {
                // Every item is translated before the controller is called, so a null item throws
                // in the translator and stops the method before InsertMany is reached.
                List<InvoiceCalConfigDetailCriteria> objBEList = new List<InvoiceCalConfigDetailCriteria>();
                foreach (InvoiceCalConfigDetailCriteriaSO objSO in InvoiceCalConfigDetailCriteria)
                {
                    InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                    TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                List<InvoiceCalConfigDetailCriteria> objNewBEList = new InvoiceCalConfigDetailCriteriaDataController().InsertMany(objBEList);

                foreach (InvoiceCalConfigDetailCriteria objBE in objNewBEList)
                {
                    InvoiceCalConfigDetailCriteriaSO objSO = new InvoiceCalConfigDetailCriteriaSO();
                    TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }
        #endregion 
        #region Update methods
        /// <summary>
        /// Sends every property, including RCount, CreatedBy and CreatedOn, to UpdateOne; which of
        /// them are written is decided by the controller.
        /// </summary>
        public void UpdateInvoiceCalConfigDetailCriteria(InvoiceCalConfigDetailCriteriaSO InvoiceCalConfigDetailCriteria)
        {
            try
            {
                InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(InvoiceCalConfigDetailCriteria, ref objBE);

                new InvoiceCalConfigDetailCriteriaDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole list first and then makes one UpdateMany call. A null list throws
        /// inside the foreach, and the exception is logged and rethrown.
        /// </summary>
        public void UpdateManyInvoiceCalConfigDetailCriteria(List<InvoiceCalConfigDetailCriteriaSO>   InvoiceCalConfigDetailCriteria)
        {
            try
            {
                List<InvoiceCalConfigDetailCriteria> objBEList = new List<InvoiceCalConfigDetailCriteria>();
                foreach (InvoiceCalConfigDetailCriteriaSO objSO in InvoiceCalConfigDetailCriteria)
                {
                    InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                    TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new InvoiceCalConfigDetailCriteriaDataController().UpdateMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 
        #region Delete methods
        /// <summary>
        /// Delete receives a full entity built from the service object, not just its key; the
        /// controller decides which properties it uses.
        /// </summary>
        public void DeleteInvoiceCalConfigDetailCriteria(InvoiceCalConfigDetailCriteriaSO InvoiceCalConfigDetailCriteria)
        {
            try
            {
                InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(InvoiceCalConfigDetailCriteria, ref objBE); ;

                new InvoiceCalConfigDetailCriteriaDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete. Translation of all items finishes before DeleteMany is called, so a null
        /// entry ends the method before DeleteMany is reached.
        /// </summary>
        public void DeleteManyInvoiceCalConfigDetailCriteria(List<InvoiceCalConfigDetailCriteriaSO> InvoiceCalConfigDetailCriteria)
        {
            try
            {
                List<InvoiceCalConfigDetailCriteria> objBEList = new List<InvoiceCalConfigDetailCriteria>();
                foreach (InvoiceCalConfigDetailCriteriaSO objSO in InvoiceCalConfigDetailCriteria)
                {
                    InvoiceCalConfigDetailCriteria objBE = new InvoiceCalConfigDetailCriteria();
                    TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                new InvoiceCalConfigDetailCriteriaDataController().DeleteMany(objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 

        #region Search methods
        /// <summary>
        /// Runs a search described by a WCFSearchParameter and maps each matching entity to a
        /// service object. Here the list is created and returned inside the try block, which gives
        /// the same result as the other list methods.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteriaSO> InvoiceCalConfigDetailCriteriaSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InvoiceCalConfigDetailCriteriaSO> objSOList = new List<InvoiceCalConfigDetailCriteriaSO>();
                List<InvoiceCalConfigDetailCriteria> objBEList = new InvoiceCalConfigDetailCriteriaDataController().Search(parameter);
                foreach (InvoiceCalConfigDetailCriteria objBE in objBEList)
                {
                    InvoiceCalConfigDetailCriteriaSO objSO = new InvoiceCalConfigDetailCriteriaSO();
                    TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary" + " " + "InvoiceCalConfigDetailCriteriaService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region private methods

       

        /// <summary>
        /// Copies eleven properties one by one from entity to service object. It only sets
        /// properties on the object passed in, so the caller's instance is the one filled. A
        /// property added to either type must also be added here and in the reverse translator, or
        /// it is dropped.
        /// </summary>
        private void TranslateInvoiceCalConfigDetailCriteriaBusinessEntityToServiceObject(InvoiceCalConfigDetailCriteria _objBE, ref InvoiceCalConfigDetailCriteriaSO _objSO)
        {
            _objSO.RCount   = _objBE.RCount  ;
            _objSO.InvoiceCalConfigDetailCriteriaID   = _objBE.InvoiceCalConfigDetailCriteriaID  ;
            // This is the same key field that InvoiceCalConfigDetailService loads and saves its
            // records by.
            _objSO.InvoiceCalConfigDetailID   = _objBE.InvoiceCalConfigDetailID  ;
            // TableName, FieldName, WhereClause, UpdateField and UpdateValue are passed through
            // unchanged; this class does not inspect them.
            _objSO.TableName   = _objBE.TableName  ;
            _objSO.FieldName   = _objBE.FieldName  ;
            _objSO.WhereClause   = _objBE.WhereClause  ;
            _objSO.LocationID   = _objBE.LocationID  ;
            _objSO.UpdateField   = _objBE.UpdateField  ;
            _objSO.UpdateValue   = _objBE.UpdateValue  ;
            _objSO.CreatedBy   = _objBE.CreatedBy  ;
            _objSO.CreatedOn   = _objBE.CreatedOn  ;

        }
        /// <summary>
        /// Reverse of the entity-to-service translator, used by every insert, update and delete
        /// method. It copies the same eleven properties, including RCount and the created fields,
        /// exactly as the caller supplied them.
        /// </summary>
        private void TranslateInvoiceCalConfigDetailCriteriaServiceObjectToBusinessEntity(InvoiceCalConfigDetailCriteriaSO _objSO, ref InvoiceCalConfigDetailCriteria _objBE)
        {
            _objBE.RCount   = _objSO.RCount  ;
            _objBE.InvoiceCalConfigDetailCriteriaID   = _objSO.InvoiceCalConfigDetailCriteriaID  ;
            _objBE.InvoiceCalConfigDetailID   = _objSO.InvoiceCalConfigDetailID  ;
            _objBE.TableName   = _objSO.TableName  ;
            _objBE.FieldName   = _objSO.FieldName  ;
            _objBE.WhereClause   = _objSO.WhereClause  ;
            _objBE.LocationID   = _objSO.LocationID  ;
            _objBE.UpdateField   = _objSO.UpdateField  ;
            _objBE.UpdateValue   = _objSO.UpdateValue  ;
            // CreatedBy and CreatedOn go out as the caller set them; after a single insert they
            // are overwritten on the caller's object with the values from the inserted entity.
            _objBE.CreatedBy   = _objSO.CreatedBy  ;
            _objBE.CreatedOn   = _objSO.CreatedOn  ;
        }
        #endregion

    }
}
