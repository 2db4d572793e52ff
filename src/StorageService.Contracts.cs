/*
 * Exposes Contract records through the StorageService partial class, turning ContractSO service
 * objects into Contract business entities and back around calls to ContractDataController. Reads
 * (by ID, by a list of IDs, all rows, or search) map each returned entity onto a new ContractSO.
 * Inserts, updates and deletes translate the caller's objects first and then make one controller
 * call. The two translation methods copy the same properties in the same order, so a contract
 * read, changed and written back carries every one of them. Each public method creates its own
 * controller, keeps no state between calls, and logs then rethrows any exception.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.ServiceModel;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {

        #region "CRUD functionality"

        /// <summary>
        /// Function to Get an single of Contract by ID
        /// </summary>
        /// <param name="id">The address which is holding the ID</param>  
        /// <returns>This function return single objects of Contract</returns>
        /// 
        public ContractSO GetContractByID(int id)
        {
            // Created ahead of the try and filled in place; on success this instance is returned,
            // and on failure the rethrow means it never is.
            ContractSO _contractSO = new ContractSO();

            try
            {
                ContractDataController _contractDataController = new ContractDataController();
                // The entity from GetOne is read property by property by the translator; if GetOne
                // returns null, that read throws, and the exception is logged and rethrown instead
                // of a blank ContractSO being returned.
                Contract _contract = _contractDataController.GetOne(id);

                TranslateContractBusinessEntityToServiceObject(_contract, ref _contractSO);


            }
            catch (Exception dalLayerEx)
            {
                // BVLogger records the exception here, and the bare throw hands the same
                // exception, with its stack trace, on to the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;


            }

            return _contractSO;


        }

        /// <summary>
        ///Function to Get Many Contracts by their IDs
        /// </summary>
        /// <param name="id">The address which is holding the IDs list</param>  
        /// <returns>This function return list of objects of Contract</returns>
        public List<ContractSO> GetManyContract(List<int> id)
        {

            // An empty result from the controller leaves this list empty rather than null.
            List<ContractSO> _contractList = new List<ContractSO>();


            try
            {
                ContractDataController _contractDataController = new ContractDataController();
                // The ID list goes to GetMany as is; matching, ordering, duplicates and unknown
                // IDs are handled there, and this method keeps whatever list comes back, one
                // ContractSO per entity.
                List<Contract> _contract = _contractDataController.GetMany(id);

                foreach (Contract contract in _contract)
                {
                    // A separate ContractSO per entity keeps each list element independent of the
                    // others.
                    ContractSO _contractSO = new ContractSO();
                    TranslateContractBusinessEntityToServiceObject(contract, ref _contractSO);

                    _contractList.Add(_contractSO);


                }


            }
            catch (Exception dalLayerEx)
            {
                // A failure part-way through the loop discards the partly filled list; the caller
                // sees only the exception.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;

            }

            return _contractList;


        }

        /// <summary>
        /// Function to Get all the Contracts
        /// </summary>     
        /// <returns>This function return list of objects of Contract</returns>
        public List<ContractSO> GetAllContract()
        {
            List<ContractSO> _contractList = new List<ContractSO>();


            try
            {
                ContractDataController _contractDataController = new ContractDataController();
                // GetAll has no filter or limit here, so every contract the controller returns is
                // translated and kept in memory at once.
                List<Contract> _contract = _contractDataController.GetAll();

                foreach (Contract contract in _contract)
                {
                    ContractSO _contractSO = new ContractSO();
                    TranslateContractBusinessEntityToServiceObject(contract, ref _contractSO);

                    _contractList.Add(_contractSO);
                }


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;



            }
            return _contractList;


        }

        /// <summary>
        /// Function to Insert an single Contract in the DataBase
        /// </summary>
        /// <param name="Contract">Full object of ContractSO</param>         
        /// <returns>This function return  objects of Contract</returns>
        public ContractSO InsertContract(ContractSO Contract)
        {
            try
            {
                Contract _contract = new Contract();
                // The caller's ContractSO is copied into a new entity so the data layer works on
                // its own type.
                TranslateContractServiceObjectToBusinessEntity(Contract, ref _contract);

                ContractDataController _ContractDataController = new ContractDataController();
                // InsertOne returns an entity with the values set by the insert, from which three
                // are taken below.
                Contract _ContractDataControllerRef = _ContractDataController.InsertOne(_contract);

                // Only CreatedBy, CreatedOn and ContractID are copied onto the caller's object,
                // overwriting what the caller sent for them; for example, if InsertOne returns
                // ContractID 57, the caller's instance now holds 57 while all other fields stay as
                // sent.
                Contract.CreatedBy = _ContractDataControllerRef.CreatedBy;
                Contract.CreatedOn = _ContractDataControllerRef.CreatedOn;
                Contract.ContractID = _ContractDataControllerRef.ContractID;


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

            // The caller's own object is returned, so the caller and the result share one
            // instance.
            return Contract;
        }

        /// <summary>
        /// Function to Insert Many Contracts in the DataBase
        /// </summary>
        /// <param name="Contract">List of objects of ContractSO</param>         
        /// <returns>This function return  list of objects of Contract</returns>
        public List<ContractSO> InsertManyContract(List<ContractSO> Contract)
        {

            // The single insert updates its argument, but this method returns new ContractSO
            // objects built from InsertMany's result and leaves the input list unchanged.
            List<ContractSO> _ContractList = new List<ContractSO>();

            try
            {

                List<Contract> _contractList = new List<Contract>();

                // Every item is translated before InsertMany is called, so a null list or a
                // failing item throws before any contract is passed to the data layer.
                foreach (ContractSO _contractSO in Contract)
                {

                    Contract _contract = new Contract();
                    TranslateContractServiceObjectToBusinessEntity(_contractSO, ref _contract);

                    _contractList.Add(_contract);
                }



                ContractDataController _ContractDataController = new ContractDataController();
                // The whole batch goes in one InsertMany call, and an empty list is still passed
                // through.
                List<Contract> _ContractDataControllerRef = _ContractDataController.InsertMany(_contractList);


                // The result mirrors the list InsertMany returns, so its count and order follow
                // that list rather than the input.
                foreach (Contract _contract in _ContractDataControllerRef)
                {

                    ContractSO _contractSO = new ContractSO();
                    TranslateContractBusinessEntityToServiceObject(_contract, ref _contractSO);

                    _ContractList.Add(_contractSO);
                }

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

            return _ContractList;
        }

        /// <summary>
        /// Function to update the Contract in the DataBase
        /// </summary>
        /// <param name="contract">Full object of ContractSO</param>
        public void UpdateContract(ContractSO contract)
        {
            try
            {

                Contract _contract = new Contract();
                // ContractID and the other fields come from the caller's object; nothing is read
                // back from UpdateOne, so the caller's object is not refreshed.
                TranslateContractServiceObjectToBusinessEntity(contract, ref _contract);

                ContractDataController _contractDataController = new ContractDataController();
                _contractDataController.UpdateOne(_contract);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }

        /// <summary>
        /// Function to update the Contract in the DataBase
        /// </summary>
        /// <param name="contract">Full object of List ContractSO</param>
        public void UpdateManyContract(List<ContractSO> contract)
        {

            try
            {
                List<Contract> _contractList = new List<Contract>();

                // The whole list is translated before UpdateMany runs, so a bad item stops the
                // method before the data layer sees any contract.
                foreach (ContractSO _contractSO in contract)
                {

                    Contract _contract = new Contract();
                    TranslateContractServiceObjectToBusinessEntity(_contractSO, ref _contract);

                    _contractList.Add(_contract);
                }


                ContractDataController _contractDataController = new ContractDataController();
                // One call covers the batch; an empty list still reaches UpdateMany.
                _contractDataController.UpdateMany(_contractList);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

        }

        /// <summary>   
        /// Function to Delete an single Contract in the DataBase
        /// </summary>
        /// <param name="contract">Full object of ContractSO</param>
        public void DeleteContract(ContractSO contract)
        {
            try
            {
                Contract _contract = new Contract();
                // The full entity, not only its ContractID, is built and handed to DeleteOne.
                TranslateContractServiceObjectToBusinessEntity(contract, ref _contract);

                ContractDataController _contractDataController = new ContractDataController();
                _contractDataController.DeleteOne(_contract);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }

        /// <summary>
        /// Function to Delete an List of Contract in the DataBase
        /// </summary>
        /// <param name="contract">Full object of List ContractSO</param>
        public void DeleteManyContract(List<ContractSO> contract)
        {

            try
            {
                List<Contract> _contractList = new List<Contract>();

                // As with the batch update, translation finishes for every item before DeleteMany
                // is called once with the whole list.
                foreach (ContractSO _contractSO in contract)
                {

                    Contract _contract = new Contract();
                    TranslateContractServiceObjectToBusinessEntity(_contractSO, ref _contract);

                    _contractList.Add(_contract);
                }


                ContractDataController _contractDataController = new ContractDataController();
                _contractDataController.DeleteMany(_contractList);

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }



        #endregion

        #region Paging Search



        /// <summary>
        /// Function to Search for the Contract 
        /// </summary>
        /// <param name="parameter">Full object of WCFSearchParameter</param>     
        public List<ContractSO> ContractSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try; an exception skips the return and
                // goes through the log-and-rethrow path.
                List<ContractSO> _ContractList = new List<ContractSO>();
                ContractDataController _contractDataController = new ContractDataController();
                // The parameter is passed through untouched; this method applies no filtering of
                // its own and translates every contract Search returns.
                List<Contract> _contractList = _contractDataController.Search(parameter);

                foreach (Contract _contract in _contractList)
                {
                    // Each search hit gets its own ContractSO so the list entries do not share
                    // state.
                    ContractSO _contractSO = new ContractSO();
                    TranslateContractBusinessEntityToServiceObject(_contract, ref _contractSO);

                    _ContractList.Add(_contractSO);
                }

                return _ContractList;

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

        }



        #endregion

        #region "Translate methods"

        /// <summary>
        /// Function to Convert or transfer valuesfrom Business Entity to Service Object.
        /// </summary>
        /// <param name="_objBE">the address which is holds the value of Business Entity</param>
        /// <param name="_objSO">the address which is used to assign the Business Entity value to service object</param>
        private void TranslateContractBusinessEntityToServiceObject(Contract _objBE, ref ContractSO _objSO)
        {
            // Copies each Contract property, including RCount and the audit fields, onto the
            // service object in place; the ref parameter is never reassigned. A property added to
            // both types reaches callers only if it is also copied here and in the reverse
            // translator.
            _objSO.RCount = _objBE.RCount;
            _objSO.ContractID = _objBE.ContractID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ParentContractID = _objBE.ParentContractID;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.ClientAddressID = _objBE.ClientAddressID;
            _objSO.ContractNumber = _objBE.ContractNumber;
            _objSO.StartDate = _objBE.StartDate;
            _objSO.EndDate = _objBE.EndDate;
            _objSO.PaymentTerms = _objBE.PaymentTerms;
            _objSO.Description = _objBE.Description;
            _objSO.SalesContact = _objBE.SalesContact;
            _objSO.LabContact = _objBE.LabContact;
            _objSO.MinimumCharge = _objBE.MinimumCharge;
            _objSO.GST = _objBE.GST;
            _objSO.CurrencyID = _objBE.CurrencyID;
            _objSO.CurrencyType = _objBE.CurrencyType;
            _objSO.Flags = _objBE.Flags;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.TAT = _objBE.TAT;
            _objSO.InvoicePreRequisites = _objBE.InvoicePreRequisites;
            _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
            _objSO.ContractName = _objBE.ContractName;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.ClientName = _objBE.ClientName;
            _objSO.Discount = _objBE.Discount;
            _objSO.DiscountType = _objBE.DiscountType;
            _objSO.ClientAddress = _objBE.ClientAddress;
            _objSO.TaxRateCode = _objBE.TaxRateCode;
        }

        /// <summary>
        /// Function to convert the Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">the address which is holds the value of Service Object</param>
        /// <param name="_objBE">the address which is used to assign the service object value to Business Entity</param>
        private void TranslateContractServiceObjectToBusinessEntity(ContractSO _objSO, ref Contract _objBE)
        {
            // Mirrors the entity-to-service-object copy with the same properties in the same
            // order; a property added to only one of the two methods is lost on that path.
            _objBE.RCount = _objSO.RCount;
            // ContractID travels from the caller into the entity given to UpdateOne, DeleteOne and
            // their batch forms; after InsertContract, the value from InsertOne replaces it on the
            // caller's object.
            _objBE.ContractID = _objSO.ContractID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ParentContractID = _objSO.ParentContractID;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.ClientAddressID = _objSO.ClientAddressID;
            _objBE.ContractNumber = _objSO.ContractNumber;
            _objBE.StartDate = _objSO.StartDate;
            _objBE.EndDate = _objSO.EndDate;
            _objBE.PaymentTerms = _objSO.PaymentTerms;
            _objBE.Description = _objSO.Description;
            _objBE.SalesContact = _objSO.SalesContact;
            _objBE.LabContact = _objSO.LabContact;
            _objBE.MinimumCharge = _objSO.MinimumCharge;
            _objBE.GST = _objSO.GST;
            _objBE.CurrencyID = _objSO.CurrencyID;
            _objBE.CurrencyType = _objSO.CurrencyType;
            _objBE.Flags = _objSO.Flags;
            _objBE.Active = _objSO.Active;
            // CreatedBy and CreatedOn are passed down as the caller set them; after a single
            // insert, the values InsertOne returns replace them on the caller's object.
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.TAT = _objSO.TAT;
            _objBE.InvoicePreRequisites = _objSO.InvoicePreRequisites;
            _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
            _objBE.ContractName = _objSO.ContractName;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.ClientName = _objSO.ClientName;
            _objBE.Discount = _objSO.Discount;
            _objBE.DiscountType = _objSO.DiscountType;
            _objBE.ClientAddress = _objSO.ClientAddress;
            _objBE.TaxRateCode = _objSO.TaxRateCode;
        }
        #endregion

    }

}
