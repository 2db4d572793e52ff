/*
 * Converts sample template configurations between the service-object shape that callers exchange
 * and the business-entity shape that SampleTemplateConfigurationDataController accepts and
 * returns. Each public method forwards one read, insert, update, delete, search or XML-update
 * request to that controller. Reads call the controller first and then translate entities into
 * service objects; writes translate first and then hand entities to the controller. Translation in
 * both directions copies the configuration's own fields and three child collections: display
 * entries (each with nested element symbol entries), filters and QC rules. The class holds no
 * fields and each method builds its own controller, so calls share no state; every method logs any
 * exception and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BVSO = BraveNor.LIMS.ServiceObjects;
using BVBE = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields or constructor logic, so nothing carries over between calls on the same
    /// instance and the methods can be called in any order.
    /// </summary>
    public class SampleTemplateConfigurationService
    {

        /// <summary>
        /// Translates the single entity returned by the controller for this ID into a new service
        /// object.
        /// </summary>
        public BVSO.SampleTemplateConfigurationSO GetSampleTemplateConfigurationBySampleTemplateConfigurationID(long id)
        {
            // Created before the try so it is already a non-null object when translation runs; if
            // GetOne yields null, the translator's null guard skips all copying and the caller
            // receives a default-valued object rather than null, so a missing record cannot be
            // detected with a null check.
            BVSO.SampleTemplateConfigurationSO _objSO = new BVSO.SampleTemplateConfigurationSO();

            try
            {
                // Building the controller inside the try means a failure while constructing it is
                // logged the same way as a failure in the query itself.
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                // The ID is passed through unchecked, so zero or negative values reach the
                // controller as given.
                BVBE.SampleTemplateConfiguration _objBE = _objDAL.GetOne(id);
                TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the caller sees exactly what was logged; every method in this class ends its
                // catch this way.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Returns one new service object per entity the controller returns for the ID list; the
        /// order and count follow that returned list, not the input list.
        /// </summary>
        public List<BVSO.SampleTemplateConfigurationSO> GetManySampleTemplateConfiguration(List<long> id)
        {
            List<BVSO.SampleTemplateConfigurationSO> _lstSO = new List<BVSO.SampleTemplateConfigurationSO>();

            try
            {
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                // The loop below needs a non-null list; a null result would raise inside the try
                // and so be logged and rethrown like any other failure.
                List<BVBE.SampleTemplateConfiguration> _lstBE = _objDAL.GetMany(id);

                foreach (BVBE.SampleTemplateConfiguration _objBE in _lstBE)
                {
                    // A fresh object per entity is needed because translation appends to child
                    // lists instead of replacing them; reusing one object would pile the displays,
                    // filters and QC rules of several configurations into it.
                    BVSO.SampleTemplateConfigurationSO _objSO = new BVSO.SampleTemplateConfigurationSO();
                    TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Same translate-each-entity loop as the ID-list read, applied to every configuration the
        /// controller's GetAll returns; an empty result gives an empty list, never null.
        /// </summary>
        public List<BVSO.SampleTemplateConfigurationSO> GetAllSampleTemplateConfiguration()
        {
            List<BVSO.SampleTemplateConfigurationSO> _lstSO = new List<BVSO.SampleTemplateConfigurationSO>();

            try
            {
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                List<BVBE.SampleTemplateConfiguration> _lstBE = _objDAL.GetAll();

                foreach (BVBE.SampleTemplateConfiguration _objBE in _lstBE)
                {
                    BVSO.SampleTemplateConfigurationSO _objSO = new BVSO.SampleTemplateConfigurationSO();
                    TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Inserts one configuration and returns the caller's own object, updated in place rather
        /// than rebuilt from the stored entity.
        /// </summary>
        public BVSO.SampleTemplateConfigurationSO InsertSampleTemplateConfiguration(BVSO.SampleTemplateConfigurationSO SampleTemplateConfiguration)
        {
            try
            {
                BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                // The service object is translated first because the controller only accepts
                // business entities; child lists go along with it.
                TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(SampleTemplateConfiguration, ref _objBE);
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                BVBE.SampleTemplateConfiguration _objResult = _objDAL.InsertOne(_objBE);
                // Only the creator, creation time and ID are copied back from the result; all
                // other fields, including child list entries and their IDs, stay as the caller
                // sent them. For example, if the caller sends ID 0 and the result carries ID 57,
                // the returned object has ID 57 while its filters keep the IDs they came in with.
                SampleTemplateConfiguration.CreatedBy = _objResult.CreatedBy;
                SampleTemplateConfiguration.CreatedOn = _objResult.CreatedOn;
                SampleTemplateConfiguration.SampleTemplateConfigurationID = _objResult.SampleTemplateConfigurationID;
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            // This is the same reference the caller passed in, so the caller's variable already
            // reflects the three copied values.
            return SampleTemplateConfiguration;
        }

        /// <summary>
        /// Unlike the single insert, this builds brand-new service objects from the controller's
        /// results and leaves the input objects unchanged; callers must use the returned list to
        /// see values set during insertion.
        /// </summary>
        public List<BVSO.SampleTemplateConfigurationSO> InsertManySampleTemplateConfiguration(List<BVSO.SampleTemplateConfigurationSO> SampleTemplateConfiguration)
        {
            List<BVSO.SampleTemplateConfigurationSO> _lstSO = new List<BVSO.SampleTemplateConfigurationSO>();
            try
            {
                // Every input item is translated into an entity before any insert is attempted, so
                // an exception during translation stops the method before the controller is
                // called.
                List<BVBE.SampleTemplateConfiguration> _lstBE = new List<BVBE.SampleTemplateConfiguration>();
                foreach (BVSO.SampleTemplateConfigurationSO _objSO in SampleTemplateConfiguration)
                {
                    BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                    TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }

                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                // All entities go to the controller in one call; the returned list, not the input,
                // decides how many objects come back and in what order.
                List<BVBE.SampleTemplateConfiguration> _lstResult = _objDAL.InsertMany(_lstBE);

                foreach (BVBE.SampleTemplateConfiguration _objBE in _lstResult)
                {
                    BVSO.SampleTemplateConfigurationSO _objSO = new BVSO.SampleTemplateConfigurationSO();
                    // Full translation here, unlike the single insert, so child lists in the
                    // returned objects reflect the controller's result.
                    TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Translates the whole object, child lists included, and passes it to the controller;
        /// nothing is returned or copied back, so the caller's object keeps exactly the values it
        /// sent.
        /// </summary>
        public void UpdateSampleTemplateConfiguration(BVSO.SampleTemplateConfigurationSO SampleTemplateConfiguration)
        {
            try
            {
                BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(SampleTemplateConfiguration, ref _objBE);
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                _objDAL.UpdateOne(_objBE);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Batch version of the single update: every item is translated first, then all entities go
        /// to the controller together. An empty input list still results in one UpdateMany call
        /// with an empty list.
        /// </summary>
        public void UpdateManySampleTemplateConfiguration(List<BVSO.SampleTemplateConfigurationSO> SampleTemplateConfiguration)
        {
            try
            {
                List<BVBE.SampleTemplateConfiguration> _lstBE = new List<BVBE.SampleTemplateConfiguration>();
                foreach (BVSO.SampleTemplateConfigurationSO _objSO in SampleTemplateConfiguration)
                {
                    BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                    TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                _objDAL.UpdateMany(_lstBE);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// The full object, including its display, filter and QC rule lists, is translated and
        /// handed to DeleteOne, not just its ID.
        /// </summary>
        public void DeleteSampleTemplateConfiguration(BVSO.SampleTemplateConfigurationSO SampleTemplateConfiguration)
        {
            try
            {
                BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(SampleTemplateConfiguration, ref _objBE);
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                _objDAL.DeleteOne(_objBE);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Translates every item before the single DeleteMany call, so an exception while
        /// translating any item means nothing is sent for deletion.
        /// </summary>
        public void DeleteManySampleTemplateConfiguration(List<BVSO.SampleTemplateConfigurationSO> SampleTemplateConfiguration)
        {
            try
            {
                List<BVBE.SampleTemplateConfiguration> _lstBE = new List<BVBE.SampleTemplateConfiguration>();
                foreach (BVSO.SampleTemplateConfigurationSO _objSO in SampleTemplateConfiguration)
                {
                    BVBE.SampleTemplateConfiguration _objBE = new BVBE.SampleTemplateConfiguration();
                    TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _lstBE.Add(_objBE);
                }

                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                _objDAL.DeleteMany(_lstBE);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Retrieves SampleTemplateConfigurations
        /// </summary>
        /// <param name="parameter">WCFSearchParameter</param>
        public List<SampleTemplateConfigurationSO> SampleTemplateConfigurationSearch(WCFSearchParameter parameter)
        {
            // The search parameter is passed to the controller untouched; the translated list is
            // returned from inside the try, so a caller gets results only when both the query and
            // every translation succeed.
            try
            {
                SampleTemplateConfigurationDataController sampleTemplateConfigurationDataController = new SampleTemplateConfigurationDataController();
                List<BVBE.SampleTemplateConfiguration> lstSampleTemplateConfigurations = sampleTemplateConfigurationDataController.Search(parameter);

                List<SampleTemplateConfigurationSO> lstSampleTemplateConfigurationsSO = new List<SampleTemplateConfigurationSO>();

                foreach (BVBE.SampleTemplateConfiguration _objSampleTemplateConfigurations in lstSampleTemplateConfigurations)
                {
                    // A new object per result for the same reason as in the other read methods:
                    // translation appends to child lists.
                    SampleTemplateConfigurationSO SampleTemplateConfigurationSO = new SampleTemplateConfigurationSO();
                    TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(_objSampleTemplateConfigurations, ref SampleTemplateConfigurationSO);
                    lstSampleTemplateConfigurationsSO.Add(SampleTemplateConfigurationSO);
                }
                return lstSampleTemplateConfigurationsSO;
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// Same translate-then-forward shape as the batch update, but the entities go to the
        /// controller's UpdateSampleTemplateConfigurationsXML entry point instead of UpdateMany.
        /// </summary>
        public void UpdateSampleTemplateConfigurationsXML(List<BVSO.SampleTemplateConfigurationSO> sampleTemplateConfigurations)
        {
            try
            {
                List<BVBE.SampleTemplateConfiguration> lstSampleTemplateConfigurationBE = new List<BVBE.SampleTemplateConfiguration>();
                foreach (BVSO.SampleTemplateConfigurationSO sampleTemplateConfigurationSO in sampleTemplateConfigurations)
                {
                    BVBE.SampleTemplateConfiguration node = new BVBE.SampleTemplateConfiguration();
                    // Each item gets its own new entity, so child lists from one configuration
                    // never end up on another.
                    TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(sampleTemplateConfigurationSO, ref node);
                    lstSampleTemplateConfigurationBE.Add(node);
                }
                SampleTemplateConfigurationDataController _objDAL = new SampleTemplateConfigurationDataController();
                _objDAL.UpdateSampleTemplateConfigurationsXML(lstSampleTemplateConfigurationBE);
            }
            catch (System.Exception exp)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }


        /// <summary>
        /// Copies an entity's values onto an existing service object. The ref parameter is never
        /// reassigned, so the object the caller passed is filled in place. If either argument is
        /// null the method does nothing and raises nothing, which is why a null entity yields an
        /// unchanged default object in the read methods.
        /// </summary>
        private void TranslateSampleTemplateConfigurationBusinessEntityToServiceObject(BVBE.SampleTemplateConfiguration _objBE, ref BVSO.SampleTemplateConfigurationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // Scalar fields are copied one by one; a property added to both types must be
                // added here and in the reverse translator, or it will be dropped silently on
                // every round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleTemplateConfigurationID = _objBE.SampleTemplateConfigurationID;
                _objSO.SampleTemplateConfigurationName = _objBE.SampleTemplateConfigurationName;
                _objSO.SampleTemplateConfigurationDescription = _objBE.SampleTemplateConfigurationDescription;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;

                //Copy sample template configuration displays
                if (_objBE.SampleTemplateConfigurationDisplayList != null)
                {
                    // A list is created only when the target lacks one; an existing list is kept
                    // and appended to. For example, a target already holding 1 display, translated
                    // from an entity with 2 displays, ends up with 3.
                    if (_objSO.SampleTemplateConfigurationDisplayList == null)
                    {
                        _objSO.SampleTemplateConfigurationDisplayList = new List<BVSO.SampleTemplateConfigurationDisplaySO>();
                    }

                    foreach (BVBE.SampleTemplateConfigurationDisplay configurationDisplay in _objBE.SampleTemplateConfigurationDisplayList)
                    {
                        // Each display's own IDs, including its parent configuration ID, are
                        // copied from the child entry itself and are not reset to the parent
                        // object's ID.
                        BVSO.SampleTemplateConfigurationDisplaySO configurationDisplaySO = new BVSO.SampleTemplateConfigurationDisplaySO()
                        {
                            SampleTemplateConfigurationDisplayID = configurationDisplay.SampleTemplateConfigurationDisplayID,
                            SampleTemplateConfigurationID = configurationDisplay.SampleTemplateConfigurationID,
                            SampleTemplateConfigurationDisplayCategory = configurationDisplay.SampleTemplateConfigurationDisplayCategory,
                            FieldName = configurationDisplay.FieldName,
                            Caption = configurationDisplay.Caption,
                            SchemeID = configurationDisplay.SchemeID,
                            Value1 = configurationDisplay.Value1,
                            Value2 = configurationDisplay.Value2,
                            Value3 = configurationDisplay.Value3,
                            Value4 = configurationDisplay.Value4,
                            Sequence = configurationDisplay.Sequence,
                            LocationID = configurationDisplay.LocationID,
                            Flags = configurationDisplay.Flags,
                            Active = configurationDisplay.Active,
                            LastUpdatedBy = configurationDisplay.LastUpdatedBy,
                            LastUpdatedOn = configurationDisplay.LastUpdatedOn,
                            CreatedBy = configurationDisplay.CreatedBy,
                            CreatedOn = configurationDisplay.CreatedOn
                        };

                        // Element symbols are copied only when the source list has at least one
                        // item, so an empty list is treated like null and the target's symbol list
                        // stays as the new display object left it. The three top-level lists
                        // behave differently: an empty source list still produces a non-null empty
                        // list on the target.
                        if (configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList != null && configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList.Count > 0)
                        {
                            if (configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList == null)
                            {
                                configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList = new List<BVSO.SampleTemplateConfigurationDisplayElementSymbolSO>();
                            }

                            // Symbols are appended in source-list order; their Sequence values are
                            // copied as-is and not used to reorder them.
                            foreach (BVBE.SampleTemplateConfigurationDisplayElementSymbol objElementSymbol in configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList)
                            {
                                configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList.Add(new BVSO.SampleTemplateConfigurationDisplayElementSymbolSO()
                                {
                                    SampleTemplateConfigurationDisplayElementSymbolID = objElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID,
                                    SampleTemplateConfigurationDisplayID = objElementSymbol.SampleTemplateConfigurationDisplayID,
                                    ElementSymbol = objElementSymbol.ElementSymbol,
                                    Caption = objElementSymbol.Caption,
                                    Sequence = objElementSymbol.Sequence,
                                    LocationID = objElementSymbol.LocationID,
                                    Flags = objElementSymbol.Flags,
                                    Active = objElementSymbol.Active,
                                    LastUpdatedBy = objElementSymbol.LastUpdatedBy,
                                    LastUpdatedOn = objElementSymbol.LastUpdatedOn,
                                    CreatedBy = objElementSymbol.CreatedBy,
                                    CreatedOn = objElementSymbol.CreatedOn
                                });
                            }
                        }

                        // The display is added only after its symbol list has been filled, so each
                        // display carries its symbols when it lands in the parent list.
                        _objSO.SampleTemplateConfigurationDisplayList.Add(configurationDisplaySO);
                    }
                }

                //Copy sample template configuration filters
                if (_objBE.SampleTemplateConfigurationFilterList != null)
                {
                    // Same create-if-null, then append rule as the display list above.
                    if (_objSO.SampleTemplateConfigurationFilterList == null)
                    {
                        _objSO.SampleTemplateConfigurationFilterList = new List<BVSO.SampleTemplateConfigurationFilterSO>();
                    }
                    foreach (BVBE.SampleTemplateConfigurationFilter objSTCF in _objBE.SampleTemplateConfigurationFilterList)
                    {
                        // Every field, including Operator, Value and AndOr, is copied unchanged;
                        // no filter is checked or normalised here.
                        BVSO.SampleTemplateConfigurationFilterSO stcfSO = new BVSO.SampleTemplateConfigurationFilterSO()
                        {
                            SampleTemplateConfigurationFilterID = objSTCF.SampleTemplateConfigurationFilterID,
                            SampleTemplateConfigurationID = objSTCF.SampleTemplateConfigurationID,
                            Category = objSTCF.Category,
                            Field = objSTCF.Field,
                            Operator = objSTCF.Operator,
                            Value = objSTCF.Value,
                            Sequence = objSTCF.Sequence,
                            AndOr = objSTCF.AndOr,
                            LocationID = objSTCF.LocationID,
                            Flags = objSTCF.Flags,
                            Active = objSTCF.Active,
                            LastUpdatedBy = objSTCF.LastUpdatedBy,
                            LastUpdatedOn = objSTCF.LastUpdatedOn,
                            CreatedBy = objSTCF.CreatedBy,
                            CreatedOn = objSTCF.CreatedOn
                        };

                        // Filters keep the order of the source list.
                        _objSO.SampleTemplateConfigurationFilterList.Add(stcfSO);
                    }
                }

                //Copy sample template configuration QC rule
                if (_objBE.SampleTemplateConfigurationQCRuleList != null)
                {
                    // Same create-if-null, then append rule; an empty source list still yields a
                    // non-null empty list.
                    if (_objSO.SampleTemplateConfigurationQCRuleList == null)
                    {
                        _objSO.SampleTemplateConfigurationQCRuleList = new List<BVSO.SampleTemplateConfigurationQCRuleSO>();
                    }
                    foreach (BVBE.SampleTemplateConfigurationQCRule objSTCQR in _objBE.SampleTemplateConfigurationQCRuleList)
                    {
                        // The rule's Equation and ErrorMessage text are copied as plain values and
                        // not parsed or evaluated here.
                        BVSO.SampleTemplateConfigurationQCRuleSO stcqrSO = new BVSO.SampleTemplateConfigurationQCRuleSO()
                        {
                            SampleTemplateConfigurationQCRuleID = objSTCQR.SampleTemplateConfigurationQCRuleID,
                            SampleTemplateConfigurationID = objSTCQR.SampleTemplateConfigurationID,
                            Sequence = objSTCQR.Sequence,
                            Equation = objSTCQR.Equation,
                            ErrorMessage = objSTCQR.ErrorMessage,
                            QCRuleMethodID = objSTCQR.QCRuleMethodID,
                            TargetCategory = objSTCQR.TargetCategory,
                            TargetColumn = objSTCQR.TargetColumn,
                            FlagColour = objSTCQR.FlagColour,

                            LocationID = objSTCQR.LocationID,
                            Flags = objSTCQR.Flags,
                            Active = objSTCQR.Active,
                            LastUpdatedBy = objSTCQR.LastUpdatedBy,
                            LastUpdatedOn = objSTCQR.LastUpdatedOn,
                            CreatedBy = objSTCQR.CreatedBy,
                            CreatedOn = objSTCQR.CreatedOn
                        };

                        _objSO.SampleTemplateConfigurationQCRuleList.Add(stcqrSO);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of the entity-to-service-object translator, with the same null guard and
        /// append-to-existing-list rules. Displays are built with object initializers, while
        /// filters, QC rules and element symbols go through positional constructors on the entity
        /// types.
        /// </summary>
        private void TranslateSampleTemplateConfigurationServiceObjectToBusinessEntity(BVSO.SampleTemplateConfigurationSO _objSO, ref BVBE.SampleTemplateConfiguration _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // Must stay in step with the scalar copy in the opposite direction so that a read
                // followed by an update sends back the same values.
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleTemplateConfigurationID = _objSO.SampleTemplateConfigurationID;
                _objBE.SampleTemplateConfigurationName = _objSO.SampleTemplateConfigurationName;
                _objBE.SampleTemplateConfigurationDescription = _objSO.SampleTemplateConfigurationDescription;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;

                //Copy sample template configuration displays
                if (_objSO.SampleTemplateConfigurationDisplayList != null)
                {
                    // An existing list on the target is kept and new entries are appended; all
                    // callers pass a freshly created entity.
                    if (_objBE.SampleTemplateConfigurationDisplayList == null)
                    {
                        _objBE.SampleTemplateConfigurationDisplayList = new List<SampleTemplateConfigurationDisplay>();
                    }

                    foreach (BVSO.SampleTemplateConfigurationDisplaySO configurationDisplaySO in _objSO.SampleTemplateConfigurationDisplayList)
                    {
                        SampleTemplateConfigurationDisplay configurationDisplay = new SampleTemplateConfigurationDisplay()
                        {
                            SampleTemplateConfigurationDisplayID = configurationDisplaySO.SampleTemplateConfigurationDisplayID,
                            SampleTemplateConfigurationID = configurationDisplaySO.SampleTemplateConfigurationID,
                            SampleTemplateConfigurationDisplayCategory = configurationDisplaySO.SampleTemplateConfigurationDisplayCategory,
                            FieldName = configurationDisplaySO.FieldName,
                            Caption = configurationDisplaySO.Caption,
                            SchemeID = configurationDisplaySO.SchemeID,
                            Value1 = configurationDisplaySO.Value1,
                            Value2 = configurationDisplaySO.Value2,
                            Value3 = configurationDisplaySO.Value3,
                            Value4 = configurationDisplaySO.Value4,
                            Sequence = configurationDisplaySO.Sequence,
                            LocationID = configurationDisplaySO.LocationID,
                            Flags = configurationDisplaySO.Flags,
                            Active = configurationDisplaySO.Active,
                            LastUpdatedBy = configurationDisplaySO.LastUpdatedBy,
                            LastUpdatedOn = configurationDisplaySO.LastUpdatedOn,
                            CreatedBy = configurationDisplaySO.CreatedBy,
                            CreatedOn = configurationDisplaySO.CreatedOn
                        };

                        // Same rule as the opposite direction: an empty symbol list is skipped, so
                        // the new display keeps whatever symbol list it started with.
                        if (configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList != null && configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList.Count > 0)
                        {
                            if (configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList == null)
                            {
                                configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList = new List<SampleTemplateConfigurationDisplayElementSymbol>();
                            }
                            foreach (BVSO.SampleTemplateConfigurationDisplayElementSymbolSO objElementSymbolSO in configurationDisplaySO.SampleTemplateConfigurationDisplayElementSymbolList)
                            {
                                // Arguments are positional, so their order must match the element
                                // symbol constructor's parameter list exactly; reordering
                                // parameters of the same type there would still compile and would
                                // silently move values into other fields.
                                configurationDisplay.SampleTemplateConfigurationDisplayElementSymbolList.Add(new SampleTemplateConfigurationDisplayElementSymbol(objElementSymbolSO.SampleTemplateConfigurationDisplayElementSymbolID,
                                                                                                                                                                objElementSymbolSO.SampleTemplateConfigurationDisplayID,
                                                                                                                                                                objElementSymbolSO.ElementSymbol,
                                                                                                                                                                objElementSymbolSO.Caption,
                                                                                                                                                                objElementSymbolSO.LocationID,
                                                                                                                                                                objElementSymbolSO.Sequence,
                                                                                                                                                                objElementSymbolSO.Flags,
                                                                                                                                                                objElementSymbolSO.Active,
                                                                                                                                                                objElementSymbolSO.LastUpdatedBy,
                                                                                                                                                                objElementSymbolSO.LastUpdatedOn,
                                                                                                                                                                objElementSymbolSO.CreatedBy,
                                                                                                                                                                objElementSymbolSO.CreatedOn));
                            }
                        }

                        // Added after its symbols, so each entity display carries its full symbol
                        // list.
                        _objBE.SampleTemplateConfigurationDisplayList.Add(configurationDisplay);
                    }
                }

                //Copy sample template configuration filters
                if (_objSO.SampleTemplateConfigurationFilterList != null)
                {
                    // Same create-if-null, then append rule as the display list.
                    if (_objBE.SampleTemplateConfigurationFilterList == null)
                    {
                        _objBE.SampleTemplateConfigurationFilterList = new List<SampleTemplateConfigurationFilter>();
                    }
                    foreach (BVSO.SampleTemplateConfigurationFilterSO objSTCF in _objSO.SampleTemplateConfigurationFilterList)
                    {
                        // Positional construction again: the fifteen arguments must line up with
                        // the filter constructor's parameter order, since same-typed neighbours
                        // such as the text fields can be swapped without a compile error.
                        SampleTemplateConfigurationFilter stcfBE = new SampleTemplateConfigurationFilter(objSTCF.SampleTemplateConfigurationFilterID,
                                                                                                         objSTCF.SampleTemplateConfigurationID,
                                                                                                         objSTCF.Category,
                                                                                                         objSTCF.Field,
                                                                                                         objSTCF.Operator,
                                                                                                         objSTCF.Value,
                                                                                                         objSTCF.Sequence,
                                                                                                         objSTCF.AndOr,
                                                                                                         objSTCF.LocationID,
                                                                                                         objSTCF.Flags,
                                                                                                         objSTCF.Active,
                                                                                                         objSTCF.LastUpdatedBy,
                                                                                                         objSTCF.LastUpdatedOn,
                                                                                                         objSTCF.CreatedBy,
                                                                                                         objSTCF.CreatedOn);
                        _objBE.SampleTemplateConfigurationFilterList.Add(stcfBE);
                    }
                }

                //Copy sample template configuration QC rule
                if (_objSO.SampleTemplateConfigurationQCRuleList != null)
                {
                    // Same create-if-null, then append rule as the other lists.
                    if (_objBE.SampleTemplateConfigurationQCRuleList == null)
                    {
                        _objBE.SampleTemplateConfigurationQCRuleList = new List<SampleTemplateConfigurationQCRule>();
                    }

                    foreach (BVSO.SampleTemplateConfigurationQCRuleSO objSTCQR in _objSO.SampleTemplateConfigurationQCRuleList)
                    {
                        // Sixteen positional arguments; their order must match the QC rule
                        // constructor, and FlagColour sits between TargetColumn and LocationID
                        // here just as in the opposite direction's initializer.
                        SampleTemplateConfigurationQCRule stcqrBE = new SampleTemplateConfigurationQCRule(objSTCQR.SampleTemplateConfigurationQCRuleID,
                                                                                                          objSTCQR.SampleTemplateConfigurationID,
                                                                                                          objSTCQR.Sequence,
                                                                                                          objSTCQR.Equation,
                                                                                                          objSTCQR.ErrorMessage,
                                                                                                          objSTCQR.QCRuleMethodID,
                                                                                                          objSTCQR.TargetCategory,
                                                                                                          objSTCQR.TargetColumn,
                                                                                                          objSTCQR.FlagColour,
                                                                                                          objSTCQR.LocationID,
                                                                                                          objSTCQR.Flags,
                                                                                                          objSTCQR.Active,
                                                                                                          objSTCQR.LastUpdatedBy,
                                                                                                          objSTCQR.LastUpdatedOn,
                                                                                                          objSTCQR.CreatedBy,
                                                                                                          objSTCQR.CreatedOn);
                        // QC rules keep the order of the source list.
                        _objBE.SampleTemplateConfigurationQCRuleList.Add(stcqrBE);
                    }
                }
            }
        }
    }
}
