/*
 * Converts caveats between the data layer's Caveat entities and the CaveatSO service objects used
 * by callers, for single and bulk reads, a lookup by a list of caveat ids, inserts, updates,
 * deletes, search and an XML-migration batch call. Each public operation creates a new
 * CaveatDataController and calls exactly one of its methods. Inputs are first copied into entities
 * with TranslateCaveatServiceObjectToBusinessEntity, and returned entities are copied into new
 * CaveatSO objects with TranslateCaveatBusinessEntityToServiceObject. No fields are kept, so calls
 * need no order. Every public operation except the translator catches exceptions, logs them
 * through BVLogger and rethrows them.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields: each method works only with its arguments and a data controller it creates
    /// itself, so one instance carries nothing between calls.
    /// </summary>
    public class CaveatService
    {

        /// <summary>
        /// Gets the Caveat by Caveat ID.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>CaveatSO</returns>
        public CaveatSO GetCaveatByCaveatID(int id)
        {
            // Created before the try so a non-null CaveatSO is always returned on success. When
            // GetOne yields null, the translate step copies nothing and the caller gets default
            // values, such as CaveatID 0, instead of null.
            CaveatSO _objSO = new CaveatSO();
            try
            {
                DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessLogic.CaveatDataController().GetOne(id);
                TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception er)
            {
                // Bare throw keeps the original exception and stack trace, so logging here does
                // not hide the failure from the caller.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objSO;
        }


        /// <summary>
        /// Gets the many Caveat.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List CaveatSO</returns>
        public List<CaveatSO> GetManyCaveat(List<int> id)
        {
            // The ids are passed to GetMany unchanged; ordering and the handling of unknown or
            // repeated ids are decided there. Each returned entity is mapped to a new CaveatSO in
            // the order received.
            List<CaveatSO> _objCaveatList = new List<CaveatSO>();
            try
            {
                foreach (DAL.BusinessEntities.Caveat _objBE in new DAL.BusinessLogic.CaveatDataController().GetMany(id))
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCaveatList.Add(_objSO);
                }

            }
            catch (Exception er)
            {
                // Whatever was added to the list before the failure is discarded with it.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objCaveatList;
        }


        /// <summary>
        /// Gets all Caveat.
        /// </summary>
        /// <returns>List CaveatSO</returns>
        public List<CaveatSO> GetAllCaveat()
        {
            // An empty GetAll result yields an empty list, since the list is created before the
            // loop.
            List<CaveatSO> _objCaveatList = new List<CaveatSO>();
            try
            {
                foreach (DAL.BusinessEntities.Caveat _objBE in new DAL.BusinessLogic.CaveatDataController().GetAll())
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCaveatList.Add(_objSO);
                }

            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objCaveatList;
        }

        
        /// <summary>
        /// Gets the Caveats by Caveat Ids.
        /// </summary>
        /// <param name="caveatIds">The Caveat ids.</param>
        /// <returns>List CaveatSO</returns>
        public List<CaveatSO> GetCaveatsByCaveatIDs(List<int> caveatIds)
        {
            // Same mapping as GetManyCaveat, but the ids go to the data layer's
            // GetCaveatsByCaveatIDs instead of GetMany, so which rows come back and in what order
            // is set by that call.
            List<CaveatSO> _objCaveatList = new List<CaveatSO>();
            try
            {
                foreach (DAL.BusinessEntities.Caveat _objBE in new DAL.BusinessLogic.CaveatDataController().GetCaveatsByCaveatIDs(caveatIds))
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCaveatList.Add(_objSO);
                }

            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
            return _objCaveatList;
        }


        /// <summary>
        /// Inserts the Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        /// <returns>CaveatSO</returns>
        public CaveatSO InsertCaveat(CaveatSO Caveat)
        {
            try
            {
                // A blank entity is filled with all nineteen translated properties, including
                // Flags, Sequence, JSONData and the audit fields, so values the caller set there
                // reach InsertOne.
                DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessEntities.Caveat();
                TranslateCaveatServiceObjectToBusinessEntity(Caveat, ref _objBE);
                // InsertOne returns a separate entity, which is read without a null check. Only
                // its CreatedBy, CreatedOn and CaveatID are copied back onto the caller's Caveat
                // below, which is then returned. Other values set during the insert stay behind.
                DAL.BusinessEntities.Caveat _objBE1 = new DAL.BusinessLogic.CaveatDataController().InsertOne(_objBE);

                //send back to create event the user data
                Caveat.CreatedBy = _objBE1.CreatedBy;
                Caveat.CreatedOn = _objBE1.CreatedOn;
                Caveat.CaveatID = _objBE1.CaveatID;
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return Caveat;

        }


        /// <summary>
        /// Inserts the many Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        /// <returns>List CaveatSO</returns>
        public List<CaveatSO> InsertManyCaveat(List<CaveatSO> Caveat)
        {
            // The caller's objects are left unchanged. The result holds new CaveatSO objects built
            // from what InsertMany returns, so callers must use this list to see new ids.
            List<CaveatSO> _objleReturn = new List<CaveatSO>();

            try
            {
                List<DAL.BusinessEntities.Caveat> _objParas = new List<DAL.BusinessEntities.Caveat>();

                // A null list throws here and is logged and rethrown. An empty list still reaches
                // InsertMany as an empty list. A null item is not skipped: it becomes a default
                // entity.
                foreach (CaveatSO _objSO in Caveat)
                {
                    DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessEntities.Caveat();
                    TranslateCaveatServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                // One call inserts the whole batch, so the outcome of a failure part way through
                // depends on InsertMany.
                List<DAL.BusinessEntities.Caveat> _objInsertedBE = new DAL.BusinessLogic.CaveatDataController().InsertMany(_objParas);

                foreach (DAL.BusinessEntities.Caveat _objBE in _objInsertedBE)
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objleReturn.Add(_objSO);
                }
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return _objleReturn;
        }

        /// <summary>
        /// Updates the Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        public void UpdateCaveat(CaveatSO Caveat)
        {
            try
            {
                // Every translated property is sent, not only the changed ones; which of them
                // UpdateOne writes is up to the data layer. A null Caveat is not rejected: the
                // translate step skips and a default entity is passed on.
                DAL.BusinessEntities.Caveat _objParas = new DAL.BusinessEntities.Caveat();
                TranslateCaveatServiceObjectToBusinessEntity(Caveat, ref _objParas);
                new DAL.BusinessLogic.CaveatDataController().UpdateOne(_objParas);

            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }


        /// <summary>
        /// Updates the many Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        public void UpdateManyCaveat(List<CaveatSO> Caveat)
        {
            try
            {
                List<DAL.BusinessEntities.Caveat> _objParas = new List<DAL.BusinessEntities.Caveat>();

                // All items are converted in input order before the single UpdateMany call, so a
                // null list fails before any data-layer call is made. Nothing comes back to the
                // caller.
                foreach (CaveatSO _objSO in Caveat)
                {
                    DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessEntities.Caveat();
                    TranslateCaveatServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                new DAL.BusinessLogic.CaveatDataController().UpdateMany(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }


        /// <summary>
        /// Deletes the Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        public void DeleteCaveat(CaveatSO Caveat)
        {
            try
            {
                // DeleteOne receives the full entity built from Caveat, with all nineteen
                // properties, not only CaveatID.
                DAL.BusinessEntities.Caveat _objParas = new DAL.BusinessEntities.Caveat();
                TranslateCaveatServiceObjectToBusinessEntity(Caveat, ref _objParas);
                new DAL.BusinessLogic.CaveatDataController().DeleteOne(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many Caveat.
        /// </summary>
        /// <param name="Caveat">The Caveat.</param>
        public void DeleteManyCaveat(List<CaveatSO> Caveat)
        {
            try
            {
                List<DAL.BusinessEntities.Caveat> _objParas = new List<DAL.BusinessEntities.Caveat>();

                // Each item becomes one entity, and all go to DeleteMany in a single call. An
                // empty list still makes that call.
                foreach (CaveatSO _objSO in Caveat)
                {
                    DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessEntities.Caveat();
                    TranslateCaveatServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                new DAL.BusinessLogic.CaveatDataController().DeleteMany(_objParas);
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }
        }

        public List<CaveatSO> CaveatSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Built and returned inside the try, so a failure mid-loop discards everything
                // already converted and the exception reaches the caller. The parameter goes to
                // Search unchanged.
                List<CaveatSO> _objCaveatList = new List<CaveatSO>();
                foreach (DAL.BusinessEntities.Caveat _objBE in new DAL.BusinessLogic.CaveatDataController().Search(parameter))
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objCaveatList.Add(_objSO);
                }

                return _objCaveatList;
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CaveatService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

        }

        #region XML Data Migrate

        /// <summary>
        /// Processes the many Caveat XML.
        /// </summary>
        /// <param name="items">The Caveats.</param>
        public List<CaveatSO> ProcessManyCaveatXML(List<CaveatSO> items)
        {
            // Follows the same steps as InsertManyCaveat but calls the data layer's
            // ProcessManyCaveatXML. The results are translated from the entities that call
            // returns, not from the inputs, so their number and order follow its output.
            List<CaveatSO> _objleReturn = new List<CaveatSO>();

            try
            {
                List<DAL.BusinessEntities.Caveat> _objParas = new List<DAL.BusinessEntities.Caveat>();

                foreach (CaveatSO _objSO in items)
                {
                    DAL.BusinessEntities.Caveat _objBE = new DAL.BusinessEntities.Caveat();
                    TranslateCaveatServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objParas.Add(_objBE);
                }
                List<DAL.BusinessEntities.Caveat> _objInsertedBE = new DAL.BusinessLogic.CaveatDataController().ProcessManyCaveatXML(_objParas);

                foreach (DAL.BusinessEntities.Caveat _objBE in _objInsertedBE)
                {
                    CaveatSO _objSO = new CaveatSO();
                    TranslateCaveatBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objleReturn.Add(_objSO);
                }
            }
            catch (Exception er)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", er);
                throw;
            }

            return _objleReturn;
        }


        #endregion XML Data Migrate

        /// <summary>
        /// Public, unlike its counterpart, so code outside this class can fill a CaveatSO from an
        /// entity. It copies nineteen properties one to one. If either argument is null it returns
        /// without copying or raising an error. ref is never used to swap the object; the caller's
        /// instance is filled in place.
        /// </summary>
        public void TranslateCaveatBusinessEntityToServiceObject(DAL.BusinessEntities.Caveat _objBE, ref CaveatSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.CaveatID = _objBE.CaveatID;
                _objSO.CaveatCode = _objBE.CaveatCode;
                _objSO.CaveatDescription = _objBE.CaveatDescription;
                _objSO.CaveatText = _objBE.CaveatText;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CaveatType = _objBE.CaveatType;
                _objSO.CaveatSubType = _objBE.CaveatSubType;
                _objSO.Active = _objBE.Active;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.ReportingTemplateID = _objBE.ReportingTemplateID;
                _objSO.JSONData = _objBE.JSONData;
            }
        }

        /// <summary>
        /// Mirror of the public method above, used by every write path here. A property added to
        /// only one of the two methods is silently lost in the other direction, so both must change
        /// together.
        /// </summary>
        private void TranslateCaveatServiceObjectToBusinessEntity(CaveatSO _objSO, ref DAL.BusinessEntities.Caveat _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.CaveatID = _objSO.CaveatID;
                _objBE.CaveatCode = _objSO.CaveatCode;
                _objBE.CaveatDescription = _objSO.CaveatDescription;
                _objBE.CaveatText = _objSO.CaveatText;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CaveatType = _objSO.CaveatType;
                _objBE.CaveatSubType = _objSO.CaveatSubType;
                _objBE.Active = _objSO.Active;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.ReportingTemplateID = _objSO.ReportingTemplateID;
                _objBE.JSONData = _objSO.JSONData;
            }
        }
    }
}
