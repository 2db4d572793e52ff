/*
 * Provides create, read, update, delete, search and bulk-processing operations for sample types by
 * converting between service objects (SampleTypeSO) and business entities (SampleType).
 * Persistence is handed to a SampleTypeDataController that each public method creates for itself.
 * Read paths fetch entities and copy each one into a new service object. Write paths first copy
 * the incoming service objects into new entities, then pass them to the controller. Two private
 * translators copy the same thirteen properties in opposite directions. Every public method logs
 * any exception through BVLogger and then rethrows it.
 */
using System;
using System.Collections.Generic;
//Referenced Namespaces
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so each call is independent and no state carries over from one call
    /// to the next.
    /// </summary>
    public class SampleTypeService
    {
        /// <summary>
        /// If GetOne yields null, the translator copies nothing, and the caller receives a blank
        /// SampleTypeSO rather than null. An unknown ID therefore surfaces as an object with
        /// default property values.
        /// </summary>
        public SampleTypeSO GetSampleTypeBySampleTypeID(int id)
        {
            SampleTypeSO _objSO = new SampleTypeSO();
            try
            {
                SampleTypeDataController _objSDC = new SampleTypeDataController();
                SampleType _objBE = _objSDC.GetOne(id);
                TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the failure after it has been logged.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The parameter is a list of IDs despite its singular name. The result follows the order
        /// and count of whatever GetMany returns, and an empty entity list gives an empty result.
        /// </summary>
        public List<SampleTypeSO> GetManySampleType(List<int> id)
        {
            List<SampleTypeSO> _objSOList = new List<SampleTypeSO>();
            try
            {
                SampleTypeDataController _objSDC = new SampleTypeDataController();
                List<SampleType> _objBEList = _objSDC.GetMany(id);

                // Each entity gets its own new SampleTypeSO. Reusing one instance would leave
                // every list entry pointing at the last entity's values.
                foreach (SampleType _objBE in _objBEList)
                {
                    SampleTypeSO _objSO = new SampleTypeSO();
                    TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Loads every sample type the controller returns and translates each one. The result is an
        /// empty list, not null, when there are none.
        /// </summary>
        public List<SampleTypeSO> GetAllSampleType()
        {
            List<SampleTypeSO> _objSOList = new List<SampleTypeSO>();
            try
            {
                SampleTypeDataController _objSDC = new SampleTypeDataController();
                List<SampleType> _objBEList = _objSDC.GetAll();

                foreach (SampleType _objBE in _objBEList)
                {
                    SampleTypeSO _objSO = new SampleTypeSO();
                    TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Unlike InsertManySampleType, this returns the same instance the caller passed in,
        /// updated in place, rather than a freshly translated object.
        /// </summary>
        public SampleTypeSO InsertSampleType(SampleTypeSO SampleType)
        {
            try
            {
                SampleType _objBE = new SampleType();
                TranslateSampleTypeServiceObjectToBusinessEntity(SampleType, ref _objBE);

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                SampleType _objNewBE = _objSDC.InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and SampleTypeID are copied back from the inserted
                // entity. Any other value the data layer sets on insert stays as the caller
                // supplied it.
                SampleType.CreatedBy = _objNewBE.CreatedBy;
                SampleType.CreatedOn = _objNewBE.CreatedOn;
                SampleType.SampleTypeID = _objNewBE.SampleTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleType;
        }

        /// <summary>
        /// The method works in two passes. All service objects are translated before the controller
        /// is called, and the returned list is built from InsertMany's result rather than from the
        /// input objects. A null input element still yields a default SampleType in the batch,
        /// because the translator simply copies nothing.
        /// </summary>
        public List<SampleTypeSO> InsertManySampleType(List<SampleTypeSO> SampleType)
        {
            List<SampleTypeSO> _objSOList = new List<SampleTypeSO>();
            try
            {
                List<SampleType> _objBEList = new List<SampleType>();

                foreach (SampleTypeSO _objSO in SampleType)
                {
                    SampleType _objBE = new SampleType();
                    TranslateSampleTypeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                // The returned entities, not the inputs, are translated back. Values assigned
                // during insertion, such as IDs, therefore appear in the result.
                List<SampleType> _objNewBEList = _objSDC.InsertMany(_objBEList);
                foreach (SampleType _objBE in _objNewBEList)
                {
                    SampleTypeSO _objSO = new SampleTypeSO();
                    TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// The whole entity is rebuilt from the service object, audit fields included, so UpdateOne
        /// receives exactly what the caller sent. Nothing is returned to confirm the change.
        /// </summary>
        public void UpdateSampleType(SampleTypeSO SampleType)
        {
            try
            {
                SampleType _objBE = new SampleType();
                TranslateSampleTypeServiceObjectToBusinessEntity(SampleType, ref _objBE);

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                _objSDC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All items are translated into one list before the single UpdateMany call, so the
        /// controller sees the batch as a whole.
        /// </summary>
        public void UpdateManySampleType(List<SampleTypeSO> SampleType)
        {
            try
            {
                List<SampleType> _objBEList = new List<SampleType>();

                foreach (SampleTypeSO _objSO in SampleType)
                {
                    SampleType _objBE = new SampleType();
                    TranslateSampleTypeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                _objSDC.UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A full entity is built from the service object even though only its identity may matter
        /// to DeleteOne. Every copied field is passed along.
        /// </summary>
        public void DeleteSampleType(SampleTypeSO SampleType)
        {
            try
            {
                SampleType _objBE = new SampleType();
                TranslateSampleTypeServiceObjectToBusinessEntity(SampleType, ref _objBE);

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                _objSDC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors UpdateManySampleType: the items are translated first and then handed to
        /// DeleteMany in a single call.
        /// </summary>
        public void DeleteManySampleType(List<SampleTypeSO> SampleType)
        {
            try
            {
                List<SampleType> _objBEList = new List<SampleType>();

                foreach (SampleTypeSO _objSO in SampleType)
                {
                    SampleType _objBE = new SampleType();
                    TranslateSampleTypeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                _objSDC.DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search criteria go to the controller unchanged. The result list is built and
        /// returned inside the try block, so a translation failure is logged the same way as a
        /// query failure.
        /// </summary>
        public List<SampleTypeSO> SampleTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleTypeSO> _objSOList = new List<SampleTypeSO>();
                SampleTypeDataController _objSDC = new SampleTypeDataController();
                List<SampleType> _objBEList = _objSDC.Search(parameter);

                foreach (SampleType _objBE in _objBEList)
                {
                    SampleTypeSO _objSO = new SampleTypeSO();
                    TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                // Returning here means the method has no code path after the try and catch blocks.
                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Follows the same pattern as InsertManySampleType: translate in, call the controller's
        /// ProcessManySampleTypeXML once, then translate the returned entities back. The output
        /// reflects the controller's result list, whose length may differ from the input's.
        /// </summary>
        public List<SampleTypeSO> ProcessManySampleTypeXML(List<SampleTypeSO> items)
        {
            List<SampleTypeSO> SOList = new List<SampleTypeSO>();
            try
            {
                List<SampleType> _objBEList = new List<SampleType>();

                foreach (SampleTypeSO _objSO in items)
                {
                    SampleType _objBE = new SampleType();
                    TranslateSampleTypeServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                SampleTypeDataController _objSDC = new SampleTypeDataController();
                List<SampleType> _objNewBEList = _objSDC.ProcessManySampleTypeXML(_objBEList);
                foreach (SampleType _objBE in _objNewBEList)
                {
                    SampleTypeSO _objSO = new SampleTypeSO();
                    TranslateSampleTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    SOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SOList;
        }


        /// <summary>
        /// Fills the existing _objSO instance property by property and never assigns a new object
        /// to the reference. When either argument is null it returns silently, and the target keeps
        /// its default values.
        /// </summary>
        private void TranslateSampleTypeBusinessEntityToServiceObject(SampleType _objBE, ref SampleTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleTypeID = _objBE.SampleTypeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.SampleTypeName = _objBE.SampleTypeName;
                _objSO.SampleTypeDescription = _objBE.SampleTypeDescription;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.DivisionID = _objBE.DivisionID;
                // Flags and ActionRequired are copied straight across with no interpretation at
                // this layer.
                _objSO.Flags = _objBE.Flags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// The reverse of the translator above, copying the same thirteen properties. CreatedOn and
        /// CreatedBy are copied too, so caller-supplied audit values reach the data controller on
        /// update and delete.
        /// </summary>
        private void TranslateSampleTypeServiceObjectToBusinessEntity(SampleTypeSO _objSO, ref SampleType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleTypeID = _objSO.SampleTypeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.SampleTypeName = _objSO.SampleTypeName;
                _objBE.SampleTypeDescription = _objSO.SampleTypeDescription;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                // DivisionID and LocationID pass through unchanged. This layer performs no
                // validation of any field.
                _objBE.DivisionID= _objSO.DivisionID;
                _objBE.Flags = _objSO.Flags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
