/*
 * Exposes create, read, update, delete and search operations for contract invoice calculation
 * records. It translates between the service-layer ContractInvoiceCalculationSO and the data-layer
 * ContractInvoiceCalculation entity, and leaves storage to
 * ContractInvoiceCalculationDataController. Every public method builds a fresh data controller for
 * its one call, so the service keeps no state between calls and needs no particular call order.
 * Write methods translate each SO into a new entity before calling the controller, and read
 * methods translate each returned entity into a new SO. Each public method logs any exception
 * through BVLogger and rethrows it, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so the result of each method depends only on its arguments and on what the
    /// data controller returns.
    /// </summary>
    public class ContractInvoiceCalculationService
    {
        #region Public Members
        /// <summary>
        /// Function Returns One ContractInvoiceCalculation with passed as param ContractInvoiceCalculationID of ContractInvoiceCalculationSO object.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public ContractInvoiceCalculationSO GetContractInvoiceCalculationByContractInvoiceCalculationID(Int32 id)
        {
            // The SO is created before the lookup so that, if GetOne yields null, the null-guarded
            // translator copies nothing and the caller receives an SO with default field values
            // instead of null.
            ContractInvoiceCalculationSO objSO = new ContractInvoiceCalculationSO();
            try
            {
                // The id argument is passed straight to GetOne as the key, with no range check
                // here, so zero or negative values reach the controller unchanged.
                ContractInvoiceCalculation objBE = new ContractInvoiceCalculationDataController().GetOne(id);
                TranslateContractInvoiceCalculationBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // After logging, the bare throw rethrows the same exception object and keeps its
                // original stack trace; "throw ex" would reset that trace.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Returns Many ContractInvoiceCalculation with passed list of PrimaryKeys of ContractInvoiceCalculationSO object.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public List<ContractInvoiceCalculationSO> GetManyContractInvoiceCalculation(List<Int32> id)
        {
            // The list starts empty and is returned as built, so if GetMany returns no entities
            // the caller gets an empty list, not null.
            List<ContractInvoiceCalculationSO> objSO = new List<ContractInvoiceCalculationSO>();
            try
            {
                // The output order follows the entity list that GetMany returns, with one SO per
                // entity.
                List<ContractInvoiceCalculation> objBEList = new ContractInvoiceCalculationDataController().GetMany(id);
                foreach (ContractInvoiceCalculation objBE in objBEList)
                {
                    // A new SO is needed on each pass, because reusing one instance would fill the
                    // list with references to a single object holding the last row's values.
                    ContractInvoiceCalculationSO _SO = new ContractInvoiceCalculationSO();
                    TranslateContractInvoiceCalculationBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Returns All ContractInvoiceCalculation.
        /// </summary>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public List<ContractInvoiceCalculationSO> GetAllContractInvoiceCalculation()
        {
            List<ContractInvoiceCalculationSO> objSO = new List<ContractInvoiceCalculationSO>();
            try
            {
                // Returns every entity GetAll yields, translated one SO each, so the work grows
                // with the number of stored rows.
                List<ContractInvoiceCalculation> objBEList = new ContractInvoiceCalculationDataController().GetAll();
                foreach (ContractInvoiceCalculation objBE in objBEList)
                {
                    ContractInvoiceCalculationSO _SO = new ContractInvoiceCalculationSO();
                    TranslateContractInvoiceCalculationBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Insert 1 Object of ContractInvoiceCalculation and Returns Inserted Object of ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public ContractInvoiceCalculationSO InsertContractInvoiceCalculation(ContractInvoiceCalculationSO ContractInvoiceCalculation)
        {
            try
            {
                // The entity is built from the caller's SO, copying all eight mapped fields,
                // including the ID and audit fields; which of them are stored is up to the
                // controller.
                ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(ContractInvoiceCalculation, ref objBE);
                ContractInvoiceCalculation returnObjBE = new ContractInvoiceCalculationDataController().InsertOne(objBE);
                // Only the creator, creation time and new ID are copied back from the inserted
                // entity into the caller's SO, and every other field keeps the value the caller
                // sent; if InsertOne returns null, this line throws and the exception is logged
                // and rethrown.
                ContractInvoiceCalculation.CreatedBy = returnObjBE.CreatedBy;
                ContractInvoiceCalculation.CreatedOn = returnObjBE.CreatedOn;
                ContractInvoiceCalculation.ContractInvoiceCalculationID = returnObjBE.ContractInvoiceCalculationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in, now updated in place, so the
            // caller's reference and the return value are one object.
            return ContractInvoiceCalculation;
        }
        /// <summary>
        /// Function Insert Many Object of ContractInvoiceCalculation and Returns Inserted Objects of ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public List<ContractInvoiceCalculationSO> InsertManyContractInvoiceCalculation(List<ContractInvoiceCalculationSO> ContractInvoiceCalculation)
        {
            // Holds new SOs built from the controller's returned entities, so the caller's input
            // objects are left unchanged, unlike the single insert.
            List<ContractInvoiceCalculationSO> InsertedItem = new List<ContractInvoiceCalculationSO>();
            try
            {
                List<ContractInvoiceCalculation> ContractInvoiceCalculationList = new List<ContractInvoiceCalculation>();
                // A null input list throws at this foreach and is logged and rethrown; an empty
                // list reaches InsertMany as an empty list.
                foreach (ContractInvoiceCalculationSO objSO in ContractInvoiceCalculation)
                {
                    ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                    TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceCalculationList.Add(objBE);
                }
                // All entities go to the controller in one call, and the returned list, not the
                // input, decides how many SOs come back and in what order.
                List<ContractInvoiceCalculation> ReturnContractInvoiceCalculationList = new ContractInvoiceCalculationDataController().InsertMany(ContractInvoiceCalculationList);
                foreach (ContractInvoiceCalculation returnObjBE in ReturnContractInvoiceCalculationList)
                {
                    ContractInvoiceCalculationSO objSO = new ContractInvoiceCalculationSO();
                    TranslateContractInvoiceCalculationBusinessEntityToServiceObject(returnObjBE, ref objSO);
                    InsertedItem.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InsertedItem;
        }
        /// <summary>
        /// Function updates one ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        public void UpdateContractInvoiceCalculation(ContractInvoiceCalculationSO ContractInvoiceCalculation)
        {
            try
            {
                ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                // Builds a full entity from the SO, so every mapped field sent to UpdateOne,
                // CreatedBy and CreatedOn included, carries the caller's values.
                TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(ContractInvoiceCalculation, ref objBE);
                new ContractInvoiceCalculationDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function updates Many ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        public void UpdateManyContractInvoiceCalculation(List<ContractInvoiceCalculationSO> ContractInvoiceCalculation)
        {
            try
            {
                List<ContractInvoiceCalculation> ContractInvoiceCalculationList = new List<ContractInvoiceCalculation>();
                // A null element becomes a default entity, because the guarded translator skips
                // it, and that default entity is still added to the batch.
                foreach (ContractInvoiceCalculationSO objSO in ContractInvoiceCalculation)
                {
                    ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                    TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceCalculationList.Add(objBE);
                }
                // The whole batch is handed over in one UpdateMany call, and only after every item
                // has been translated.
                new ContractInvoiceCalculationDataController().UpdateMany(ContractInvoiceCalculationList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Delete one ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        public void DeleteContractInvoiceCalculation(ContractInvoiceCalculationSO ContractInvoiceCalculation)
        {
            try
            {
                ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                // Delete sends a full entity built from the SO rather than a bare ID, so DeleteOne
                // receives every mapped field the caller set.
                TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(ContractInvoiceCalculation, ref objBE);
                new ContractInvoiceCalculationDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Delete Many ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        public void DeleteManyContractInvoiceCalculation(List<ContractInvoiceCalculationSO> ContractInvoiceCalculation)
        {
            try
            {
                List<ContractInvoiceCalculation> ContractInvoiceCalculationList = new List<ContractInvoiceCalculation>();
                foreach (ContractInvoiceCalculationSO objSO in ContractInvoiceCalculation)
                {
                    ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                    TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceCalculationList.Add(objBE);
                }
                // As with update, every SO is translated first and the complete list is passed to
                // DeleteMany in a single call.
                new ContractInvoiceCalculationDataController().DeleteMany(ContractInvoiceCalculationList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Returns Many ContractInvoiceCalculation in base of ContractInvoiceCalculationSO search Parameters.
        /// </summary>
        /// <param WCFSearchParameter="parameter"></param>
        /// <returns>List of ContractInvoiceCalculationSO</returns>
        public List<ContractInvoiceCalculationSO> ContractInvoiceCalculationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created and returned inside the try, so on failure the method leaves
                // only through the logged rethrow.
                List<ContractInvoiceCalculationSO> objSO = new List<ContractInvoiceCalculationSO>();
                // All filtering is done by the controller from the WCFSearchParameter, and this
                // method only translates the matches.
                List<ContractInvoiceCalculation> objBEList = new ContractInvoiceCalculationDataController().Search(parameter);
                foreach (ContractInvoiceCalculation objBE in objBEList)
                {
                    ContractInvoiceCalculationSO _SO = new ContractInvoiceCalculationSO();
                    TranslateContractInvoiceCalculationBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
                return objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Insert Many Object of ContractInvoiceCalculation and Returns Inserted Objects of ContractInvoiceCalculation.
        /// </summary>
        /// <param ContractInvoiceCalculationSO="ContractInvoiceCalculation"></param>
        /// <returns>ContractInvoiceCalculationSO</returns>
        public List<ContractInvoiceCalculationSO> InsertManyContractInvoiceCalculationXML(List<ContractInvoiceCalculationSO> ContractInvoiceCalculation)
        {
            List<ContractInvoiceCalculationSO> InsertedItem = new List<ContractInvoiceCalculationSO>();
            try
            {
                List<ContractInvoiceCalculation> ContractInvoiceCalculationList = new List<ContractInvoiceCalculation>();
                foreach (ContractInvoiceCalculationSO objSO in ContractInvoiceCalculation)
                {
                    ContractInvoiceCalculation objBE = new ContractInvoiceCalculation();
                    TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceCalculationList.Add(objBE);
                }
                // Follows the same flow as InsertManyContractInvoiceCalculation, except that it
                // calls the controller's InsertManyXML instead of InsertMany; the returned SOs are
                // again new instances built from the controller's result.
                List<ContractInvoiceCalculation> ReturnContractInvoiceCalculationList = new ContractInvoiceCalculationDataController().InsertManyXML(ContractInvoiceCalculationList);
                foreach (ContractInvoiceCalculation returnObjBE in ReturnContractInvoiceCalculationList)
                {
                    ContractInvoiceCalculationSO objSO = new ContractInvoiceCalculationSO();
                    TranslateContractInvoiceCalculationBusinessEntityToServiceObject(returnObjBE, ref objSO);
                    InsertedItem.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceCalculationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InsertedItem;
        }
        #endregion Public Members

        #region Private Members
        /// <summary>
        /// Internal function to tranlate object of ContractInvoiceCalculation from Business Entity Object to Service Objects object. 
        /// </summary>
        /// <param ContractInvoiceCalculation="_objBE"></param>
        /// <param ContractInvoiceCalculationSO="_objSO"></param>
        private void TranslateContractInvoiceCalculationBusinessEntityToServiceObject(ContractInvoiceCalculation _objBE, ref ContractInvoiceCalculationSO _objSO)
        {
            // With either argument null this method does nothing instead of throwing, which is why
            // a missing GetOne result comes back as a default SO.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ContractInvoiceCalculationID = _objBE.ContractInvoiceCalculationID;
                _objSO.ContractID = _objBE.ContractID;
                _objSO.WorkTypeID = _objBE.WorkTypeID;
                // Both translators map the same eight fields, so a round trip through both keeps
                // every value; a new field must be added to both, or it is silently lost in one
                // direction.
                _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
                _objSO.InvoiceCalcConfigDetailID = _objBE.InvoiceCalcConfigDetailID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
            }
        }
        /// <summary>
        /// Internal function to tranlate object of ContractInvoiceCalculation from Service Objects object to Business Entity Object. 
        /// </summary>
        /// <param ContractInvoiceCalculationSO="_objSO"></param>
        /// <param ContractInvoiceCalculation="_objBE"></param>
        private void TranslateContractInvoiceCalculationServiceObjectToBusinessEntity(ContractInvoiceCalculationSO _objSO, ref ContractInvoiceCalculation _objBE)
        {
            // Applies the same null guard: with a null SO the entity keeps its default values, and
            // the calling write method still sends that default entity to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ContractInvoiceCalculationID = _objSO.ContractInvoiceCalculationID;
                _objBE.ContractID = _objSO.ContractID;
                _objBE.WorkTypeID = _objSO.WorkTypeID;
                _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
                _objBE.InvoiceCalcConfigDetailID = _objSO.InvoiceCalcConfigDetailID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
            }
        }
        #endregion Private Members
    }
}
