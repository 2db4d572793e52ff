/*
 * Provides create, read, update, delete, search and per-contract lookup for contract invoice group
 * records. It maps between ContractInvoiceGroupsSO and the ContractInvoiceGroups entity and leaves
 * storage to ContractInvoiceGroupsDataController. Each public method creates a new controller for
 * its single call, so no state is shared and the methods may be called in any order. Writes
 * translate the SO into a new entity first, reads translate each returned entity into a new SO,
 * and any exception is logged through BVLogger and rethrown. Both mapping helpers read and write
 * their arguments with no null check, so a null entity or SO surfaces as an exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so one instance behaves the same whether it is reused or created for each
    /// call.
    /// </summary>
    public class ContractInvoiceGroupsService
    {
        #region Public Members
        /// <summary>
        /// Function Returns One ContractInvoiceGroups with passed as param ContractInvoiceGroupsID of ContractInvoiceGroupsSO object.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        /// <returns>ContractInvoiceGroupsSO</returns>
        public ContractInvoiceGroupsSO GetContractInvoiceGroupsByContractInvoiceGroupsID(Int32 id)
        {
            // Creating the SO first does not cover a null GetOne result here: the unguarded
            // translator then reads from the null entity and throws, and that exception is logged
            // and rethrown.
            ContractInvoiceGroupsSO objSO = new ContractInvoiceGroupsSO();
            try
            {
                // The id argument is passed unchecked to GetOne as the key.
                ContractInvoiceGroups objBE = new ContractInvoiceGroupsDataController().GetOne(id);
                TranslateContractInvoiceGroupsBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Returns Many ContractInvoiceGroups with passed list of PrimaryKeys of ContractInvoiceGroupsSO object.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        /// <returns>ContractInvoiceGroupsSO</returns>
        public List<ContractInvoiceGroupsSO> GetManyContractInvoiceGroups(List<Int32> id)
        {
            // Returned as built, so if GetMany returns no entities the caller gets an empty list,
            // not null.
            List<ContractInvoiceGroupsSO> objSO = new List<ContractInvoiceGroupsSO>();
            try
            {
                List<ContractInvoiceGroups> objBEList = new ContractInvoiceGroupsDataController().GetMany(id);
                foreach (ContractInvoiceGroups objBE in objBEList)
                {
                    // A new SO per entity keeps each list entry a separate object holding its own
                    // row's values.
                    ContractInvoiceGroupsSO _SO = new ContractInvoiceGroupsSO();
                    TranslateContractInvoiceGroupsBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Returns All ContractInvoiceGroups.
        /// </summary>
        /// <returns>ContractInvoiceGroupsSO</returns>
        public List<ContractInvoiceGroupsSO> GetAllContractInvoiceGroups()
        {
            List<ContractInvoiceGroupsSO> objSO = new List<ContractInvoiceGroupsSO>();
            try
            {
                // Translates every entity GetAll returns, one SO each, so the work grows with the
                // number of stored groups.
                List<ContractInvoiceGroups> objBEList = new ContractInvoiceGroupsDataController().GetAll();
                foreach (ContractInvoiceGroups objBE in objBEList)
                {
                    ContractInvoiceGroupsSO _SO = new ContractInvoiceGroupsSO();
                    TranslateContractInvoiceGroupsBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Function Insert 1 Object of ContractInvoiceGroups and Returns Inserted Object of ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        /// <returns>ContractInvoiceGroupsSO</returns>
        public ContractInvoiceGroupsSO InsertContractInvoiceGroups(ContractInvoiceGroupsSO ContractInvoiceGroups)
        {
            try
            {
                ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                // Copies all seven mapped fields from the caller's SO into the new entity before
                // the insert.
                TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(ContractInvoiceGroups, ref objBE);
                ContractInvoiceGroups returnObjBE = new ContractInvoiceGroupsDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and the new ContractInvoiceGroupsID are copied back
                // into the caller's SO, while PurchaseOrderNo and the other fields keep the values
                // sent in; a null InsertOne result makes this line throw.
                ContractInvoiceGroups.CreatedBy = returnObjBE.CreatedBy;
                ContractInvoiceGroups.CreatedOn = returnObjBE.CreatedOn;
                ContractInvoiceGroups.ContractInvoiceGroupsID = returnObjBE.ContractInvoiceGroupsID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the caller's own SO instance, now updated in place.
            return ContractInvoiceGroups;
        }
        /// <summary>
        /// Function Insert Many Object of ContractInvoiceGroups and Returns Inserted Objects of ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        /// <returns>ContractInvoiceGroupsSO</returns>
        public List<ContractInvoiceGroupsSO> InsertManyContractInvoiceGroups(List<ContractInvoiceGroupsSO> ContractInvoiceGroups)
        {
            // Collects new SOs made from the controller's result list, so the caller's input
            // objects are not changed, unlike the single insert.
            List<ContractInvoiceGroupsSO> InsertedItem = new List<ContractInvoiceGroupsSO>();
            try
            {
                List<ContractInvoiceGroups> ContractInvoiceGroupsList = new List<ContractInvoiceGroups>();
                // A null element throws inside the translator before InsertMany is reached, so
                // none of the batch is sent to the controller.
                foreach (ContractInvoiceGroupsSO objSO in ContractInvoiceGroups)
                {
                    ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                    TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceGroupsList.Add(objBE);
                }
                // The returned list decides how many SOs come back and in what order.
                List<ContractInvoiceGroups> ReturnContractInvoiceGroupsList = new ContractInvoiceGroupsDataController().InsertMany(ContractInvoiceGroupsList);
                foreach (ContractInvoiceGroups returnObjBE in ReturnContractInvoiceGroupsList)
                {
                    ContractInvoiceGroupsSO objSO = new ContractInvoiceGroupsSO();
                    TranslateContractInvoiceGroupsBusinessEntityToServiceObject(returnObjBE, ref objSO);
                    InsertedItem.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return InsertedItem;
        }
        /// <summary>
        /// Function updates one ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        public void UpdateContractInvoiceGroups(ContractInvoiceGroupsSO ContractInvoiceGroups)
        {
            try
            {
                ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                // Every mapped field, including PurchaseOrderNo and the audit fields, is taken
                // from the caller's SO.
                TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(ContractInvoiceGroups, ref objBE);
                new ContractInvoiceGroupsDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function updates Many ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        public void UpdateManyContractInvoiceGroups(List<ContractInvoiceGroupsSO> ContractInvoiceGroups)
        {
            try
            {
                List<ContractInvoiceGroups> ContractInvoiceGroupsList = new List<ContractInvoiceGroups>();
                // All items are translated before UpdateMany runs, so one null element stops the
                // whole batch before anything is sent.
                foreach (ContractInvoiceGroupsSO objSO in ContractInvoiceGroups)
                {
                    ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                    TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceGroupsList.Add(objBE);
                }
                new ContractInvoiceGroupsDataController().UpdateMany(ContractInvoiceGroupsList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Delete one ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        public void DeleteContractInvoiceGroups(ContractInvoiceGroupsSO ContractInvoiceGroups)
        {
            try
            {
                ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                // Sends a full entity built from the SO to DeleteOne, not just its ID.
                TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(ContractInvoiceGroups, ref objBE);
                new ContractInvoiceGroupsDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Delete Many ContractInvoiceGroups.
        /// </summary>
        /// <param ContractInvoiceGroupsSO="ContractInvoiceGroups"></param>
        public void DeleteManyContractInvoiceGroups(List<ContractInvoiceGroupsSO> ContractInvoiceGroups)
        {
            try
            {
                List<ContractInvoiceGroups> ContractInvoiceGroupsList = new List<ContractInvoiceGroups>();
                foreach (ContractInvoiceGroupsSO objSO in ContractInvoiceGroups)
                {
                    ContractInvoiceGroups objBE = new ContractInvoiceGroups();
                    TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(objSO, ref objBE);
                    ContractInvoiceGroupsList.Add(objBE);
                }
                // Runs only after every SO has been translated, which means a null element aborts
                // the whole batch before anything is deleted.
                new ContractInvoiceGroupsDataController().DeleteMany(ContractInvoiceGroupsList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Function Returns Many ContractInvoiceGroups in base of ContractInvoiceGroupsSO search Parameters.
        /// </summary>
        /// <param WCFSearchParameter="parameter"></param>
        /// <returns>List of ContractInvoiceGroupsSO</returns>
        public List<ContractInvoiceGroupsSO> ContractInvoiceGroupsSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ContractInvoiceGroupsSO> objSO = new List<ContractInvoiceGroupsSO>();
                // Filtering is left entirely to the controller's Search, and this method only maps
                // the results.
                List<ContractInvoiceGroups> objBEList = new ContractInvoiceGroupsDataController().Search(parameter);
                foreach (ContractInvoiceGroups objBE in objBEList)
                {
                    ContractInvoiceGroupsSO _SO = new ContractInvoiceGroupsSO();
                    TranslateContractInvoiceGroupsBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
                // Returned from inside the try, so on failure the method exits through the logged
                // rethrow instead.
                return objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Function Returns Many ContractInvoiceGroups in base of Contract ID.
        /// </summary>
        /// <param name="contractID"></param>
        /// <returns>List of ContractInvoiceGroupsSO</returns>
        public List<ContractInvoiceGroupsSO> GetContractInvoiceGroupsByContractID(int contractID)
        {
            // If the controller finds no groups, this empty list is returned rather than null.
            List<ContractInvoiceGroupsSO> objSO = new List<ContractInvoiceGroupsSO>();
            try
            {
                // Selection by contract happens in the controller, and contractID is passed
                // through unchecked, including zero or negative values.
                List<ContractInvoiceGroups> objBEList = new ContractInvoiceGroupsDataController().GetContractInvoiceGroupsByContractID(contractID);
                foreach (ContractInvoiceGroups objBE in objBEList)
                {
                    ContractInvoiceGroupsSO _SO = new ContractInvoiceGroupsSO();
                    TranslateContractInvoiceGroupsBusinessEntityToServiceObject(objBE, ref _SO);
                    objSO.Add(_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractInvoiceGroupsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        #endregion Public Members

        #region Private Members
        /// <summary>
        /// Internal function to tranlate object of ContractInvoiceGroups from Business Entity Object to Service Objects object. 
        /// </summary>
        /// <param ContractInvoiceGroups="_objBE"></param>
        /// <param ContractInvoiceGroupsSO="_objSO"></param>
        private void TranslateContractInvoiceGroupsBusinessEntityToServiceObject(ContractInvoiceGroups _objBE, ref ContractInvoiceGroupsSO _objSO)
        {
            // With no null guard, a null entity or SO throws a NullReferenceException on this
            // first access, so every read path fails with an exception on a null entity.
            _objSO.RCount = _objBE.RCount;
            _objSO.ContractInvoiceGroupsID = _objBE.ContractInvoiceGroupsID;
            _objSO.ContractID = _objBE.ContractID;
            // Both helpers map the same seven fields, so a round trip keeps each value; a new
            // field must be added to both helpers, or one direction drops it.
            _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
            _objSO.PurchaseOrderNo = _objBE.PurchaseOrderNo;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
        }
        /// <summary>
        /// Internal function to tranlate object of ContractInvoiceGroups from Service Objects object to Business Entity Object. 
        /// </summary>
        /// <param ContractInvoiceGroupsSO="_objSO"></param>
        /// <param ContractInvoiceGroups="_objBE"></param>
        private void TranslateContractInvoiceGroupsServiceObjectToBusinessEntity(ContractInvoiceGroupsSO _objSO, ref ContractInvoiceGroups _objBE)
        {
            // Accesses its arguments without a guard, like the reverse mapping, so a null SO
            // throws here; this is how null items in write calls are stopped before the controller
            // is reached.
            _objBE.RCount = _objSO.RCount;
            _objBE.ContractInvoiceGroupsID = _objSO.ContractInvoiceGroupsID;
            _objBE.ContractID = _objSO.ContractID;
            _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
            _objBE.PurchaseOrderNo = _objSO.PurchaseOrderNo;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
        }
        #endregion Private Members
    }
}
