/*
 * Maps business units between the service-object shape used by callers and the entity shape used
 * by BusinessUnitDataController, for lookup, bulk read, insert, update, delete and search. Each
 * public method builds a new controller, converts its inputs with TranslateBusinessUnitSOToBE,
 * calls one controller method, and converts any returned entities back with
 * TranslateBusinessUnitBEToSO. Errors are logged with a fixed message and rethrown with throw, so
 * callers see the original exception and stack trace. No state is kept between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class BusinessUnitService
    {
        #region --> SELECT <--

        /// <summary>
        /// When the controller yields no unit, this returns a new, default-filled SO rather than
        /// null, because the translator leaves its target untouched on a null entity.
        /// </summary>
        public BusinessUnitSO GetBusinessUnitByBusinessUnitName(string businessUnitName)
        {
            var businessUnitSO = new BusinessUnitSO();
            try
            {
                var businessUnits = new BusinessUnitDataController().GetBusinessUnitByBusinessUnitName(businessUnitName);
                TranslateBusinessUnitBEToSO(businessUnits, ref businessUnitSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return businessUnitSO;
        }

        /// <summary>
        /// A null entity from GetOne gives back an SO with default field values, the same as the
        /// name lookup.
        /// </summary>
        public BusinessUnitSO GetBusinessUnitByID(int id)
        {
            var businessUnitSO = new BusinessUnitSO();

            try
            {
                var businessUnits = new BusinessUnitDataController().GetOne(id);
                TranslateBusinessUnitBEToSO(businessUnits, ref businessUnitSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return businessUnitSO;
        }

        /// <summary>
        /// Returns one SO per entity the controller returns, in the controller's order. A null
        /// entry in that result still adds a default-filled SO, because the translator skips it but
        /// the item is added anyway.
        /// </summary>
        public List<BusinessUnitSO> GetManyBusinessUnit(List<int> id)
        {
            var businessUnitSO = new List<BusinessUnitSO>();

            try
            {
                var businessUnits = new BusinessUnitDataController().GetMany(id);
                foreach (var businessUnit in businessUnits)
                {
                    var businessUnitSOItem = new BusinessUnitSO();
                    TranslateBusinessUnitBEToSO(businessUnit, ref businessUnitSOItem);
                    businessUnitSO.Add(businessUnitSOItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return businessUnitSO;
        }

        /// <summary>
        /// Loads every unit; an empty result gives an empty list, not null.
        /// </summary>
        public List<BusinessUnitSO> GetAllBusinessUnit()
        {
            var businessUnitSOList = new List<BusinessUnitSO>();
            try
            {
                var businessUnits = new BusinessUnitDataController().GetAll();

                foreach (var businessUnit in businessUnits)
                {
                    var businessUnitSO = new BusinessUnitSO();
                    TranslateBusinessUnitBEToSO(businessUnit, ref businessUnitSO);
                    businessUnitSOList.Add(businessUnitSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return businessUnitSOList;
        }

        #endregion

        #region --> INSERT <--

        /// <summary>
        /// The caller's SO is converted and inserted, then updated in place from the stored entity,
        /// and that same instance is returned. Fields other than the three copied below keep the
        /// values the caller sent.
        /// </summary>
        public BusinessUnitSO InsertBusinessUnit(BusinessUnitSO businessUnits)
        {
            try
            {
                var businessUnitsBE = new BusinessUnit();
                TranslateBusinessUnitSOToBE(ref businessUnitsBE, businessUnits);
                var returnBusinessUnit = new BusinessUnitDataController().InsertOne(businessUnitsBE);
                // Only these three fields are refreshed from the stored entity; for example, a
                // CreatedOn set by the store replaces whatever the caller supplied.
                businessUnits.CreatedBy = returnBusinessUnit.CreatedBy;
                businessUnits.CreatedOn = returnBusinessUnit.CreatedOn;
                businessUnits.BusinessUnitName = returnBusinessUnit.BusinessUnitName;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return businessUnits;
        }

        /// <summary>
        /// Unlike the single insert, this returns new SOs built from the controller's returned
        /// entities, so the input objects are left unchanged. The output follows the controller's
        /// order and count, not the input's.
        /// </summary>
        public List<BusinessUnitSO> InsertManyBusinessUnit(List<BusinessUnitSO> businessUnitss)
        {
            var returnBusinessUnitList = new List<BusinessUnitSO>();
            try
            {
                var businessUnitBEList = new List<BusinessUnit>();
                foreach (var unitss in businessUnitss)
                {
                    var businessUnitsBE = new BusinessUnit();
                    TranslateBusinessUnitSOToBE(ref businessUnitsBE, unitss);
                    businessUnitBEList.Add(businessUnitsBE);
                }
                var returnBusinessUnit = new BusinessUnitDataController().InsertMany(businessUnitBEList);

                foreach (var businessUnits in returnBusinessUnit)
                {
                    var businessUnitSO = new BusinessUnitSO();
                    TranslateBusinessUnitBEToSO(businessUnits, ref businessUnitSO);
                    returnBusinessUnitList.Add(businessUnitSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnBusinessUnitList;
        }

        #endregion

        #region --> Update <--

        /// <summary>
        /// All eight mapped fields are sent, so any field left at its default on the SO reaches
        /// UpdateOne as that default; nothing is read back.
        /// </summary>
        public void UpdateBusinessUnit(BusinessUnitSO businessUnits)
        {
            try
            {
                var businessUnitsBE = new BusinessUnit();
                TranslateBusinessUnitSOToBE(ref businessUnitsBE, businessUnits);
                new BusinessUnitDataController().UpdateOne(businessUnitsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole list is converted before the controller is called, so a failure while
        /// converting any item means nothing is sent.
        /// </summary>
        public void UpdateManyBusinessUnit(List<BusinessUnitSO> businessUnitss)
        {
            try
            {
                var businessUnitBEList = new List<BusinessUnit>();
                foreach (var unitss in businessUnitss)
                {
                    var businessUnitsBE = new BusinessUnit();
                    TranslateBusinessUnitSOToBE(ref businessUnitsBE, unitss);
                    businessUnitBEList.Add(businessUnitsBE);
                }
                new BusinessUnitDataController().UpdateMany(businessUnitBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region --> DELETE <--

        /// <summary>
        /// The entity passed to DeleteOne carries only the eight fields mapped from the SO; the
        /// controller decides which of them identifies the row.
        /// </summary>
        public void DeleteBusinessUnit(BusinessUnitSO businessUnits)
        {
            try
            {
                var businessUnitsBE = new BusinessUnit();
                TranslateBusinessUnitSOToBE(ref businessUnitsBE, businessUnits);
                new BusinessUnitDataController().DeleteOne(businessUnitsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All items are converted first and passed in one DeleteMany call, so an empty input still
        /// reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyBusinessUnit(List<BusinessUnitSO> businessUnitss)
        {
            try
            {
                var businessUnitBEList = new List<BusinessUnit>();
                foreach (var unitss in businessUnitss)
                {
                    var businessUnitsBE = new BusinessUnit();
                    TranslateBusinessUnitSOToBE(ref businessUnitsBE, unitss);
                    businessUnitBEList.Add(businessUnitsBE);
                }
                new BusinessUnitDataController().DeleteMany(businessUnitBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region --> Search <--
        /// <summary>
        /// The parameter goes to the controller unchanged, and this method only converts the
        /// matching entities. The list is returned from inside the try, so any failure is logged
        /// and rethrown.
        /// </summary>
        public List<BusinessUnitSO> BusinessUnitSearch(WCFSearchParameter parameter)
        {
            try
            {
                var businessUnitSOList = new List<BusinessUnitSO>();
                var businessUnitBEList = new BusinessUnitDataController().Search(parameter);
                foreach (var unit in businessUnitBEList)
                {
                    var businessUnitSO = new BusinessUnitSO();
                    TranslateBusinessUnitBEToSO(unit, ref businessUnitSO);
                    businessUnitSOList.Add(businessUnitSO);
                }

                return businessUnitSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary BusinessUnitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region - Generic -
        /// <summary>
        /// Copies the eight fields from entity to SO; a null entity returns early and leaves the SO
        /// as it was. This mirrors TranslateBusinessUnitSOToBE field for field, so a field added to
        /// one should be added to the other.
        /// </summary>
        private void TranslateBusinessUnitBEToSO(BusinessUnit businessUnits, ref BusinessUnitSO businessUnitsSO)
        {
            if (businessUnits == null) return;
            businessUnitsSO.BusinessUnitName = businessUnits.BusinessUnitName;
            businessUnitsSO.BusinessUnitDescription = businessUnits.BusinessUnitDescription;
            businessUnitsSO.Active = businessUnits.Active;
            businessUnitsSO.LocationID = businessUnits.LocationID;
            businessUnitsSO.LastUpdatedBy = businessUnits.LastUpdatedBy;
            businessUnitsSO.LastUpdatedOn = businessUnits.LastUpdatedOn;
            businessUnitsSO.CreatedBy = businessUnits.CreatedBy;
            businessUnitsSO.CreatedOn = businessUnits.CreatedOn;
        }

        /// <summary>
        /// There is no null check here, so a null SO throws NullReferenceException, which the
        /// calling method logs and rethrows.
        /// </summary>
        private void TranslateBusinessUnitSOToBE(ref BusinessUnit businessUnitsBE, BusinessUnitSO businessUnitsSO)
        {
            businessUnitsBE.BusinessUnitName = businessUnitsSO.BusinessUnitName;
            businessUnitsBE.BusinessUnitDescription = businessUnitsSO.BusinessUnitDescription;
            businessUnitsBE.Active = businessUnitsSO.Active;
            businessUnitsBE.LocationID = businessUnitsSO.LocationID;
            businessUnitsBE.LastUpdatedBy = businessUnitsSO.LastUpdatedBy;
            businessUnitsBE.LastUpdatedOn = businessUnitsSO.LastUpdatedOn;
            businessUnitsBE.CreatedBy = businessUnitsSO.CreatedBy;
            businessUnitsBE.CreatedOn = businessUnitsSO.CreatedOn;
        }
        #endregion
    }
}
