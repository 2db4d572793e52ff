/*
 * Serves the stored invoice group records to callers as service objects, and also lists the groups
 * for a single contract id. Each public method creates a new data controller for its one call, so
 * the class has no fields and its calls share no state or ordering. Reads call the controller and
 * translate each returned entity into a new service object. Writes translate the caller's objects
 * into entities first and then make one controller call. Every public method logs any exception
 * with a fixed message and rethrows it, so callers still receive the original exception.
 */
#region - NameSpaces -

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

#endregion - NameSpaces -

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class contains functions to 
    /// Get, Insert, Update and Delete
    /// the data from Invoice GroupColumn database table
    /// </summary>
    public class InvoiceGroupService
    {
        #region - Get DataFunctions -

        /// <summary>
        /// This Gets Invoice GroupColumn data from Invoice GroupColumn database table by ID
        /// </summary>
        public InvoiceGroupSO GetInvoiceGroupByInvoiceGroupID(int id)
        {
            // The result is created before the lookup so the translator can fill it in place. If
            // the controller returns null, the translator's first field read throws, and that
            // exception is logged and rethrown rather than an empty object being returned.
            InvoiceGroupSO _objSO = new InvoiceGroupSO();
            try
            {
                InvoiceGroup _objBE = new InvoiceGroupDataController().GetOne(id);
                TranslateInvoiceGroupBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so logging here adds a record
                // without hiding where the failure began.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// This Gets Invoice GroupColumn data from Invoice GroupColumn database table by list of ID
        /// </summary>
        public List<InvoiceGroupSO> GetManyInvoiceGroup(List<int> id)
        {
            List<InvoiceGroupSO> _objSOList = new List<InvoiceGroupSO>();
            try
            {
                // The id list is passed to the controller unchanged, and the result has one
                // service object for each entity it returns.
                List<InvoiceGroup> _objBEList = new InvoiceGroupDataController().GetMany(id);
                // Each entity gets its own new service object, in the controller's order. An empty
                // controller result gives an empty list.
                foreach (InvoiceGroup _objBE in _objBEList)
                {
                    InvoiceGroupSO _objSO = new InvoiceGroupSO();
                    TranslateInvoiceGroupBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// This Gets all Invoice GroupColumn data from Invoice GroupColumn database table
        /// </summary>
        public List<InvoiceGroupSO> GetAllInvoiceGroup()
        {
            List<InvoiceGroupSO> _objSOList = new List<InvoiceGroupSO>();
            try
            {
                // Same conversion as the list lookup above, applied to every row the controller
                // returns, with no filtering here.
                List<InvoiceGroup> _objBEList = new InvoiceGroupDataController().GetAll();
                foreach (InvoiceGroup _objBE in _objBEList)
                {
                    InvoiceGroupSO _objSO = new InvoiceGroupSO();
                    TranslateInvoiceGroupBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #endregion - Get DataFunctions -

        #region - Insert DataFunctions -

        /// <summary>
        /// This Inserts Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public InvoiceGroupSO InsertInvoiceGroup(InvoiceGroupSO InvoiceGroup)
        {
            try
            {
                InvoiceGroup _objBE = new InvoiceGroup();
                // Every mapped field, including the active state and the last-update fields, is
                // copied into the new entity before the insert.
                TranslateInvoiceGroupServiceObjectToBusinessEntity(InvoiceGroup, ref _objBE);
                // Insert the data
                InvoiceGroup _objInsertedBE = new InvoiceGroupDataController().InsertOne(_objBE);
                // Only the creator, the creation time and the new id are copied back onto the
                // caller's object. The last-update fields and any other values the insert may have
                // set are not copied back.
                InvoiceGroup.CreatedBy = _objInsertedBE.CreatedBy;
                InvoiceGroup.CreatedOn = _objInsertedBE.CreatedOn;
                InvoiceGroup.InvoiceGroupID = _objInsertedBE.InvoiceGroupID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance that was passed in. For example, a group sent with id 0
            // comes back as that object, now holding the id of the inserted entity.
            return InvoiceGroup;
        }

        /// <summary>
        /// This Inserts list of Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public List<InvoiceGroupSO> InsertManyInvoiceGroup(List<InvoiceGroupSO> InvoiceGroup)
        {
            // Unlike the single insert, the input objects are left unchanged. The result holds new
            // service objects built entirely from what the controller returns, so any last-update
            // values it sets are visible here.
            List<InvoiceGroupSO> _objInsertedSOList = new List<InvoiceGroupSO>();
            try
            {
                // Convert to BE
                List<InvoiceGroup> _objBEList = new List<InvoiceGroup>();
                // A null list or a null element throws before the controller call, so nothing is
                // handed over for insertion in that case.
                foreach (InvoiceGroupSO _objSO in InvoiceGroup)
                {
                    InvoiceGroup _objBE = new InvoiceGroup();
                    TranslateInvoiceGroupServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                // Insert the data
                List<InvoiceGroup> _objInsertedBEList = new InvoiceGroupDataController().InsertMany(_objBEList);
                // The result follows the controller's returned list, so its count and order are
                // whatever the controller reports.
                foreach (InvoiceGroup _objInsertedBE in _objInsertedBEList)
                {
                    InvoiceGroupSO _objInsertedSO = new InvoiceGroupSO();
                    TranslateInvoiceGroupBusinessEntityToServiceObject(_objInsertedBE, ref _objInsertedSO);
                    _objInsertedSOList.Add(_objInsertedSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objInsertedSOList;
        }

        #endregion - Insert DataFunctions -

        #region - Update DataFunctions -

        /// <summary>
        /// This Updates Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public void UpdateInvoiceGroup(InvoiceGroupSO InvoiceGroup)
        {
            try
            {
                InvoiceGroup _objBE = new InvoiceGroup();
                // The whole object is translated, id included. Fields the caller left at their
                // defaults, such as an unset name or a false active flag, are sent to the
                // controller as those defaults.
                TranslateInvoiceGroupServiceObjectToBusinessEntity(InvoiceGroup, ref _objBE);
                // Nothing is returned, so the caller never sees any change the controller makes to
                // the entity, such as new last-update values.
                new InvoiceGroupDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Updates list Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public void UpdateManyInvoiceGroup(List<InvoiceGroupSO> InvoiceGroup)
        {
            try
            {
                // Convert to BE
                List<InvoiceGroup> _objBEList = new List<InvoiceGroup>();
                // All objects are translated before the single controller call, so a null element
                // stops the batch before any update is sent.
                foreach (InvoiceGroupSO _objSO in InvoiceGroup)
                {
                    InvoiceGroup _objBE = new InvoiceGroup();
                    TranslateInvoiceGroupServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The whole batch goes to the controller in one call, and any exception from that
                // call is logged and rethrown below.
                new InvoiceGroupDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Update DataFunctions -

        #region - Delete DataFunctions -

        /// <summary>
        /// This Deletes Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public void DeleteInvoiceGroup(InvoiceGroupSO InvoiceGroup)
        {
            try
            {
                InvoiceGroup _objBE = new InvoiceGroup();
                // The delete translates the whole object, not just its id, so the entity handed on
                // carries every mapped field.
                TranslateInvoiceGroupServiceObjectToBusinessEntity(InvoiceGroup, ref _objBE);
                new InvoiceGroupDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This Deletes list Invoice GroupColumn data to Invoice GroupColumn database table
        /// </summary>
        public void DeleteManyInvoiceGroup(List<InvoiceGroupSO> InvoiceGroup)
        {
            try
            {
                // Convert to BE
                List<InvoiceGroup> _objBEList = new List<InvoiceGroup>();
                // As with the batch update, every object is converted before the one controller
                // call, so a bad element stops the whole batch early.
                foreach (InvoiceGroupSO _objSO in InvoiceGroup)
                {
                    InvoiceGroup _objBE = new InvoiceGroup();
                    TranslateInvoiceGroupServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new InvoiceGroupDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Delete DataFunctions -

        #region - Search Data -

        /// <summary>
        /// This Gets Invoice GroupColumn data from Invoice GroupColumn database table using search
        /// </summary>
        public List<InvoiceGroupSO> InvoiceGroupSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try, so the catch runs only on failure
                // and never returns a partial list.
                List<InvoiceGroupSO> _objSOList = new List<InvoiceGroupSO>();
                // The search parameter goes to the controller unchanged, so any filtering happens
                // there, not here.
                List<InvoiceGroup> _objBEList = new InvoiceGroupDataController().Search(parameter);
                foreach (InvoiceGroup _objBE in _objBEList)
                {
                    InvoiceGroupSO _objSO = new InvoiceGroupSO();
                    TranslateInvoiceGroupBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
                return (_objSOList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - Search Data -

        #region InvoiceCal

        /// <summary>
        /// Returns the groups the controller finds for one contract id, converted the same way as
        /// the other list reads. The contract id is passed through without checks, so zero or a
        /// negative value reaches the controller as given. A contract with no groups gives an empty
        /// list.
        /// </summary>
        public List<InvoiceGroupSO> GetInvoiceGroupByContractID(int contractID)
        {
            List<InvoiceGroupSO> _objSOList = new List<InvoiceGroupSO>();
            try
            {
                List<InvoiceGroup> _objBEList = new InvoiceGroupDataController().GetInvoiceGroupByContractID(contractID);
                foreach (InvoiceGroup _objBE in _objBEList)
                {
                    InvoiceGroupSO _objSO = new InvoiceGroupSO();
                    TranslateInvoiceGroupBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InvoiceGroupService Class -> " +
                 "BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #endregion InvoiceCal

        #region - Privates -

        /// <summary>
        /// This translates the Invoice GroupColumn BE to SO
        /// </summary>
        void TranslateInvoiceGroupBusinessEntityToServiceObject(InvoiceGroup _objBE, ref InvoiceGroupSO _objSO)
        {
            // Copies the eleven mapped fields one by one onto a service object the caller has
            // already created, including the name, the active state and both the creation and
            // last-update pairs. A field missing from this method or from its reverse is silently
            // dropped in that direction, so a new field must be added to both.
            _objSO.RCount = _objBE.RCount;
            _objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.InvoiceGroupName = _objBE.InvoiceGroupName;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }

        /// <summary>
        /// This translates the Invoice GroupColumn SO to BE
        /// </summary>
        void TranslateInvoiceGroupServiceObjectToBusinessEntity(InvoiceGroupSO _objSO, ref InvoiceGroup _objBE)
        {
            // Mirrors the mapping above field for field. Writes therefore send the caller's
            // creation and last-update values along with the data fields, whatever those values
            // are.
            _objBE.RCount = _objSO.RCount;
            _objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.WorkTypeID = _objSO.WorkTypeID;
            _objBE.InvoiceGroupName = _objSO.InvoiceGroupName;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }

        #endregion - Privates -
    }
}
