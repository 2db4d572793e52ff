/*
 * Reads every note type through NoteTypeDataController and returns them as NoteTypeSO service
 * objects, one new object per entity in the order returned, logging and rethrowing any failure.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;


namespace BraveNor.LIMS.ServicesLibrary
{
    using BVUtilities = BraveNor.Utilities;
    public class NoteTypeService
    {

        public List<ServiceObjects.NoteTypeSO> GetAllNoteTypes()
        {
            List<ServiceObjects.NoteTypeSO> lstSO = new List<ServiceObjects.NoteTypeSO>();
            try
            {
                DAL.BusinessLogic.NoteTypeDataController ds = new DAL.BusinessLogic.NoteTypeDataController();
                List<DAL.BusinessEntities.NoteType> lstBE = ds.GetAll();

                ServiceObjects.NoteTypeSO _objSO;
                // A fresh NoteTypeSO is made on each pass so the list entries stay distinct
                // instances.
                foreach (DAL.BusinessEntities.NoteType _objBE in lstBE)
                {
                    _objSO = new ServiceObjects.NoteTypeSO();
                    TranslateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVUtilities.BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows the original exception after it has been logged.
                throw;
            }
            return lstSO;
        }

        #region "_property_methods"

        /// <summary>
        /// Copies eight fields one to one. There is no null check here, so both the entity and the
        /// service object must be non-null when this is called.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.NoteType _objBE, ref ServiceObjects.NoteTypeSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.NoteTypeID = _objBE.NoteTypeID;
            _objSO.NoteTypeName = _objBE.NoteTypeName;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }
        #endregion
    }
}
