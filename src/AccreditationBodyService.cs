/*
 * Accreditation body records are moved between the data-layer entity and the service object, and
 * each read, write, search or batch request goes through a newly created
 * AccreditationBodyDataController. Every public method follows the same pattern. It translates
 * incoming service objects to entities field by field, makes one controller call, translates any
 * returned entities back, and on any exception logs it and rethrows it unchanged. The class holds
 * no state, so the calls need no particular order. The two private translators copy the same
 * fifteen properties, one in each direction, and do nothing when either argument is null.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class AccreditationBodyService
    {

        #region Service Methods

        /// <summary>
        /// Read Single Record To Database
        /// </summary>
        /// <param name="id">Value for Primary Key</param>
        /// <returns>AccreditationBodySO Object</returns>
        public AccreditationBodySO GetAccreditationBodyByAccreditationBodyID(int id)
        {
            // The result object is created before the lookup. If GetOne yields null, the
            // translation's null guard skips the copy and the caller receives an
            // AccreditationBodySO with default property values instead of null.
            AccreditationBodySO _objectSO = new AccreditationBodySO();
            try
            {
                AccreditationBodyDataController _objectDC = new AccreditationBodyDataController();
                AccreditationBody _objectBE = _objectDC.GetOne(id);
                TranslateAccreditationBodyBusinessEntityToServiceObject(_objectBE, ref _objectSO);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                // The bare throw rethrows the original exception with its stack trace intact. The
                // log entry is added, but the caller still sees the data-layer exception itself.
                throw;
            }

            return _objectSO;
        }

        /// <summary>
        /// Read Multiple Records To Database
        /// </summary>
        /// <param name="ids">Value for Primary Key</param>
        /// <returns>List of AccreditationBodySO Object</returns>
        public List<AccreditationBodySO> GetManyAccreditationBody(List<int> ids)
        {
            List<AccreditationBodySO> listObjectSO = new List<AccreditationBodySO>();
            try
            {
                // The ids are flattened into one comma-separated string, so [3, 7, 12] becomes
                // "3,7,12". An empty list gives an empty string and duplicates pass through as
                // they are. A null list makes String.Join throw, and that exception is logged and
                // rethrown.
                IEnumerable<AccreditationBody> _listObjectBE =
                    new AccreditationBodyDataController().GetMany(String.Join(",", ids));

                // Nothing here pairs results with the requested ids, so the output follows the
                // order and length of whatever the controller returns.
                foreach (var _objectBE in _listObjectBE)
                {
                    AccreditationBodySO _objectSO = new AccreditationBodySO();
                    TranslateAccreditationBodyBusinessEntityToServiceObject(_objectBE, ref _objectSO);
                    listObjectSO.Add(_objectSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

            return listObjectSO;
        }

        /// <summary>
        /// Read all Records To Database
        /// </summary>
        /// <returns>List of AccreditationBodySO Object</returns>
        public List<AccreditationBodySO> GetAllAccreditationBody()
        {
            List<AccreditationBodySO> listObjectSO = new List<AccreditationBodySO>();
            try
            {
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                IEnumerable<AccreditationBody> _listObjectBE = _operation.GetAll();
                // The foreach runs inside the try. An exception raised while the returned sequence
                // is enumerated is therefore logged the same way as one thrown by GetAll itself.
                foreach (var _objectBE in _listObjectBE)
                {
                    AccreditationBodySO _objectSO = new AccreditationBodySO();
                    TranslateAccreditationBodyBusinessEntityToServiceObject(_objectBE, ref _objectSO);
                    listObjectSO.Add(_objectSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

            return listObjectSO;
        }

        /// <summary>
        /// Write Single Record To Database
        /// </summary>
        /// <param name="AccreditationBody">AccreditationBodySO Object</param>
        /// <returns>AccreditationBodySO Object</returns>
        public AccreditationBodySO InsertAccreditationBody(AccreditationBodySO AccreditationBody)
        {
            try
            {
                // The whole service object is copied into a fresh entity, including CreatedOn,
                // CreatedBy and AccreditationBodyID, before the entity is handed to InsertOne.
                AccreditationBody _objectBE = new AccreditationBody();
                TranslateAccreditationBodyServiceObjectToBusinessEntity(AccreditationBody, ref _objectBE);
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                AccreditationBody _insertObjectBE = _operation.InsertOne(_objectBE);
                // Only these three values are copied back from the inserted entity, and they are
                // written onto the caller's own object. Any other value the returned entity
                // carries is not reflected in the result.
                AccreditationBody.CreatedBy = _insertObjectBE.CreatedBy;
                AccreditationBody.CreatedOn = _insertObjectBE.CreatedOn;
                AccreditationBody.AccreditationBodyID = _insertObjectBE.AccreditationBodyID;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

            // The method returns the same instance the caller passed in, now updated, not a new
            // object.
            return AccreditationBody;
        }

        /// <summary>
        /// Write Multiple Records To Database
        /// </summary>
        /// <param name="AccreditationBody">List of AccreditationBodySO Object</param>
        /// <returns>List of AccreditationBodySO Object</returns>
        public List<AccreditationBodySO> InsertManyAccreditationBody(List<AccreditationBodySO> AccreditationBody)
        {
            // Unlike the single insert, this builds fresh service objects from the entities
            // InsertMany returns. The caller's input objects are left unchanged, and every
            // translated field of the returned entities appears in the result.
            List<AccreditationBodySO> listObjectSO = new List<AccreditationBodySO>();
            try
            {
                List<AccreditationBody> _listObjectBE = new List<AccreditationBody>();
                foreach (var _objectSO in AccreditationBody)
                {
                    // A null entry in the input is not skipped. The translation leaves its new
                    // entity at default values, and that entity is still added to the batch.
                    AccreditationBody _objectBE = new AccreditationBody();
                    TranslateAccreditationBodyServiceObjectToBusinessEntity(_objectSO, ref _objectBE);
                    _listObjectBE.Add(_objectBE);
                }
                // All items are translated before the single InsertMany call, so the controller
                // receives the whole batch at once. A translation exception stops the method
                // before anything is sent.
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                IEnumerable<AccreditationBody> _insertListObjectBE = _operation.InsertMany(_listObjectBE);
                foreach (var _objectBE in _insertListObjectBE)
                {
                    AccreditationBodySO _objectSO = new AccreditationBodySO();
                    TranslateAccreditationBodyBusinessEntityToServiceObject(_objectBE, ref _objectSO);
                    listObjectSO.Add(_objectSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

            return listObjectSO;
        }

        /// <summary>
        /// Modify Records To Database
        /// </summary>
        /// <param name="AccreditationBody">AccreditationBodySO Object</param>
        public void UpdateAccreditationBody(AccreditationBodySO AccreditationBody)
        {
            try
            {
                AccreditationBody _objectBE = new AccreditationBody();
                // All fifteen properties, including the creation fields, are copied into the
                // entity given to UpdateOne, whether or not the caller changed them.
                TranslateAccreditationBodyServiceObjectToBusinessEntity(AccreditationBody, ref _objectBE);
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                _operation.UpdateOne(_objectBE);

            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }
        /// <summary>
        /// Modify Multiple Records To Database. All items are translated first and then sent in one
        /// UpdateMany call. An empty list produces an empty batch, and nothing is returned to the
        /// caller.
        /// </summary>
        public void UpdateManyAccreditationBody(List<AccreditationBodySO> AccreditationBody)
        {
            try
            {
                List<AccreditationBody> _listObjectBE = new List<AccreditationBody>();
                foreach (var _objectSO in AccreditationBody)
                {
                    AccreditationBody _objectBE = new AccreditationBody();
                    TranslateAccreditationBodyServiceObjectToBusinessEntity(_objectSO, ref _objectBE);
                    _listObjectBE.Add(_objectBE);
                }
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                _operation.UpdateMany(_listObjectBE);

            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Remove Records To Database
        /// </summary>
        /// <param name="AccreditationBody">AccreditationBodySO Object</param>
        public void DeleteAccreditationBody(AccreditationBodySO AccreditationBody)
        {
            try
            {
                AccreditationBody _objectBE = new AccreditationBody();
                // The complete record is translated for the delete, not just its key, so the
                // controller receives every property the caller set.
                TranslateAccreditationBodyServiceObjectToBusinessEntity(AccreditationBody, ref _objectBE);
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                _operation.DeleteOne(_objectBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Remove Multiples Records To Database
        /// </summary>
        /// <param name="AccreditationBody">List AccreditationBodySO Object</param>
        public void DeleteManyAccreditationBody(List<AccreditationBodySO> AccreditationBody)
        {
            try
            {
                // The same translate-then-send pattern as the batch insert and update applies
                // here. An empty input list reaches DeleteMany as an empty entity list.
                List<AccreditationBody> _listObjectBE = new List<AccreditationBody>();
                foreach (var _objectSO in AccreditationBody)
                {
                    AccreditationBody _objectBE = new AccreditationBody();
                    TranslateAccreditationBodyServiceObjectToBusinessEntity(_objectSO, ref _objectBE);
                    _listObjectBE.Add(_objectBE);
                }
                AccreditationBodyDataController _operation = new AccreditationBodyDataController();
                _operation.DeleteMany(_listObjectBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Search Records In Database. The search parameter is passed to the controller
        /// untranslated, and each matching entity is translated into a new service object. The list
        /// is returned from inside the try, so a failure is logged and rethrown instead of yielding
        /// a partial list.
        /// </summary>
        public List<AccreditationBodySO> AccreditationBodySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<AccreditationBodySO> listObjectSO = new List<AccreditationBodySO>();

                IEnumerable<AccreditationBody> lstPNL = new AccreditationBodyDataController().Search(parameter);

                // The variable is declared once but gets a new instance on every pass, so each
                // list entry is a distinct object.
                AccreditationBodySO _objSO = null;
                foreach (var _objectBE in lstPNL)
                {
                    _objSO = new AccreditationBodySO();
                    TranslateAccreditationBodyBusinessEntityToServiceObject(_objectBE, ref _objSO);
                    listObjectSO.Add(_objSO);
                }
                return listObjectSO;
            }

            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AccreditationBodyService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Process Multiple Records Through The Data Controller. The batch is translated to
        /// entities, passed to the controller method of the same name, and the entities it returns
        /// are translated back in the order received.
        /// </summary>
        public List<AccreditationBodySO> ProcessManyAccreditationBodyXML(List<AccreditationBodySO> items)
        {
            List<AccreditationBodySO> _Result = new List<AccreditationBodySO>();
            try
            {
                List<AccreditationBody> _listObjectBE = new List<AccreditationBody>();
                foreach (AccreditationBodySO item in items)
                {
                    AccreditationBody _objectBE = new AccreditationBody();
                    TranslateAccreditationBodyServiceObjectToBusinessEntity(item, ref _objectBE);
                    _listObjectBE.Add(_objectBE);
                }

                // The output is built only from what the controller returns, not from the input
                // list. Its length and contents can therefore differ from the items sent.
                IEnumerable<AccreditationBody> data = new AccreditationBodyDataController().ProcessManyAccreditationBodyXML(_listObjectBE);

                foreach (AccreditationBody item in data)
                {
                    AccreditationBodySO _objectSO = new AccreditationBodySO();
                    TranslateAccreditationBodyBusinessEntityToServiceObject(item, ref _objectSO);
                    _Result.Add(_objectSO);
                }
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
            return _Result;
        }

        #endregion

        #region Service Private Methods

        /// <summary>
        /// Translate AccreditationBody Business Object to Service Object
        /// </summary>
        /// <param name="_objBE">AccreditationBody Business Entity</param>
        /// <param name="_objSO">AccreditationBody Service Object</param>
        private void TranslateAccreditationBodyBusinessEntityToServiceObject(AccreditationBody _objBE, ref AccreditationBodySO _objSO)
        {
            // If either side is null the copy is skipped and the target keeps its current values.
            // GetAccreditationBodyByAccreditationBodyID relies on this to return a default object
            // when nothing is found.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.AccreditationBodyID = _objBE.AccreditationBodyID;
                _objSO.AccreditationBodyName = _objBE.AccreditationBodyName;
                _objSO.Country = _objBE.Country;
                _objSO.AccreditationBodyDescription = _objBE.AccreditationBodyDescription;
                _objSO.AccreditationLogo = _objBE.AccreditationLogo;
                _objSO.AccreditationLogoText = _objBE.AccreditationLogoText;
                _objSO.DefaultMinReportThreshold = _objBE.DefaultMinReportThreshold;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translate AccreditationBody Service Object to Business Object
        /// </summary>
        /// <param name="_objSO">AccreditationBody Service Object</param>
        /// <param name="_objBE">AccreditationBody Business Entity</param>
        private void TranslateAccreditationBodyServiceObjectToBusinessEntity(AccreditationBodySO _objSO, ref AccreditationBody _objBE)
        {
            // This property list mirrors the one in the opposite translator. A property added to
            // only one of them would be lost on that direction of a round trip.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.AccreditationBodyID = _objSO.AccreditationBodyID;
                _objBE.AccreditationBodyName = _objSO.AccreditationBodyName;
                _objBE.Country = _objSO.Country;
                _objBE.AccreditationBodyDescription = _objSO.AccreditationBodyDescription;
                _objBE.AccreditationLogo = _objSO.AccreditationLogo;
                _objBE.AccreditationLogoText = _objSO.AccreditationLogoText;
                _objBE.DefaultMinReportThreshold = _objSO.DefaultMinReportThreshold;
                _objBE.Active = _objSO.Active;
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
