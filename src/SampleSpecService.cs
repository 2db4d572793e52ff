/*
 * Maps sample-spec records between the service-object type SampleSpecSO and the data-layer entity
 * SampleSpec, and forwards each read, insert, update, delete, search and XML-processing request to
 * SampleSpecDataController. Each public method follows one path: translate any inputs to entities,
 * make one call on a newly created controller, translate any returned entities back, and run all
 * of it inside the same log-and-rethrow handler. The class has no fields, so calls share no state
 * and can be made in any order. Both private translators copy the same seventeen properties, so a
 * property added to either type must be added to both to survive a round trip.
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
    /// Service facade over SampleSpecDataController: every method converts between SampleSpecSO and
    /// SampleSpec, logs any exception through BVLogger.LogException, then rethrows it with the
    /// original stack, so callers always see the failure.
    /// </summary>
    public class SampleSpecService
    {
        #region Get Methods

        /// <summary>
        /// Returns a new SampleSpecSO filled from the entity with the given ID. The translator
        /// skips a null entity, so a lookup that yields null gives the caller a default-valued
        /// object rather than null.
        /// </summary>
        public SampleSpecSO GetSampleSpecBySampleSpecID(long id)
        {
            SampleSpecSO objSO = new SampleSpecSO();
            try
            {
                // A new controller is created for each call; no controller instance is kept
                // between calls.
                SampleSpec businessEntity = new SampleSpecDataController().GetOne(id);

                TranslateSampleSpecBusinessEntityToServiceObject(businessEntity, ref objSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Fetches the entities for a list of IDs in one controller call. The result's order and
        /// count are those of the list the controller returns, not of the ID list.
        /// </summary>
        public List<SampleSpecSO> GetManySampleSpec(List<long> id)
        {
            List<SampleSpecSO> lstSO = new List<SampleSpecSO>();
            try
            {
                List<SampleSpec> lstBE = new SampleSpecDataController().GetMany(id);

                // If the controller returns null, this foreach throws, and the failure goes
                // through the catch block below.
                foreach (SampleSpec item in lstBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        
        /// <summary>
        /// Looks up specs whose field, named by searchField, matches any of the searchValues.
        /// extraParameter defaults to an empty string and is passed to the controller unchanged.
        /// </summary>
        public List<SampleSpecSO> GetManySampleSpecsByField(List<string> searchValues, string searchField,string extraParameter="")
        {
            try
            {
                List<SampleSpecSO> lstSO = new List<SampleSpecSO>();

               
                // HelperMethods.XMLStringBuilder packs the search values into one XML string,
                // tagged with "SampleSpec" and the field name. searchField is also passed
                // separately, so the controller receives both the packed values and the field they
                // belong to.
                List<SampleSpec> lstBE = new SampleSpecDataController().GetManySampleSpecsByField(HelperMethods.XMLStringBuilder("SampleSpec", searchField, searchValues), searchField, extraParameter);

                foreach (SampleSpec item in lstBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }

                // Unlike the other get methods, the return sits inside the try, but the effect is
                // the same: a list is returned only if every translation succeeded.
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Reads every SampleSpec through GetAll and returns them translated; an empty store gives
        /// an empty list.
        /// </summary>
        public List<SampleSpecSO> GetAllSampleSpec()
        {
            List<SampleSpecSO> lstSO = new List<SampleSpecSO>();
            try
            {
                List<SampleSpec> lstBE = new SampleSpecDataController().GetAll();

                foreach (SampleSpec item in lstBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSO;
        }
        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts one spec and returns the same object the caller passed in, not a copy. After the
        /// insert, its CreatedBy, CreatedOn and SampleSpecID are overwritten from the stored
        /// entity, so the caller's reference gains the new ID. The argument must not be null,
        /// because these assignments dereference it.
        /// </summary>
        public SampleSpecSO InsertSampleSpec(SampleSpecSO SampleSpec)
        {
            try
            {
                SampleSpec objSampleSpecBE = new SampleSpec();

                TranslateSampleSpecServiceObjectToBusinessEntity(SampleSpec, ref objSampleSpecBE);

                SampleSpec objSampleSpecResultBE = new SampleSpecDataController().InsertOne(objSampleSpecBE);

                // Only these three values are copied back; any other value the controller sets on
                // the inserted entity is not seen by the caller.
                SampleSpec.CreatedBy = objSampleSpecResultBE.CreatedBy;
                SampleSpec.CreatedOn = objSampleSpecResultBE.CreatedOn;
                SampleSpec.SampleSpecID = objSampleSpecResultBE.SampleSpecID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleSpec;
        }

        /// <summary>
        /// Unlike InsertSampleSpec, returns new objects built from the controller's result list.
        /// The caller's input objects are left unchanged, and the output holds whatever the
        /// controller returns, with all seventeen properties.
        /// </summary>
        public List<SampleSpecSO> InsertManySampleSpec(List<SampleSpecSO> SampleSpec)
        {
            List<SampleSpecSO> lstSO = new List<SampleSpecSO>();
            try
            {
                List<SampleSpec> lstBE = new List<SampleSpec>();
                // The whole batch is translated before the single InsertMany call, so a null list
                // fails here, before anything reaches the controller.
                foreach (SampleSpecSO item in SampleSpec)
                {
                    SampleSpec objBE = new SampleSpec();
                    TranslateSampleSpecServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }

                List<SampleSpec> lstResultBE = new SampleSpecDataController().InsertMany(lstBE);

                foreach (SampleSpec item in lstResultBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Sends every translated property, audit fields included, to UpdateOne. Nothing is
        /// returned, so any values the data layer changes are not reflected back into the argument.
        /// </summary>
        public void UpdateSampleSpec(SampleSpecSO SampleSpec)
        {
            try
            {
                SampleSpec objSampleSpecBE = new SampleSpec();

                TranslateSampleSpecServiceObjectToBusinessEntity(SampleSpec, ref objSampleSpecBE);

                new SampleSpecDataController().UpdateOne(objSampleSpecBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full batch first and then makes one UpdateMany call, so a failure during
        /// translation means no update is attempted.
        /// </summary>
        public void UpdateManySampleSpec(List<SampleSpecSO> SampleSpec)
        {
            try
            {
                List<SampleSpec> lstBE = new List<SampleSpec>();
                foreach (SampleSpecSO item in SampleSpec)
                {
                    SampleSpec objBE = new SampleSpec();
                    TranslateSampleSpecServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }

                new SampleSpecDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// The whole object is translated, not just its ID, and handed to DeleteOne as an entity.
        /// </summary>
        public void DeleteSampleSpec(SampleSpecSO SampleSpec)
        {
            try
            {
                SampleSpec objSampleSpecBE = new SampleSpec();

                TranslateSampleSpecServiceObjectToBusinessEntity(SampleSpec, ref objSampleSpecBE);

                new SampleSpecDataController().DeleteOne(objSampleSpecBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batches like UpdateManySampleSpec: every item becomes an entity before a single
        /// DeleteMany call.
        /// </summary>
        public void DeleteManySampleSpec(List<SampleSpecSO> SampleSpec)
        {
            try
            {
                List<SampleSpec> lstBE = new List<SampleSpec>();
                foreach (SampleSpecSO item in SampleSpec)
                {
                    SampleSpec objBE = new SampleSpec();
                    TranslateSampleSpecServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                new SampleSpecDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search

        /// <summary>
        /// Passes the WCFSearchParameter unchanged to the controller's Search and translates each
        /// match.
        /// </summary>
        public List<SampleSpecSO> SampleSpecSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleSpecSO> lstSO = new List<SampleSpecSO>();
                List<SampleSpec> lstBE = new SampleSpecDataController().Search(parameter);

                foreach (SampleSpec item in lstBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }

                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            
        }
        #endregion

        #region Process Sample Spec XML 

        /// <summary>
        /// Converts the batch to entities and hands the whole list to the controller's
        /// ProcessManySampleSpecXML in one call. Returns newly built service objects from the list
        /// the controller gives back, in that list's order.
        /// </summary>
        public List<SampleSpecSO> ProcessManySampleSpecXML(List<SampleSpecSO> items)
        {
            List<SampleSpecSO> lstSO = new List<SampleSpecSO>();
            try
            {
                List<SampleSpec> lstBE = new List<SampleSpec>();

                foreach (SampleSpecSO item in items)
                {
                    SampleSpec objBE = new SampleSpec();
                    TranslateSampleSpecServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);                
                }

                List<SampleSpec> lstResultBE = new SampleSpecDataController().ProcessManySampleSpecXML(lstBE);

                foreach (SampleSpec item in lstResultBE)
                {
                    SampleSpecSO objSO = new SampleSpecSO();

                    TranslateSampleSpecBusinessEntityToServiceObject(item, ref objSO);

                    lstSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        #endregion

        #region Translate Methods

        /// <summary>
        /// Copies all seventeen properties from entity to service object. If either argument is
        /// null, nothing is copied and no error is raised.
        /// </summary>
        private void TranslateSampleSpecBusinessEntityToServiceObject(SampleSpec _objBE, ref SampleSpecSO _objSO)
        {
            // This null guard is why a missing entity yields an unfilled object rather than an
            // exception in the get methods.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleSpecID = _objBE.SampleSpecID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecVersionNo = _objBE.SpecVersionNo;
                _objSO.SpecName = _objBE.SpecName;
                _objSO.SpecRuleID = _objBE.SpecRuleID;
                _objSO.Condition = _objBE.Condition;
                _objSO.ConditionColour = _objBE.ConditionColour;
                _objSO.Comment = _objBE.Comment;
                _objSO.Reason = _objBE.Reason;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above property for property, so an object translated one way and
        /// back keeps these seventeen values. It runs before every insert, update and delete, and
        /// before XML processing.
        /// </summary>
        private void TranslateSampleSpecServiceObjectToBusinessEntity(SampleSpecSO _objSO, ref SampleSpec _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleSpecID = _objSO.SampleSpecID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecVersionNo = _objSO.SpecVersionNo;
                _objBE.SpecName = _objSO.SpecName;
                _objBE.SpecRuleID = _objSO.SpecRuleID;
                _objBE.Condition = _objSO.Condition;
                _objBE.ConditionColour = _objSO.ConditionColour;
                _objBE.Comment = _objSO.Comment;
                _objBE.Reason = _objSO.Reason;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
