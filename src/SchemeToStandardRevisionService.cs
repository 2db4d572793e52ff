/*
 * Adapts scheme-to-standard-revision records between the service objects used by callers and the
 * business entities used by SchemeToStandardRevisionDataController. Every public method translates
 * inputs into entities and makes one call on a newly created controller. Results are translated
 * back field by field through the pair of private translators at the end of the class. Besides the
 * usual get, insert, update, delete and search operations, a batch method sends a whole translated
 * list to the controller's XML processing call and returns its output. No state is kept between
 * calls, and every exception is logged and then rethrown.
 */
#region using directives
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

using BraveNor.Utilities;
#endregion
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields: each method creates and drops its own data controller, so calls are
    /// independent of one another and can be made in any order.
    /// </summary>
    public class SchemeToStandardRevisionService
    {
			
		/// <summary>
		/// Fills a fresh default object from the controller's result. When GetOne yields null, the
		/// translator's null guard skips the copy, so the caller receives an object with default
		/// values instead of null.
		/// </summary>
		public SchemeToStandardRevisionSO GetSchemeToStandardRevisionBySchemeToStandardRevisionID(int id)
        {
            SchemeToStandardRevisionSO _objSO = new SchemeToStandardRevisionSO();
            try
            {
                SchemeToStandardRevision _objBE = new SchemeToStandardRevisionDataController().GetOne(id);
                TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the bare rethrow, which keeps the original exception type
                // and stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Produces one service object per entity the controller returns, in the order it returns
        /// them. The count can therefore differ from the number of ids requested.
        /// </summary>
        public List<SchemeToStandardRevisionSO> GetManySchemeToStandardRevision(List<int> id)
        {
            List<SchemeToStandardRevisionSO> _objLstSO = new List<SchemeToStandardRevisionSO>();
            try
            {
                List<SchemeToStandardRevision> _objLstBE = new SchemeToStandardRevisionDataController().GetMany(id);
                foreach (SchemeToStandardRevision _objBE in _objLstBE)
                {
                    SchemeToStandardRevisionSO _objSO = new SchemeToStandardRevisionSO();
                    TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Translates the controller's full result. No rows gives an empty list.
        /// </summary>
        public List<SchemeToStandardRevisionSO> GetAllSchemeToStandardRevision()
        {
            List<SchemeToStandardRevisionSO> _objLstSO = new List<SchemeToStandardRevisionSO>();
            try
            {
                List<SchemeToStandardRevision> _objLstBE = new SchemeToStandardRevisionDataController().GetAll();
                foreach (SchemeToStandardRevision _objBE in _objLstBE)
                {
                    SchemeToStandardRevisionSO _objSO = new SchemeToStandardRevisionSO();
                    TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Returns the same instance the caller passed in, after writing back three values from the
        /// inserted entity. LastUpdatedBy, LastUpdatedOn, Status and the other fields stay as the
        /// caller sent them, even if the insert set them differently.
        /// </summary>
        public SchemeToStandardRevisionSO InsertSchemeToStandardRevision(SchemeToStandardRevisionSO SchemeToStandardRevision)
        {
            try
            {
                SchemeToStandardRevision _objBE = new SchemeToStandardRevision();
                TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(SchemeToStandardRevision, ref _objBE);

                // The write-back below runs only after a successful insert. If InsertOne throws,
                // the caller's object is unchanged.
                SchemeToStandardRevision _objNew = new SchemeToStandardRevisionDataController().InsertOne(_objBE);
                SchemeToStandardRevision.CreatedBy = _objNew.CreatedBy;
                SchemeToStandardRevision.CreatedOn = _objNew.CreatedOn;
                SchemeToStandardRevision.SchemeToStandardRevisionID = _objNew.SchemeToStandardRevisionID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SchemeToStandardRevision;
        }

        /// <summary>
        /// The caller's objects are left untouched. Generated ids and audit values appear only in
        /// the new list built from what InsertMany returns. A null input list throws inside the
        /// foreach and is logged and rethrown like any other failure.
        /// </summary>
        public List<SchemeToStandardRevisionSO> InsertManySchemeToStandardRevision(List<SchemeToStandardRevisionSO> SchemeToStandardRevision)
        {
            List<SchemeToStandardRevisionSO> _objLstSO = new List<SchemeToStandardRevisionSO>();
            try
            {
                List<SchemeToStandardRevision> _objBE = new List<SchemeToStandardRevision>();
                foreach (SchemeToStandardRevisionSO _objSchemeToStandardRevisionSO in SchemeToStandardRevision)
                {
                    SchemeToStandardRevision _objSchemeToStandardRevision = new SchemeToStandardRevision();
                    TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(_objSchemeToStandardRevisionSO, ref _objSchemeToStandardRevision);
                    _objBE.Add(_objSchemeToStandardRevision);

                }
                List<SchemeToStandardRevision> _objLstBE = new SchemeToStandardRevisionDataController().InsertMany(_objBE);
                foreach (SchemeToStandardRevision _objSchemeToStandardRevision in _objLstBE)
                {
                    SchemeToStandardRevisionSO _objSchemeToStandardRevisionSO = new SchemeToStandardRevisionSO();
                    TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objSchemeToStandardRevision, ref _objSchemeToStandardRevisionSO);
                    _objLstSO.Add(_objSchemeToStandardRevisionSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Copies all eleven fields into the entity before the update, including both the created
        /// and the last-updated audit pairs. The controller receives whatever the caller holds for
        /// them; nothing here refreshes those values.
        /// </summary>
        public void UpdateSchemeToStandardRevision(SchemeToStandardRevisionSO SchemeToStandardRevision)
        {
            try
            {
                SchemeToStandardRevision _objBE = new SchemeToStandardRevision();
                TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(SchemeToStandardRevision, ref _objBE);

                new SchemeToStandardRevisionDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then performs one UpdateMany call with the complete list.
        /// </summary>
        public void UpdateManySchemeToStandardRevision(List<SchemeToStandardRevisionSO> SchemeToStandardRevision)
        {
            try
            {
                List<SchemeToStandardRevision> _objLstBE = new List<SchemeToStandardRevision>();
                foreach (SchemeToStandardRevisionSO _objSchemeToStandardRevisionSO in SchemeToStandardRevision)
                {
                    SchemeToStandardRevision _objSchemeToStandardRevision = new SchemeToStandardRevision();
                    TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(_objSchemeToStandardRevisionSO, ref _objSchemeToStandardRevision);
                    _objLstBE.Add(_objSchemeToStandardRevision);

                }
                new SchemeToStandardRevisionDataController().UpdateMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the fully translated entity rather than only its id.
        /// </summary>
        public void DeleteSchemeToStandardRevision(SchemeToStandardRevisionSO SchemeToStandardRevision)
        {
            try
            {
                SchemeToStandardRevision _objBE = new SchemeToStandardRevision();
                TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(SchemeToStandardRevision, ref _objBE);

                new SchemeToStandardRevisionDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list before a single DeleteMany call.
        /// </summary>
        public void DeleteManySchemeToStandardRevision(List<SchemeToStandardRevisionSO> SchemeToStandardRevision)
        {
            try
            {
                List<SchemeToStandardRevision> _objLstBE = new List<SchemeToStandardRevision>();
                foreach (SchemeToStandardRevisionSO _objSchemeToStandardRevisionSO in SchemeToStandardRevision)
                {
                    SchemeToStandardRevision _objSchemeToStandardRevision = new SchemeToStandardRevision();
                    TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(_objSchemeToStandardRevisionSO, ref _objSchemeToStandardRevision);
                    _objLstBE.Add(_objSchemeToStandardRevision);

                }
                new SchemeToStandardRevisionDataController().DeleteMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The parameter is forwarded as is. Because the return is inside the try, a failure during
        /// translation is logged as well.
        /// </summary>
        public List<SchemeToStandardRevisionSO> SchemeToStandardRevisionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SchemeToStandardRevisionSO> _objLstSO = new List<SchemeToStandardRevisionSO>();
                List<SchemeToStandardRevision> _objLstBE = new SchemeToStandardRevisionDataController().Search(parameter);
                foreach (SchemeToStandardRevision _objBE in _objLstBE)
                {
                    SchemeToStandardRevisionSO _objSO = new SchemeToStandardRevisionSO();
                    TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
                return _objLstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates every input item into an entity and passes the whole list to the controller's
        /// ProcessManySchemeToStandardRevisionXML in one call. The result is built only from the
        /// list that call returns, not from the inputs, so its length and contents follow the
        /// controller's output. For example, two items in may yield any number of service objects
        /// out. Input objects are never modified.
        /// </summary>
        public List<SchemeToStandardRevisionSO> ProcessManySchemeToStandardRevisionXML(List<SchemeToStandardRevisionSO> items)
        {
            List<SchemeToStandardRevisionSO> _objLstSO = new List<SchemeToStandardRevisionSO>();
            try
            {
                List<SchemeToStandardRevision> _objLstfeedBackReport = new List<SchemeToStandardRevision>();

                foreach (SchemeToStandardRevisionSO _objResponse in items)
                {
                    SchemeToStandardRevision _objfeedBackReport = new SchemeToStandardRevision();
                    TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(_objResponse, ref _objfeedBackReport);
                    _objLstfeedBackReport.Add(_objfeedBackReport);
                }

                List<SchemeToStandardRevision> _objList = new SchemeToStandardRevisionDataController().ProcessManySchemeToStandardRevisionXML(_objLstfeedBackReport);

                foreach (SchemeToStandardRevision _objBE in _objList)
                {
                    SchemeToStandardRevisionSO _objSO = new SchemeToStandardRevisionSO();
                    TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeToStandardRevisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Copies eleven fields from entity to service object in place, including ActionRequired
        /// and both audit pairs. If either argument is null, the method returns without copying
        /// anything and without throwing.
        /// </summary>
        private void TranslateSchemeToStandardRevisionBusinessEntityToServiceObject(SchemeToStandardRevision _objBE, ref SchemeToStandardRevisionSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SchemeToStandardRevisionID = _objBE.SchemeToStandardRevisionID;
				_objSO.SchemeID = _objBE.SchemeID;
				_objSO.DigestCode = _objBE.DigestCode;
				_objSO.StandardRevisionNo = _objBE.StandardRevisionNo;
				_objSO.Status = _objBE.Status;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.ActionRequired = _objBE.ActionRequired; 
            }
        }

        /// <summary>
        /// Reverse of the entity-to-object copy over the same eleven fields. A null on either side
        /// leaves the target as it was, so callers get default values rather than an error.
        /// </summary>
        private void TranslateSchemeToStandardRevisionServiceObjectToBusinessEntity(SchemeToStandardRevisionSO _objSO, ref SchemeToStandardRevision _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SchemeToStandardRevisionID = _objSO.SchemeToStandardRevisionID;
				_objBE.SchemeID = _objSO.SchemeID;
				_objBE.DigestCode = _objSO.DigestCode;
				_objBE.StandardRevisionNo = _objSO.StandardRevisionNo;
				_objBE.Status = _objSO.Status;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.ActionRequired = _objSO.ActionRequired; 
            }
        }
    }
}
