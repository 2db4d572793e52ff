/*
 * Gives service callers access to part records by converting between PartSO and the data-layer
 * Part entity around calls to PartDataController. Each method constructs a new controller,
 * translates any service-object input into entities, makes a single controller call and translates
 * the returned entities back; nothing is shared between calls. GetManyPartsByField also packs its
 * search values into one XML string through HelperMethods before querying. Exceptions are logged
 * through BVLogger and rethrown with `throw;`, which keeps the original stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so instances are interchangeable and need no setup before any method is
    /// called.
    /// </summary>
    public class PartService
    {
        /// <summary>
        /// Looks up one part by its Int32 key. The result is constructed before the lookup, and the
        /// translator ignores a null entity, so a missing part yields a default PartSO, not null.
        /// </summary>
        public PartSO GetPartByPartID(Int32 id)
        {
            PartSO obj = new PartSO();
            try
            {
                DAL.BusinessEntities.Part objBE = new DAL.BusinessLogic.PartDataController().GetOne(id);
                TranslatePartBusinessEntityToServiceObject(objBE, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }
        /// <summary>
        /// Forwards the key list to GetMany as is and converts the returned entities in the order
        /// they come back. Handling of duplicate or unknown keys belongs to the controller.
        /// </summary>
        public List<PartSO> GetManyPart(List<Int32> id)
        {
            List<PartSO> obj = new List<PartSO>();
            try
            {
                foreach (DAL.BusinessEntities.Part objBE in new DAL.BusinessLogic.PartDataController().GetMany(id))
                {
                    // Each entity needs its own PartSO because translation writes into the target
                    // in place rather than returning a new object.
                    PartSO objSO = new PartSO();
                    TranslatePartBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }

        /// <summary>
        /// Returns every part GetAll yields, with no filtering or paging at this layer.
        /// </summary>
        public List<PartSO> GetAllPart()
        {
            List<PartSO> obj = new List<PartSO>();
            try
            {
                foreach (DAL.BusinessEntities.Part objBE in new DAL.BusinessLogic.PartDataController().GetAll())
                {
                    PartSO objSO = new PartSO();
                    TranslatePartBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }

        /// <summary>
        /// Queries parts through the controller's field-based lookup. The search values are first
        /// packed into one string by HelperMethods.XMLStringBuilder, using the element name Part
        /// and the given field name. That string, the field name and extraParameter are then passed
        /// to the controller's GetManyPartsByField. extraParameter is optional and forwarded
        /// unchanged.
        /// </summary>
        public List<PartSO> GetManyPartsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<PartSO> obj = new List<PartSO>();
                // searchField is used twice: once to shape the XML string and once passed on its
                // own to the controller.
                foreach (Part objBE in new PartDataController().GetManyPartsByField(HelperMethods.XMLStringBuilder("Part", searchField, searchValues), searchField, extraParameter))
                {
                    PartSO objSO = new PartSO();
                    TranslatePartBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
                return obj;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts one part. After InsertOne returns, PartID, CreatedOn and CreatedBy are copied
        /// from the stored entity onto the caller's own PartSO, which is then returned, so the
        /// input object is changed in place. No other field is refreshed from the insert result.
        /// </summary>
        public PartSO InsertPart(PartSO Part)
        {
            try
            {
                DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                TranslatePartServiceObjectToBusinessEntity(Part, ref objBE);
                // The entity returned by InsertOne replaces the local one; its values, not the
                // ones sent, supply the key and audit fields copied back.
                objBE = new DAL.BusinessLogic.PartDataController().InsertOne(objBE);
                Part.CreatedBy = objBE.CreatedBy;
                Part.CreatedOn = objBE.CreatedOn;
                Part.PartID = objBE.PartID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Part;
        }

        /// <summary>
        /// Bulk insert: all inputs are translated first, then InsertMany is called once. The
        /// results are new PartSO objects built from the returned entities, so the input objects
        /// are not updated and the output count and order follow the controller.
        /// </summary>
        public List<PartSO>  InsertManyPart(List<PartSO> Part)
        {
            List<PartSO> objSO = new List<PartSO>();
            try
            {
                List<DAL.BusinessEntities.Part> lstObjBE = new List<DAL.BusinessEntities.Part>();
                foreach (PartSO obj in Part)
                {
                    DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                    TranslatePartServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                foreach (DAL.BusinessEntities.Part objBE in new DAL.BusinessLogic.PartDataController().InsertMany(lstObjBE))
                {
                    PartSO objBESO = new PartSO();
                    TranslatePartBusinessEntityToServiceObject(objBE, ref objBESO);
                    objSO.Add(objBESO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Hands UpdateOne an entity in which every mapped field comes from the caller, including
        /// RCount and the creation audit fields; properties left unset go across with their default
        /// values.
        /// </summary>
        public void UpdatePart(PartSO Part)
        {
            try
            {
                DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                TranslatePartServiceObjectToBusinessEntity(Part, ref objBE);
                new DAL.BusinessLogic.PartDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list before one UpdateMany call, so if building the list fails, the
        /// controller receives nothing from this method.
        /// </summary>
        public void UpdateManyPart(List<PartSO> Part)
        {
            try
            {
                List<DAL.BusinessEntities.Part> lstObjBE = new List<DAL.BusinessEntities.Part>();
                foreach (PartSO obj in Part)
                {
                    DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                    TranslatePartServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                new DAL.BusinessLogic.PartDataController().UpdateMany(lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
         
        /// <summary>
        /// The full part is translated and passed to DeleteOne; which fields identify the row is up
        /// to the controller.
        /// </summary>
        public void DeletePart(PartSO Part)
        {
            try
            {
                DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                TranslatePartServiceObjectToBusinessEntity(Part, ref objBE);
                new DAL.BusinessLogic.PartDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the complete entity list, then calls DeleteMany once, the same way UpdateManyPart
        /// batches its updates.
        /// </summary>
        public void DeleteManyPart(List<PartSO> Part)
        {
            try
            {
                List<DAL.BusinessEntities.Part> lstObjBE = new List<DAL.BusinessEntities.Part>();
                foreach (PartSO obj in Part)
                {
                    DAL.BusinessEntities.Part objBE = new DAL.BusinessEntities.Part();
                    TranslatePartServiceObjectToBusinessEntity(obj, ref objBE);
                    lstObjBE.Add(objBE);
                }
                new DAL.BusinessLogic.PartDataController().DeleteMany(lstObjBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the WCFSearchParameter unchanged to Search and returns the translated matches.
        /// The list is built and returned inside the try, so no partial list escapes on failure.
        /// </summary>
        public List<PartSO> PartSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PartSO> obj = new List<PartSO>();
                foreach (Part objBE in new PartDataController().Search(parameter))
                {
                    PartSO objSO = new PartSO();
                    TranslatePartBusinessEntityToServiceObject(objBE, ref objSO);
                    obj.Add(objSO);
                }
                return obj;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies all twenty-seven mapped fields from entity to PartSO in place, and copies nothing
        /// if either argument is null. Unlike the reverse translator it is public, so it can be
        /// called from outside this class on a PartSO the caller already holds. Any field added to
        /// Part and PartSO needs a line here and in the reverse method.
        /// </summary>
        public void TranslatePartBusinessEntityToServiceObject(Part _objBE, ref PartSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.PartID = _objBE.PartID;
                _objSO.PartDescription = _objBE.PartDescription;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Manufacturer = _objBE.Manufacturer;
                _objSO.MFGPartNum = _objBE.MFGPartNum;
                _objSO.VendorID = _objBE.VendorID;
                _objSO.VendorPartNum = _objBE.VendorPartNum;
                _objSO.PartType = _objBE.PartType;
                // Cost, CostUnit and Currency are copied as separate values; nothing here converts
                // units or currency.
                _objSO.Cost = _objBE.Cost;
                _objSO.CostUnit = _objBE.CostUnit;
                _objSO.Currency = _objBE.Currency;
                _objSO.Active = _objBE.Active;
                _objSO.ExpirationDate = _objBE.ExpirationDate;
                _objSO.Location = _objBE.Location;
                _objSO.Quantity = _objBE.Quantity;
                _objSO.Model = _objBE.Model;
                _objSO.SubPartType = _objBE.SubPartType;
                // The density and viscosity limits travel with their unit fields unchanged; no
                // unit conversion happens in either direction.
                _objSO.MaximumDensity = _objBE.MaximumDensity;
                _objSO.MaximumDensityUnit = _objBE.MaximumDensityUnit;
                _objSO.MaximumViscosity = _objBE.MaximumViscosity;
                _objSO.MaximumViscosityUnit = _objBE.MaximumViscosityUnit;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Exact inverse of the public translator over the same twenty-seven fields, with the same
        /// null guard. Every insert, update and delete method in this class uses it to build the
        /// entities sent to the controller.
        /// </summary>
        private void TranslatePartServiceObjectToBusinessEntity(PartSO _objSO, ref Part _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.PartID = _objSO.PartID;
                _objBE.PartDescription = _objSO.PartDescription;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Manufacturer = _objSO.Manufacturer;
                _objBE.MFGPartNum = _objSO.MFGPartNum;
                _objBE.VendorID = _objSO.VendorID;
                _objBE.VendorPartNum = _objSO.VendorPartNum;
                _objBE.PartType = _objSO.PartType;
                _objBE.Cost = _objSO.Cost;
                _objBE.CostUnit = _objSO.CostUnit;
                _objBE.Currency = _objSO.Currency;
                _objBE.Active = _objSO.Active;
                _objBE.ExpirationDate = _objSO.ExpirationDate;
                _objBE.Location = _objSO.Location;
                _objBE.Quantity = _objSO.Quantity;
                _objBE.Model = _objSO.Model;
                _objBE.SubPartType = _objSO.SubPartType;
                _objBE.MaximumDensity = _objSO.MaximumDensity;
                _objBE.MaximumDensityUnit = _objSO.MaximumDensityUnit;
                _objBE.MaximumViscosity = _objSO.MaximumViscosity;
                _objBE.MaximumViscosityUnit = _objSO.MaximumViscosityUnit;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
    }
}
