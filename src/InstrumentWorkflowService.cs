/*
 * Exposes create, read, update, delete, search and bulk-delete calls for three related records:
 * the instrument workflow, its manager and the manager's steps. Each call turns the service
 * objects that callers exchange into data-layer entities and back again. Every public method
 * builds a fresh data controller for that one call and hands it entities filled by the private
 * Translate helpers. Whatever the controller returns is copied into new service objects. The class
 * holds no fields, so calls share no state and need no set order, and every public method logs a
 * failure through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields or setup, so a new instance works as well as a shared one and methods may be
    /// called in any order.
    /// </summary>
    public class InstrumentWorkflowService
    {
        /// <summary>
        /// Loads every workflow entity and returns one new service object per entity, in the order
        /// the controller listed them. If the controller yields no rows, the result is an empty
        /// list rather than null.
        /// </summary>
        public List<InstrumentWorkflowSO> GetAllInstrumentWorkflow()
        {
            try
            {
                List<InstrumentWorkflowSO> instrumentWorkflowSOArray = new List<InstrumentWorkflowSO>();
                // If GetAll handed back null rather than a list, the foreach below would throw a
                // NullReferenceException, which the catch logs and rethrows.
                List<InstrumentWorkflow> allInstrumentWorkflow = new InstrumentWorkflowDataController().GetAll();

                foreach (InstrumentWorkflow bo in allInstrumentWorkflow)
                {
                    // A foreach iteration variable cannot be passed by ref, so it is copied into
                    // this local before the ref call below.
                    InstrumentWorkflow instrumentWorkflow = bo;

                    // The translator fills an object it is given rather than creating one, so a
                    // new target is made for each row.
                    InstrumentWorkflowSO instrumentWorkflowSO = new InstrumentWorkflowSO();
                    TranslateInstrumentWorkflowBOToSO(ref instrumentWorkflow, ref instrumentWorkflowSO);

                    instrumentWorkflowSOArray.Add(instrumentWorkflowSO);
                }
                // The return sits inside the try because the catch always rethrows, so every path
                // ends in a return or an exception.
                return instrumentWorkflowSOArray;
            }
            catch (Exception ex)
            {
                // The nameof chain evaluates to "BraveNor.LIMS.ServicesLibrary". The bare throw
                // keeps the original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the service object for one key. When GetOne yields null, translation is skipped
        /// and the caller receives a default-constructed InstrumentWorkflowSO instead of null.
        /// Callers must inspect its fields to tell a missing record from a found one.
        /// </summary>
        public InstrumentWorkflowSO GetInstrumentWorkflowByID(int instrumentWorkflowID)
        {
            try
            {
                // Created before the lookup so the not-found path still has an object to return.
                InstrumentWorkflowSO instrumentWorkflowSO = new InstrumentWorkflowSO();
                InstrumentWorkflow instrumentWorkflow = new InstrumentWorkflowDataController().GetOne(instrumentWorkflowID);

                if (instrumentWorkflow != null)
                {
                    TranslateInstrumentWorkflowBOToSO(ref instrumentWorkflow, ref instrumentWorkflowSO);
                }

                // Reached both when the record was found and when it was not; only the found case
                // has copied values.
                return instrumentWorkflowSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Saves a new workflow and returns the argument with its key, CreatedOn and CreatedBy
        /// taken from the stored record. A null argument skips the data layer entirely, and null is
        /// returned.
        /// </summary>
        public InstrumentWorkflowSO InsertInstrumentWorkflow(InstrumentWorkflowSO instrumentWorkflowSO)
        {
            try
            {
                InstrumentWorkflow instrumentWorkflow = new InstrumentWorkflow();
                if (instrumentWorkflowSO != null)
                {
                    // Every mapped field, including any key and audit values the caller set, is
                    // copied into the entity before the insert.
                    TranslateInstrumentWorkflowSOToBO(ref instrumentWorkflowSO, ref instrumentWorkflow);
                    // The local is replaced by the entity that InsertOne returns, so the values
                    // copied back below come from the data layer, not from what was sent.
                    instrumentWorkflow = new InstrumentWorkflowDataController().InsertOne(instrumentWorkflow);
                    // Only these three fields are copied back; LastUpdatedBy, LastUpdatedOn and
                    // the rest keep the caller's values. If InsertOne returned null, this line
                    // throws, and the catch logs and rethrows.
                    instrumentWorkflowSO.InstrumentWorkFlowID = instrumentWorkflow.InstrumentWorkFlowID;
                    instrumentWorkflowSO.CreatedOn = instrumentWorkflow.CreatedOn;
                    instrumentWorkflowSO.CreatedBy = instrumentWorkflow.CreatedBy;

                }
                return instrumentWorkflowSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the caller's full field set to UpdateOne and returns nothing, so any values the
        /// data layer sets during the update are not passed back. A null argument does nothing and
        /// raises no error.
        /// </summary>
        public void UpdateInstrumentWorkflow(InstrumentWorkflowSO instrumentWorkflowSO)
        {
            try
            {
                InstrumentWorkflow instrumentWorkflow = new InstrumentWorkflow();
                if (instrumentWorkflowSO != null)
                {
                    // Translation overwrites every mapped field of the fresh entity, so only the
                    // caller's values reach UpdateOne.
                    TranslateInstrumentWorkflowSOToBO(ref instrumentWorkflowSO, ref instrumentWorkflow);
                    new InstrumentWorkflowDataController().UpdateOne(instrumentWorkflow);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes using an entity built from every mapped field of the service object, not just
        /// its key; DeleteOne decides which of them it matches on. A null argument is ignored
        /// without error.
        /// </summary>
        public void DeleteInstrumentWorkflow(InstrumentWorkflowSO instrumentWorkflowSO)
        {
            try
            {
                InstrumentWorkflow instrumentWorkflow = new InstrumentWorkflow();
                if (instrumentWorkflowSO != null)
                {
                    TranslateInstrumentWorkflowSOToBO(ref instrumentWorkflowSO, ref instrumentWorkflow);
                    new InstrumentWorkflowDataController().DeleteOne(instrumentWorkflow);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter object through unchanged to the data controller and returns
        /// one translated service object per matching entity.
        /// </summary>
        public List<InstrumentWorkflowSO> InstrumentWorkflowSearch(WCFSearchParameter domainObject)
        {
            
            // Declared outside the try so it can be returned after it; if the search throws, the
            // exception is rethrown and this list is never returned.
            List<InstrumentWorkflowSO> InstrumentWorkflowSOList = new List<InstrumentWorkflowSO>();

            try
            {
                // A null result here would make the foreach throw, and that exception is logged
                // and rethrown like any other.
                List<InstrumentWorkflow> instrumentWorkflowList = new InstrumentWorkflowDataController().Search(domainObject);

                foreach (InstrumentWorkflow bo in instrumentWorkflowList)
                {
                    InstrumentWorkflow instrumentWorkflow = bo;

                    InstrumentWorkflowSO instrumentWorkflowSO = new InstrumentWorkflowSO();
                    TranslateInstrumentWorkflowBOToSO(ref instrumentWorkflow, ref instrumentWorkflowSO);

                    InstrumentWorkflowSOList.Add(instrumentWorkflowSO);
                }
            }
            catch (Exception ex)
            {
                // This message names the class and the method instead of the namespace chain used
                // elsewhere, so search failures can be picked out in the log.
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class InstrumentWorkflowSearch method", ex);
                throw;
            }
            return InstrumentWorkflowSOList;
        }

        /// <summary>
        /// Translates every service object first and then makes one DeleteMany call with all of
        /// them, so nothing reaches the data layer until the whole list is translated. A null list,
        /// or a null item in it, throws during translation and is logged and rethrown. An empty
        /// list still reaches DeleteMany with no items.
        /// </summary>
        public void DeleteManyInstrumentWorkflow(List<InstrumentWorkflowSO> instrumentWorkflowSO)
        {
            try
            {
                List<InstrumentWorkflow> instrumentWorkflowList = new List<InstrumentWorkflow>();
                foreach (InstrumentWorkflowSO instrumentWorkflowSOItem in instrumentWorkflowSO)
                {
                    // Copied into a local because the foreach variable cannot be passed by ref.
                    InstrumentWorkflowSO instrumentWorkflow = instrumentWorkflowSOItem;

                    InstrumentWorkflow instrumentWorkflowObj = new InstrumentWorkflow();
                    TranslateInstrumentWorkflowSOToBO(ref instrumentWorkflow, ref instrumentWorkflowObj);
                    instrumentWorkflowList.Add(instrumentWorkflowObj);
                }

                // One call carries the whole batch; whether it runs as a single unit is up to the
                // controller.
                new InstrumentWorkflowDataController().DeleteMany(instrumentWorkflowList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Copies thirteen fields from the entity onto the given service object by plain
        /// assignment, with no checks. A field added to either type must be added here and in the
        /// reverse method, or it is silently dropped on that path. Neither argument may be null, or
        /// the first assignment throws.
        /// </summary>
        static private void TranslateInstrumentWorkflowBOToSO(ref InstrumentWorkflow instrumentWorkflow, ref InstrumentWorkflowSO instrumentWorkflowSO)
        {
            instrumentWorkflowSO.RCount = instrumentWorkflow.RCount;
            instrumentWorkflowSO.Active = instrumentWorkflow.Active;
            instrumentWorkflowSO.InstrumentWorkFlowID = instrumentWorkflow.InstrumentWorkFlowID;
            instrumentWorkflowSO.InstrumentWorkflowManagerID = instrumentWorkflow.InstrumentWorkflowManagerID;
            instrumentWorkflowSO.InstrumentID = instrumentWorkflow.InstrumentID;
            instrumentWorkflowSO.FileParserID = instrumentWorkflow.FileParserID;
            instrumentWorkflowSO.InstrumentWorkflowDescription = instrumentWorkflow.InstrumentWorkflowDescription;
            instrumentWorkflowSO.CreatedBy = instrumentWorkflow.CreatedBy;
            instrumentWorkflowSO.CreatedOn = instrumentWorkflow.CreatedOn;
            instrumentWorkflowSO.LastUpdatedBy = instrumentWorkflow.LastUpdatedBy;
            instrumentWorkflowSO.LastUpdatedOn = instrumentWorkflow.LastUpdatedOn;
            instrumentWorkflowSO.LocationID = instrumentWorkflow.LocationID;
            instrumentWorkflowSO.Flags = instrumentWorkflow.Flags;
        }

        /// <summary>
        /// Mirrors the entity-to-service copy over the same thirteen fields and is used before
        /// every workflow insert, update, delete and bulk delete. Audit fields such as CreatedBy
        /// and LastUpdatedOn pass through exactly as the caller set them.
        /// </summary>
        static private void TranslateInstrumentWorkflowSOToBO(ref InstrumentWorkflowSO instrumentWorkflowSO, ref InstrumentWorkflow instrumentWorkflow)
        {
            instrumentWorkflow.RCount = instrumentWorkflowSO.RCount;
            instrumentWorkflow.Active = instrumentWorkflowSO.Active;
            instrumentWorkflow.InstrumentWorkFlowID = instrumentWorkflowSO.InstrumentWorkFlowID;
            instrumentWorkflow.InstrumentWorkflowManagerID = instrumentWorkflowSO.InstrumentWorkflowManagerID;
            instrumentWorkflow.InstrumentID = instrumentWorkflowSO.InstrumentID;
            instrumentWorkflow.FileParserID = instrumentWorkflowSO.FileParserID;
            instrumentWorkflow.InstrumentWorkflowDescription = instrumentWorkflowSO.InstrumentWorkflowDescription;
            instrumentWorkflow.CreatedBy = instrumentWorkflowSO.CreatedBy;
            instrumentWorkflow.CreatedOn = instrumentWorkflowSO.CreatedOn;
            instrumentWorkflow.LastUpdatedBy = instrumentWorkflowSO.LastUpdatedBy;
            instrumentWorkflow.LastUpdatedOn = instrumentWorkflowSO.LastUpdatedOn;
            instrumentWorkflow.LocationID = instrumentWorkflowSO.LocationID;
            instrumentWorkflow.Flags = instrumentWorkflowSO.Flags;
        }



        #region InstrumentWorkflowManager

        /// <summary>
        /// Loads every manager entity and returns a new service object for each. The result is an
        /// empty list when there are none.
        /// </summary>
        public List<InstrumentWorkflowManagerSO> GetAllInstrumentWorkflowManager()
        {
            try
            {
                List<InstrumentWorkflowManagerSO> instrumentWorkflowManagerSOArray = new List<InstrumentWorkflowManagerSO>();
                List<InstrumentWorkflowManager> allInstrumentWorkflowManager = new InstrumentWorkflowManagerDataController().GetAll();

                foreach (InstrumentWorkflowManager bo in allInstrumentWorkflowManager)
                {
                    // Copied into a local because the foreach variable cannot be passed by ref.
                    InstrumentWorkflowManager instrumentWorkflowManager = bo;

                    InstrumentWorkflowManagerSO instrumentWorkflowManagerSO = new InstrumentWorkflowManagerSO();
                    TranslateInstrumentWorkflowManagerBOToSO(ref instrumentWorkflowManager, ref instrumentWorkflowManagerSO);

                    instrumentWorkflowManagerSOArray.Add(instrumentWorkflowManagerSO);
                }
                return instrumentWorkflowManagerSOArray;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a default-constructed InstrumentWorkflowManagerSO, not null, when GetOne finds
        /// no manager for the key.
        /// </summary>
        public InstrumentWorkflowManagerSO GetInstrumentWorkflowManagerByID(int instrumentWorkflowManagerID)
        {
            try
            {
                InstrumentWorkflowManagerSO instrumentWorkflowManagerSO = new InstrumentWorkflowManagerSO();
                InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManagerDataController().GetOne(instrumentWorkflowManagerID);

                if (instrumentWorkflowManager != null)
                {
                    TranslateInstrumentWorkflowManagerBOToSO(ref instrumentWorkflowManager, ref instrumentWorkflowManagerSO);
                }

                return instrumentWorkflowManagerSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Stores a new manager and writes the stored key, CreatedOn and CreatedBy back onto the
        /// argument before returning it. A null argument skips the insert, and null is returned.
        /// </summary>
        public InstrumentWorkflowManagerSO InsertInstrumentWorkflowManager(InstrumentWorkflowManagerSO instrumentWorkflowManagerSO)
        {
            try
            {
                InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();
                if (instrumentWorkflowManagerSO != null)
                {
                    TranslateInstrumentWorkflowManagerSOToBO(ref instrumentWorkflowManagerSO, ref instrumentWorkflowManager);
                    // Replaced by the entity InsertOne returns, so the copied-back values reflect
                    // the data layer; a null return makes the next line throw into the catch.
                    instrumentWorkflowManager = new InstrumentWorkflowManagerDataController().InsertOne(instrumentWorkflowManager);
                    instrumentWorkflowManagerSO.InstrumentWorkflowManagerID = instrumentWorkflowManager.InstrumentWorkflowManagerID;
                    instrumentWorkflowManagerSO.CreatedOn = instrumentWorkflowManager.CreatedOn;
                    instrumentWorkflowManagerSO.CreatedBy = instrumentWorkflowManager.CreatedBy;

                }
                return instrumentWorkflowManagerSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Updates from every mapped field of the argument; a null argument is ignored, and nothing
        /// is returned to the caller.
        /// </summary>
        public void UpdateInstrumentWorkflowManager(InstrumentWorkflowManagerSO instrumentWorkflowManagerSO)
        {
            try
            {
                InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();
                if (instrumentWorkflowManagerSO != null)
                {
                    TranslateInstrumentWorkflowManagerSOToBO(ref instrumentWorkflowManagerSO, ref instrumentWorkflowManager);
                    new InstrumentWorkflowManagerDataController().UpdateOne(instrumentWorkflowManager);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes using all twelve mapped fields of the argument; a null argument is ignored.
        /// </summary>
        public void DeleteInstrumentWorkflowManager(InstrumentWorkflowManagerSO instrumentWorkflowManagerSO)
        {
            try
            {
                InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();
                if (instrumentWorkflowManagerSO != null)
                {
                    TranslateInstrumentWorkflowManagerSOToBO(ref instrumentWorkflowManagerSO, ref instrumentWorkflowManager);
                    new InstrumentWorkflowManagerDataController().DeleteOne(instrumentWorkflowManager);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Runs the manager search with the caller's parameter object and translates each returned
        /// entity into a new service object.
        /// </summary>
        public List<InstrumentWorkflowManagerSO> InstrumentWorkflowManagerSearch(WCFSearchParameter domainObject)
        {
            
            // Declared outside the try so the filled list can be returned after it; a failure
            // rethrows instead.
            List<InstrumentWorkflowManagerSO> InstrumentWorkflowManagerSOList = new List<InstrumentWorkflowManagerSO>();

            try
            {
                List<InstrumentWorkflowManager> instrumentWorkflowManagerList = new InstrumentWorkflowManagerDataController().Search(domainObject);

                foreach (InstrumentWorkflowManager bo in instrumentWorkflowManagerList)
                {
                    InstrumentWorkflowManager instrumentWorkflowManager = bo;

                    InstrumentWorkflowManagerSO instrumentWorkflowManagerSO = new InstrumentWorkflowManagerSO();
                    TranslateInstrumentWorkflowManagerBOToSO(ref instrumentWorkflowManager, ref instrumentWorkflowManagerSO);

                    InstrumentWorkflowManagerSOList.Add(instrumentWorkflowManagerSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerService Class InstrumentWorkflowManagerSearch method", ex);
                throw;
            }
            return InstrumentWorkflowManagerSOList;
        }

        /// <summary>
        /// Builds the full entity list before one DeleteMany call, so a null list or null item
        /// throws before anything is deleted. An empty list still reaches the controller.
        /// </summary>
        public void DeleteManyInstrumentWorkflowManager(List<InstrumentWorkflowManagerSO> instrumentWorkflowManagerSO)
        {
            try
            {
                List<InstrumentWorkflowManager> instrumentWorkflowManagerList = new List<InstrumentWorkflowManager>();
                foreach (InstrumentWorkflowManagerSO instrumentWorkflowManagerSOItem in instrumentWorkflowManagerSO)
                {
                    // Local copy needed because a foreach variable cannot be a ref argument.
                    InstrumentWorkflowManagerSO instrumentWorkflowManager = instrumentWorkflowManagerSOItem;

                    InstrumentWorkflowManager instrumentWorkflowManagerObj = new InstrumentWorkflowManager();
                    TranslateInstrumentWorkflowManagerSOToBO(ref instrumentWorkflowManager, ref instrumentWorkflowManagerObj);
                    instrumentWorkflowManagerList.Add(instrumentWorkflowManagerObj);
                }

                new InstrumentWorkflowManagerDataController().DeleteMany(instrumentWorkflowManagerList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Copies twelve manager fields, including InstrumentTypeID and the manager name, by plain
        /// assignment. It must stay in step with the reverse method when fields are added.
        /// </summary>
        static private void TranslateInstrumentWorkflowManagerBOToSO(ref InstrumentWorkflowManager instrumentWorkflowManager, ref InstrumentWorkflowManagerSO instrumentWorkflowManagerSO)
        {
            instrumentWorkflowManagerSO.RCount = instrumentWorkflowManager.RCount;
            instrumentWorkflowManagerSO.Active = instrumentWorkflowManager.Active;
            instrumentWorkflowManagerSO.InstrumentTypeID = instrumentWorkflowManager.InstrumentTypeID;
            instrumentWorkflowManagerSO.InstrumentWorkflowManagerID = instrumentWorkflowManager.InstrumentWorkflowManagerID;
            instrumentWorkflowManagerSO.InstrumentWorkflowManagerName = instrumentWorkflowManager.InstrumentWorkflowManagerName;
            instrumentWorkflowManagerSO.InstrumentWorkflowManagerDescription = instrumentWorkflowManager.InstrumentWorkflowManagerDescription;
            instrumentWorkflowManagerSO.LocationID = instrumentWorkflowManager.LocationID;
            instrumentWorkflowManagerSO.CreatedBy = instrumentWorkflowManager.CreatedBy;
            instrumentWorkflowManagerSO.CreatedOn = instrumentWorkflowManager.CreatedOn;
            instrumentWorkflowManagerSO.LastUpdatedBy = instrumentWorkflowManager.LastUpdatedBy;
            instrumentWorkflowManagerSO.LastUpdatedOn = instrumentWorkflowManager.LastUpdatedOn;
            instrumentWorkflowManagerSO.Flags = instrumentWorkflowManager.Flags;
        }

        /// <summary>
        /// Reverse of the manager copy over the same twelve fields, used before every manager
        /// insert, update, delete and bulk delete.
        /// </summary>
        static private void TranslateInstrumentWorkflowManagerSOToBO(ref InstrumentWorkflowManagerSO instrumentWorkflowManagerSO, ref InstrumentWorkflowManager instrumentWorkflowManager)
        {
            instrumentWorkflowManager.RCount = instrumentWorkflowManagerSO.RCount;
            instrumentWorkflowManager.Active = instrumentWorkflowManagerSO.Active;
            instrumentWorkflowManager.InstrumentTypeID = instrumentWorkflowManagerSO.InstrumentTypeID;
            instrumentWorkflowManager.InstrumentWorkflowManagerID = instrumentWorkflowManagerSO.InstrumentWorkflowManagerID;
            instrumentWorkflowManager.InstrumentWorkflowManagerName = instrumentWorkflowManagerSO.InstrumentWorkflowManagerName;
            instrumentWorkflowManager.InstrumentWorkflowManagerDescription = instrumentWorkflowManagerSO.InstrumentWorkflowManagerDescription;
            instrumentWorkflowManager.LocationID = instrumentWorkflowManagerSO.LocationID;
            instrumentWorkflowManager.CreatedBy = instrumentWorkflowManagerSO.CreatedBy;
            instrumentWorkflowManager.CreatedOn = instrumentWorkflowManagerSO.CreatedOn;
            instrumentWorkflowManager.LastUpdatedBy = instrumentWorkflowManagerSO.LastUpdatedBy;
            instrumentWorkflowManager.LastUpdatedOn = instrumentWorkflowManagerSO.LastUpdatedOn;
            instrumentWorkflowManager.Flags = instrumentWorkflowManagerSO.Flags;
        }

        #endregion



        #region InstrumentWorkflowManagerStep

        /// <summary>
        /// Loads every step entity and returns a new service object for each, in controller order.
        /// Unlike the two sections above, the loop variable goes straight to the translator,
        /// because the step translators take the entity by value.
        /// </summary>
        public List<InstrumentWorkflowManagerStepSO> GetAllInstrumentWorkflowManagerStep()
        {
            try
            {
                List<InstrumentWorkflowManagerStepSO> instrumentWorkflowManagerStepSOArray = new List<InstrumentWorkflowManagerStepSO>();
                List<InstrumentWorkflowManagerStep> allInstrumentWorkflowManagerStep = new InstrumentWorkflowManagerStepDataController().GetAll();

                foreach (InstrumentWorkflowManagerStep bo in allInstrumentWorkflowManagerStep)
                {
                    InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO = new InstrumentWorkflowManagerStepSO();
                    TranslateInstrumentWorkflowManagerStepBOToSO(bo, ref instrumentWorkflowManagerStepSO);

                    instrumentWorkflowManagerStepSOArray.Add(instrumentWorkflowManagerStepSO);
                }
                return instrumentWorkflowManagerStepSOArray;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a default-constructed InstrumentWorkflowManagerStepSO, not null, when no step
        /// exists for the key.
        /// </summary>
        public InstrumentWorkflowManagerStepSO GetInstrumentWorkflowManagerStepByID(int instrumentWorkflowManagerStepID)
        {
            try
            {
                InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO = new InstrumentWorkflowManagerStepSO();
                InstrumentWorkflowManagerStep instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStepDataController().GetOne(instrumentWorkflowManagerStepID);

                if (instrumentWorkflowManagerStep != null)
                {
                    TranslateInstrumentWorkflowManagerStepBOToSO(instrumentWorkflowManagerStep, ref instrumentWorkflowManagerStepSO);
                }

                return instrumentWorkflowManagerStepSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Stores a new step and copies the stored key, CreatedOn and CreatedBy back onto the
        /// argument. Other fields, such as SequenceNo and LastUpdatedOn, keep the caller's values.
        /// A null argument returns null without touching the data layer.
        /// </summary>
        public InstrumentWorkflowManagerStepSO InsertInstrumentWorkflowManagerStep(InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO)
        {
            try
            {
                InstrumentWorkflowManagerStep instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
                if (instrumentWorkflowManagerStepSO != null)
                {
                    TranslateInstrumentWorkflowManagerStepSOToBO(instrumentWorkflowManagerStepSO,ref instrumentWorkflowManagerStep);
                    // The entity returned by InsertOne replaces the local, so the values copied
                    // back come from the data layer.
                    instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStepDataController().InsertOne(instrumentWorkflowManagerStep);
                    instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepID = instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID;
                    instrumentWorkflowManagerStepSO.CreatedOn = instrumentWorkflowManagerStep.CreatedOn;
                    instrumentWorkflowManagerStepSO.CreatedBy = instrumentWorkflowManagerStep.CreatedBy;

                }
                return instrumentWorkflowManagerStepSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Sends all fifteen mapped step fields to UpdateOne; a null argument is ignored, and
        /// nothing comes back.
        /// </summary>
        public void UpdateInstrumentWorkflowManagerStep(InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO)
        {
            try
            {
                InstrumentWorkflowManagerStep instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
                if (instrumentWorkflowManagerStepSO != null)
                {
                    TranslateInstrumentWorkflowManagerStepSOToBO(instrumentWorkflowManagerStepSO,ref instrumentWorkflowManagerStep);
                    new InstrumentWorkflowManagerStepDataController().UpdateOne(instrumentWorkflowManagerStep);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes from an entity carrying every mapped field of the step; a null argument is
        /// ignored.
        /// </summary>
        public void DeleteInstrumentWorkflowManagerStep(InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO)
        {
            try
            {
                InstrumentWorkflowManagerStep instrumentWorkflowManagerStep = new InstrumentWorkflowManagerStep();
                if (instrumentWorkflowManagerStepSO != null)
                {
                    TranslateInstrumentWorkflowManagerStepSOToBO(instrumentWorkflowManagerStepSO ,ref instrumentWorkflowManagerStep);
                    new InstrumentWorkflowManagerStepDataController().DeleteOne(instrumentWorkflowManagerStep);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }
        /// <summary>
        /// Runs the step search with the caller's parameter object and returns one new service
        /// object per returned entity.
        /// </summary>
        public List<InstrumentWorkflowManagerStepSO> InstrumentWorkflowManagerStepSearch(WCFSearchParameter domainObject)
        {
            
            // Kept outside the try so it can be returned after it; on failure the exception is
            // rethrown.
            List<InstrumentWorkflowManagerStepSO> InstrumentWorkflowManagerStepSOList = new List<InstrumentWorkflowManagerStepSO>();

            try
            {
                List<InstrumentWorkflowManagerStep> instrumentWorkflowManagerStepList = new InstrumentWorkflowManagerStepDataController().Search(domainObject);

                foreach (InstrumentWorkflowManagerStep bo in instrumentWorkflowManagerStepList)
                {
                    InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO = new InstrumentWorkflowManagerStepSO();
                    TranslateInstrumentWorkflowManagerStepBOToSO(bo, ref instrumentWorkflowManagerStepSO);

                    InstrumentWorkflowManagerStepSOList.Add(instrumentWorkflowManagerStepSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowManagerStepService Class InstrumentWorkflowManagerStepSearch method", ex);
                throw;
            }
            return InstrumentWorkflowManagerStepSOList;
        }

        /// <summary>
        /// Translates the whole list before one DeleteMany call, so a null list or item throws
        /// before the data layer is reached. An empty list still makes the call.
        /// </summary>
        public void DeleteManyInstrumentWorkflowManagerStep(List<InstrumentWorkflowManagerStepSO> instrumentWorkflowManagerStepSO)
        {
            try
            {
                List<InstrumentWorkflowManagerStep> instrumentWorkflowManagerStepList = new List<InstrumentWorkflowManagerStep>();
                foreach (InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSOItem in instrumentWorkflowManagerStepSO)
                {
                    InstrumentWorkflowManagerStep instrumentWorkflowManagerStepObj = new InstrumentWorkflowManagerStep();
                    TranslateInstrumentWorkflowManagerStepSOToBO(instrumentWorkflowManagerStepSOItem, ref instrumentWorkflowManagerStepObj);
                    instrumentWorkflowManagerStepList.Add(instrumentWorkflowManagerStepObj);
                }

                new InstrumentWorkflowManagerStepDataController().DeleteMany(instrumentWorkflowManagerStepList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the incoming steps into entities and passes the whole list to the
        /// controller's batch method. It then returns new service objects built from the list that
        /// call hands back. The result follows the controller's list, so its length and order need
        /// not match the input. An empty input still makes the controller call.
        /// </summary>
        public List<InstrumentWorkflowManagerStepSO> ProcessManyInstrumentWorkflowManagerStepXML(List<InstrumentWorkflowManagerStepSO> instrumentWorkflowManagerSteps)
        {
            // Created outside the try and filled only after the batch call succeeds; if any step
            // fails, the exception is rethrown and no partial list is returned.
            var returnInstrumentWorkflowManagerStepSO = new List<InstrumentWorkflowManagerStepSO>();
            try
            {
                var instrumentWorkflowManagerStepList = new List<InstrumentWorkflowManagerStep>();

                foreach (var instrumentWorkflowManagerStepSO in instrumentWorkflowManagerSteps)
                {
                    var instrumentWorkflowManagerStepObj = new InstrumentWorkflowManagerStep();
                    TranslateInstrumentWorkflowManagerStepSOToBO(instrumentWorkflowManagerStepSO, ref instrumentWorkflowManagerStepObj);
                    instrumentWorkflowManagerStepList.Add(instrumentWorkflowManagerStepObj);
                }

                // The local list is replaced by the controller's result, and the loop below reads
                // only that result. The caller's input objects are therefore not updated in place.
                instrumentWorkflowManagerStepList = new InstrumentWorkflowManagerStepDataController().ProcessManyInstrumentWorkflowManagerStepXML(instrumentWorkflowManagerStepList);

               // Each returned entity gets its own new service object, so keys or audit values set
               // by the data layer appear only in the returned list.
               foreach (var instrumentWorkflowManagerStep in instrumentWorkflowManagerStepList)
                {
                    InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO = new InstrumentWorkflowManagerStepSO();
                    TranslateInstrumentWorkflowManagerStepBOToSO(instrumentWorkflowManagerStep, ref instrumentWorkflowManagerStepSO);
                    returnInstrumentWorkflowManagerStepSO.Add(instrumentWorkflowManagerStepSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentWorkflowService Class -> " + nameof(BraveNor) + "." + nameof(LIMS) + "." + nameof(ServicesLibrary), ex);
                throw;
            }
            return returnInstrumentWorkflowManagerStepSO;
        }


        /// <summary>
        /// Takes the entity by value, unlike the workflow and manager translators, so foreach
        /// variables can be passed straight in without a local copy. Copies fifteen fields,
        /// including ProcessStepMode, SequenceNo and ActionRequired. This mapping has no Active
        /// field.
        /// </summary>
        static private void TranslateInstrumentWorkflowManagerStepBOToSO(InstrumentWorkflowManagerStep instrumentWorkflowManagerStep, ref InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO)
        {
            instrumentWorkflowManagerStepSO.RCount = instrumentWorkflowManagerStep.RCount;
            instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerID = instrumentWorkflowManagerStep.InstrumentWorkflowManagerID;
            instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepID = instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID;
            instrumentWorkflowManagerStepSO.ProcessStepID = instrumentWorkflowManagerStep.ProcessStepID;
            instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepName = instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName;
            instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepDescription = instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription;
            instrumentWorkflowManagerStepSO.ProcessStepMode = instrumentWorkflowManagerStep.ProcessStepMode;
            instrumentWorkflowManagerStepSO.SequenceNo = instrumentWorkflowManagerStep.SequenceNo;
            instrumentWorkflowManagerStepSO.CreatedBy = instrumentWorkflowManagerStep.CreatedBy;
            instrumentWorkflowManagerStepSO.CreatedOn = instrumentWorkflowManagerStep.CreatedOn;
            instrumentWorkflowManagerStepSO.LastUpdatedBy = instrumentWorkflowManagerStep.LastUpdatedBy;
            instrumentWorkflowManagerStepSO.LastUpdatedOn = instrumentWorkflowManagerStep.LastUpdatedOn;
            instrumentWorkflowManagerStepSO.LocationID = instrumentWorkflowManagerStep.LocationID;
            instrumentWorkflowManagerStepSO.Flags = instrumentWorkflowManagerStep.Flags;
            instrumentWorkflowManagerStepSO.ActionRequired = instrumentWorkflowManagerStep.ActionRequired;
        }

        /// <summary>
        /// Reverse of the step copy over the same fifteen fields, used before every step insert,
        /// update, delete, bulk delete and batch call. The service object is only read here, so it
        /// needs no ref.
        /// </summary>
        static private void TranslateInstrumentWorkflowManagerStepSOToBO(InstrumentWorkflowManagerStepSO instrumentWorkflowManagerStepSO, ref InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
        {
            instrumentWorkflowManagerStep.RCount = instrumentWorkflowManagerStepSO.RCount;
            instrumentWorkflowManagerStep.InstrumentWorkflowManagerID = instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerID;
            instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID = instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepID;
            instrumentWorkflowManagerStep.ProcessStepID = instrumentWorkflowManagerStepSO.ProcessStepID;
            instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName = instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepName;
            instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription = instrumentWorkflowManagerStepSO.InstrumentWorkflowManagerStepDescription;
            instrumentWorkflowManagerStep.ProcessStepMode = instrumentWorkflowManagerStepSO.ProcessStepMode;
            instrumentWorkflowManagerStep.SequenceNo = instrumentWorkflowManagerStepSO.SequenceNo;
            instrumentWorkflowManagerStep.CreatedBy = instrumentWorkflowManagerStepSO.CreatedBy;
            instrumentWorkflowManagerStep.CreatedOn = instrumentWorkflowManagerStepSO.CreatedOn;
            instrumentWorkflowManagerStep.LastUpdatedBy = instrumentWorkflowManagerStepSO.LastUpdatedBy;
            instrumentWorkflowManagerStep.LastUpdatedOn = instrumentWorkflowManagerStepSO.LastUpdatedOn;
            instrumentWorkflowManagerStep.LocationID = instrumentWorkflowManagerStepSO.LocationID;
            instrumentWorkflowManagerStep.Flags = instrumentWorkflowManagerStepSO.Flags;
            instrumentWorkflowManagerStep.ActionRequired = instrumentWorkflowManagerStepSO.ActionRequired;
        }

        #endregion



    }
}
