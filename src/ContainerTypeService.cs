/*
 * Provides create, read, update, delete, search and bulk XML-save operations for container types
 * by translating between ContainerTypeSO objects and the DAL.BusinessEntities.ContainerType
 * entity. Each public method builds a fresh ContainerTypeDataController, passes it ids or
 * translated entities, and maps whatever comes back through the two private translators, which
 * copy the same fourteen properties in opposite directions. No state is kept between calls, so the
 * methods can be used in any order. Every failure is logged with one fixed message through
 * BVLogger and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    #region ========= ContainerTypeService =========
    /// <summary>
    /// Declares no fields and each operation creates its own data controller, so an instance
    /// carries nothing between calls and needs no setup before use.
    /// </summary>
    public class ContainerTypeService
    {
        #region ====== Get Methods ======   
        /// <summary>
        /// Always returns an object, never null: if GetOne yields null, the translator skips the
        /// copy and the caller gets a default-constructed ContainerTypeSO, so a miss must be
        /// detected from its fields, such as an unset ContainerTypeID.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ContainerTypeSO GetContainerTypeByContainerTypeID(int id)
        {
            // Created before the try so it is in scope at the return; the translator fills this
            // same instance in place.
            BraveNor.LIMS.ServiceObjects.ContainerTypeSO objSO = new ServiceObjects.ContainerTypeSO();

            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContainerTypeDataController ctrl = new DAL.BusinessLogic.ContainerTypeDataController();
                DAL.BusinessEntities.ContainerType selectBE = ctrl.GetOne(id);

                // This section is where the BE is mapped into the SO.
                TranslateContainerTypeBusinessEntityToServiceObject(selectBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // logging here does not hide where the failure began.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// The size and order of the result follow the list the controller returns, not the id
        /// list; the id list is handed to GetMany as it is, with no check for null, empties or
        /// duplicates here.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> GetManyContainerType(List<int> id)
        {
            List<ServiceObjects.ContainerTypeSO> listSO = new List<ServiceObjects.ContainerTypeSO>();

            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContainerTypeDataController ctrl = new DAL.BusinessLogic.ContainerTypeDataController();
                List<DAL.BusinessEntities.ContainerType> listBE = ctrl.GetMany(id);

                // This section is where the BE is mapped into the SO.
                foreach (DAL.BusinessEntities.ContainerType BE in listBE)
                {
                    // A new ContainerTypeSO per entity keeps list entries independent; reusing one
                    // instance would leave every element pointing at the same object holding the
                    // last row's values.
                    ServiceObjects.ContainerTypeSO SO = new ServiceObjects.ContainerTypeSO();
                    TranslateContainerTypeBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Same mapping loop as GetManyContainerType, run over every entity from GetAll; an empty
        /// list from the controller gives an empty result rather than null.
        /// </summary>
        public List<ServiceObjects.ContainerTypeSO> GetAllContainerType()
        {
            List<ServiceObjects.ContainerTypeSO> listSO = new List<ServiceObjects.ContainerTypeSO>();
            try
            {
                // Make DataController call
                DAL.BusinessLogic.ContainerTypeDataController ctrl = new DAL.BusinessLogic.ContainerTypeDataController();
                List<DAL.BusinessEntities.ContainerType> listBE = ctrl.GetAll();
                // This section is where the BE is mapped into the SO.
                foreach (DAL.BusinessEntities.ContainerType BE in listBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContainerTypeSO SO = new ServiceObjects.ContainerTypeSO();
                    TranslateContainerTypeBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        #endregion 

        #region ====== Insert Methods ======
        /// <summary>
        /// Changes and returns the very object passed in, copying back only CreatedBy, CreatedOn
        /// and ContainerTypeID from the inserted entity, so every other property keeps the caller's
        /// value. With a null argument the translator skips the copy, a blank entity is sent to
        /// InsertOne, and the first write-back below throws a NullReferenceException, which is
        /// logged and rethrown.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ContainerTypeSO InsertContainerType(BraveNor.LIMS.ServiceObjects.ContainerTypeSO ContainerType)
        {
            try
            {
                // Create a new insert BE and populate it what was outisde in the SO.
                DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                TranslateContainerTypeServiceObjectToBusinessEntity(ContainerType, ref BE); // Map the SO to BE

                // Pass the record via our DataController and get a new BE back with the populated primary key.
                DAL.BusinessEntities.ContainerType newBE = new DAL.BusinessLogic.ContainerTypeDataController().InsertOne(BE);

                // Map the values which are generated when it's inserted back to the SO and return it.
                ContainerType.CreatedBy = newBE.CreatedBy;
                ContainerType.CreatedOn = newBE.CreatedOn;
                // For example, if InsertOne returns an entity whose ContainerTypeID is 42, the
                // caller's object now holds 42 and is the same instance returned below.
                ContainerType.ContainerTypeID = newBE.ContainerTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ContainerType;
        }


        /// <summary>
        /// Unlike the single insert, the result is a list of new ContainerTypeSO objects built from
        /// what InsertMany returns, so the caller's input objects are left unchanged; generated
        /// keys and creation values must be read from the returned list.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> InsertManyContainerType(List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> ContainerType)
        {
            List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> SO = new List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO>();

            try
            {
                // Create a list of BE for Transaltion.
                List<DAL.BusinessEntities.ContainerType> listBE = new List<DAL.BusinessEntities.ContainerType>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContainerTypeSO aSO in ContainerType)
                {
                    DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                    // A null element in the input still produces a blank entity here, because the
                    // translator returns without copying when its source is null.
                    TranslateContainerTypeServiceObjectToBusinessEntity(aSO, ref BE);
                    listBE.Add(BE);
                }

                // Pass the record via our DataController and get a new list of BE back with the populated primary key.
                List<DAL.BusinessEntities.ContainerType> newListBE = new DAL.BusinessLogic.ContainerTypeDataController().InsertMany(listBE);

                // Now Translate the List of BE to List of SO to Return.
                foreach (DAL.BusinessEntities.ContainerType BE in newListBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContainerTypeSO aSO = new BraveNor.LIMS.ServiceObjects.ContainerTypeSO();
                    TranslateContainerTypeBusinessEntityToServiceObject(BE, ref aSO);
                    SO.Add(aSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SO;
        }
        #endregion 

        #region ====== Update Methods ======
        /// <summary>
        /// Sends every mapped property, key and audit fields included, to UpdateOne; the caller's
        /// object is not refreshed afterwards, so values the data layer sets on update do not reach
        /// it.
        /// </summary>
        public void UpdateContainerType(BraveNor.LIMS.ServiceObjects.ContainerTypeSO ContainerType)
        {
            try
            {
                DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                TranslateContainerTypeServiceObjectToBusinessEntity(ContainerType, ref BE); // Map the SO to BE
                new DAL.BusinessLogic.ContainerTypeDataController().UpdateOne(BE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All entities are translated before the single UpdateMany call; a null list throws in the
        /// foreach, so the controller is never reached in that case.
        /// </summary>
        public void UpdateManyContainerType(List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> ContainerType)
        {
            try
            {
                List<DAL.BusinessEntities.ContainerType> listBE = new List<DAL.BusinessEntities.ContainerType>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContainerTypeSO SO in ContainerType)
                {
                    DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                    TranslateContainerTypeServiceObjectToBusinessEntity(SO, ref BE); // Map the SO to BE
                    listBE.Add(BE);
                }

                // Pass the records via our DataController.
                new DAL.BusinessLogic.ContainerTypeDataController().UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion 

        #region ====== Delete Methods ======
        /// <summary>
        /// Hands the whole translated entity to DeleteOne rather than just a key, so the caller's
        /// object must carry at least the values the controller uses to find the row.
        /// </summary>
        public void DeleteContainerType(BraveNor.LIMS.ServiceObjects.ContainerTypeSO ContainerType)
        {
            try
            {
                DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                TranslateContainerTypeServiceObjectToBusinessEntity(ContainerType, ref BE);
                new DAL.BusinessLogic.ContainerTypeDataController().DeleteOne(BE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same shape as UpdateManyContainerType: translate every item first, then make
        /// one DeleteMany call with the full list.
        /// </summary>
        public void DeleteManyContainerType(List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> ContainerType)
        {
            try
            {
                List<DAL.BusinessEntities.ContainerType> listBE = new List<DAL.BusinessEntities.ContainerType>();

                // Now Translate the List of SO to List of BE.
                foreach (BraveNor.LIMS.ServiceObjects.ContainerTypeSO SO in ContainerType)
                {
                    DAL.BusinessEntities.ContainerType BE = new DAL.BusinessEntities.ContainerType();
                    TranslateContainerTypeServiceObjectToBusinessEntity(SO, ref BE); // Map the SO to BE
                    listBE.Add(BE);
                }

                // Pass the records via our DataController.
                new DAL.BusinessLogic.ContainerTypeDataController().DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region ====== Search Methods ======
        /// <summary>
        /// The parameter is passed through untouched, so all filtering lives in the controller's
        /// Search; the result list is created and returned inside the try.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> ContainerTypeSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO> listSO = new List<BraveNor.LIMS.ServiceObjects.ContainerTypeSO>();
                List<BraveNor.LIMS.DAL.BusinessEntities.ContainerType> listBE = new DAL.BusinessLogic.ContainerTypeDataController().Search(parameter);
                // This section is where the BE is mapped into the SO.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ContainerType BE in listBE)
                {
                    BraveNor.LIMS.ServiceObjects.ContainerTypeSO SO = new BraveNor.LIMS.ServiceObjects.ContainerTypeSO();
                    TranslateContainerTypeBusinessEntityToServiceObject(BE, ref SO);
                    listSO.Add(SO);
                }
                return listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region ====== Save XML Methods ======
        /// <summary>
        /// This method saves many container types passed through parameter 
        /// </summary>
        /// <param name="items">List of Container Type objects to be saved</param>
        /// <returns>Saved Container Type objects</returns>
        public List<ServiceObjects.ContainerTypeSO> ProcessManyContainerTypeXML(List<ServiceObjects.ContainerTypeSO> items)
        {
            // Round trip: the input list becomes entities, one ProcessManyContainerTypeXML call
            // handles them all, and its result becomes new ContainerTypeSO objects, so the return
            // value reflects the controller's output rather than the objects passed in.
            List<ServiceObjects.ContainerTypeSO> listSOForReturn = new List<ServiceObjects.ContainerTypeSO>();
            try
            {
                List<DAL.BusinessEntities.ContainerType> listContainers = new List<DAL.BusinessEntities.ContainerType>();

                foreach (ServiceObjects.ContainerTypeSO objSO in items)
                {
                    DAL.BusinessEntities.ContainerType labSubBatchBEToAdd = new DAL.BusinessEntities.ContainerType();
                    // The input items are only read; each gets its own entity, and the name
                    // labSubBatchBEToAdd is used as it stands.
                    TranslateContainerTypeServiceObjectToBusinessEntity(objSO, ref labSubBatchBEToAdd);
                    listContainers.Add(labSubBatchBEToAdd);
                }

                List<DAL.BusinessEntities.ContainerType> resultListBE = new DAL.BusinessLogic.ContainerTypeDataController().
                                                                ProcessManyContainerTypeXML(listContainers);

                foreach (DAL.BusinessEntities.ContainerType BE in resultListBE)
                {
                    ServiceObjects.ContainerTypeSO SO = new ServiceObjects.ContainerTypeSO();
                    TranslateContainerTypeBusinessEntityToServiceObject(BE, ref SO);
                    listSOForReturn.Add(SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContainerTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSOForReturn;
        }
        #endregion
        #region ====== Translator Methods ======
        /// <summary>
        /// Copies fourteen properties from entity to ContainerTypeSO one by one; if either side is
        /// null nothing is copied and no exception is raised. The ref parameter is never
        /// reassigned, so the object the caller passed is the one filled. A property added to
        /// ContainerType must be added here and in the reverse translator, or it is lost on one leg
        /// of the round trip.
        /// </summary>
        private void TranslateContainerTypeBusinessEntityToServiceObject(DAL.BusinessEntities.ContainerType _objBE, ref BraveNor.LIMS.ServiceObjects.ContainerTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried across with the row data; nothing in this class reads it.
                _objSO.RCount = _objBE.RCount;
                _objSO.ContainerTypeID = _objBE.ContainerTypeID;
                _objSO.ContainerTypeDescription = _objBE.ContainerTypeDescription;
                _objSO.ContainerSize = _objBE.ContainerSize;
                _objSO.ContainerUnitID = _objBE.ContainerUnitID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // CreatedOn and CreatedBy come straight from the entity, which is how the lists
                // returned by InsertManyContainerType carry values set during insert.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// Mirrors the translator above with the same fourteen assignments and the same null guard;
        /// because it also copies ContainerTypeID and the audit fields, the update and delete calls
        /// rely on the caller's ContainerTypeSO holding the right key.
        /// </summary>
        private void TranslateContainerTypeServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ContainerTypeSO _objSO, ref DAL.BusinessEntities.ContainerType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ContainerTypeID = _objSO.ContainerTypeID;
                _objBE.ContainerTypeDescription = _objSO.ContainerTypeDescription;
                _objBE.ContainerSize = _objSO.ContainerSize;
                _objBE.ContainerUnitID = _objSO.ContainerUnitID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
    #endregion
}
