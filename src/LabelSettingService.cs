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
    /// Thin mapping layer between label setting transfer objects and the data controller. Every
    /// public method creates its own data controller, so no state is kept between calls.
    /// </summary>
    public class LabelSettingService
    {
        /// <summary>
        /// Get the data in the Database based on the ID Parameter
        /// </summary>
        /// <param name=”id”></param>
        /// <returns></returns>
        public LabelSettingSO GetLabelSettingByID(int id)
        {
            //Declaration of Service Object
            LabelSettingSO objectToReturn = new LabelSettingSO();

            // Every public method uses the same pattern: a failure is logged with a fixed class
            // tag and then rethrown, so callers still get the original exception.
            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                // Whatever GetOne returns is mapped field by field. A default service object is
                // returned only if the controller returns an entity with default values.
                DAL.BusinessEntities.LabelSetting labelSettingResult = dataController.GetOne(id);

                // The target was created above and is filled in place, so the caller never
                // receives a partly shared instance.
                TranslateLabelSettingBusinessEntityToServiceObject(labelSettingResult, ref objectToReturn);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace. Using throw ex here would reset it
                // to this line.
                throw;
            }

            return objectToReturn;
        }

        /// <summary>
        /// Get the data in the Database based on the ID Parameter
        /// </summary>
        /// <param name=”id”></param>
        /// <returns></returns>
        public List<LabelSettingSO> GetManyLabelSetting(List<int> id)
        {
            //Declaration of List Object
            List<LabelSettingSO> ListToReturn = new List<LabelSettingSO>();

            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                // Results keep the order the data controller returns them in. This method does not
                // reorder them or remove duplicate ids.
                List<DAL.BusinessEntities.LabelSetting> labelSettingResults = dataController.GetMany(id);

                // Each entity gets a new service object, so no two entries in the returned list
                // share an instance.
                foreach (DAL.BusinessEntities.LabelSetting result in labelSettingResults)
                {
                    LabelSettingSO obj = new LabelSettingSO();
                    TranslateLabelSettingBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Get all the data in the Database
        /// </summary>
        /// <returns></returns>
        public List<LabelSettingSO> GetAllLabelSetting()
        {
            //Declaration of List Object
            List<LabelSettingSO> ListToReturn = new List<LabelSettingSO>();

            try
            {
                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                // An empty table gives an empty list, not null, because the list is created before
                // the try block.
                List<DAL.BusinessEntities.LabelSetting> labelSettingResults = dataController.GetAll();

                foreach (DAL.BusinessEntities.LabelSetting result in labelSettingResults)
                {
                    LabelSettingSO obj = new LabelSettingSO();
                    TranslateLabelSettingBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Get the Data in the Database using the following IDs
        /// </summary>
        /// <param name="iDs"></param>
        /// <returns></returns>
        public List<LabelSettingSO> GetManyLabelSettingByCustomIDs(List<int> iDs, string fieldName, int? locationID = null, int? workTypeID = null, bool? isActive = null, int? flags = null)
        {
            // Stays empty when fieldName matches neither supported field, so an unknown field name
            // returns nothing instead of throwing.
            List<LabelSettingSO> objectToReturn = new List<LabelSettingSO>();

            try
            {
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                var result = new List<DAL.BusinessEntities.LabelSetting>();

                // fieldName is compared case-insensitively with the enum member name, so
                // "labeltypeid" and "LabelTypeID" both select this branch. A null fieldName throws
                // here, and that exception is logged and rethrown.
                if (fieldName.Equals(DAL.BusinessLogic.LabelSettingGetMany.LabelTypeID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // The ids are packed into an XML string under the LabelSetting element with a
                    // LabelTypeID child. The data controller receives this string, not the raw
                    // list.
                    var labelTypeIDs = HelperMethods.XMLStringBuilder("LabelSetting", "LabelTypeID", iDs);
                    // The optional location, work type, active and flags filters are passed
                    // through unchanged, and null means the caller did not supply that filter.
                    result = dataController.GetManyLabelSettingByCustomIDs(labelTypeIDs, DAL.BusinessLogic.LabelSettingGetMany.LabelTypeID, locationID, workTypeID, isActive, flags);
                }
                else if (fieldName.Equals(DAL.BusinessLogic.LabelSettingGetMany.LabelSettingID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Same packing as the branch above, but the child element is LabelSettingID so
                    // the ids are matched against setting ids.
                    var labelSettingIDs = HelperMethods.XMLStringBuilder("LabelSetting", "LabelSettingID", iDs);
                    result = dataController.GetManyLabelSettingByCustomIDs(labelSettingIDs, DAL.BusinessLogic.LabelSettingGetMany.LabelSettingID, locationID, workTypeID, isActive, flags);
                }

                // Runs over an empty list when no branch matched, leaving the result empty.
                foreach (DAL.BusinessEntities.LabelSetting element in result)
                {
                    LabelSettingSO SO = new LabelSettingSO();
                    TranslateLabelSettingBusinessEntityToServiceObject(element, ref SO);
                    objectToReturn.Add(SO);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objectToReturn;
        }

        /// <summary>
        /// Insert the data in the Database (single)
        /// </summary>
        /// <param name=”LabelSetting LabelSetting”></param>
        /// <returns></returns>
        public LabelSettingSO InsertLabelSetting(LabelSettingSO LabelSetting)
        {
            // The caller's object is updated and returned as the same instance, not as a copy.
            try
            {
                //Create Business Entity
                DAL.BusinessEntities.LabelSetting LabelSettingBE = new DAL.BusinessEntities.LabelSetting();

                //Translate values of Service Object class to a business entity
                TranslateLabelSettingServiceObjectToBusinessEntity(LabelSetting, ref LabelSettingBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                //Pass the business entity to the Inserting Method of Data Controller
                DAL.BusinessEntities.LabelSetting LabelSettingResult = dataController.InsertOne(LabelSettingBE);

                //Pass value to the Service Object
                LabelSetting.CreatedBy = LabelSettingResult.CreatedBy;
                // Only CreatedBy, CreatedOn and the new id are copied back from the inserted
                // entity. Any other value the database sets on insert does not reach the caller.
                LabelSetting.CreatedOn = LabelSettingResult.CreatedOn;
                // The id assigned on insert is what later update and delete calls need, so callers
                // should keep the returned object.
                LabelSetting.LabelSettingID = LabelSettingResult.LabelSettingID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            //return the service object response
            return LabelSetting;
        }

        /// <summary>
        /// Insert the data in the Database (multiple)
        /// </summary>
        /// <param name=”List<LabelSetting> LabelSetting”></param>
        /// <returns></returns>
        public List<LabelSettingSO> InsertManyLabelSetting(List<LabelSettingSO> LabelSetting)
        {
            //Return Object
            List<LabelSettingSO> ListToReturn = new List<LabelSettingSO>();

            // Every entity is translated before the insert starts, so a failure during translation
            // inserts nothing.
            try
            {
                //Create Business Entity Collection
                List<DAL.BusinessEntities.LabelSetting> LabelSettingBE = new List<DAL.BusinessEntities.LabelSetting>();

                // A null list throws here, and the exception is logged and rethrown.
                foreach (LabelSettingSO obj in LabelSetting)
                {
                    DAL.BusinessEntities.LabelSetting Result = new DAL.BusinessEntities.LabelSetting();

                    //Move the value from the Service Object to Business Entity
                    TranslateLabelSettingServiceObjectToBusinessEntity(obj, ref Result);
                    //Add the result in the business entity collection
                    LabelSettingBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                //Insert the Business Entity Collection in the Database
                List<DAL.BusinessEntities.LabelSetting> resultSet = dataController.InsertMany(LabelSettingBE);

                // Unlike the single insert, the result is rebuilt entirely from what the
                // controller returns. Both lists follow the controller's order.
                foreach (DAL.BusinessEntities.LabelSetting result in resultSet)
                {
                    LabelSettingSO obj = new LabelSettingSO();
                    TranslateLabelSettingBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ListToReturn;
        }

        /// <summary>
        /// Update the data in the Database (single)
        /// </summary>
        /// <param name=”LabelSettingSO LabelSetting”></param>
        /// <returns></returns>
        public void UpdateLabelSetting(LabelSettingSO LabelSetting)
        {
            // Every field, including CreatedOn and CreatedBy, is copied from the caller's object.
            // The values sent are exactly what the caller holds.
            try
            {
                //Create Business Entity
                DAL.BusinessEntities.LabelSetting LabelSettingBE = new DAL.BusinessEntities.LabelSetting();
                //Move the Value from the Service Object to Business Entity
                TranslateLabelSettingServiceObjectToBusinessEntity(LabelSetting, ref LabelSettingBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                //update the data to the database
                bool dataResult = dataController.UpdateOne(LabelSettingBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update the data in the Database (multiple)
        /// </summary>
        /// <param name=”List<LabelSettingSO> LabelSettingSO”></param>
        /// <returns></returns>
        public void UpdateManyLabelSetting(List<LabelSettingSO> LabelSetting)
        {
            // All entities are built first and then handed over in one UpdateMany call.
            try
            {
                //Create Business Entity Collection
                List<DAL.BusinessEntities.LabelSetting> LabelSettingBE = new List<DAL.BusinessEntities.LabelSetting>();

                //Move the value from the Service Object to Business Entity
                foreach (LabelSettingSO obj in LabelSetting)
                {
                    DAL.BusinessEntities.LabelSetting Result = new DAL.BusinessEntities.LabelSetting();
                    TranslateLabelSettingServiceObjectToBusinessEntity(obj, ref Result);
                    LabelSettingBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();
                //Update the data in the database
                bool dataResult = dataController.UpdateMany(LabelSettingBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the Data in the Database  (single)
        /// </summary>
        /// <param name=”LabelSettingSO LabelSetting”></param>
        /// <returns></returns>
        public void DeleteLabelSetting(LabelSettingSO LabelSetting)
        {
            // The whole object is translated even though a delete is involved. What the controller
            // matches on is decided inside DeleteOne.
            try
            {
                //Create new Business Entity
                DAL.BusinessEntities.LabelSetting LabelSettingBE = new DAL.BusinessEntities.LabelSetting();

                //Move the value from the Service Object to Business Entity
                TranslateLabelSettingServiceObjectToBusinessEntity(LabelSetting, ref LabelSettingBE);

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                //Delete the data in the database
                bool dataResult = dataController.DeleteOne(LabelSettingBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the Data in the Database  (multiple)
        /// </summary>
        /// <param name=”List<LabelSettingSO> LabelSetting”></param>
        /// <returns></returns>
        public void DeleteManyLabelSetting(List<LabelSettingSO> LabelSetting)
        {
            // All entities are gathered first and then handed over in one DeleteMany call.
            try
            {
                //Create collection of Business Entity
                List<DAL.BusinessEntities.LabelSetting> LabelSettingBE = new List<DAL.BusinessEntities.LabelSetting>();

                //Move the value from the Service Object to Business Entity
                foreach (LabelSettingSO obj in LabelSetting)
                {
                    DAL.BusinessEntities.LabelSetting Result = new DAL.BusinessEntities.LabelSetting();
                    TranslateLabelSettingServiceObjectToBusinessEntity(obj, ref Result);
                    LabelSettingBE.Add(Result);
                }

                //Call Data Controller
                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();

                //Delete the data in the database
                bool dataResult = dataController.DeleteMany(LabelSettingBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translate values in Business Entity To Service Object
        /// </summary>
        /// <param name=”DAL.BusinessEntities.LabelSetting _objBE”></param>
        /// <param name=”ref LabelSettingSO _objSO”></param>
        private void TranslateLabelSettingBusinessEntityToServiceObject(DAL.BusinessEntities.LabelSetting _objBE, ref LabelSettingSO _objSO)
        {
            // Every field is copied one by one. A property added to the entity or the service
            // object must be added here and in the reverse method, or it will be silently dropped.
            _objSO.LabelSettingID = _objBE.LabelSettingID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.LabelTypeID = _objBE.LabelTypeID;
            _objSO.ReportTemplateID = _objBE.ReportTemplateID;
            _objSO.LabelSettingDescription = _objBE.LabelSettingDescription;
            _objSO.DefaulLabelQty = _objBE.DefaulLabelQty;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.Width = _objBE.Width;
            _objSO.Height = _objBE.Height;
        } // private void TranslateLabelSettingBusinessEntityToServiceObject(DAL.BusinessEntities.LabelSetting _objBE, ref LabelSettingSO _objSO)

        /// <summary>
        /// Translate values in Service Object To Business Entity
        /// </summary>
        /// <param name=”LabelSettingSO _objSO”></param>
        /// <param name=”ref DAL.BusinessEntities.LabelSetting _objBE”></param>
        private void TranslateLabelSettingServiceObjectToBusinessEntity(LabelSettingSO _objSO, ref DAL.BusinessEntities.LabelSetting _objBE)
        {
            // Mirrors the method above field for field. DefaulLabelQty is spelled as it stands on
            // both types.
            _objBE.LabelSettingID = _objSO.LabelSettingID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.WorkTypeID = _objSO.WorkTypeID;
            _objBE.LabelTypeID = _objSO.LabelTypeID;
            _objBE.ReportTemplateID = _objSO.ReportTemplateID;
            _objBE.LabelSettingDescription = _objSO.LabelSettingDescription;
            _objBE.DefaulLabelQty = _objSO.DefaulLabelQty;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.Width = _objSO.Width;
            _objBE.Height = _objSO.Height;
        } // private void TranslateLabelSettingServiceObjectToBusinessEntity(LabelSettingSO _objSO, ref DAL.BusinessEntities.LabelSetting _objBE)

        /// <summary>
        /// Get the data in the Database based on the locationID parameter. FallBackToGlobal param is optional.
        /// </summary>
        /// <param name=”locationID”></param>
        /// <param name="fallBackToGlobal"></param>
        /// <returns></returns>
        public List<LabelSettingSO> GetLabelSettingsByLocationID(int locationID, bool fallBackToGlobal = false)
        {
            // The data controller reads the search slots by position. Here SearchObjects[0] is
            // true and SearchInts[1] holds the location. The other eleven int slots, four string
            // slots and two date slots stay null.
            WCFSearchParameter parameters = new WCFSearchParameter();
            parameters.SearchObjects = new object[] { true };
            // The array must keep length 12 with the location in index 1. If the position moves,
            // the filter moves to a different column.
            parameters.SearchInts = new int?[12] { null, locationID, null, null, null, null, null, null, null, null, null, null };
            parameters.SearchStrings = new string[4];
            parameters.SearchDates = new DateTime?[2];
            var labelSettingSOs = LabelSettingSearch(parameters);

            // A null or empty result is what triggers the second search.
            if (labelSettingSOs == null || labelSettingSOs.Count == 0)
            {
                // Index 1 is set to 0 only when fallback is requested and locationID is not 99999.
                // Example: locationID 5 with fallback true searches location 5 first and then
                // location 0.
                if (fallBackToGlobal && locationID != 99999)
                {
                    // Only the int slots are replaced. The true object flag and the empty string
                    // and date slots from the first search are reused.
                    parameters.SearchInts = new int?[12] { null, 0, null, null, null, null, null, null, null, null, null, null };
                }

                // When the condition above is false, this repeats the search with unchanged
                // parameters.
                labelSettingSOs = LabelSettingSearch(parameters);
            }

            // May still be empty after both searches. The result is null only if the search
            // returns null.
            return labelSettingSOs;
        }

        /// <summary>
        /// Get the data in the Database 
        /// </summary>
        /// <param name=”Parameters”></param>
        /// <returns></returns>
        public List<LabelSettingSO> LabelSettingSearch(WCFSearchParameter parameter)
        {
            // The list is created inside the try block, so it is returned only when every result
            // has been mapped.
            try
            {
                List<LabelSettingSO> ListToReturn = new List<LabelSettingSO>();

                DAL.BusinessLogic.LabelSettingDataController dataController = new DAL.BusinessLogic.LabelSettingDataController();
                // The controller decides how each slot of the parameter is read. This method
                // passes it through unchanged.
                List<DAL.BusinessEntities.LabelSetting> labelSettingResults = dataController.Search(parameter);

                foreach (DAL.BusinessEntities.LabelSetting result in labelSettingResults)
                {
                    LabelSettingSO obj = new LabelSettingSO();
                    TranslateLabelSettingBusinessEntityToServiceObject(result, ref obj);
                    ListToReturn.Add(obj);
                }

                return ListToReturn;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary LabelSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } // public List<LabelSettingSO> LabelSettingSearch(WCFSearchParameter parameter)
    }
}
