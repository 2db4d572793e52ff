/*
 * Converts cross standard calculation template detail records between the service objects (SO)
 * that callers use and the business entities (BE) that
 * CrossStandardCalculationTemplateDetailDataController stores. Each public method maps its input
 * with the SO-to-BE translator, makes one data controller call, and maps any returned entities
 * back with the BE-to-SO translator. A new data controller is created inside every call, and the
 * class has no fields, so nothing is shared between calls. Every public method catches any
 * exception, logs it through BVLogger with the same fixed message, and rethrows it with `throw;`,
 * which keeps the original stack trace.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no state, so one instance can serve any number of calls; each method builds
    /// its own data controller and lists.
    /// </summary>
    public class CrossStandardCalculationTemplateDetailService
    {
        /// <summary>
        /// Reads one record by its key and returns it as a service object. If GetOne returns null,
        /// the translator's null guard skips all copying, and the caller gets a freshly constructed
        /// SO with default property values rather than null.
        /// </summary>
        public CrossStandardCalculationTemplateDetailSO GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(long id)
        {
            // The SO is created before the try block so that it is still in scope for the return
            // after the catch.
            CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
            try
            {
                CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetailDataController().GetOne(id);
                TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception exp)
            {
                // Logging here does not swallow the error: the bare `throw;` rethrows the same
                // exception object, so callers still see the failure.
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Fetches the records for a list of keys. The result keeps the order in which GetMany
        /// returns entities, and has one SO per returned entity, so missing keys simply produce
        /// fewer items.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetailSO> GetManyCrossStandardCalculationTemplateDetail(List<long> id)
        {
            List<CrossStandardCalculationTemplateDetailSO> objSOs = new List<CrossStandardCalculationTemplateDetailSO>();
            try
            {
                // If GetMany returned null, the foreach below would throw a
                // NullReferenceException, which the catch logs and rethrows like any other
                // failure.
                List<CrossStandardCalculationTemplateDetail> objBEs = new CrossStandardCalculationTemplateDetailDataController().GetMany(id);
                foreach (CrossStandardCalculationTemplateDetail objBE in objBEs)
                {
                    CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
                    TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Returns every record the controller's GetAll yields, each mapped to a new SO. An empty
        /// result gives an empty list, not null.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetailSO> GetAllCrossStandardCalculationTemplateDetail()
        {
            List<CrossStandardCalculationTemplateDetailSO> objSOs = new List<CrossStandardCalculationTemplateDetailSO>();
            try
            {
                List<CrossStandardCalculationTemplateDetail> objBEs = new CrossStandardCalculationTemplateDetailDataController().GetAll();
                foreach (CrossStandardCalculationTemplateDetail objBE in objBEs)
                {
                    CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
                    TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return objSOs;
        }

        /// <summary>
        /// Inserts one record and returns the same SO instance that was passed in, changed in
        /// place. Only CreatedBy, CreatedOn and the detail ID are copied back from the stored
        /// entity. Any other values the store fills in are not copied back. For example, an SO sent
        /// with ID 0 comes back with whatever ID InsertOne assigned.
        /// </summary>
        public CrossStandardCalculationTemplateDetailSO InsertCrossStandardCalculationTemplateDetail(CrossStandardCalculationTemplateDetailSO crossStandardCalculationTemplateDetail)
        {
            try
            {
                CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(crossStandardCalculationTemplateDetail, ref objBE);
                // objBE is reassigned to the controller's return value, so the three properties
                // read next come from the stored entity and not from the translated input.
                objBE = new CrossStandardCalculationTemplateDetailDataController().InsertOne(objBE);
                crossStandardCalculationTemplateDetail.CreatedBy = objBE.CreatedBy;
                crossStandardCalculationTemplateDetail.CreatedOn = objBE.CreatedOn;
                crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID = objBE.CrossStandardCalculationTemplateDetailID;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return crossStandardCalculationTemplateDetail;
        }

        /// <summary>
        /// Inserts a batch in a single InsertManyXML call. Unlike the single insert, the input SOs
        /// are left unchanged, and the caller gets a new list built from the entities the
        /// controller returns, so it should read IDs and audit fields from the returned list.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetailSO> InsertManyCrossStandardCalculationTemplateDetail(List<CrossStandardCalculationTemplateDetailSO> crossStandardCalculationTemplateDetail)
        {
            List<CrossStandardCalculationTemplateDetailSO> objCrossStandardCalculationTemplateDetailSOs = new List<CrossStandardCalculationTemplateDetailSO>();
            try
            {
                List<CrossStandardCalculationTemplateDetail> objCrossStandardCalculationTemplateDetailBEs = new List<CrossStandardCalculationTemplateDetail>();
                // A null input list makes this foreach throw, which is logged and rethrown before
                // the controller is called.
                foreach (CrossStandardCalculationTemplateDetailSO objSO in crossStandardCalculationTemplateDetail)
                {
                    CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                    TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objCrossStandardCalculationTemplateDetailBEs.Add(objBE);
                }

                // The whole batch goes to the controller at once, and the returned entities are
                // translated in the order the controller yields them.
                foreach (CrossStandardCalculationTemplateDetail objBE in new CrossStandardCalculationTemplateDetailDataController().InsertManyXML(objCrossStandardCalculationTemplateDetailBEs))
                {
                    CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
                    TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objCrossStandardCalculationTemplateDetailSOs.Add(objSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return objCrossStandardCalculationTemplateDetailSOs;
        }

        /// <summary>
        /// Updates one record. Every mapped property, CreatedBy and CreatedOn included, is copied
        /// into the entity handed to UpdateOne, so which columns change is decided by the
        /// controller. Nothing is returned, and the input SO is not changed.
        /// </summary>
        public void UpdateCrossStandardCalculationTemplateDetail(CrossStandardCalculationTemplateDetailSO crossStandardCalculationTemplateDetail)
        {
            try
            {
                CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(crossStandardCalculationTemplateDetail, ref objBE);
                new CrossStandardCalculationTemplateDetailDataController().UpdateOne(objBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Translates each SO in order, then sends the whole list in one UpdateManyXML call. If a
        /// translation fails, the controller is never called.
        /// </summary>
        public void UpdateManyCrossStandardCalculationTemplateDetail(List<CrossStandardCalculationTemplateDetailSO> crossStandardCalculationTemplateDetail)
        {
            try
            {
                List<CrossStandardCalculationTemplateDetail> objBEs = new List<CrossStandardCalculationTemplateDetail>();
                foreach (CrossStandardCalculationTemplateDetailSO objSO in crossStandardCalculationTemplateDetail)
                {
                    CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                    TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }
                new CrossStandardCalculationTemplateDetailDataController().UpdateManyXML(objBEs);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Deletes one record. The full SO is translated into an entity, not just its key, so the
        /// controller receives every mapped property.
        /// </summary>
        public void DeleteCrossStandardCalculationTemplateDetail(CrossStandardCalculationTemplateDetailSO crossStandardCalculationTemplateDetail)
        {
            try
            {
                CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(crossStandardCalculationTemplateDetail, ref objBE);
                new CrossStandardCalculationTemplateDetailDataController().DeleteOne(objBE);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Builds entities for the whole list first, then makes one DeleteMany call. A null list
        /// fails in the loop before anything is deleted.
        /// </summary>
        public void DeleteManyCrossStandardCalculationTemplateDetail(List<CrossStandardCalculationTemplateDetailSO> crossStandardCalculationTemplateDetail)
        {
            try
            {
                List<CrossStandardCalculationTemplateDetail> objBEs = new List<CrossStandardCalculationTemplateDetail>();
                foreach (CrossStandardCalculationTemplateDetailSO objSO in crossStandardCalculationTemplateDetail)
                {
                    CrossStandardCalculationTemplateDetail objBE = new CrossStandardCalculationTemplateDetail();
                    TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }
                new CrossStandardCalculationTemplateDetailDataController().DeleteMany(objBEs);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller's Search and maps each result to
        /// an SO. The return is inside the try, so both a failing search and a failing mapping are
        /// logged.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetailSO> CrossStandardCalculationTemplateDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CrossStandardCalculationTemplateDetailSO> objCrossStandardCalculationTemplateDetailSOs = new List<CrossStandardCalculationTemplateDetailSO>();
                foreach (CrossStandardCalculationTemplateDetail objBE in new CrossStandardCalculationTemplateDetailDataController().Search(parameter))
                {
                    CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
                    TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    objCrossStandardCalculationTemplateDetailSOs.Add(objSO);
                }
                return objCrossStandardCalculationTemplateDetailSOs;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Both strings are forwarded unchanged to the controller method of the same name, which
        /// decides how fieldIDs and fieldName are read. This method only maps the returned entities
        /// to SOs in order.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetailSO> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string fieldIDs, string fieldName)
        {
            try
            {
                List<CrossStandardCalculationTemplateDetailSO> cross_standard_calculation_template_detailSOs = new List<CrossStandardCalculationTemplateDetailSO>();
                foreach (CrossStandardCalculationTemplateDetail objBE in new CrossStandardCalculationTemplateDetailDataController().GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(fieldIDs, fieldName))
                {
                    CrossStandardCalculationTemplateDetailSO objSO = new CrossStandardCalculationTemplateDetailSO();
                    TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    cross_standard_calculation_template_detailSOs.Add(objSO);
                }
                return cross_standard_calculation_template_detailSOs;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CrossStandardCalculationTemplateDetailService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        #region Translate_BE_TO_SO

        /// <summary>
        /// Copies thirteen properties from the entity onto an existing SO. If either argument is
        /// null it silently does nothing, which is why a failed lookup gives a default SO instead
        /// of an error. Any property added to the entity or SO must be added here and in the
        /// reverse translator, or it will be lost in one direction.
        /// </summary>
        private void TranslateCrossStandardCalculationTemplateDetailBusinessEntityToServiceObject(CrossStandardCalculationTemplateDetail _objBE, ref CrossStandardCalculationTemplateDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied along with the record data, so it travels with each result
                // returned from the list and search methods.
                _objSO.RCount = _objBE.RCount;
                _objSO.CrossStandardCalculationTemplateDetailID = _objBE.CrossStandardCalculationTemplateDetailID;
                _objSO.CrossStandardCalculationTemplateID = _objBE.CrossStandardCalculationTemplateID;
                _objSO.DependentSchemeElementID = _objBE.DependentSchemeElementID;
                _objSO.DependentElementSymbol = _objBE.DependentElementSymbol;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.Equation = _objBE.Equation;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                // Audit fields are copied as well, so callers see the creator and last-update
                // values that the controller returned.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }
        #endregion

        #region Translate_SO_TO_BE

        /// <summary>
        /// Mirrors the BE-to-SO translator, copying the same thirteen properties from the SO onto
        /// an existing entity, with the same null guard. Insert, update and delete all depend on
        /// it, so a property left out here reaches none of those controller calls.
        /// </summary>
        private void TranslateCrossStandardCalculationTemplateDetailServiceObjectToBusinessEntity(CrossStandardCalculationTemplateDetailSO _objSO, ref CrossStandardCalculationTemplateDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The detail ID is copied even for inserts, so an insert sends whatever ID the
                // caller's SO holds, and the stored value comes back from InsertOne.
                _objBE.CrossStandardCalculationTemplateDetailID = _objSO.CrossStandardCalculationTemplateDetailID;
                _objBE.CrossStandardCalculationTemplateID = _objSO.CrossStandardCalculationTemplateID;
                _objBE.DependentSchemeElementID = _objSO.DependentSchemeElementID;
                _objBE.DependentElementSymbol = _objSO.DependentElementSymbol;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.Equation = _objSO.Equation;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                // CreatedBy and CreatedOn are taken from the SO for every write. Insert then
                // overwrites them on the SO with the stored entity's values.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
        #endregion
    }
}
