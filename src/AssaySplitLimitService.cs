/*
 * Wraps a data controller for assay split limit records, converting between the service objects
 * callers use and the business entities the controller stores. Each public method creates a new
 * controller, copies its input into entities field by field, calls the matching controller
 * operation, and copies any returned entities back into new service objects. Nothing is kept
 * between calls, so the methods can be called in any order. Every public method logs an exception
 * under one fixed message and rethrows it, so callers still receive the original failure. The two
 * private translators copy the same set of fields in opposite directions, and both do nothing when
 * either argument is null.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields. Each call builds its own controller and lists, so calls share no state.
    /// </summary>
    public class AssaySplitLimitService
    {
       
        /// <summary>
        /// If the controller returns null for the id, the translator skips copying, so the caller
        /// gets a new AssaySplitLimitSO with default values rather than null.
        /// </summary>
        public AssaySplitLimitSO GetAssaySplitLimitByAssaySplitLimitID(int id)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessLogic.AssaySplitLimitDataController().GetOne(id);
                var result = new AssaySplitLimitSO();
                TranslateAssaySplitLimitBusinessEntityToServiceObject(objBE, ref result);
                return result;

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its stack trace intact after
                // logging, so callers see the controller's failure, not a wrapped one.
                throw;
            }
        }

        /// <summary>
        /// Builds one service object for each entity the controller returns, in the controller's
        /// order. A null entity in the returned list becomes a default-valued object. If the
        /// controller returns null, the foreach throws, and the exception is logged and rethrown.
        /// </summary>
        public List<AssaySplitLimitSO> GetManyAssaySplitLimit(List<int> id)
        {
            try
            {
                var data = new AssaySplitLimitDataController().GetMany(id);
                var result = new List<AssaySplitLimitSO>();
                foreach (var item in data)
                {
                    var assaySplitLimit = new AssaySplitLimitSO();
                    TranslateAssaySplitLimitBusinessEntityToServiceObject(item, ref assaySplitLimit);
                    result.Add(assaySplitLimit);
                }
                return result;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }       

        /// <summary>
        /// Follows the same pattern as GetManyAssaySplitLimit, with no filter: each entity from
        /// GetAll becomes a new service object.
        /// </summary>
        public List<AssaySplitLimitSO> GetAllAssaySplitLimit()
        {
            try
            {
                var data = new AssaySplitLimitDataController().GetAll();
                var result = new List<AssaySplitLimitSO>();
                foreach (var item in data)
                {
                    var assaySplitLimit = new AssaySplitLimitSO();
                    TranslateAssaySplitLimitBusinessEntityToServiceObject(item, ref assaySplitLimit);
                    result.Add(assaySplitLimit);
                }
                return result;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Changes the caller's object in place and returns that same instance, not a new one. If
        /// the controller returns null, reading its fields throws, and the error is logged and
        /// rethrown.
        /// </summary>
        public AssaySplitLimitSO InsertAssaySplitLimit(AssaySplitLimitSO AssaySplitLimit)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                TranslateAssaySplitLimitServiceObjectToBusinessEntity(AssaySplitLimit, ref objBE);
                var data = new AssaySplitLimitDataController().InsertOne(objBE);
                // Only the creator, creation time and new ID are copied back from the stored
                // entity. Any other value the store sets does not reach the returned object.
                AssaySplitLimit.CreatedBy = data.CreatedBy;
                AssaySplitLimit.CreatedOn = data.CreatedOn;
                AssaySplitLimit.AssaySplitLimitID = data.AssaySplitLimitID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return AssaySplitLimit;
        }

        /// <summary>
        /// Translates the whole batch first and then makes a single InsertMany call. Unlike the
        /// single insert, it returns new service objects built from the returned entities and
        /// leaves the input objects unchanged. A null input list makes the foreach throw, and the
        /// error is logged and rethrown.
        /// </summary>
        public List<AssaySplitLimitSO> InsertManyAssaySplitLimit(List<AssaySplitLimitSO> AssaySplitLimit)
        {
            // Declared outside the try so it can be returned after the block. Because every catch
            // rethrows, a partly filled list never reaches a caller.
            var result = new List<AssaySplitLimitSO>();
            try
            {
                var item = new List<BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit>();
                foreach (var Sample in AssaySplitLimit)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                    TranslateAssaySplitLimitServiceObjectToBusinessEntity(Sample, ref objBE);
                    item.Add(objBE);
                }
                var data = new AssaySplitLimitDataController().InsertMany(item);
                foreach (var i in data)
                {
                    var NewData = new AssaySplitLimitSO();
                    TranslateAssaySplitLimitBusinessEntityToServiceObject(i, ref NewData);
                    result.Add(NewData);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Every field is passed to UpdateOne exactly as the caller supplied it, including the
        /// creation and last-update audit fields, so callers must send a fully populated object.
        /// The method returns nothing, so any values the store changes are not reported back.
        /// </summary>
        public void UpdateAssaySplitLimit(AssaySplitLimitSO AssaySplitLimit)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                TranslateAssaySplitLimitServiceObjectToBusinessEntity(AssaySplitLimit, ref objBE);
                var data = new AssaySplitLimitDataController();
                data.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list before the single UpdateMany call, so a failure during
        /// translation stops the batch before any controller call. A null list throws in the
        /// foreach, and the error is logged and rethrown.
        /// </summary>
        public void UpdateManyAssaySplitLimit(List<AssaySplitLimitSO> AssaySplitLimit)
        {
            try
            {
                var item = new List<BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit>();
                foreach (var Sample in AssaySplitLimit)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                    TranslateAssaySplitLimitServiceObjectToBusinessEntity(Sample, ref objBE);
                    item.Add(objBE);
                }
                var data = new AssaySplitLimitDataController();
                data.UpdateMany(item);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the complete service object rather than only its ID, so DeleteOne receives
        /// every field the caller set.
        /// </summary>
        public void DeleteAssaySplitLimit(AssaySplitLimitSO AssaySplitLimit)
        {
            try
            {
                var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                TranslateAssaySplitLimitServiceObjectToBusinessEntity(AssaySplitLimit, ref objBE);
                var data = new AssaySplitLimitDataController();
                data.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Collects all translated entities and makes one DeleteMany call. An empty input list
        /// still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyAssaySplitLimit(List<AssaySplitLimitSO> AssaySplitLimit)
        {
            try
            {
                var item = new List<BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit>();
                foreach (var Sample in AssaySplitLimit)
                {
                    var objBE = new BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit();
                    TranslateAssaySplitLimitServiceObjectToBusinessEntity(Sample, ref objBE);
                    item.Add(objBE);
                }
                var data = new AssaySplitLimitDataController();
                data.DeleteMany(item);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged. Any filtering or validation
        /// happens there, and each match becomes a new service object.
        /// </summary>
        public List<AssaySplitLimitSO> AssaySplitLimitSearch(WCFSearchParameter parameter)
        {
            try
            {
                var data = new AssaySplitLimitDataController().Search(parameter);
                var result = new List<AssaySplitLimitSO>();
                foreach (var item in data)
                {
                    var assaySplitLimit = new AssaySplitLimitSO();
                    TranslateAssaySplitLimitBusinessEntityToServiceObject(item, ref assaySplitLimit);
                    result.Add(assaySplitLimit);
                }
                return result;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the batch, passes it to the controller method of the same name, and maps
        /// whatever entities come back. The returned list can differ in length and order from the
        /// input, because it follows the controller's output.
        /// </summary>
        public List<AssaySplitLimitSO> ProcessManyAssaySplitLimitXML(List<AssaySplitLimitSO> items)
        {
            List<AssaySplitLimitSO> result = new List<AssaySplitLimitSO>();

            try
            {
                // The unqualified AssaySplitLimit here resolves to the business entity type
                // through the BusinessEntities using directive. It is the same type that other
                // methods name in full.
                var item = new List<AssaySplitLimit>();
                foreach (var Item in items)
                {
                    var objBE = new AssaySplitLimit();
                    TranslateAssaySplitLimitServiceObjectToBusinessEntity(Item, ref objBE);
                    item.Add(objBE);
                }

                var data = new AssaySplitLimitDataController().ProcessManyAssaySplitLimitXML(item);

                foreach (var i in data)
                {
                    var newData = new AssaySplitLimitSO();
                    TranslateAssaySplitLimitBusinessEntityToServiceObject(i, ref newData);
                    result.Add(newData);
                }

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssaySplitLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        #region "Translator"

        /// <summary>
        /// Copies 26 fields in total, from RCount through ActionRequired. A field added to both
        /// types but not listed here, or in the reverse translator, is silently dropped during
        /// conversion.
        /// </summary>
        private void TranslateAssaySplitLimitBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit _objBE, ref BraveNor.LIMS.ServiceObjects.AssaySplitLimitSO _objSO)
        {
            // If either argument is null, the target keeps its values from construction. For
            // example, a null entity from GetOne produces a default-valued service object instead
            // of an error.
            if (_objBE != null && _objSO != null)
            {
                {
                    // RCount and the audit fields are copied like any other value. The translator
                    // applies no defaults, conversion or validation.
                    _objSO.RCount = _objBE.RCount;
                    _objSO.AssaySplitLimitID = _objBE.AssaySplitLimitID;
                    _objSO.DivisionID = _objBE.DivisionID;
                    _objSO.LocationID = _objBE.LocationID;
                    _objSO.AssaySplitLimitDesc = _objBE.AssaySplitLimitDesc;
                    _objSO.GroupName = _objBE.GroupName;
                    _objSO.CalcType = _objBE.CalcType;
                    _objSO.Equation = _objBE.Equation;
                    _objSO.Value1 = _objBE.Value1;
                    _objSO.Value2 = _objBE.Value2;
                    _objSO.UnitID = _objBE.UnitID;
                    _objSO.Value3 = _objBE.Value3;
                    _objSO.Value3UnitID = _objBE.Value3UnitID;
                    _objSO.SchemeID = _objBE.SchemeID;
                    _objSO.ElementSymbol = _objBE.ElementSymbol;
                    _objSO.MaterialID = _objBE.MaterialID;
                    _objSO.GradeID = _objBE.GradeID;
                    _objSO.MethodName = _objBE.MethodName;
                    _objSO.SequenceNo = _objBE.SequenceNo;
                    _objSO.Active = _objBE.Active;
                    _objSO.Flags = _objBE.Flags;
                    _objSO.CreatedBy = _objBE.CreatedBy;
                    _objSO.CreatedOn = _objBE.CreatedOn;
                    _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                    _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                    _objSO.ActionRequired = _objBE.ActionRequired;
                }


            }
        }

        /// <summary>
        /// Mirrors the entity-to-service translator field for field. Inserts, updates and deletes
        /// all rely on it, so the entity sent to the controller matches the caller's object
        /// exactly.
        /// </summary>
        private void TranslateAssaySplitLimitServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.AssaySplitLimitSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.AssaySplitLimit _objBE)
        {
            // A null service object leaves the new entity at its default values, and that default
            // entity is still passed on to the controller call that follows.
            if (_objBE != null && _objSO != null)
            {
                {
                    _objBE.RCount = _objSO.RCount;
                    _objBE.AssaySplitLimitID = _objSO.AssaySplitLimitID;
                    _objBE.DivisionID = _objSO.DivisionID;
                    _objBE.LocationID = _objSO.LocationID;
                    _objBE.AssaySplitLimitDesc = _objSO.AssaySplitLimitDesc;
                    _objBE.GroupName = _objSO.GroupName;
                    _objBE.CalcType = _objSO.CalcType;
                    _objBE.Equation = _objSO.Equation;
                    _objBE.Value1 = _objSO.Value1;
                    _objBE.Value2 = _objSO.Value2;
                    _objBE.UnitID = _objSO.UnitID;
                    _objBE.Value3 = _objSO.Value3;
                    _objBE.Value3UnitID = _objSO.Value3UnitID;
                    _objBE.SchemeID = _objSO.SchemeID;
                    _objBE.ElementSymbol = _objSO.ElementSymbol;
                    _objBE.MaterialID = _objSO.MaterialID;
                    _objBE.GradeID = _objSO.GradeID;
                    _objBE.MethodName = _objSO.MethodName;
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
        }

        #endregion

    }
}
