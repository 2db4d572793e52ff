/*
 * Provides create, read, update, delete, search and bulk XML-save operations for
 * ContractDetailExtended records, moving data between ContractDetailExtendedSO objects and the
 * DAL.BusinessEntities.ContractDetailExtended entity. Every public method creates its own
 * ContractDetailExtendedDataController, calls one method on it, and converts the input or output
 * with a pair of private translators that copy thirteen matching properties each way. Nothing is
 * stored on the instance, so calls are independent and need no order. Any exception is logged with
 * a fixed message through BVLogger and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    #region ========= ContractDetailExtendedService =========
    /// <summary>
    /// Has no fields; because each method builds its own controller, one instance can serve any
    /// number of calls without carrying state.
    /// </summary>
    public class ContractDetailExtendedService
    {
        #region ====== Get Methods ======   
        /// <summary>
        /// Never returns null: when GetOne returns null the translator copies nothing, and the
        /// caller receives a blank ContractDetailExtendedSO whose ContractDetailExtendedID holds
        /// its default value, which is the only sign that no record matched.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO GetContractDetailExtendedByContractDetailExtendedID(int id)
        {
            // Declared outside the try so it can be returned after it; the translator writes into
            // this instance rather than replacing it.
            BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO objSO = new ServiceObjects.ContractDetailExtendedSO();

            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContractDetailExtendedDataController ctrl = new DAL.BusinessLogic.ContractDetailExtendedDataController();
                DAL.BusinessEntities.ContractDetailExtended selectBE = ctrl.GetOne(id);

                // This section is where the BE is mapped into the SO.
                TranslateContractDetailExtendedBusinessEntityToServiceObject(selectBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrowing with a bare throw after logging keeps the original exception type and
                // stack trace for the caller.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// For example, with ids [5, 9] and a controller that returns two entities, the result
        /// holds two new ContractDetailExtendedSO objects in the controller's order; if it returns
        /// one, the result has one, whatever the id list held.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> GetManyContractDetailExtended(List<int> id)
        {
            List<ServiceObjects.ContractDetailExtendedSO> listSO = new List<ServiceObjects.ContractDetailExtendedSO>();

            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContractDetailExtendedDataController ctrl = new DAL.BusinessLogic.ContractDetailExtendedDataController();
                List<DAL.BusinessEntities.ContractDetailExtended> listBE = ctrl.GetMany(id);

                // This section is where the BE is mapped into the SO.
                foreach (DAL.BusinessEntities.ContractDetailExtended BE in listBE)
                {
                    // Each entity gets its own ContractDetailExtendedSO; sharing one instance
                    // across iterations would make every list entry the same object.
                    ServiceObjects.ContractDetailExtendedSO SO = new ServiceObjects.ContractDetailExtendedSO();
                    TranslateContractDetailExtendedBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Same conversion loop as GetManyContractDetailExtended but over everything GetAll
        /// returns; an empty controller list gives an empty, non-null result.
        /// </summary>
        public List<ServiceObjects.ContractDetailExtendedSO> GetAllContractDetailExtended()
        {
            List<ServiceObjects.ContractDetailExtendedSO> listSO = new List<ServiceObjects.ContractDetailExtendedSO>();
            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContractDetailExtendedDataController ctrl = new DAL.BusinessLogic.ContractDetailExtendedDataController();
                List<DAL.BusinessEntities.ContractDetailExtended> listBE = ctrl.GetAll();
                // This section is where the BE is mapped into the SO.
                foreach (DAL.BusinessEntities.ContractDetailExtended BE in listBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO SO = new ServiceObjects.ContractDetailExtendedSO();
                    TranslateContractDetailExtendedBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        #endregion 

        #region ====== Insert Methods ======
        /// <summary>
        /// The argument is updated in place and returned: after InsertOne only CreatedBy, CreatedOn
        /// and ContractDetailExtendedID are copied back, so ContractID, SequenceNo and the rest
        /// keep the caller's values. A null argument reaches InsertOne as a blank entity and then
        /// fails with a NullReferenceException at the first write-back, which is logged and
        /// rethrown.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO InsertContractDetailExtended(BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO ContractDetailExtended)
        {
            try
            {
                // Create a new insert BE and populate it what was outisde in the SO.
                DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                TranslateContractDetailExtendedServiceObjectToBusinessEntity(ContractDetailExtended, ref BE); // Map the SO to BE

                // Pass the record via our DataController and get a new BE back with the populated primary key.
                DAL.BusinessEntities.ContractDetailExtended newBE = new DAL.BusinessLogic.ContractDetailExtendedDataController().InsertOne(BE);

                // Map the values which are generated when it's inserted back to the SO and return it.
                ContractDetailExtended.CreatedBy = newBE.CreatedBy;
                ContractDetailExtended.CreatedOn = newBE.CreatedOn;
                // For example, if the inserted entity comes back with ContractDetailExtendedID 17,
                // the caller's object now holds 17 and that same object is returned.
                ContractDetailExtended.ContractDetailExtendedID = newBE.ContractDetailExtendedID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ContractDetailExtended;
        }


        /// <summary>
        /// Returns new ContractDetailExtendedSO objects built from InsertMany's result rather than
        /// touching the caller's items, so keys and creation values generated on insert are found
        /// only in the returned list.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> InsertManyContractDetailExtended(List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> ContractDetailExtended)
        {
            // Filled only after InsertMany returns; if the controller returns an empty list, an
            // empty list is returned.
            List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> SO = new List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO>();

            try
            {
                // Create a list of BE for Transaltion.
                List<DAL.BusinessEntities.ContractDetailExtended> listBE = new List<DAL.BusinessEntities.ContractDetailExtended>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO aSO in ContractDetailExtended)
                {
                    DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                    // A null item in the input is not rejected: the translator skips it and a
                    // blank entity is still added to the batch.
                    TranslateContractDetailExtendedServiceObjectToBusinessEntity(aSO, ref BE);
                    listBE.Add(BE);
                }

                // Pass the record via our DataController and get a new list of BE back with the populated primary key.
                List<DAL.BusinessEntities.ContractDetailExtended> newListBE = new DAL.BusinessLogic.ContractDetailExtendedDataController().InsertMany(listBE);

                // Now Translate the List of BE to List of SO to Return.
                foreach (DAL.BusinessEntities.ContractDetailExtended BE in newListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO aSO = new BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO();
                    TranslateContractDetailExtendedBusinessEntityToServiceObject(BE, ref aSO);
                    SO.Add(aSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SO;
        }
        #endregion 

        #region ====== Update Methods ======
        /// <summary>
        /// Every mapped field, including ContractDetailExtendedID and the audit columns, is sent to
        /// UpdateOne; values the data layer changes during update are not copied back to the
        /// caller's object.
        /// </summary>
        public void UpdateContractDetailExtended(BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO ContractDetailExtended)
        {
            try
            {
                DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                TranslateContractDetailExtendedServiceObjectToBusinessEntity(ContractDetailExtended, ref BE); // Map the SO to BE
                new DAL.BusinessLogic.ContractDetailExtendedDataController().UpdateOne(BE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole list is translated before one UpdateMany call, so the controller sees the
        /// batch at once; a null list fails in the foreach before the controller is created.
        /// </summary>
        public void UpdateManyContractDetailExtended(List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> ContractDetailExtended)
        {
            try
            {
                List<DAL.BusinessEntities.ContractDetailExtended> listBE = new List<DAL.BusinessEntities.ContractDetailExtended>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO SO in ContractDetailExtended)
                {
                    DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                    TranslateContractDetailExtendedServiceObjectToBusinessEntity(SO, ref BE); // Map the SO to BE
                    listBE.Add(BE);
                }

                // Pass the records via our DataController.
                new DAL.BusinessLogic.ContractDetailExtendedDataController().UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 

        #region ====== Delete Methods ======
        /// <summary>
        /// The full translated entity goes to DeleteOne, not only its key, so the caller should
        /// pass an object holding at least the fields the controller matches on.
        /// </summary>
        public void DeleteContractDetailExtended(BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO ContractDetailExtended)
        {
            try
            {
                DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                TranslateContractDetailExtendedServiceObjectToBusinessEntity(ContractDetailExtended, ref BE);
                new DAL.BusinessLogic.ContractDetailExtendedDataController().DeleteOne(BE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Built like UpdateManyContractDetailExtended: translate all items, then one DeleteMany
        /// call with the whole list.
        /// </summary>
        public void DeleteManyContractDetailExtended(List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> ContractDetailExtended)
        {
            try
            {
                List<DAL.BusinessEntities.ContractDetailExtended> listBE = new List<DAL.BusinessEntities.ContractDetailExtended>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO SO in ContractDetailExtended)
                {
                    DAL.BusinessEntities.ContractDetailExtended BE = new DAL.BusinessEntities.ContractDetailExtended();
                    TranslateContractDetailExtendedServiceObjectToBusinessEntity(SO, ref BE); // Map the SO to BE
                    listBE.Add(BE);
                }

                // Pass the records via our DataController.
                new DAL.BusinessLogic.ContractDetailExtendedDataController().DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region ====== Search Methods ======
        /// <summary>
        /// The search parameter reaches the controller unchanged, so how it filters is decided
        /// entirely by Search; the list is built and returned inside the try.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> ContractDetailExtendedSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO> listSO = new List<BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO>();
                List<BraveNor.LIMS.DAL.BusinessEntities.ContractDetailExtended> listBE = new DAL.BusinessLogic.ContractDetailExtendedDataController().Search(parameter);
                // This section is where the BE is mapped into the SO.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ContractDetailExtended BE in listBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO SO = new BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO();
                    TranslateContractDetailExtendedBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
                return listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region ====== Save XML Methods ======
        /// <summary>
        /// This method saves many extended contract details passed through parameter 
        /// </summary>
        /// <param name="items">List of Contract Detail Extended objects to be saved</param>
        /// <returns>Saved Contract Detail Extended objects</returns>
        public List<ServiceObjects.ContractDetailExtendedSO> ProcessManyContractDetailExtendedXML(List<ServiceObjects.ContractDetailExtendedSO> items)
        {
            // The input list is translated to entities, sent in one call to the controller's
            // ProcessManyContractDetailExtendedXML, and its result converted to new
            // ContractDetailExtendedSO objects; the return value is therefore what the controller
            // produced, not the items passed in.
            List<ServiceObjects.ContractDetailExtendedSO> listSOForReturn = new List<ServiceObjects.ContractDetailExtendedSO>();
            try
            {
                List<DAL.BusinessEntities.ContractDetailExtended> listContractDetailExtended = new List<DAL.BusinessEntities.ContractDetailExtended>();

                foreach (ServiceObjects.ContractDetailExtendedSO objSO in items)
                {
                    DAL.BusinessEntities.ContractDetailExtended labSubBatchBEToAdd = new DAL.BusinessEntities.ContractDetailExtended();
                    // The variable name labSubBatchBEToAdd is used as it stands; each item, null
                    // or not, yields one entity in the batch, because the translator simply skips
                    // null sources.
                    TranslateContractDetailExtendedServiceObjectToBusinessEntity(objSO, ref labSubBatchBEToAdd);
                    listContractDetailExtended.Add(labSubBatchBEToAdd);
                }

                List<DAL.BusinessEntities.ContractDetailExtended> resultListBE = new DAL.BusinessLogic.ContractDetailExtendedDataController().
                                                                ProcessManyContractDetailExtendedXML(listContractDetailExtended);

                foreach (DAL.BusinessEntities.ContractDetailExtended BE in resultListBE)
                {
                    ServiceObjects.ContractDetailExtendedSO SO = new ServiceObjects.ContractDetailExtendedSO();
                    TranslateContractDetailExtendedBusinessEntityToServiceObject(BE, ref SO);
                    listSOForReturn.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractDetailExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSOForReturn;
        }
        #endregion
        #region ====== Translator Methods ======
        /// <summary>
        /// Copies thirteen properties from entity to ContractDetailExtendedSO; when either side is
        /// null it does nothing and throws nothing. ContractID, BelongsTo, RecordID and SequenceNo
        /// are copied as is with no checks. The ref parameter is never reassigned, so the caller's
        /// own object is the one filled, and any new property must be added here and in the reverse
        /// translator to survive the round trip.
        /// </summary>
        private void TranslateContractDetailExtendedBusinessEntityToServiceObject(DAL.BusinessEntities.ContractDetailExtended _objBE, ref BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount travels with the row data in both directions; no method in this class
                // reads it.
                _objSO.RCount = _objBE.RCount;
                _objSO.ContractDetailExtendedID = _objBE.ContractDetailExtendedID;
                _objSO.ContractID = _objBE.ContractID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // CreatedBy and CreatedOn are taken from the entity, which is how the lists
                // returned by InsertManyContractDetailExtended carry values set during insert.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// Mirrors the translator above with the same thirteen assignments and null guard; because
        /// it copies ContractDetailExtendedID and the audit fields too, update and delete depend on
        /// the caller's ContractDetailExtendedSO carrying the correct key.
        /// </summary>
        private void TranslateContractDetailExtendedServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ContractDetailExtendedSO _objSO, ref DAL.BusinessEntities.ContractDetailExtended _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ContractDetailExtendedID = _objSO.ContractDetailExtendedID;
                _objBE.ContractID = _objSO.ContractID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.SequenceNo = _objSO.SequenceNo;
                _objBE.Active = _objSO.Active;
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
    #endregion
}
