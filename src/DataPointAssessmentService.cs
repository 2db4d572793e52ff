using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless WCF-facing service for DataPointAssessment records. Every public method builds a
    /// new DataPointAssessmentDataController for each call, so no connection or cache is shared
    /// between calls. Each method copies fields between DataPointAssessmentSO and the
    /// DataPointAssessment business entity, and logs any exception before rethrowing it.
    /// </summary>
    public class DataPointAssessmentService
    {
        #region Public methods 

        /// <summary>
        /// The GetDataPointAssessmentByDataPointAssessmentID method is used to select DataPointAssessment and return 
        /// selected DataPointAssessment as object of DataPointAssessmentSO
        /// </summary>
        /// <param name="id">Input parameter id of DataPointAssessment</param>
        /// <returns>Output as Object of DataPointAssessmentSO</returns>
        public DataPointAssessmentSO GetDataPointAssessmentByDataPointAssessmentID(System.Int64 id)
        {

            // The object is created before the try, so the method returns a default object, never
            // null, if GetOne returns null.
            DataPointAssessmentSO _DataPointAssessmentSO = new DataPointAssessmentSO();
            try
            {
                // The controller is created inside the try so that construction failures are
                // logged too.
                DataPointAssessmentDataController _DataPointAssessmentDataController = new DataPointAssessmentDataController();

                // Call GetOne method to get one DataPointAssessment from database and assign value to DataPointAssessment business entity
                DataPointAssessment _DataPointAssessmentBusinessEntity = _DataPointAssessmentDataController.GetOne(id);

                // To convert business entity to service object 
                TranslateDataPointAssessmentBusinessEntityToServiceObject(_DataPointAssessmentBusinessEntity,
                    ref _DataPointAssessmentSO);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact. The
                // log call must come first, because the rethrow leaves this method.
                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _DataPointAssessmentSO;
        }


        /// <summary>
        /// The GetManyDataPointAssessment method is used to select DataPointAssessment and return 
        /// selected DataPointAssessments as list of DataPointAssessmentSO
        /// </summary>
        /// <param name="id">Input parameter list of ids of DataPointAssessment</param>
        /// <returns>Output as List of DataPointAssessmentSO</returns>
        public List<DataPointAssessmentSO> GetManyDataPointAssessment(List<System.Int64> id)
        {
            // The list starts empty and is returned as is when the controller finds no matches.
            List<DataPointAssessmentSO> DataPointAssessmentSOlist = new List<DataPointAssessmentSO>();
            try
            {
                DataPointAssessmentDataController _DataPointAssessmentDataController = new DataPointAssessmentDataController();

                // Call GetMany method to get list of DataPointAssessment from database and assign value to list of business entity of DataPointAssessment
                List<DataPointAssessment> _DataPointAssessmentListBusinessEntity = _DataPointAssessmentDataController.GetMany(id);

                // Loop through list of DataPointAssessment business entity and create a new list of DataPointAssessment service object
                foreach (DataPointAssessment _DataPointAssessmentBusinessEntity in _DataPointAssessmentListBusinessEntity)
                {
                    DataPointAssessmentSO _DataPointAssessmentSO = new DataPointAssessmentSO();

                    // To convert business entity to service object 
                    TranslateDataPointAssessmentBusinessEntityToServiceObject(_DataPointAssessmentBusinessEntity,
                        ref _DataPointAssessmentSO);

                    // Add service object of DataPointAssessment to list of DataPointAssessment service object
                    DataPointAssessmentSOlist.Add(_DataPointAssessmentSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return DataPointAssessmentSOlist;
        }

        /// <summary>
        /// The GetAllDataPointAssessment method is used to select all DataPointAssessment and return 
        /// selected all DataPointAssessments as list of DataPointAssessmentSO
        /// </summary>
        /// <returns>Output as List of DataPointAssessmentSO</returns>
        public List<DataPointAssessmentSO> GetAllDataPointAssessment()
        {
            // The list is empty, not null, when the table has no rows.
            List<DataPointAssessmentSO> DataPointAssessmentSOlist = new List<DataPointAssessmentSO>();
            try
            {
                DataPointAssessmentDataController _DataPointAssessmentDataController = new DataPointAssessmentDataController();

                // Call GetAll method to get list of DataPointAssessment from database and assign value to list of business entity of DataPointAssessment
                List<DataPointAssessment> _DataPointAssessmentListBusinessEntity = _DataPointAssessmentDataController.GetAll();

                // Loop through list of DataPointAssessment business entity and create a new list of DataPointAssessment service object
                foreach (DataPointAssessment _DataPointAssessmentBusinessEntity in _DataPointAssessmentListBusinessEntity)
                {
                    DataPointAssessmentSO _DataPointAssessmentSO = new DataPointAssessmentSO();

                    // To convert business entity to service object 
                    TranslateDataPointAssessmentBusinessEntityToServiceObject(_DataPointAssessmentBusinessEntity,
                        ref _DataPointAssessmentSO);

                    // Add service object of DataPointAssessment to list of DataPointAssessment service object
                    DataPointAssessmentSOlist.Add(_DataPointAssessmentSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return DataPointAssessmentSOlist;
        }

        /// <summary>
        /// The InsertDataPointAssessment method is used to Insert DataPointAssessment and return 
        /// DataPointAssessment as object of DataPointAssessmentSO
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter object of DataPointAssessmentSO</param>
        /// <returns>Output as Object of DataPointAssessmentSO</returns>
        public DataPointAssessmentSO InsertDataPointAssessment(DataPointAssessmentSO DataPointAssessment)
        {

            try
            {
                // To convert service object to business entity 
                DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                // The caller's DataPointAssessmentSO is both the input and the return value. It is
                // mutated in place, so the client's reference sees the new ID after this call.
                TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessment,
                    ref _DataPointAssessmentBusinessEntity);

                // Insert DataPointAssessment
                DataPointAssessment DataPointAssessmentEntityNew = new DataPointAssessmentDataController().InsertOne(_DataPointAssessmentBusinessEntity);

                //To populate DataPointAssessmentSO from DataPointAssessment
                DataPointAssessment.CreatedBy = DataPointAssessmentEntityNew.CreatedBy;
                // Only CreatedBy, CreatedOn and DataPointAssessmentID are copied back from the
                // inserted entity. Any other value the controller sets, such as LastUpdatedOn, is
                // not reflected in the returned object.
                DataPointAssessment.CreatedOn = DataPointAssessmentEntityNew.CreatedOn;
                DataPointAssessment.DataPointAssessmentID = DataPointAssessmentEntityNew.DataPointAssessmentID;
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return DataPointAssessmentSO
            return DataPointAssessment;
        }


        /// <summary>
        /// The InsertManyDataPointAssessment method is used to Insert many DataPointAssessment and return 
        /// many DataPointAssessments as List of DataPointAssessmentSO
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter as List of DataPointAssessment</param>
        /// <returns>Output as List of DataPointAssessmentSO</returns>
        public List<DataPointAssessmentSO> InsertManyDataPointAssessment(List<DataPointAssessmentSO> DataPointAssessment)
        {
            // The list is declared outside the try so it is in scope for the final return. On
            // failure the method rethrows, so it never returns a partial list.
            List<DataPointAssessmentSO> DataPointAssessmentsoList = new List<DataPointAssessmentSO>();

            try
            {


                List<DataPointAssessment> _DataPointAssessmentbeList = new List<DataPointAssessment>();


                // A null list throws NullReferenceException here. The exception is logged and
                // rethrown like any other failure. An empty list still reaches InsertMany with
                // zero items.
                foreach (DataPointAssessmentSO DataPointAssessmentso in DataPointAssessment)
                {
                    // To convert service object to business entity 
                    DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                    TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessmentso,
                        ref _DataPointAssessmentBusinessEntity);
                    _DataPointAssessmentbeList.Add(_DataPointAssessmentBusinessEntity);
                }

                // Insert DataPointAssessment list
                List<DataPointAssessment> DataPointAssessmentbeNewList = new DataPointAssessmentDataController().InsertMany(_DataPointAssessmentbeList);

                // The result list is rebuilt from the controller's returned entities, not from the
                // input objects. Its count and order follow InsertMany's result. The input objects
                // are left without their new IDs.
                foreach (DataPointAssessment _DataPointAssessmentEnti in DataPointAssessmentbeNewList)
                {

                    //To populate DataPointAssessmentSO from DataPointAssessment
                    DataPointAssessmentSO _DataPointAssessmentso = new DataPointAssessmentSO();
                    TranslateDataPointAssessmentBusinessEntityToServiceObject(_DataPointAssessmentEnti, ref _DataPointAssessmentso);
                    DataPointAssessmentsoList.Add(_DataPointAssessmentso);
                }

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Return DataPointAssessmentSO List
            return DataPointAssessmentsoList;
        }


        /// <summary>
        /// The UpdateDataPointAssessment method is used to Update one DataPointAssessment 
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter object of DataPointAssessmentSO</param>
        public void UpdateDataPointAssessment(DataPointAssessmentSO DataPointAssessment)
        {

            try
            {
                // To convert service object to business entity 
                DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessment,
                    ref _DataPointAssessmentBusinessEntity);

                // Update DataPointAssessment
                DataPointAssessment DataPointAssessmententityUpdate = new DataPointAssessmentDataController().UpdateOne(_DataPointAssessmentBusinessEntity);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The UpdateManyDataPointAssessment method is used to Update List of DataPointAssessment 
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter as List of DataPointAssessmentSO</param>
        public void UpdateManyDataPointAssessment(List<DataPointAssessmentSO> DataPointAssessment)
        {

            try
            {
                List<DataPointAssessment> _DataPointAssessmentbeList = new List<DataPointAssessment>();

                foreach (DataPointAssessmentSO DataPointAssessmentso in DataPointAssessment)
                {
                    // To convert service object to business entity 
                    DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                    TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessmentso,
                        ref _DataPointAssessmentBusinessEntity);
                    _DataPointAssessmentbeList.Add(_DataPointAssessmentBusinessEntity);
                }

                // Update DataPointAssessment
                new DataPointAssessmentDataController().UpdateMany(_DataPointAssessmentbeList);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DeleteDataPointAssessment method is used to Delete one DataPointAssessment 
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter object of DataPointAssessmentSO</param>
        public void DeleteDataPointAssessment(DataPointAssessmentSO DataPointAssessment)
        {

            try
            {
                // To convert service object to business entity 
                DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                // The whole object is translated, not just its ID. DeleteOne therefore receives
                // every field the client supplied.
                TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessment,
                    ref _DataPointAssessmentBusinessEntity);

                // Delete DataPointAssessment
                new DataPointAssessmentDataController().DeleteOne(_DataPointAssessmentBusinessEntity);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DeleteManyDataPointAssessment method is used to Delete List of DataPointAssessment 
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter as List of DataPointAssessmentSO</param>
        public void DeleteManyDataPointAssessment(List<DataPointAssessmentSO> DataPointAssessment)
        {
            try
            {
                List<DataPointAssessment> _DataPointAssessmentbeList = new List<DataPointAssessment>();

                foreach (DataPointAssessmentSO DataPointAssessmentso in DataPointAssessment)
                {
                    // To convert service object to business entity 
                    DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                    TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessmentso,
                        ref _DataPointAssessmentBusinessEntity);
                    _DataPointAssessmentbeList.Add(_DataPointAssessmentBusinessEntity);
                }

                // Delete DataPointAssessment
                new DataPointAssessmentDataController().DeleteMany(_DataPointAssessmentbeList);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// The DataPointAssessmentSearch method is used to search on all fields of DataPointAssessment
        /// </summary>
        /// <param name="parameter">Input parameter parameter of WCFSearchParameter</param>
        /// <returns>Output is the list of DataPointAssessment</returns>
        public List<DataPointAssessmentSO> DataPointAssessmentSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The return sits inside the try, so any failure while building the list is logged
                // before it is rethrown.
                List<DataPointAssessmentSO> _DataPointAssessmentsoList = new List<DataPointAssessmentSO>();

                // To get list of DataPointAssessment Entity 
                List<DataPointAssessment> _DataPointAssessmentListBusinessEntity = new DataPointAssessmentDataController().Search(parameter);

                // To loop list of DataPointAssessment Entity and add DataPointAssessment to list of DataPointAssessment service object
                foreach (DataPointAssessment _DataPointAssessmentBE in _DataPointAssessmentListBusinessEntity)
                {
                    DataPointAssessmentSO _DataPointAssessmentSO = new DataPointAssessmentSO();

                    // To convert business entity to service object 
                    TranslateDataPointAssessmentBusinessEntityToServiceObject(_DataPointAssessmentBE, ref _DataPointAssessmentSO);

                    _DataPointAssessmentsoList.Add(_DataPointAssessmentSO);
                }

                return _DataPointAssessmentsoList;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataPointAssessmentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// The ProcessManyDataPointAssessmentXML method is used to Process Many DataPointAssessment
        /// </summary>
        /// <param name="items">Input parameter List of DataPointAssessmentSO</param>
        public List<DataPointAssessmentSO> ProcessManyDataPointAssessmentXML(List<DataPointAssessmentSO> items)
        {
            List<DataPointAssessmentSO> itemsso = new List<DataPointAssessmentSO>();
            try
            {

                List<DataPointAssessment> itemsbe = new List<DataPointAssessment>();


                // Null entries become default-valued entities, as they do in the other batch
                // methods. The controller alone decides what to do with each item, and the output
                // reflects only what ProcessManyDataPointAssessmentXML returns.
                foreach (DataPointAssessmentSO DataPointAssessmentXMLso in items)
                {
                    // To convert service object to business entity 
                    DataPointAssessment _DataPointAssessmentBusinessEntity = new DataPointAssessment();
                    TranslateDataPointAssessmentServiceObjectToBusinessEntity(DataPointAssessmentXMLso,
                        ref _DataPointAssessmentBusinessEntity);
                    itemsbe.Add(_DataPointAssessmentBusinessEntity);
                }

                // Process DataPointAssessment list
                List<DataPointAssessment> DataPointAssessmentbeNewList = new DataPointAssessmentDataController().ProcessManyDataPointAssessmentXML(itemsbe);

                // The output is built from the processed entities. Its length can differ from the
                // input if the controller returns a different number of items.
                foreach (DataPointAssessment be in DataPointAssessmentbeNewList)
                {

                    // To convert business entity to service object 
                    DataPointAssessmentSO DataPointAssessmentso = new DataPointAssessmentSO();
                    TranslateDataPointAssessmentBusinessEntityToServiceObject(be, ref DataPointAssessmentso);
                    itemsso.Add(DataPointAssessmentso);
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
        /// The TranslateDataPointAssessmentBusinessEntityToServiceObject method is used to convert DataPointAssessment business entity to DataPointAssessment service object
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter DataPointAssessmentBusinessEntity and DataPointAssessmentServiceObject</param>
        private void TranslateDataPointAssessmentBusinessEntityToServiceObject
             (DataPointAssessment _objBE, ref DataPointAssessmentSO _objSO)
        {
            // If either argument is null, this method copies nothing and returns without error.
            // The Get methods therefore return a new, default-valued DataPointAssessmentSO instead
            // of null when the controller hands back a null entity. Callers must check the ID, not
            // test for null.
            if (_objBE != null && _objSO != null)
            {
                // The field list here must match
                // TranslateDataPointAssessmentServiceObjectToBusinessEntity exactly. A property
                // added in one direction only arrives at the other side as its default value and
                // is silently lost on a round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.DataPointAssessmentID = _objBE.DataPointAssessmentID;
                _objSO.ChartDataPointID = _objBE.ChartDataPointID;
                _objSO.ControlLimitSetID = _objBE.ControlLimitSetID;
                _objSO.Condition = _objBE.Condition;
                _objSO.RuleViolation = _objBE.RuleViolation;
                _objSO.ZoneTypeID = _objBE.ZoneTypeID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// The TranslateDataPointAssessmentServiceObjectToBusinessEntity method is used to convert DataPointAssessment service object to DataPointAssessment business entity
        /// </summary>
        /// <param name="DataPointAssessment">Input parameter DataPointAssessmentBusinessEntity and DataPointAssessmentServiceObject</param>
        private void TranslateDataPointAssessmentServiceObjectToBusinessEntity
             (DataPointAssessmentSO _objSO, ref DataPointAssessment _objBE)
        {
            // If either argument is null, this method copies nothing. A null element in an
            // incoming list therefore becomes a default-valued entity, not an error, and is still
            // passed to the controller.
            if (_objBE != null && _objSO != null)
            {
                // Every field is copied, including the audit fields CreatedOn, CreatedBy,
                // LastUpdatedOn and LastUpdatedBy and RCount. Whatever the client sends for them
                // reaches the controller unchanged.
                _objBE.RCount = _objSO.RCount;
                _objBE.DataPointAssessmentID = _objSO.DataPointAssessmentID;
                _objBE.ChartDataPointID = _objSO.ChartDataPointID;
                _objBE.ControlLimitSetID = _objSO.ControlLimitSetID;
                _objBE.Condition = _objSO.Condition;
                _objBE.RuleViolation = _objSO.RuleViolation;
                _objBE.ZoneTypeID = _objSO.ZoneTypeID;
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
