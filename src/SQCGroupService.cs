/*
 * Provides the service-layer operations for SQC group records: single and batch reads, inserts,
 * updates, deletes, a parameterised search and an XML batch process, each converting between
 * SQCGroupSO and the data entity SQCGroup. Incoming service objects are copied field by field into
 * entities, passed to a new SQCGroupDataController, and any entities that come back are copied
 * into new service objects. The two private translation helpers hold the only field mapping, and
 * every public method relies on them. Exceptions are logged with BVLogger and then rethrown so the
 * caller still receives them.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless: a new SQCGroupDataController is created inside each method, so this class keeps
    /// nothing between calls.
    /// </summary>
    public class SQCGroupService
    {

        #region Get

        /// <summary>
        /// Returns the group with the given ID; a null result from GetOne leaves the pre-built
        /// SQCGroupSO at its defaults, so callers get an object, not null, for a missing record.
        /// </summary>
        public SQCGroupSO GetSQCGroupBySQCGroupID(long id)
        {
            SQCGroupSO objSO = new SQCGroupSO();
            try
            {
                SQCGroup objBE = new SQCGroupDataController().GetOne(id);
                TranslateSQCGroupBusinessEntityToServiceObject(objBE, ref objSO);    
            }
            catch(Exception ex) 
            {
                // Every catch in this class logs the same fixed message, so the failing operation
                // has to be read from the exception's stack trace.
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                // Rethrowing with a bare throw keeps the original stack trace; without it the
                // method would return the default or partly filled objSO after an error.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// One service object per entity from GetMany, in that order; duplicate or unknown IDs
        /// affect the result only as the controller handles them.
        /// </summary>
        public List<SQCGroupSO> GetManySQCGroup(List<long> id)
        {
            List<SQCGroupSO> objSOList = new List<SQCGroupSO>();
            try
            {
                List<SQCGroup> objBEList = new SQCGroupDataController().GetMany(id);
                foreach (SQCGroup objBE in objBEList)
                {
                    SQCGroupSO objSO = new SQCGroupSO();
                    TranslateSQCGroupBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Returns every SQC group the controller yields, each translated by the helper; an empty
        /// result gives an empty list.
        /// </summary>
        public List<SQCGroupSO> GetAllSQCGroup()
        {
            List<SQCGroupSO> objSOList = new List<SQCGroupSO>();
            try
            {
                List<SQCGroup> objBEList = new SQCGroupDataController().GetAll();
                foreach (SQCGroup objBE in objBEList)
                {
                    SQCGroupSO objSO = new SQCGroupSO();
                    TranslateSQCGroupBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        #endregion        

        #region Add

        /// <summary>
        /// Mutates and returns the caller's own SQCGroupSO: after InsertOne, its CreatedBy,
        /// CreatedOn and SQCGroupID are replaced with the values on the saved entity, and no other
        /// field is refreshed.
        /// </summary>
        public SQCGroupSO InsertSQCGroup(SQCGroupSO SQCGroup)
        {
            try
            {                
                // The outgoing entity carries whatever SQCGroupID the caller set; the ID handed
                // back is the one read from objNewBE below.
                SQCGroup objBE = new SQCGroup();
                TranslateSQCGroupServiceObjectToBusinessEntity(SQCGroup, ref objBE);
                SQCGroup objNewBE = new SQCGroupDataController().InsertOne(objBE);                
                SQCGroup.CreatedBy = objNewBE.CreatedBy;
                SQCGroup.CreatedOn = objNewBE.CreatedOn;
                SQCGroup.SQCGroupID = objNewBE.SQCGroupID;                
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return SQCGroup;
        }

        /// <summary>
        /// Returns a fresh list built from InsertMany's result, so the caller's objects are not
        /// updated; for example, two groups passed with ID 0 still hold 0 afterwards, while the
        /// returned objects carry the IDs on the entities InsertMany gave back.
        /// </summary>
        public List<SQCGroupSO> InsertManySQCGroup(List<SQCGroupSO> SQCGroup)
        {
            List<SQCGroupSO> objSOList = new List<SQCGroupSO>();
            try
            {
                List<SQCGroup> objBEList = new List<SQCGroup>();
                foreach (SQCGroupSO objSO in SQCGroup)
                {
                    SQCGroup objBE = new SQCGroup();
                    TranslateSQCGroupServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                List<SQCGroup> newList = new SQCGroupDataController().InsertMany(objBEList);
                foreach (SQCGroup objBE in newList)
                {
                    SQCGroupSO objSO = new SQCGroupSO();
                    TranslateSQCGroupBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return objSOList;
        }

        #endregion

        #region Update

        /// <summary>
        /// Overwrites with the full service object, including audit fields such as LastUpdatedOn
        /// and LastUpdatedBy, exactly as the caller set them.
        /// </summary>
        public void UpdateSQCGroup(SQCGroupSO SQCGroup)
        {
            try
            {
                SQCGroup objBE = new SQCGroup();
                TranslateSQCGroupServiceObjectToBusinessEntity(SQCGroup, ref objBE);
                new SQCGroupDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        /// <summary>
        /// All groups are converted before the single UpdateMany call; a null list fails at the
        /// foreach and is logged and rethrown before anything is sent.
        /// </summary>
        public void UpdateManySQCGroup(List<SQCGroupSO> SQCGroup)
        {
            try
            {
                List<SQCGroup> objBEList = new List<SQCGroup>();
                foreach (SQCGroupSO objSO in SQCGroup)
                {
                    SQCGroup objBE = new SQCGroup();
                    TranslateSQCGroupServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new SQCGroupDataController().UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// The whole group is translated for deletion, not only SQCGroupID; what DeleteOne does
        /// with the other fields is up to the controller.
        /// </summary>
        public void DeleteSQCGroup(SQCGroupSO SQCGroup)
        {
            try
            {
                SQCGroup objBE = new SQCGroup();
                TranslateSQCGroupServiceObjectToBusinessEntity(SQCGroup, ref objBE);
                new SQCGroupDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        /// <summary>
        /// Collects every translated group and deletes them with one DeleteMany call.
        /// </summary>
        public void DeleteManySQCGroup(List<SQCGroupSO> SQCGroup)
        {
            try
            {
                List<SQCGroup> objBEList = new List<SQCGroup>();
                foreach (SQCGroupSO objSO in SQCGroup)
                {
                    SQCGroup objBE = new SQCGroup();
                    TranslateSQCGroupServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new SQCGroupDataController().DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }

        #endregion

        #region Search
        /// <summary>
        /// The WCFSearchParameter goes straight to the controller; this method adds no filtering
        /// and only maps the matches to service objects.
        /// </summary>
        public List<SQCGroupSO> SQCGroupSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCGroupSO> objSOList = new List<SQCGroupSO>();
                List<SQCGroup> objBEList = new SQCGroupDataController().Search(parameter);
                foreach (SQCGroup objBE in objBEList)
                {
                    SQCGroupSO objSO = new SQCGroupSO();
                    TranslateSQCGroupBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// Sends the translated batch to the controller's ProcessManySQCGroupXML in one call and
        /// maps its returned entities into a new list, which may not line up one-to-one with items.
        /// </summary>
        public List<SQCGroupSO> ProcessManySQCGroupXML(List<SQCGroupSO> items)
        {
            List<SQCGroupSO> itemsToReturn = new List<SQCGroupSO>();

            try
            {
                List<SQCGroup> itemsToXML = new List<SQCGroup>();

                foreach (SQCGroupSO item in items)
                {
                    SQCGroup itemToAdd = new SQCGroup();
                    TranslateSQCGroupServiceObjectToBusinessEntity(item, ref itemToAdd);
                    itemsToXML.Add(itemToAdd);
                }

                List<SQCGroup> xmlReturn = new SQCGroupDataController().ProcessManySQCGroupXML(itemsToXML);
                foreach (SQCGroup item in xmlReturn)
                {
                    SQCGroupSO objSO = new SQCGroupSO();
                    TranslateSQCGroupBusinessEntityToServiceObject(item, ref objSO);
                    itemsToReturn.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException
                (
                    "Error in OblavanServiceLibrary SQCGroupService Class -> BraveNor.LIMS.ServicesLibrary"
                    , ex
                );
                throw;
            }
            return itemsToReturn;
        }
        #endregion
        #region private
        /// <summary>
        /// Copies the 16 SQCGroup fields into the caller's service object in place; the ref
        /// parameter is never reassigned.
        /// </summary>
        private void TranslateSQCGroupBusinessEntityToServiceObject(SQCGroup _objBE, ref SQCGroupSO _objSO)
        {
            // Both sides must be non-null for any copy to happen; otherwise the target keeps its
            // existing values and no exception is raised.
            if (_objBE != null && _objSO != null)
            {
                        _objSO.RCount = _objBE.RCount;
                        _objSO.SQCGroupID = _objBE.SQCGroupID;
                        _objSO.GroupName = _objBE.GroupName;
                        _objSO.GroupTypeID = _objBE.GroupTypeID;
                        _objSO.BelongsTo = _objBE.BelongsTo;
                        _objSO.RecordID = _objBE.RecordID;
                        _objSO.Sequence = _objBE.Sequence;
                        _objSO.LocationID = _objBE.LocationID;
                        _objSO.DivisionID = _objBE.DivisionID;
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
        /// Reverse mapping over the same 16 fields; keep the two helpers in step when SQCGroup or
        /// SQCGroupSO gains a property, or that value will be lost on one leg of every round trip.
        /// </summary>
        private void TranslateSQCGroupServiceObjectToBusinessEntity(SQCGroupSO _objSO, ref SQCGroup _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                        _objBE.RCount = _objSO.RCount;
                        _objBE.SQCGroupID = _objSO.SQCGroupID;
                        _objBE.GroupName = _objSO.GroupName;
                        _objBE.GroupTypeID = _objSO.GroupTypeID;
                        _objBE.BelongsTo = _objSO.BelongsTo;
                        _objBE.RecordID = _objSO.RecordID;
                        _objBE.Sequence = _objSO.Sequence;
                        _objBE.LocationID = _objSO.LocationID;
                        _objBE.DivisionID = _objSO.DivisionID;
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
