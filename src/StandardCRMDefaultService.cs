/*
 * Exposes StandardCRMDefault records to callers as StandardCRMDefaultSO objects. Each public
 * method makes a new StandardCRMDefaultDataController, calls one controller method, and copies
 * fields between the business entity and the service object through one of three private static
 * translators. Reads copy entity to service object, and writes copy the other way. Inserts also
 * copy the stored values back out. Every public method wraps its work in a try/catch that logs
 * through BVLogger and rethrows. The class holds no state, so calls need no setup and can come in
 * any order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    /// <summary>
    /// Has no fields, so a new instance needs no setup. Each method builds its own data controller,
    /// so no controller is shared between calls or threads.
    /// </summary>
    public class StandardCRMDefaultService
    {
        /// <summary>
        /// Loads one record with the controller's GetOne and copies every field into a new service
        /// object. The translator reads each field of the returned entity, so the method needs
        /// GetOne to return an entity. Whatever fails is logged and rethrown.
        /// </summary>
        public StandardCRMDefaultSO GetStandardCRMDefaultByID(int id)
        {
            StandardCRMDefaultSO _StandardCRMDefaultSO = new StandardCRMDefaultSO();
            try
            {
                BusinessEntities.StandardCRMDefault _StandardCRMDefault = new BusinessLogic.StandardCRMDefaultDataController().GetOne(id);
                // The translator fills the service object created above in place. Neither
                // translator reassigns its ref parameters, so the caller's references stay the
                // same objects.
                TranslateBOToSO(ref _StandardCRMDefault, ref _StandardCRMDefaultSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the exception after logging it and keeps its original
                // stack trace. The caller therefore sees the real failure point in the controller
                // or translator.
                throw;
            }
            return _StandardCRMDefaultSO;
        }

        /// <summary>
        /// Sends the whole id list to the controller in one GetMany call. It then turns each
        /// returned entity into a new service object, in the order the controller returns them. The
        /// controller's result alone decides how missing or repeated ids are handled, and an empty
        /// result gives an empty list.
        /// </summary>
        public List<StandardCRMDefaultSO> GetManyStandardCRMDefault(List<int> id)
        {
            List<StandardCRMDefaultSO> _StandardCRMDefaultSOList = new List<StandardCRMDefaultSO>();
            try
            {
                foreach (BusinessEntities.StandardCRMDefault item in new BusinessLogic.StandardCRMDefaultDataController().GetMany(id))
                {
                    // The entity is copied into a local because C# does not allow a foreach
                    // iteration variable to be passed by ref, and TranslateBOToSO takes its entity
                    // by ref.
                    BusinessEntities.StandardCRMDefault _StandardCRMDefault = item;
                    StandardCRMDefaultSO _StandardCRMDefaultSO = new StandardCRMDefaultSO();
                    TranslateBOToSO(ref _StandardCRMDefault, ref _StandardCRMDefaultSO);
                    _StandardCRMDefaultSOList.Add(_StandardCRMDefaultSO);
                }
                // The list is returned from inside the try. Any exception while building it goes
                // to the logging catch instead of giving back a partly filled list.
                return _StandardCRMDefaultSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// This function gets the StandardCRMDefault having specified StandardID.
        /// </summary>
        public List<StandardCRMDefaultSO> GetManyStandardCRMDefaultByStandardID(List<string> standardIDs)
        {
            // Filled in the controller's order. It stays empty if the controller finds nothing for
            // the given standard IDs.
            List<StandardCRMDefaultSO> scSoList = new List<StandardCRMDefaultSO>();
            try
            {
                BusinessLogic.StandardCRMDefaultDataController spcCntl = new BusinessLogic.StandardCRMDefaultDataController();
                // The standard IDs are packed into one XML string by
                // HelperMethods.XMLStringBuilder under the element name "StandardCRMDefault" and
                // field "ID". The controller then matches the whole set in a single query instead
                // of one call per ID.
                string xmlString = HelperMethods.XMLStringBuilder("StandardCRMDefault", "ID", standardIDs);
                // The ByStandardID selector tells GetManyByIDs to match the IDs in the XML against
                // the standard ID, not against the record's own key.
                List<BusinessEntities.StandardCRMDefault> scList = spcCntl.GetManyByIDs(xmlString, BusinessLogic.StandardCRMDefaultGetMany.ByStandardID);
                foreach (BusinessEntities.StandardCRMDefault spc in scList)
                {
                    StandardCRMDefaultSO soItem = new StandardCRMDefaultSO();
                    // This translator takes the entity by value, so the foreach variable can be
                    // passed directly, with no local copy as in the other loops. It copies the
                    // same fields as TranslateBOToSO.
                    TranslateStandardCRMDefaultBusinessEntityToServiceObject(spc, ref soItem);
                    scSoList.Add(soItem);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return scSoList;
        }

        /// <summary>
        /// Reads every record through the controller's GetAll and turns each one into a new service
        /// object. No filter or paging is applied here.
        /// </summary>
        public List<StandardCRMDefaultSO> GetAllStandardCRMDefault()
        {
            List<StandardCRMDefaultSO> _StandardCRMDefaultSOList = new List<StandardCRMDefaultSO>();
            try
            {
                foreach (BusinessEntities.StandardCRMDefault item in new BusinessLogic.StandardCRMDefaultDataController().GetAll())
                {
                    BusinessEntities.StandardCRMDefault _StandardCRMDefault = item;
                    StandardCRMDefaultSO _StandardCRMDefaultSO = new StandardCRMDefaultSO();
                    TranslateBOToSO(ref _StandardCRMDefault, ref _StandardCRMDefaultSO);
                    _StandardCRMDefaultSOList.Add(_StandardCRMDefaultSO);
                }
                return _StandardCRMDefaultSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the same object it was given, updated with the stored values. A null argument
        /// skips the controller and is returned as null.
        /// </summary>
        public StandardCRMDefaultSO InsertStandardCRMDefault(StandardCRMDefaultSO StandardCRMDefaultSO)
        {
            try
            {
                BusinessEntities.StandardCRMDefault _StandardCRMDefault = new BusinessEntities.StandardCRMDefault();
                if (StandardCRMDefaultSO != null)
                {
                    // All fields are copied into the entity, including the ID and the audit
                    // fields. What the controller does with them on insert is decided there.
                    TranslateSOToBO(ref StandardCRMDefaultSO, ref _StandardCRMDefault);
                    // InsertOne returns the stored entity. Only its creator, creation time and
                    // StandardCRMDefaultID are copied back, so any other value the controller
                    // changes does not reach the caller's object.
                    _StandardCRMDefault = new BusinessLogic.StandardCRMDefaultDataController().InsertOne(_StandardCRMDefault);
                    StandardCRMDefaultSO.CreatedBy = _StandardCRMDefault.CreatedBy;
                    StandardCRMDefaultSO.CreatedOn = _StandardCRMDefault.CreatedOn;
                    StandardCRMDefaultSO.StandardCRMDefaultID = _StandardCRMDefault.StandardCRMDefaultID;

                }
                return StandardCRMDefaultSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every input first and then inserts the whole batch with one InsertMany call.
        /// Unlike the single insert, it returns new service objects built from the entities the
        /// controller hands back, and the caller's objects are left unchanged.
        /// </summary>
        public List<StandardCRMDefaultSO> InsertManyStandardCRMDefault(List<StandardCRMDefaultSO> StandardCRMDefaults)
        {
            List<StandardCRMDefaultSO> masterReturnSOList = new List<StandardCRMDefaultSO>();
            try
            {
                List<BusinessEntities.StandardCRMDefault> masterListBE = new List<BusinessEntities.StandardCRMDefault>();
                foreach (StandardCRMDefaultSO item in StandardCRMDefaults)
                {
                    StandardCRMDefaultSO resultItemSO = item;
                    BusinessEntities.StandardCRMDefault resultItemBE = new BusinessEntities.StandardCRMDefault();
                    TranslateSOToBO(ref resultItemSO, ref resultItemBE);
                    masterListBE.Add(resultItemBE);
                }
                // If this call or any translation throws, nothing built so far is returned. The
                // exception is logged and rethrown.
                List<BusinessEntities.StandardCRMDefault> tempReturnBEList = new BusinessLogic.StandardCRMDefaultDataController().InsertMany(masterListBE);
                foreach (BusinessEntities.StandardCRMDefault BE in tempReturnBEList)
                {
                    BusinessEntities.StandardCRMDefault item = BE;
                    StandardCRMDefaultSO itemSO = new StandardCRMDefaultSO();
                    TranslateBOToSO(ref item, ref itemSO);
                    masterReturnSOList.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return masterReturnSOList;
        }

        /// <summary>
        /// Translates the caller's object and hands it to UpdateOne, with all fields including the
        /// creation fields copied as the caller holds them. No audit values are set here. A null
        /// argument does nothing and does not throw.
        /// </summary>
        public void UpdateStandardCRMDefault(StandardCRMDefaultSO StandardCRMDefaultSO)
        {
            try
            {
                BusinessEntities.StandardCRMDefault _StandardCRMDefault = new BusinessEntities.StandardCRMDefault();
                if (StandardCRMDefaultSO != null)
                {
                    TranslateSOToBO(ref StandardCRMDefaultSO, ref _StandardCRMDefault);
                    new BusinessLogic.StandardCRMDefaultDataController().UpdateOne(_StandardCRMDefault);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full list of entities before calling the controller once. A failure in any
        /// translation happens before anything reaches UpdateMany. An empty list is still passed to
        /// UpdateMany.
        /// </summary>
        public void UpdateManyStandardCRMDefault(List<StandardCRMDefaultSO> StandardCRMDefaults)
        {
            try
            {
                List<BusinessEntities.StandardCRMDefault> masterListBE = new List<BusinessEntities.StandardCRMDefault>();
                foreach (StandardCRMDefaultSO item in StandardCRMDefaults)
                {
                    StandardCRMDefaultSO resultItemSO = item;
                    BusinessEntities.StandardCRMDefault resultItemBE = new BusinessEntities.StandardCRMDefault();
                    TranslateSOToBO(ref resultItemSO, ref resultItemBE);
                    masterListBE.Add(resultItemBE);
                }
                // The result of UpdateMany is not used. Callers get no refreshed values back from
                // a batch update.
                new BusinessLogic.StandardCRMDefaultDataController().UpdateMany(masterListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a fully translated entity to DeleteOne. The controller decides which fields
        /// identify the row. A null argument does nothing.
        /// </summary>
        public void DeleteStandardCRMDefault(StandardCRMDefaultSO StandardCRMDefaultSO)
        {
            try
            {
                BusinessEntities.StandardCRMDefault _StandardCRMDefault = new BusinessEntities.StandardCRMDefault();
                if (StandardCRMDefaultSO != null)
                {
                    TranslateSOToBO(ref StandardCRMDefaultSO, ref _StandardCRMDefault);
                    new BusinessLogic.StandardCRMDefaultDataController().DeleteOne(_StandardCRMDefault);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Like UpdateManyStandardCRMDefault, every item is translated before the single DeleteMany
        /// call. A bad item stops the whole batch before the controller is reached.
        /// </summary>
        public void DeleteManyStandardCRMDefault(List<StandardCRMDefaultSO> StandardCRMDefaultSOList)
        {
            try
            {
                List<BusinessEntities.StandardCRMDefault> masterListBE = new List<BusinessEntities.StandardCRMDefault>();
                foreach (StandardCRMDefaultSO item in StandardCRMDefaultSOList)
                {
                    StandardCRMDefaultSO resultItemSO = item;
                    BusinessEntities.StandardCRMDefault resultItemBE = new BusinessEntities.StandardCRMDefault();
                    TranslateSOToBO(ref resultItemSO, ref resultItemBE);
                    masterListBE.Add(resultItemBE);
                }
                new BusinessLogic.StandardCRMDefaultDataController().DeleteMany(masterListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Gets the many StandardCRMDefault by elements and StandardIDs.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="standardIDs">The standard IDs.</param>
        /// <returns>List&lt;StandardCRMDefaultSO&gt;.</returns>
        public List<StandardCRMDefaultSO> StandardCRMDefaultByElementbyStandardID(string elements, string standardIDs)
        {
            try
            {

                // Both arguments go to the controller as raw strings. Their format and how they
                // combine are set by the controller. This method only turns its result into
                // service objects.
                List<BusinessEntities.StandardCRMDefault> StandardCRMDefaultBEList = new BusinessLogic.StandardCRMDefaultDataController().StandardCRMDefaultByElementbyStandardID(elements, standardIDs);
                List<StandardCRMDefaultSO> StandardCRMDefaultSOList = new List<StandardCRMDefaultSO>();
                foreach (BusinessEntities.StandardCRMDefault item in StandardCRMDefaultBEList)
                {
                    BusinessEntities.StandardCRMDefault BE = item;
                    StandardCRMDefaultSO SO = new StandardCRMDefaultSO();
                    TranslateBOToSO(ref BE, ref SO);
                    StandardCRMDefaultSOList.Add(SO);
                }
                return StandardCRMDefaultSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMDefaultsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search StandardCRMDefaults by parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>List&lt;StandardCRMDefaultSO&gt;.</returns>
        public List<StandardCRMDefaultSO> StandardCRMDefaultSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter goes straight to the controller's Search unchanged. This
                // layer adds no filtering, sorting or paging of its own.
                List<BusinessEntities.StandardCRMDefault> StandardCRMDefaultBEList = new BusinessLogic.StandardCRMDefaultDataController().Search(parameter);
                List<StandardCRMDefaultSO> StandardCRMDefaultSOList = new List<StandardCRMDefaultSO>();
                foreach (BusinessEntities.StandardCRMDefault item in StandardCRMDefaultBEList)
                {
                    BusinessEntities.StandardCRMDefault BE = item;
                    StandardCRMDefaultSO SO = new StandardCRMDefaultSO();
                    TranslateBOToSO(ref BE, ref SO);
                    StandardCRMDefaultSOList.Add(SO);
                }
                return StandardCRMDefaultSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardCRMsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Translation between BOs and SOs

        /// <summary>
        /// Copies all 25 fields from entity to service object one by one. A field added to the
        /// entity or service object must be added here, in TranslateSOToBO and in
        /// TranslateStandardCRMDefaultBusinessEntityToServiceObject, or it will be lost silently in
        /// one direction or for some read methods.
        /// </summary>
        private static void TranslateBOToSO(ref BusinessEntities.StandardCRMDefault StandardCRMDefault, ref StandardCRMDefaultSO StandardCRMDefaultSO)
        {
            StandardCRMDefaultSO.CertifiedSTDDEV = StandardCRMDefault.CertifiedSTDDEV;
            StandardCRMDefaultSO.CertifiedValue = StandardCRMDefault.CertifiedValue;
            StandardCRMDefaultSO.CertifiedValueUnitID = StandardCRMDefault.CertifiedValueUnitID;
            StandardCRMDefaultSO.CreatedBy = StandardCRMDefault.CreatedBy;
            StandardCRMDefaultSO.CreatedOn = StandardCRMDefault.CreatedOn;
            StandardCRMDefaultSO.DigestCode = StandardCRMDefault.DigestCode;
            StandardCRMDefaultSO.ElementSymbol = StandardCRMDefault.ElementSymbol;
            StandardCRMDefaultSO.LastUpdateBy = StandardCRMDefault.LastUpdateBy;
            StandardCRMDefaultSO.LastUpdatedOn = StandardCRMDefault.LastUpdatedOn;
            StandardCRMDefaultSO.LCL = StandardCRMDefault.LCL;
            StandardCRMDefaultSO.StandardCRMDefaultID = StandardCRMDefault.StandardCRMDefaultID;
            // StandardID is nullable on the entity. A missing value becomes its type's default
            // here, and TranslateSOToBO writes that default back rather than null. So a record
            // read and saved again stores the default instead of no StandardID.
            StandardCRMDefaultSO.StandardID = StandardCRMDefault.StandardID.GetValueOrDefault();
            StandardCRMDefaultSO.UCL = StandardCRMDefault.UCL;
            StandardCRMDefaultSO.UnCertifiedValue = StandardCRMDefault.UnCertifiedValue;
            StandardCRMDefaultSO.UnCertifiedValueUnitID = StandardCRMDefault.UnCertifiedValueUnitID;
            StandardCRMDefaultSO.PrecissionType = StandardCRMDefault.PrecissionType;
            StandardCRMDefaultSO.CertifiedCount = StandardCRMDefault.CertifiedCount;
            StandardCRMDefaultSO.STDError = StandardCRMDefault.STDError;
            StandardCRMDefaultSO.TestMethodR = StandardCRMDefault.TestMethodR;
            StandardCRMDefaultSO.Repeatability = StandardCRMDefault.Repeatability;
            StandardCRMDefaultSO.PTR = StandardCRMDefault.PTR;
            StandardCRMDefaultSO.TPI = StandardCRMDefault.TPI;
            StandardCRMDefaultSO.AD = StandardCRMDefault.AD;
            StandardCRMDefaultSO.PrecisionPerformance = StandardCRMDefault.PrecisionPerformance;
            StandardCRMDefaultSO.NormalityAssessment = StandardCRMDefault.NormalityAssessment;
        }

        /// <summary>
        /// The reverse of TranslateBOToSO, field for field. The key and the creation and update
        /// fields are copied as the caller supplies them, so whatever the caller holds in them is
        /// what the controller receives.
        /// </summary>
        private static void TranslateSOToBO(ref StandardCRMDefaultSO StandardCRMDefaultSO, ref BusinessEntities.StandardCRMDefault StandardCRMDefault)
        {
            StandardCRMDefault.CertifiedSTDDEV = StandardCRMDefaultSO.CertifiedSTDDEV;
            StandardCRMDefault.CertifiedValue = StandardCRMDefaultSO.CertifiedValue;
            StandardCRMDefault.CertifiedValueUnitID = StandardCRMDefaultSO.CertifiedValueUnitID;
            StandardCRMDefault.CreatedBy = StandardCRMDefaultSO.CreatedBy;
            StandardCRMDefault.CreatedOn = StandardCRMDefaultSO.CreatedOn;
            StandardCRMDefault.DigestCode = StandardCRMDefaultSO.DigestCode;
            StandardCRMDefault.ElementSymbol = StandardCRMDefaultSO.ElementSymbol;
            StandardCRMDefault.LastUpdateBy = StandardCRMDefaultSO.LastUpdateBy;
            StandardCRMDefault.LastUpdatedOn = StandardCRMDefaultSO.LastUpdatedOn;
            StandardCRMDefault.LCL = StandardCRMDefaultSO.LCL;
            StandardCRMDefault.StandardCRMDefaultID = StandardCRMDefaultSO.StandardCRMDefaultID;
            // The service object's non-nullable StandardID converts to the entity's nullable type
            // here, so the entity always gets a value and never null.
            StandardCRMDefault.StandardID =StandardCRMDefaultSO.StandardID;
            StandardCRMDefault.UCL = StandardCRMDefaultSO.UCL;
            StandardCRMDefault.UnCertifiedValue = StandardCRMDefaultSO.UnCertifiedValue;
            StandardCRMDefault.UnCertifiedValueUnitID = StandardCRMDefaultSO.UnCertifiedValueUnitID;
            StandardCRMDefault.PrecissionType = StandardCRMDefaultSO.PrecissionType;
            StandardCRMDefault.CertifiedCount = StandardCRMDefaultSO.CertifiedCount;
            StandardCRMDefault.STDError = StandardCRMDefaultSO.STDError;
            StandardCRMDefault.TestMethodR = StandardCRMDefaultSO.TestMethodR;
            StandardCRMDefault.Repeatability = StandardCRMDefaultSO.Repeatability;
            StandardCRMDefault.PTR = StandardCRMDefaultSO.PTR;
            StandardCRMDefault.TPI = StandardCRMDefaultSO.TPI;
            StandardCRMDefault.AD = StandardCRMDefaultSO.AD;
            StandardCRMDefault.PrecisionPerformance = StandardCRMDefaultSO.PrecisionPerformance;
            StandardCRMDefault.NormalityAssessment = StandardCRMDefaultSO.NormalityAssessment;
        }

        /// <summary>
        /// Does the same field copy as TranslateBOToSO but takes the entity by value.
        /// GetManyStandardCRMDefaultByStandardID can therefore pass its foreach variable directly.
        /// Its StandardID handling matches TranslateBOToSO, so results agree across the read
        /// methods only while the two copies stay in step.
        /// </summary>
        private static void TranslateStandardCRMDefaultBusinessEntityToServiceObject(BusinessEntities.StandardCRMDefault StandardCRMDefault, ref StandardCRMDefaultSO StandardCRMDefaultSO)
        {
            StandardCRMDefaultSO.CertifiedSTDDEV = StandardCRMDefault.CertifiedSTDDEV;
            StandardCRMDefaultSO.CertifiedValue = StandardCRMDefault.CertifiedValue;
            StandardCRMDefaultSO.CertifiedValueUnitID = StandardCRMDefault.CertifiedValueUnitID;
            StandardCRMDefaultSO.CreatedBy = StandardCRMDefault.CreatedBy;
            StandardCRMDefaultSO.CreatedOn = StandardCRMDefault.CreatedOn;
            StandardCRMDefaultSO.DigestCode = StandardCRMDefault.DigestCode;
            StandardCRMDefaultSO.ElementSymbol = StandardCRMDefault.ElementSymbol;
            StandardCRMDefaultSO.LastUpdateBy = StandardCRMDefault.LastUpdateBy;
            StandardCRMDefaultSO.LastUpdatedOn = StandardCRMDefault.LastUpdatedOn;
            StandardCRMDefaultSO.LCL = StandardCRMDefault.LCL;
            StandardCRMDefaultSO.StandardCRMDefaultID = StandardCRMDefault.StandardCRMDefaultID;
            StandardCRMDefaultSO.StandardID = StandardCRMDefault.StandardID.GetValueOrDefault();
            StandardCRMDefaultSO.UCL = StandardCRMDefault.UCL;
            StandardCRMDefaultSO.UnCertifiedValue = StandardCRMDefault.UnCertifiedValue;
            StandardCRMDefaultSO.UnCertifiedValueUnitID = StandardCRMDefault.UnCertifiedValueUnitID;
            StandardCRMDefaultSO.PrecissionType = StandardCRMDefault.PrecissionType;
            StandardCRMDefaultSO.CertifiedCount = StandardCRMDefault.CertifiedCount;
            StandardCRMDefaultSO.STDError = StandardCRMDefault.STDError;
            StandardCRMDefaultSO.TestMethodR = StandardCRMDefault.TestMethodR;
            StandardCRMDefaultSO.Repeatability = StandardCRMDefault.Repeatability;
            StandardCRMDefaultSO.PTR = StandardCRMDefault.PTR;
            StandardCRMDefaultSO.TPI = StandardCRMDefault.TPI;
            StandardCRMDefaultSO.AD = StandardCRMDefault.AD;
            StandardCRMDefaultSO.PrecisionPerformance = StandardCRMDefault.PrecisionPerformance;
            StandardCRMDefaultSO.NormalityAssessment = StandardCRMDefault.NormalityAssessment;
        }

        #endregion
    }
}
