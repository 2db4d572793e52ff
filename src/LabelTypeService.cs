using Infragistics.Documents.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL;
using Infragistics.Documents.Excel.Serialization;
using Infragistics.Documents.Excel.Charts;
using BVUtilities;
using static BraveNor.Utilities.BVCommon;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Thin mapping layer between label type transfer objects and the data controller. Each method
    /// creates its own controller and keeps no state.
    /// </summary>
    public class LabelTypeService
    {

        /// <summary>
        /// Get the data in the Database based on the ID Parameter
        /// </summary>
        /// <param name=”id”></param>
        /// <returns></returns>
        public LabelTypeSO GetLabelTypeByID(int id)
        {
            //Declaration of Service Object
            LabelTypeSO objectToReturn = new LabelTypeSO();

            // On any failure the exception is logged with the LabelTypeService tag and then
            // rethrown with its original stack trace.
            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                // The result is mapped without a check. What GetOne returns for an unknown id
                // determines what the caller receives.
                DAL.BusinessEntities.LabelType labelTypeResult = dataController.GetOne(id);

                // Fills the object created above in place. The ref modifier does not replace the
                // instance.
                TranslateLabelTypeBusinessEntityToServiceObject(labelTypeResult, ref objectToReturn);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objectToReturn;
        }

        /// <summary>
        /// Get the data in the Database based on the ID Parameter
        /// </summary>
        /// <param name=”id”></param>
        /// <returns></returns>
        public List<LabelTypeSO> GetManyLabelType(List<int> id)
        {
            //Declaration of List Object
            List<LabelTypeSO> ListToReturn = new List<LabelTypeSO>();

            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                // The order and duplicates follow the controller's result. The requested id list
                // is not checked against what comes back.
                List<DAL.BusinessEntities.LabelType> labelTypeResults = dataController.GetMany(id);

                foreach (DAL.BusinessEntities.LabelType result in labelTypeResults)
                {
                    LabelTypeSO obj = new LabelTypeSO();
                    TranslateLabelTypeBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Get all the data in the Database
        /// </summary>
        /// <returns></returns>
        public List<LabelTypeSO> GetAllLabelType()
        {
            //Declaration of List Object
            List<LabelTypeSO> ListToReturn = new List<LabelTypeSO>();

            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                // The list is created before the try block, so an empty table gives an empty list.
                List<DAL.BusinessEntities.LabelType> labelTypeResults = dataController.GetAll();

                foreach (DAL.BusinessEntities.LabelType result in labelTypeResults)
                {
                    LabelTypeSO obj = new LabelTypeSO();
                    TranslateLabelTypeBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Insert the data in the Database (single)
        /// </summary>
        /// <param name=”LabelType LabelType”></param>
        /// <returns></returns>
        public LabelTypeSO InsertLabelType(LabelTypeSO LabelType)
        {
            // The caller's object is updated and returned as the same instance.
            try
            {
                //Create Business Entity
                DAL.BusinessEntities.LabelType LabelTypeBE = new DAL.BusinessEntities.LabelType();

                //Translate values of Service Object class to a business entity
                TranslateLabelTypeServiceObjectToBusinessEntity(LabelType, ref LabelTypeBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                //Pass the business entity to the Inserting Method of Data Controller
                DAL.BusinessEntities.LabelType LabelTypeResult = dataController.InsertOne(LabelTypeBE);

                //Pass value to the Service Object
                LabelType.CreatedBy = LabelTypeResult.CreatedBy;
                // Only CreatedBy, CreatedOn and the new id are copied back. Other values set by
                // the database on insert do not reach the caller.
                LabelType.CreatedOn = LabelTypeResult.CreatedOn;
                // The caller needs this id for later update and delete calls.
                LabelType.LabelTypeID = LabelTypeResult.LabelTypeID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            //return the service object response
            return LabelType;
        }

        /// <summary>
        /// Insert the data in the Database (multiple)
        /// </summary>
        /// <param name=”List<LabelType> LabelType”></param>
        /// <returns></returns>
        public List<LabelTypeSO> InsertManyLabelType(List<LabelTypeSO> LabelType)
        {
            //Return Object
            List<LabelTypeSO> ListToReturn = new List<LabelTypeSO>();

            // All entities are translated before InsertMany runs, so a translation failure inserts
            // nothing.
            try
            {
                //Create Business Entity Collection
                List<DAL.BusinessEntities.LabelType> LabelTypeBE = new List<DAL.BusinessEntities.LabelType>();

                // A null list throws here, and the exception is logged and rethrown.
                foreach (LabelTypeSO obj in LabelType)
                {
                    DAL.BusinessEntities.LabelType Result = new DAL.BusinessEntities.LabelType();

                    //Move the value from the Service Object to Business Entity
                    TranslateLabelTypeServiceObjectToBusinessEntity(obj, ref Result);
                    //Add the result in the business entity collection
                    LabelTypeBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                //Insert the Business Entity Collection in the Database
                List<DAL.BusinessEntities.LabelType> resultSet = dataController.InsertMany(LabelTypeBE);

                // The returned list is built from the controller's results, not from the caller's
                // objects.
                foreach (DAL.BusinessEntities.LabelType result in resultSet)
                {
                    LabelTypeSO obj = new LabelTypeSO();
                    TranslateLabelTypeBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Update the data in the Database (single)
        /// </summary>
        /// <param name=”LabelTypeSO LabelType”></param>
        /// <returns></returns>
        public void UpdateLabelType(LabelTypeSO LabelType)
        {
            // Every field, including the created values, is sent exactly as the caller holds it.
            try
            {
                //Create Business Entity
                DAL.BusinessEntities.LabelType LabelTypeBE = new DAL.BusinessEntities.LabelType();
                //Move the Value from the Service Object to Business Entity
                TranslateLabelTypeServiceObjectToBusinessEntity(LabelType, ref LabelTypeBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                //update the data to the database
                bool dataResult = dataController.UpdateOne(LabelTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update the data in the Database (multiple)
        /// </summary>
        /// <param name=”List<LabelTypeSO> LabelTypeSO”></param>
        /// <returns></returns>
        public void UpdateManyLabelType(List<LabelTypeSO> LabelType)
        {
            // All entities are built first and then passed in one UpdateMany call.
            try
            {
                //Create Business Entity Collection
                List<DAL.BusinessEntities.LabelType> LabelTypeBE = new List<DAL.BusinessEntities.LabelType>();

                //Move the value from the Service Object to Business Entity
                foreach (LabelTypeSO obj in LabelType)
                {
                    DAL.BusinessEntities.LabelType Result = new DAL.BusinessEntities.LabelType();
                    TranslateLabelTypeServiceObjectToBusinessEntity(obj, ref Result);
                    LabelTypeBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();
                //Update the data in the database
                bool dataResult = dataController.UpdateMany(LabelTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the Data in the Database  (single)
        /// </summary>
        /// <param name=”LabelTypeSO LabelType”></param>
        /// <returns></returns>
        public void DeleteLabelType(LabelTypeSO LabelType)
        {
            // The full object is translated. Which fields DeleteOne matches on is decided by the
            // controller.
            try
            {
                //Create new Business Entity
                DAL.BusinessEntities.LabelType LabelTypeBE = new DAL.BusinessEntities.LabelType();

                //Move the value from the Service Object to Business Entity
                TranslateLabelTypeServiceObjectToBusinessEntity(LabelType, ref LabelTypeBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                //Delete the data in the database
                bool dataResult = dataController.DeleteOne(LabelTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the Data in the Database  (multiple)
        /// </summary>
        /// <param name=”List<LabelTypeSO> LabelType”></param>
        /// <returns></returns>
        public void DeleteManyLabelType(List<LabelTypeSO> LabelType)
        {
            // All entities are gathered first and then passed in one DeleteMany call.
            try
            {
                //Create collection of Business Entity
                List<DAL.BusinessEntities.LabelType> LabelTypeBE = new List<DAL.BusinessEntities.LabelType>();

                //Move the value from the Service Object to Business Entity
                foreach (LabelTypeSO obj in LabelType)
                {
                    DAL.BusinessEntities.LabelType Result = new DAL.BusinessEntities.LabelType();
                    TranslateLabelTypeServiceObjectToBusinessEntity(obj, ref Result);
                    LabelTypeBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();

                //Delete the data in the database
                bool dataResult = dataController.DeleteMany(LabelTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get the data in the Database 
        /// </summary>
        /// <param name=”Parameters”></param>
        /// <returns></returns>
        public List<LabelTypeSO> LabelTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Created inside the try block, so a list is returned only when every result has
                // been mapped.
                List<LabelTypeSO> ListToReturn = new List<LabelTypeSO>();

                DAL.BusinessLogic.LabelTypeDataController dataController = new DAL.BusinessLogic.LabelTypeDataController();
                // The search parameter is passed through unchanged, and the controller decides how
                // its slots are read.
                List<DAL.BusinessEntities.LabelType> labelTypeResults = dataController.Search(parameter);

                foreach (DAL.BusinessEntities.LabelType result in labelTypeResults)
                {
                    LabelTypeSO obj = new LabelTypeSO();
                    TranslateLabelTypeBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }

                return ListToReturn;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } // public List<LabelTypeSO> LabelTypeSearch(WCFSearchParameter parameter)

        /// <summary>
        /// Translate values in Business Entity To Service Object
        /// </summary>
        /// <param name=”DAL.BusinessEntities.LabelType _objBE”></param>
        /// <param name=”ref LabelTypeSO _objSO”></param>
        private void TranslateLabelTypeBusinessEntityToServiceObject(DAL.BusinessEntities.LabelType _objBE, ref LabelTypeSO _objSO)
        {
            // Copies fields one by one. A new property must be added here and in the reverse
            // method, or it will be dropped.
            _objSO.LabelTypeID = _objBE.LabelTypeID;
            _objSO.LabelTypeName = _objBE.LabelTypeName;
            _objSO.LabelTypeDescription = _objBE.LabelTypeDescription;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        } // private void TranslateLabelTypeBusinessEntityToServiceObject(DAL.BusinessEntities.LabelType _objBE, ref LabelTypeSO _objSO)

        /// <summary>
        /// Translate values in Service Object To Business Entity
        /// </summary>
        /// <param name=”LabelTypeSO _objSO”></param>
        /// <param name=”ref DAL.BusinessEntities.LabelType _objBE”></param>
        private void TranslateLabelTypeServiceObjectToBusinessEntity(LabelTypeSO _objSO, ref DAL.BusinessEntities.LabelType _objBE)
        {
            // Mirrors the method above field for field, so the two methods must be kept in step.
            _objBE.LabelTypeID = _objSO.LabelTypeID;
            _objBE.LabelTypeName = _objSO.LabelTypeName;
            _objBE.LabelTypeDescription = _objSO.LabelTypeDescription;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        } // private void TranslateLabelTypeServiceObjectToBusinessEntity(LabelTypeSO _objSO, ref DAL.BusinessEntities.LabelType _objBE)
    }
}
