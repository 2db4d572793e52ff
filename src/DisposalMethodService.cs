using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data.SqlTypes;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless WCF-facing service for DisposalMethod records. It uses the same pattern as the
    /// data point assessment service. Each call creates its own DisposalMethodDataController, and
    /// each failure is logged and then rethrown. IDs here are Int32, not Int64.
    /// </summary>
    public class DisposalMethodService
    {
        #region Public methods 

        /// <summary>
        /// The GetDisposalMethodByDisposalMethodID method is used to select DisposalMethod and return 
        /// selected DisposalMethod as object of DisposalMethodSO
        /// </summary>
        /// <param name="id">Input parameter id of DisposalMethod</param>
        /// <returns>Output as Object of DisposalMethodSO</returns>
        public DisposalMethodSO GetDisposalMethodByDisposalMethodID(System.Int32 id)
        {

            // The object is created before the try, so this method returns a default object, never
            // null, when no row is found and GetOne returns null.
            DisposalMethodSO _DisposalMethodSO = new DisposalMethodSO();
            try
            {
                DisposalMethodDataController _DisposalMethodDataController = new DisposalMethodDataController();

                // Call GetOne method to get one DisposalMethod from database and assign value to DisposalMethod business entity
                DisposalMethod _DisposalMethodBusinessEntity = _DisposalMethodDataController.GetOne(id);

                // To convert business entity to service object 
                TranslateDisposalMethodBusinessEntityToServiceObject(_DisposalMethodBusinessEntity,
                    ref _DisposalMethodSO);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace. The exception is logged before it
                // leaves this method.
                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _DisposalMethodSO;
        }


        /// <summary>
        /// The GetManyDisposalMethod method is used to select DisposalMethod and return 
        /// selected DisposalMethods as list of DisposalMethodSO
        /// </summary>
        /// <param name="id">Input parameter list of ids of DisposalMethod</param>
        /// <returns>Output as List of DisposalMethodSO</returns>
        public List<DisposalMethodSO> GetManyDisposalMethod(List<System.Int32> id)
        {
            // The list starts empty and is returned unchanged when no IDs match.
            List<DisposalMethodSO> DisposalMethodSOlist = new List<DisposalMethodSO>();
            try
            {
                DisposalMethodDataController _DisposalMethodDataController = new DisposalMethodDataController();

                // Call GetMany method to get list of DisposalMethod from database and assign value to list of business entity of DisposalMethod
                List<DisposalMethod> _DisposalMethodListBusinessEntity = _DisposalMethodDataController.GetMany(id);

                // Loop through list of DisposalMethod business entity and create a new list of DisposalMethod service object
                foreach (DisposalMethod _DisposalMethodBusinessEntity in _DisposalMethodListBusinessEntity)
                {
                    DisposalMethodSO _DisposalMethodSO = new DisposalMethodSO();

                    // To convert business entity to service object 
                    TranslateDisposalMethodBusinessEntityToServiceObject(_DisposalMethodBusinessEntity,
                        ref _DisposalMethodSO);

                    // Add service object of DisposalMethod to list of DisposalMethod service object
                    DisposalMethodSOlist.Add(_DisposalMethodSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return DisposalMethodSOlist;
        }

        /// <summary>
        /// The GetAllDisposalMethod method is used to select all DisposalMethod and return 
        /// selected all DisposalMethods as list of DisposalMethodSO
        /// </summary>
        /// <returns>Output as List of DisposalMethodSO</returns>
        public List<DisposalMethodSO> GetAllDisposalMethod()
        {
            // The result is an empty list, not null, when there are no rows.
            List<DisposalMethodSO> DisposalMethodSOlist = new List<DisposalMethodSO>();
            try
            {
                DisposalMethodDataController _DisposalMethodDataController = new DisposalMethodDataController();

                // Call GetAll method to get list of DisposalMethod from database and assign value to list of business entity of DisposalMethod
                List<DisposalMethod> _DisposalMethodListBusinessEntity = _DisposalMethodDataController.GetAll();

                // Loop through list of DisposalMethod business entity and create a new list of DisposalMethod service object
                foreach (DisposalMethod _DisposalMethodBusinessEntity in _DisposalMethodListBusinessEntity)
                {
                    DisposalMethodSO _DisposalMethodSO = new DisposalMethodSO();

                    // To convert business entity to service object 
                    TranslateDisposalMethodBusinessEntityToServiceObject(_DisposalMethodBusinessEntity,
                        ref _DisposalMethodSO);

                    // Add service object of DisposalMethod to list of DisposalMethod service object
                    DisposalMethodSOlist.Add(_DisposalMethodSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return DisposalMethodSOlist;
        }

        /// <summary>
        /// The InsertDisposalMethod method is used to Insert DisposalMethod and return 
        /// DisposalMethod as object of DisposalMethodSO
        /// </summary>
        /// <param name="DisposalMethod">Input parameter object of DisposalMethodSO</param>
        /// <returns>Output as Object of DisposalMethodSO</returns>
        public DisposalMethodSO InsertDisposalMethod(DisposalMethodSO DisposalMethod)
        {

            try
            {
                // To convert service object to business entity 
                DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                // The caller's DisposalMethodSO is mutated and then returned, so the same
                // reference carries the new ID.
                TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethod,
                    ref _DisposalMethodBusinessEntity);

                // Insert DisposalMethod
                DisposalMethod DisposalMethodEntityNew = new DisposalMethodDataController().InsertOne(_DisposalMethodBusinessEntity);

                //To populate DisposalMethodSO from DisposalMethod
                DisposalMethod.CreatedBy = DisposalMethodEntityNew.CreatedBy;
                // Only CreatedBy, CreatedOn and DisposalMethodID are refreshed from the inserted
                // entity. Any other value the controller computes is not copied back.
                DisposalMethod.CreatedOn = DisposalMethodEntityNew.CreatedOn;
                DisposalMethod.DisposalMethodID = DisposalMethodEntityNew.DisposalMethodID;
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return DisposalMethodSO
            return DisposalMethod;
        }


        /// <summary>
        /// The InsertManyDisposalMethod method is used to Insert many DisposalMethod and return 
        /// many DisposalMethods as List of DisposalMethodSO
        /// </summary>
        /// <param name="DisposalMethod">Input parameter as List of DisposalMethod</param>
        /// <returns>Output as List of DisposalMethodSO</returns>
        public List<DisposalMethodSO> InsertManyDisposalMethod(List<DisposalMethodSO> DisposalMethod)
        {
            // The list is declared outside the try for the final return. Because failures rethrow,
            // a partial list is never returned.
            List<DisposalMethodSO> DisposalMethodsoList = new List<DisposalMethodSO>();

            try
            {


                List<DisposalMethod> _DisposalMethodbeList = new List<DisposalMethod>();


                // A null list throws NullReferenceException at this point, which is logged and
                // rethrown. An empty list still results in an InsertMany call with no items.
                foreach (DisposalMethodSO DisposalMethodso in DisposalMethod)
                {
                    // To convert service object to business entity 
                    DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                    TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethodso,
                        ref _DisposalMethodBusinessEntity);
                    _DisposalMethodbeList.Add(_DisposalMethodBusinessEntity);
                }

                // Insert DisposalMethod list
                List<DisposalMethod> DisposalMethodbeNewList = new DisposalMethodDataController().InsertMany(_DisposalMethodbeList);

                // The returned list is built from the controller's result, not from the input
                // objects. The inputs keep their original IDs, and the output's count and order
                // follow InsertMany.
                foreach (DisposalMethod _DisposalMethodEnti in DisposalMethodbeNewList)
                {

                    //To populate DisposalMethodSO from DisposalMethod
                    DisposalMethodSO _DisposalMethodso = new DisposalMethodSO();
                    TranslateDisposalMethodBusinessEntityToServiceObject(_DisposalMethodEnti, ref _DisposalMethodso);
                    DisposalMethodsoList.Add(_DisposalMethodso);
                }

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return DisposalMethodSO List
            return DisposalMethodsoList;
        }


        /// <summary>
        /// The UpdateDisposalMethod method is used to Update one DisposalMethod 
        /// </summary>
        /// <param name="DisposalMethod">Input parameter object of DisposalMethodSO</param>
        public void UpdateDisposalMethod(DisposalMethodSO DisposalMethod)
        {

            try
            {
                // To convert service object to business entity 
                DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethod,
                    ref _DisposalMethodBusinessEntity);

                // Update DisposalMethod
                DisposalMethod DisposalMethodentityUpdate = new DisposalMethodDataController().UpdateOne(_DisposalMethodBusinessEntity);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The UpdateManyDisposalMethod method is used to Update List of DisposalMethod 
        /// </summary>
        /// <param name="DisposalMethod">Input parameter as List of DisposalMethodSO</param>
        public void UpdateManyDisposalMethod(List<DisposalMethodSO> DisposalMethod)
        {

            try
            {
                List<DisposalMethod> _DisposalMethodbeList = new List<DisposalMethod>();

                foreach (DisposalMethodSO DisposalMethodso in DisposalMethod)
                {
                    // To convert service object to business entity 
                    DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                    TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethodso,
                        ref _DisposalMethodBusinessEntity);
                    _DisposalMethodbeList.Add(_DisposalMethodBusinessEntity);
                }

                // Update DisposalMethod
                new DisposalMethodDataController().UpdateMany(_DisposalMethodbeList);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DeleteDisposalMethod method is used to Delete one DisposalMethod 
        /// </summary>
        /// <param name="DisposalMethod">Input parameter object of DisposalMethodSO</param>
        public void DeleteDisposalMethod(DisposalMethodSO DisposalMethod)
        {

            try
            {
                // To convert service object to business entity 
                DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                // The full object is translated, so DeleteOne receives every supplied field, not
                // just DisposalMethodID.
                TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethod,
                    ref _DisposalMethodBusinessEntity);

                // Delete DisposalMethod
                new DisposalMethodDataController().DeleteOne(_DisposalMethodBusinessEntity);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DeleteManyDisposalMethod method is used to Delete List of DisposalMethod 
        /// </summary>
        /// <param name="DisposalMethod">Input parameter as List of DisposalMethodSO</param>
        public void DeleteManyDisposalMethod(List<DisposalMethodSO> DisposalMethod)
        {
            try
            {
                List<DisposalMethod> _DisposalMethodbeList = new List<DisposalMethod>();

                foreach (DisposalMethodSO DisposalMethodso in DisposalMethod)
                {
                    // To convert service object to business entity 
                    DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                    TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethodso,
                        ref _DisposalMethodBusinessEntity);
                    _DisposalMethodbeList.Add(_DisposalMethodBusinessEntity);
                }

                // Delete DisposalMethod
                new DisposalMethodDataController().DeleteMany(_DisposalMethodbeList);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DisposalMethodSearch method is used to search on all fields of DisposalMethod
        /// </summary>
        /// <param name="parameter">Input parameter parameter of WCFSearchParameter</param>
        /// <returns>Output is the list of DisposalMethod</returns>
        public List<DisposalMethodSO> DisposalMethodSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The return is inside the try, so any failure while mapping the results is logged
                // before the exception propagates.
                List<DisposalMethodSO> _DisposalMethodsoList = new List<DisposalMethodSO>();

                // To get list of DisposalMethod Entity 
                List<DisposalMethod> _DisposalMethodListBusinessEntity = new DisposalMethodDataController().Search(parameter);

                // To loop list of DisposalMethod Entity and add DisposalMethod to list of DisposalMethod service object
                foreach (DisposalMethod _DisposalMethodBE in _DisposalMethodListBusinessEntity)
                {
                    DisposalMethodSO _DisposalMethodSO = new DisposalMethodSO();

                    // To convert business entity to service object 
                    TranslateDisposalMethodBusinessEntityToServiceObject(_DisposalMethodBE, ref _DisposalMethodSO);

                    _DisposalMethodsoList.Add(_DisposalMethodSO);
                }

                return _DisposalMethodsoList;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DisposalMethodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// The ProcessManyDisposalMethodXML method is used to Process Many DisposalMethod
        /// </summary>
        /// <param name="items">Input parameter List of DisposalMethodSO</param>
        public List<DisposalMethodSO> ProcessManyDisposalMethodXML(List<DisposalMethodSO> items)
        {
            List<DisposalMethodSO> itemsso = new List<DisposalMethodSO>();
            try
            {

                List<DisposalMethod> itemsbe = new List<DisposalMethod>();


                // Null entries become default-valued entities, as they do in the other batch
                // methods. The outcome per item is decided entirely by
                // ProcessManyDisposalMethodXML.
                foreach (DisposalMethodSO DisposalMethodXMLso in items)
                {
                    // To convert service object to business entity 
                    DisposalMethod _DisposalMethodBusinessEntity = new DisposalMethod();
                    TranslateDisposalMethodServiceObjectToBusinessEntity(DisposalMethodXMLso,
                        ref _DisposalMethodBusinessEntity);
                    itemsbe.Add(_DisposalMethodBusinessEntity);
                }

                // Process DisposalMethod list
                List<DisposalMethod> DisposalMethodbeNewList = new DisposalMethodDataController().ProcessManyDisposalMethodXML(itemsbe);

                // The output mirrors the processed entities that come back, which need not match
                // the input in count.
                foreach (DisposalMethod be in DisposalMethodbeNewList)
                {

                    // To convert business entity to service object 
                    DisposalMethodSO DisposalMethodso = new DisposalMethodSO();
                    TranslateDisposalMethodBusinessEntityToServiceObject(be, ref DisposalMethodso);
                    itemsso.Add(DisposalMethodso);
                }
            }
            catch (Exception ex)
            {


                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;

            }
            return itemsso;
        }

        #endregion


        #region Private Methods 

        /// <summary>
        /// The TranslateDisposalMethodBusinessEntityToServiceObject method is used to convert DisposalMethod business entity to DisposalMethod service object
        /// </summary>
        /// <param name="DisposalMethod">Input parameter DisposalMethodBusinessEntity and DisposalMethodServiceObject</param>
        private void TranslateDisposalMethodBusinessEntityToServiceObject
             (DisposalMethod _objBE, ref DisposalMethodSO _objSO)
        {
            // If either argument is null, this method copies nothing. A null entity from GetOne
            // therefore yields a default DisposalMethodSO rather than null, so callers must
            // inspect DisposalMethodID.
            if (_objBE != null && _objSO != null)
            {
                // This field list must match TranslateDisposalMethodServiceObjectToBusinessEntity.
                // A property mapped in only one direction comes back as its default value after a
                // save-and-fetch round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.DisposalMethodID = _objBE.DisposalMethodID;
                _objSO.DisposalMethodCode = _objBE.DisposalMethodCode;
                _objSO.DisposalMethodDescription = _objBE.DisposalMethodDescription;
                _objSO.Active = _objBE.Active;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// The TranslateDisposalMethodServiceObjectToBusinessEntity method is used to convert DisposalMethod service object to DisposalMethod business entity
        /// </summary>
        /// <param name="DisposalMethod">Input parameter DisposalMethodBusinessEntity and DisposalMethodServiceObject</param>
        private void TranslateDisposalMethodServiceObjectToBusinessEntity
             (DisposalMethodSO _objSO, ref DisposalMethod _objBE)
        {
            // If either argument is null, this method copies nothing. A null element in an input
            // list is forwarded to the controller as a default-valued entity instead of raising an
            // error.
            if (_objBE != null && _objSO != null)
            {
                // Active, DivisionID, LocationID and the audit fields are all copied as the client
                // sent them. This layer does not override them.
                _objBE.RCount = _objSO.RCount;
                _objBE.DisposalMethodID = _objSO.DisposalMethodID;
                _objBE.DisposalMethodCode = _objSO.DisposalMethodCode;
                _objBE.DisposalMethodDescription = _objSO.DisposalMethodDescription;
                _objBE.Active = _objSO.Active;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
