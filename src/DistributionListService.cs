/*
 * Exposes create, read, update, delete, search and batch operations for distribution lists by
 * turning service objects into business entities, handing them to a new
 * DistributionListDataController and turning the controller's results back into service objects.
 * Every public method follows the same path: translate the input, make one controller call,
 * translate the output. The two private translators are the only place fields are mapped, so they
 * decide which data crosses the boundary. No state is kept between calls. Any exception is logged
 * through BVLogger and then rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so every call is independent and each method builds its own data
    /// controller. Callers need no setup or call order.
    /// </summary>
    public class DistributionListService
    {
        /// <summary>
        /// Returns a new service object filled from the entity that GetOne gives back for the id.
        /// If GetOne returns null, the translator skips the copy, so the caller gets an empty
        /// DistributionListSO with default values rather than null.
        /// </summary>
        public DistributionListSO GetDistributionListByDistributionListID(int id)
        {
            DistributionListSO _objSO = new DistributionListSO();
            // Every method wraps its work this way: the exception is logged with a fixed message,
            // then rethrown with a bare throw so the original stack trace reaches the caller.
            try
            {
                DistributionList _objBE = new DistributionListDataController().GetOne(id);
                TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The result follows the controller's list item by item, so its order and count depend on
        /// what GetMany returns, not on the ids passed in. A null id list is passed straight to the
        /// controller.
        /// </summary>
        public List<DistributionListSO> GetManyDistributionList(List<int> id)
        {
            List<DistributionListSO> distributionListSO = new List<DistributionListSO>();
            try
            {
                List<DistributionList> _lstBE = new DistributionListDataController().GetMany(id);
                // Each entity gets its own new service object; reusing one instance would leave
                // every list entry pointing at the same object.
                foreach (DistributionList _objBE in _lstBE)
                {
                    DistributionListSO _objSO = new DistributionListSO();
                    TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    distributionListSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return distributionListSO;
        }

        /// <summary>
        /// Builds a fresh service object for every entity the controller returns; an empty result
        /// gives an empty list, never null.
        /// </summary>
        public List<DistributionListSO> GetAllDistributionList()
        {
            List<DistributionListSO> distributionListSO = new List<DistributionListSO>();
            try
            {
                List<DistributionList> _lstBE = new DistributionListDataController().GetAll();
                foreach (DistributionList _objBE in _lstBE)
                {
                    DistributionListSO _objSO = new DistributionListSO();
                    TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    distributionListSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return distributionListSO;
        }

        /// <summary>
        /// Updates the caller's own object and returns that same instance rather than a new one.
        /// </summary>
        public DistributionListSO InsertDistributionList(DistributionListSO DistributionList)
        {
            try
            {
                DistributionList _objBE = new DistributionList();
                TranslateDistributionListServiceObjectToBusinessEntity(DistributionList, ref _objBE);
                DistributionList _insertedObjBE = new DistributionListDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and DistributionListID are copied back from the
                // inserted entity. Any values the controller sets for these replace what the
                // caller sent, while every other field, LastUpdatedOn for example, keeps the
                // caller's value.
                DistributionList.CreatedBy = _insertedObjBE.CreatedBy;
                DistributionList.CreatedOn = _insertedObjBE.CreatedOn;
                DistributionList.DistributionListID = _insertedObjBE.DistributionListID;
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return DistributionList;
        }

        /// <summary>
        /// Unlike InsertDistributionList, this leaves the caller's objects untouched and returns
        /// new service objects built from the controller's result. Callers must read IDs from the
        /// returned list.
        /// </summary>
        public List<DistributionListSO> InsertManyDistributionList(List<DistributionListSO> DistributionList)
        {
            List<DistributionListSO> distributionListSO = new List<DistributionListSO>();
            try
            {
                List<DistributionList> _DistributionListBE = new List<DistributionList>();
                // A null element is not rejected: the translator skips it, so a default
                // DistributionList is added in its place.
                foreach (var _objSO in DistributionList)
                {
                    DistributionList _objBE = new DistributionList();
                    TranslateDistributionListServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DistributionListBE.Add(_objBE);
                }
                // All items go to the controller in one call, so the whole batch is translated
                // before anything is written.
                List<DistributionList> _lstBE = new DistributionListDataController().InsertMany(_DistributionListBE);
                foreach (DistributionList _objBE in _lstBE)
                {
                    DistributionListSO _objSO = new DistributionListSO();
                    TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    distributionListSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return distributionListSO;
        }

        /// <summary>
        /// The whole object is mapped, audit fields included, so the controller receives CreatedBy,
        /// CreatedOn and the other audit values exactly as the caller supplied them.
        /// </summary>
        public void UpdateDistributionList(DistributionListSO DistributionList)
        {
            try
            {
                DistributionList _objBE = new DistributionList();
                TranslateDistributionListServiceObjectToBusinessEntity(DistributionList, ref _objBE);
                new DistributionListDataController().UpdateOne(_objBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then calls UpdateMany once; nothing is returned, so
        /// callers keep their own objects as they are.
        /// </summary>
        public void UpdateManyDistributionList(List<DistributionListSO> DistributionList)
        {
            try
            {
                List<DistributionList> _DistributionListBE = new List<DistributionList>();
                foreach (var _objSO in DistributionList)
                {
                    DistributionList _objBE = new DistributionList();
                    TranslateDistributionListServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DistributionListBE.Add(_objBE);
                }
                new DistributionListDataController().UpdateMany(_DistributionListBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// The full service object is translated even though a delete may only need the ID, because
        /// DeleteOne takes a whole entity.
        /// </summary>
        public void DeleteDistributionList(DistributionListSO DistributionList)
        {
            try
            {
                DistributionList _objBE = new DistributionList();
                TranslateDistributionListServiceObjectToBusinessEntity(DistributionList, ref _objBE);
                new DistributionListDataController().DeleteOne(_objBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Builds the same list of entities as UpdateManyDistributionList and passes it to
        /// DeleteMany in one call.
        /// </summary>
        public void DeleteManyDistributionList(List<DistributionListSO> DistributionList)
        {
            try
            {
                List<DistributionList> _DistributionListBE = new List<DistributionList>();
                foreach (var _objSO in DistributionList)
                {
                    DistributionList _objBE = new DistributionList();
                    TranslateDistributionListServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DistributionListBE.Add(_objBE);
                }
                new DistributionListDataController().DeleteMany(_DistributionListBE);
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each match. The
        /// list is created inside the try, so the return sits inside it too.
        /// </summary>
        public List<DistributionListSO> DistributionListSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<DistributionListSO> distributionListSO = new List<DistributionListSO>();
                List<DistributionList> _lstBE = new DistributionListDataController().Search(parameter);
                foreach (DistributionList _objBE in _lstBE)
                {
                    DistributionListSO _objSO = new DistributionListSO();
                    TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    distributionListSO.Add(_objSO);
                }
                return distributionListSO;
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DistributionListService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
        }

        /// <summary>
        /// Has the same shape as InsertManyDistributionList: translate each item, make one
        /// controller call, translate the returned list into new service objects. Its meaning lies
        /// in the controller's ProcessManyDistributionListXML, so the output need not match the
        /// input in order or size.
        /// </summary>
        public List<DistributionListSO> ProcessManyDistributionListXML(List<DistributionListSO> items)
        {
            List<DistributionListSO> distributionListSO = new List<DistributionListSO>();
            try
            {
                List<DistributionList> _DistributionListBE = new List<DistributionList>();
                foreach (var _objSO in items)
                {
                    DistributionList _objBE = new DistributionList();
                    TranslateDistributionListServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _DistributionListBE.Add(_objBE);
                }
                List<DistributionList> _lstBE = new DistributionListDataController().ProcessManyDistributionListXML(_DistributionListBE);
                foreach (DistributionList _objBE in _lstBE)
                {
                    DistributionListSO _objSO = new DistributionListSO();
                    TranslateDistributionListBusinessEntityToServiceObject(_objBE, ref _objSO);
                    distributionListSO.Add(_objSO);
                }
            }
            catch (Exception _objEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", _objEx);
                throw;
            }
            return distributionListSO;
        }

        /// <summary>
        /// Copies twelve fields from entity to service object, RCount and ActionRequired included.
        /// A field added to both types is lost unless it is mapped here and in the reverse
        /// translator.
        /// </summary>
        private void TranslateDistributionListBusinessEntityToServiceObject(DistributionList _objBE, ref DistributionListSO _objSO)
        {
            // If either side is null nothing is copied, so the target keeps its default values and
            // no exception is thrown.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.DistributionListID = _objBE.DistributionListID;
                _objSO.EmailDistributionGroupName = _objBE.EmailDistributionGroupName;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// The mirror of the method above, mapping the same twelve fields back. Every write, update
        /// and delete relies on it, so the two lists must stay in step.
        /// </summary>
        private void TranslateDistributionListServiceObjectToBusinessEntity(
            DistributionListSO _objSO, ref DistributionList _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.DistributionListID = _objSO.DistributionListID;
                _objBE.EmailDistributionGroupName = _objSO.EmailDistributionGroupName;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
