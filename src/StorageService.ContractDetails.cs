/*
 * Exposes ContractDetail records through the StorageService partial class by converting between
 * ContractDetailSO service objects and ContractDetail business entities around calls to
 * ContractDetailDataController. Reads (one ID, a list of IDs, all rows, or a search) fetch
 * entities and map each one onto a fresh ContractDetailSO. Writes map every service object to an
 * entity before making a single controller call. Each public method builds its own controller and
 * keeps no state between calls. On any exception a method logs it through BVLogger and rethrows it
 * unchanged, so callers still see the original failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {

        #region "CRUD functionality"

        /// <summary>
        /// Function to Get an single of ContractDetail by ID
        /// </summary>
        /// <param name="id">The address which is holding the ID</param>  
        /// <returns>This function return single objects of ContractDetail</returns>
        /// 
        public ContractDetailSO GetContractDetailByID(int id)
        {
            // Created before the try and filled in place by the translator, so this same instance
            // is what the method returns on success.
            ContractDetailSO _contractDetailSO = new ContractDetailSO();

            try
            {
                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                // Whatever GetOne returns goes straight to the translator, which reads its
                // properties; if GetOne yields null, that read throws inside the try, and the
                // exception is logged and rethrown rather than an empty object being returned.
                ContractDetail _contractDetail = _contractDetailDataController.GetOne(id);

                // The translator never reassigns its ref argument, it only sets properties, so the
                // object created above is the one that gets populated.
                TranslateContractDetailBusinessEntityToServiceObject(_contractDetail, ref _contractDetailSO);


            }
            catch (Exception dalLayerEx)
            {
                // Logging comes before the rethrow so the failure is recorded at this layer; the
                // bare throw keeps the original exception type and stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;


            }

            // Reached only when the try completed, because every failure leaves through the
            // rethrow.
            return _contractDetailSO;


        }

        /// <summary>
        ///Function to Get Many ContractDetails by their IDs
        /// </summary>
        /// <param name="id">The address which is holding the IDs list</param>  
        /// <returns>This function return list of objects of ContractDetail</returns>
        public List<ContractDetailSO> GetManyContractDetail(List<int> id)
        {

            // The list starts empty, so when the controller finds nothing the caller gets an empty
            // list, not null.
            List<ContractDetailSO> _contractDetailList = new List<ContractDetailSO>();


            try
            {
                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                // The ID list is passed through unchanged; which IDs match and how duplicates or
                // unknown IDs are treated is up to GetMany, and the result has one element per
                // entity it returns, in its order.
                List<ContractDetail> _contractDetail = _contractDetailDataController.GetMany(id);

                foreach (ContractDetail contractDetail in _contractDetail)
                {
                    // A new service object per entity keeps the list elements independent; reusing
                    // one instance would leave every entry holding the last row's values.
                    ContractDetailSO _contractDetailSO = new ContractDetailSO();
                    TranslateContractDetailBusinessEntityToServiceObject(contractDetail, ref _contractDetailSO);

                    _contractDetailList.Add(_contractDetailSO);


                }


            }
            catch (Exception dalLayerEx)
            {
                // If any entity fails to translate, the partly built list is dropped and the
                // caller gets the exception, never a partial result.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;

            }

            return _contractDetailList;


        }

        /// <summary>
        /// Function to Get all the ContractDetails
        /// </summary>     
        /// <returns>This function return list of objects of ContractDetail</returns>
        public List<ContractDetailSO> GetAllContractDetail()
        {
            List<ContractDetailSO> _contractDetailList = new List<ContractDetailSO>();


            try
            {
                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                // GetAll takes no filter, so the size of the returned list depends only on what
                // the controller hands back.
                List<ContractDetail> _contractDetail = _contractDetailDataController.GetAll();

                foreach (ContractDetail contractDetail in _contractDetail)
                {
                    ContractDetailSO _contractDetailSO = new ContractDetailSO();
                    TranslateContractDetailBusinessEntityToServiceObject(contractDetail, ref _contractDetailSO);

                    _contractDetailList.Add(_contractDetailSO);
                }


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;



            }
            return _contractDetailList;


        }

        /// <summary>
        /// Function to Insert an single ContractDetail in the DataBase
        /// </summary>
        /// <param name="contractDetail">Full object of ContractDetailSO</param>         
        /// <returns>This function return  objects of ContractDetail</returns>
        public ContractDetailSO InsertContractDetail(ContractDetailSO contractDetail)
        {
            try
            {
                // The caller's service object is copied into a new entity, so the data layer
                // receives its own type rather than the object the caller holds.
                ContractDetail _contractDetail = new ContractDetail();
                TranslateContractDetailServiceObjectToBusinessEntity(contractDetail, ref _contractDetail);

                ContractDetailDataController _ContractDetailDataController = new ContractDetailDataController();
                // InsertOne returns an entity carrying the values set during the insert; only
                // three of them are copied back below.
                ContractDetail _ContractDetailDataControllerRef = _ContractDetailDataController.InsertOne(_contractDetail);

                // Only CreatedBy, CreatedOn and ContractDetailID are written onto the caller's
                // object, and other fields keep the caller's values. For example, if InsertOne
                // returns an entity with ContractDetailID 57, the caller's own instance now holds
                // 57.
                contractDetail.CreatedBy = _ContractDetailDataControllerRef.CreatedBy;
                contractDetail.CreatedOn = _ContractDetailDataControllerRef.CreatedOn;
                contractDetail.ContractDetailID = _ContractDetailDataControllerRef.ContractDetailID;


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

            // This is the same instance the caller passed in, not a copy.
            return contractDetail;
        }

        /// <summary>
        /// Function to Insert Many ContractDetails in the DataBase
        /// </summary>
        /// <param name="contractDetail">List of objects of ContractDetailSO</param>         
        /// <returns>This function return  list of objects of ContractDetail</returns>
        public List<ContractDetailSO> InsertManyContractDetail(List<ContractDetailSO> contractDetail)
        {

            // Unlike the single insert, the result is a new list of new service objects, and the
            // input objects do not receive the IDs or creation values set by the insert.
            List<ContractDetailSO> _ContractDetailList = new List<ContractDetailSO>();

            try
            {

                List<ContractDetail> _contractDetailList = new List<ContractDetail>();

                // Every item is translated before the data layer is called, so a null list or an
                // item that fails to translate throws before InsertMany is reached.
                foreach (ContractDetailSO _contractDetailSO in contractDetail)
                {

                    ContractDetail _contractDetail = new ContractDetail();
                    TranslateContractDetailServiceObjectToBusinessEntity(_contractDetailSO, ref _contractDetail);

                    _contractDetailList.Add(_contractDetail);
                }



                ContractDetailDataController _ContractDetailDataController = new ContractDetailDataController();
                // The whole batch goes to InsertMany in one call, and an empty input list is still
                // passed to it.
                List<ContractDetail> _ContractDetailDataControllerRef = _ContractDetailDataController.InsertMany(_contractDetailList);


                // The output is built from the list InsertMany returns, so its count and order
                // follow that list, not the input.
                foreach (ContractDetail _contractDetail in _ContractDetailDataControllerRef)
                {

                    ContractDetailSO _contractDetailSO = new ContractDetailSO();
                    TranslateContractDetailBusinessEntityToServiceObject(_contractDetail, ref _contractDetailSO);

                    _ContractDetailList.Add(_contractDetailSO);
                }

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

            return _ContractDetailList;
        }

        /// <summary>
        /// Function to update the ContractDetail in the DataBase
        /// </summary>
        /// <param name="contractDetail">Full object of ContractDetailSO</param>
        public void UpdateContractDetail(ContractDetailSO contractDetail)
        {
            try
            {

                ContractDetail _contractDetail = new ContractDetail();
                // Nothing is read back from UpdateOne, so values changed by the update do not
                // reach the caller's object.
                TranslateContractDetailServiceObjectToBusinessEntity(contractDetail, ref _contractDetail);

                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                _contractDetailDataController.UpdateOne(_contractDetail);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }

        /// <summary>
        /// Function to update the ContractDetail in the DataBase
        /// </summary>
        /// <param name="contractDetail">Full object of List ContractDetailSO</param>
        public void UpdateManyContractDetail(List<ContractDetailSO> contractDetail)
        {

            try
            {
                List<ContractDetail> _contractDetailList = new List<ContractDetail>();

                // All items are translated first and then sent in one UpdateMany call; a
                // translation failure on any item stops the method before the data layer sees any
                // of them.
                foreach (ContractDetailSO _contractDetailSO in contractDetail)
                {

                    ContractDetail _contractDetail = new ContractDetail();
                    TranslateContractDetailServiceObjectToBusinessEntity(_contractDetailSO, ref _contractDetail);

                    _contractDetailList.Add(_contractDetail);
                }


                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                _contractDetailDataController.UpdateMany(_contractDetailList);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

        }

        /// <summary>   
        /// Function to Delete an single ContractDetail in the DataBase
        /// </summary>
        /// <param name="contractDetail">Full object of ContractDetailSO</param>
        public void DeleteContractDetail(ContractDetailSO contractDetail)
        {
            try
            {
                ContractDetail _contractDetail = new ContractDetail();
                // The full entity is built, not just a key, so DeleteOne receives every field the
                // caller supplied.
                TranslateContractDetailServiceObjectToBusinessEntity(contractDetail, ref _contractDetail);

                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                _contractDetailDataController.DeleteOne(_contractDetail);


            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }

        /// <summary>
        /// Function to Delete an List of ContractDetail in the DataBase
        /// </summary>
        /// <param name="contractDetail">Full object of List ContractDetailSO</param>
        public void DeleteManyContractDetail(List<ContractDetailSO> contractDetail)
        {

            try
            {
                List<ContractDetail> _contractDetailList = new List<ContractDetail>();

                // As in the batch update, translation of the whole list finishes before DeleteMany
                // is called, and an empty list is still passed on.
                foreach (ContractDetailSO _contractDetailSO in contractDetail)
                {

                    ContractDetail _contractDetail = new ContractDetail();
                    TranslateContractDetailServiceObjectToBusinessEntity(_contractDetailSO, ref _contractDetail);

                    _contractDetailList.Add(_contractDetail);
                }


                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                _contractDetailDataController.DeleteMany(_contractDetailList);

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }



        #endregion

        #region Paging Search



        /// <summary>
        /// Function to Search for the ContractDetail 
        /// </summary>
        /// <param name="parameter">Full object of WCFSearchParameter</param>     
        public List<ContractDetailSO> ContractDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Here the list is built and returned inside the try; as in the other readers, an
                // exception skips the return and is logged and rethrown.
                List<ContractDetailSO> _ContractDetailList = new List<ContractDetailSO>();
                ContractDetailDataController _contractDetailDataController = new ContractDetailDataController();
                // The search parameter is passed through untouched; this method adds no filtering
                // of its own and translates every entity Search returns.
                List<ContractDetail> _contractDetailList = _contractDetailDataController.Search(parameter);

                foreach (ContractDetail _contractDetail in _contractDetailList)
                {
                    ContractDetailSO _contractDetailSO = new ContractDetailSO();
                    TranslateContractDetailBusinessEntityToServiceObject(_contractDetail, ref _contractDetailSO);

                    _ContractDetailList.Add(_contractDetailSO);
                }

                return _ContractDetailList;

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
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
        private void TranslateContractDetailBusinessEntityToServiceObject(ContractDetail _objBE, ref ContractDetailSO _objSO)
        {
            // Copies the listed properties, including RCount and the audit fields, from entity to
            // service object. A property added to both types reaches callers only if it is also
            // copied here.
            _objSO.RCount = _objBE.RCount;
            _objSO.ContractDetailID = _objBE.ContractDetailID;
            _objSO.ContractID = _objBE.ContractID;
            _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
            _objSO.CostItemUnitID = _objBE.CostItemUnitID;
            _objSO.CostCode = _objBE.CostCode;
            _objSO.CostDesc = _objBE.CostDesc;
            _objSO.CostAmount = _objBE.CostAmount;
            _objSO.ObjectVal = _objBE.ObjectVal;
            _objSO.ObjectType = _objBE.ObjectType;
            _objSO.ObjectKey = _objBE.ObjectKey;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.CostItemID = _objBE.CostItemID;
            _objSO.Discount = _objBE.Discount;
            _objSO.DiscountType = _objBE.DiscountType;
            _objSO.FlexItemNumber = _objBE.FlexItemNumber;
        }

        #endregion

    }

}
