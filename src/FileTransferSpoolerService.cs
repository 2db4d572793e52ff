using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BVUtil = BraveNor.Utilities;
using BVDAL = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service layer for queued file transfers. Each public method copies between the service
    /// object and the business entity, and delegates storage to FileTransferSpoolerDataController.
    /// Every failure is logged here and then rethrown, so callers still see the original exception.
    /// </summary>
    public class FileTransferSpoolerService
    {
        #region Get Methods

        /// <summary>
        /// Retrieves a single FileTransferSpooler object
        /// </summary>
        /// <param name="id">The FileTransferSpooler ID</param>
        /// <returns>The FileTransferSpooler object</returns>
        public FileTransferSpoolerSO GetFileTransferSpoolerByID(System.Int32 id)
        {
            //Create an empty Service Obejct representation
            FileTransferSpoolerSO serviceObject = new FileTransferSpoolerSO();
            // The empty serviceObject is created before the try block. On failure nothing is
            // returned, because the exception is rethrown after logging.
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new FileTransferSpoolerDataController().GetOne(id);
                //Translate the business entity in the Service Object
                TranslateBusinessEntityToServiceObject(_objBE, ref serviceObject);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace. Using "throw ex" would reset it to
                // this line.
                throw;
            }
            return serviceObject;
        }

        /// <summary>
        /// Retrieves many FileTransferSpooler objects
        /// </summary>
        /// <param name="id">A list of FileTransferSpooler ids</param>
        /// <returns>A list of FileTransferSpooler objects</returns>
        public List<FileTransferSpoolerSO> GetManyFileTransferSpoolers(List<System.Int32> id)
        {
            //Create an empty Service Object collection
            List<FileTransferSpoolerSO> serviceCollection = new List<FileTransferSpoolerSO>();
            // A null id list is passed straight to GetMany. Any exception that causes is logged
            // and rethrown.
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> beCollection = new FileTransferSpoolerDataController().GetMany(id);
                // The count and order of the results follow what GetMany returns, not the id list.
                // Duplicate or unknown ids are handled by the controller. An empty id list still
                // calls the controller and returns an empty list.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE in beCollection)
                {
                    //Create an empty Service Obejct representation
                    FileTransferSpoolerSO serviceObject = new FileTransferSpoolerSO();
                    //Translate the business entity in the Service Object
                    TranslateBusinessEntityToServiceObject(_objBE, ref serviceObject);

                    //Add this object to the Service Object collection
                    serviceCollection.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceCollection;
        }

        /// <summary>
        /// Retrieve all the FileTransferSpooler objects
        /// </summary>
        /// <returns>All the FileTransferSpooler objects</returns>
        public List<FileTransferSpoolerSO> GetAllFileTransferSpoolers()
        {
            //Create an empty Service Object collection
            List<FileTransferSpoolerSO> serviceCollection = new List<FileTransferSpoolerSO>();
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> beCollection = new FileTransferSpoolerDataController().GetAll();
                // Every stored row is translated in a single pass, so memory grows with the size
                // of the table.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE in beCollection)
                {
                    //Create an empty Service Obejct representation
                    FileTransferSpoolerSO serviceObject = new FileTransferSpoolerSO();
                    //Translate the business entity in the Service Object
                    TranslateBusinessEntityToServiceObject(_objBE, ref serviceObject);

                    //Add this object to the Service Object collection
                    serviceCollection.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceCollection;
        }
        #endregion

        #region Insert Methods
        /// <summary>
        /// Insert a single FileTransferSpooler object
        /// </summary>
        /// <param name="stdSO">The FileTransferSpooler object to insert</param>
        /// <returns>The inserted FileTransferSpooler object</returns>
        public FileTransferSpoolerSO InsertFileTransferSpooler(FileTransferSpoolerSO stdSO)
        {
            try
            {
                //Translate this Service Object in the Business Entity
                BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                // Every field is copied, including the ID and the audit fields, so whatever the
                // caller supplies for CreatedOn or FileTransferSpoolerID is handed to InsertOne
                // unchanged.
                TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                //Make use of the business logic controller in order to insert the 
                // desired object
                _objBE = new FileTransferSpoolerDataController().InsertOne(_objBE);
                //Translate the result of the insertion in the Service Object
                //in order to return it to the presentation level 
                //with all other properties assigned
                TranslateBusinessEntityToServiceObject(_objBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Insert a list of FileTransferSpooler objects
        /// </summary>
        /// <param name="stdItems">The list of FileTransferSpooler objects to be saved</param>
        /// <returns>The list of saved FileTransferSpooler objects</returns>
        public List<FileTransferSpoolerSO> InsertManyFileTransferSpoolers(List<FileTransferSpoolerSO> stdItems)
        {
            //Create an empty list of Service Objects
            List<FileTransferSpoolerSO> myResult = new List<FileTransferSpoolerSO>();
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> businessList = new List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler>();
                // A null stdItems list makes the foreach throw before any insert is attempted. An
                // empty list still reaches InsertMany.
                foreach (FileTransferSpoolerSO stdSO in stdItems)
                {
                    //Create an empty business entity
                    BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                    //Translate the Service Object in the Business Entity
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to insert the collection
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> resultList = new FileTransferSpoolerDataController().InsertMany(businessList);
                //Translate the inserted objects (the result) in the Service Object in
                //order to return to the presentation level
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE in resultList)
                {
                    //Create an empty Service Object
                    FileTransferSpoolerSO stdSO = new FileTransferSpoolerSO();
                    //Translate the Business Entity in the Service Object
                    TranslateBusinessEntityToServiceObject(_objBE, ref stdSO);
                    //Add this to the result
                    myResult.Add(stdSO);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return myResult;
        }
        #endregion

        #region Update methods
        /// <summary>
        /// Update a single FileTransferSpooler object
        /// </summary>
        /// <param name="stdSO">The FileTransferSpooler object to be saved</param>
        public void UpdateFileTransferSpooler(FileTransferSpoolerSO stdSO)
        {
            try
            {
                //Translate the Service Object in the Business Entity
                BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                // Update is a full copy, not a partial one. Any field left at its default on stdSO
                // is sent to UpdateOne as that default, not as the stored value.
                TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                //Make use of the business logic in order to update the desired object
                new FileTransferSpoolerDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update a collection of FileTransferSpooler objects
        /// </summary>
        /// <param name="stdItems">The collection of FileTransferSpooler objects to be saved</param>
        public void UpdateManyFileTransferSpoolers(List<FileTransferSpoolerSO> stdItems)
        {
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> businessList = new List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler>();
                // The whole list is translated before UpdateMany runs. A translation failure
                // therefore stops the batch before any row is written.
                foreach (FileTransferSpoolerSO stdSO in stdItems)
                {
                    //Create an empty business entity
                    BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                    //Translate the Service Object in the Business Entity
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to Update the collection
                new FileTransferSpoolerDataController().UpdateMany(businessList);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Methodss
        /// <summary>
        /// Delete a single FileTransferSpooler object
        /// </summary>
        /// <param name="stdSO">The FileTransferSpooler object to be deleted</param>
        public void DeleteFileTransferSpooler(FileTransferSpoolerSO stdSO)
        {
            try
            {
                //Translate the Service Object in the Business Entity
                BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                // Delete builds a full entity from stdSO, even though the controller may only need
                // the key. Every field is therefore translated.
                TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                //Make use of the business logic in order to delete the desired object
                new FileTransferSpoolerDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete a collection of FileTransferSpooler objects
        /// </summary>
        /// <param name="stdItems">The collection of FileTransferSpooler objects to be deleted</param>
        public void DeleteManyFileTransferSpoolers(List<FileTransferSpoolerSO> stdItems)
        {
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> businessList = new List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler>();
                // As with update, all items are translated first, so a bad element aborts the
                // batch before DeleteMany is called.
                foreach (FileTransferSpoolerSO stdSO in stdItems)
                {
                    //Create an empty business entity
                    BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE = new BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler();
                    //Translate the Service Object in the Business Entity
                    TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to delete the collection
                new FileTransferSpoolerDataController().DeleteMany(businessList);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search method
        /// <summary>
        /// The search parameter goes to the controller unchanged. The results are translated in the
        /// order the controller returns them.
        /// </summary>
        public List<FileTransferSpoolerSO> FileTransferSpoolerSearch(WCFSearchParameter parameter)
        {
            //Create the empty list of services objects
            List<FileTransferSpoolerSO> myResult = new List<FileTransferSpoolerSO>();
            try
            {
                //Get the business entities list 
                List<BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler> businessList = new FileTransferSpoolerDataController().Search(parameter);
                //Translate each business entity in the service object
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE in businessList)
                {
                    //Create an empty service object
                    FileTransferSpoolerSO serviceObject = new FileTransferSpoolerSO();
                    //Translate the business entity into the service object
                    TranslateBusinessEntityToServiceObject(_objBE, ref serviceObject);

                    //Add this entity to the list
                    myResult.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                // Only this log message names the method. The other messages in this class name
                // only the class.
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FileTransferSpoolerService Class -> FileTransferSpoolerSearch() method."
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return myResult;
        }
        #endregion

        #region Translate Methods (BE <-> SO)
        /// <summary>
        /// Translate a FileTransferSpooler Business Entity in a FileTransferSpooler Service Object
        /// </summary>
        /// <param name="_objBE">The Business Entity</param>
        /// <param name="_objSO">The Service Object reference </param>
        private void TranslateBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE
            , ref FileTransferSpoolerSO _objSO)
        {

            // This method has no null check, unlike the FleetAsset version. If _objBE is null,
            // this first member read throws NullReferenceException, and the calling method's catch
            // block logs and rethrows it.
            _objSO.RCount = _objBE.RCount;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.Destination = _objBE.Destination;
            _objSO.DigitalCertificate = _objBE.DigitalCertificate;
            _objSO.FileTransferSpoolerID = _objBE.FileTransferSpoolerID;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.NoOfTry = _objBE.NoOfTry;
            _objSO.Password = _objBE.Password;
            _objSO.ResponseMessage = _objBE.ResponseMessage;
            _objSO.SentBy = _objBE.SentBy;
            _objSO.SentOn = _objBE.SentOn;
            _objSO.SentStatus = _objBE.SentStatus;
            _objSO.SourceFileName = _objBE.SourceFileName;
            _objSO.SourceFilePath = _objBE.SourceFilePath;
            _objSO.TransmissionTypeFlag = _objBE.TransmissionTypeFlag;
            _objSO.UserName = _objBE.UserName;
        }

        /// <summary>
        /// Translate a FileTransferSpooler Service Object in a FileTransferSpooler Business Entity
        /// </summary>
        /// <param name="_objSO">The service object</param>
        /// <param name="_objBE">The business entity</param>
        private void TranslateServiceObjectToBusinessEntity(FileTransferSpoolerSO _objSO
            , ref BraveNor.LIMS.DAL.BusinessEntities.FileTransferSpooler _objBE)
        {

            // There is no null check here either. A null _objSO throws on this first read, for
            // example when an insert or update list contains a null element.
            _objBE.RCount = _objSO.RCount;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.Destination = _objSO.Destination;
            _objBE.DigitalCertificate = _objSO.DigitalCertificate;
            _objBE.FileTransferSpoolerID = _objSO.FileTransferSpoolerID;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.NoOfTry = _objSO.NoOfTry;
            _objBE.Password = _objSO.Password;
            _objBE.ResponseMessage = _objSO.ResponseMessage;
            _objBE.SentBy = _objSO.SentBy;
            _objBE.SentOn = _objSO.SentOn;
            _objBE.SentStatus = _objSO.SentStatus;
            _objBE.SourceFileName = _objSO.SourceFileName;
            _objBE.SourceFilePath = _objSO.SourceFilePath;
            _objBE.TransmissionTypeFlag = _objSO.TransmissionTypeFlag;
            _objBE.UserName = _objSO.UserName;
        }
        #endregion
    }
}
