/*
 * Provides create, read, update, delete and search operations for SpecElementLimit records,
 * translating between SpecElementLimitSO objects and the SpecElementLimit entities that
 * SpecElementLimitDataController stores. Each public method creates its own controller and runs
 * its input through one of two private copy methods. It then makes one controller call and
 * converts any returned entities back. Besides lookups by key and search, two lookups select rows
 * by lists of spec or spec element IDs; HelperMethods.XMLStringBuilder packs each list into one
 * string, which goes to GetManyByIDs along with a selector. No state is shared between calls, and
 * every failure is logged through BVLogger.LogException and rethrown.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// SpecElementLimit WCF service class for Service Operations
    /// </summary>
    public class SpecElementLimitService
    {
        #region GET

        /// <summary>
        /// Get One SpecElementLimit record based on key column
        /// </summary>   
        /// <param name="id">Value of the key</param>
        /// <returns>Returns SpecElementLimit service object</returns>
        public SpecElementLimitSO GetSpecElementLimitBySpecElementLimitID(int id)
        {
            // Created ahead of the lookup, so a null from GetOne leaves this default-valued object
            // to be returned instead of null. Callers detect a missing row by its field values,
            // not by a null check.
            SpecElementLimitSO objSpecElementLimit = new SpecElementLimitSO();

            try
            {
                SpecElementLimit specElementLimitBE = new SpecElementLimitDataController().GetOne(id);

                TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref objSpecElementLimit);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the original exception and stack trace after logging; every
                // public method here ends with this pattern.
                throw;
            }

            return objSpecElementLimit;
        }

        /// <summary>
        /// Get Many SpecElementLimit records based on key column
        /// </summary>
        /// <param name="id">Value of the key</param>
        /// <returns>Returns a collection of SpecElementLimit service objects</returns>
        public List<SpecElementLimitSO> GetManySpecElementLimit(List<int> id)
        {
            List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();

            try
            {
                SpecElementLimitDataController specElementLimitDataController = new SpecElementLimitDataController();

                List<SpecElementLimit> lstSpecElementLimitBE = specElementLimitDataController.GetMany(id);
                // Builds one service object per entity the controller returns, in the controller's
                // order. The id list is only passed through, so results are neither matched back
                // to nor ordered by the requested ids.
                foreach (SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    // A fresh object for each entity matters because the translator writes into
                    // the instance it receives. A shared instance would leave every entry pointing
                    // at the last row's values.
                    SpecElementLimitSO objSpecElementLimit = new SpecElementLimitSO();

                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref objSpecElementLimit);

                    lstSpecElementLimitSO.Add(objSpecElementLimit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecElementLimitSO;
        }

        /// <summary>
        /// Get All SpecElementLimit records
        /// </summary>
        /// <returns>Returns a collection of SpecElementLimit service objects</returns>
        public List<SpecElementLimitSO> GetAllSpecElementLimit()
        {
            List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();

            try
            {
                SpecElementLimitDataController specElementLimitDataLayer = new SpecElementLimitDataController();

                // Everything GetAll returns is translated in one pass, with no filtering or paging
                // in this layer.
                List<SpecElementLimit> lstSpecElementLimitBE = specElementLimitDataLayer.GetAll();
                foreach (SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    SpecElementLimitSO objSpecElementLimit = new SpecElementLimitSO();

                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref objSpecElementLimit);

                    lstSpecElementLimitSO.Add(objSpecElementLimit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecElementLimitSO;
        }

        /// <summary>
        /// Get SpecElementLimit records based on spec element IDs
        /// </summary>
        /// <param name="specElementIDs">Spec element IDs</param>
        /// <returns>Returns a collection of SpecElementLimit service objects</returns>
        public List<SpecElementLimitSO> GetManySpecElementLimitBySpecElementID(List<string> specElementIDs)
        {
            List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();

            try
            {
                SpecElementLimitDataController specElementLimitDataLayer = new SpecElementLimitDataController();

                // The IDs arrive as strings, unlike the List<int> taken by
                // GetManySpecElementLimit. XMLStringBuilder combines them into one argument, given
                // SpecElementLimit and ID as its names. The SpecElementLimitGetMany.SpecElementID
                // selector tells GetManyByIDs what kind of ID the list holds.
                List<SpecElementLimit> lstSpecElementLimitBE = specElementLimitDataLayer.GetManyByIDs(
                    HelperMethods.XMLStringBuilder("SpecElementLimit", "ID", specElementIDs), SpecElementLimitGetMany.SpecElementID);

                // The conversion loop is the same as in the other list lookups: one new service
                // object per returned entity.
                foreach (SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    SpecElementLimitSO objSpecElementLimit = new SpecElementLimitSO();

                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref objSpecElementLimit);

                    lstSpecElementLimitSO.Add(objSpecElementLimit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return lstSpecElementLimitSO;
        }

        /// <summary>
        /// Get SpecElementLimit records based on spec IDs
        /// </summary>
        /// <param name="specIDs">Spec IDs</param>
        /// <returns>Returns a collection of SpecElementLimit service objects</returns>
        public List<SpecElementLimitSO> GetManySpecElementLimitBySpecID(List<string> specIDs)
        {
            List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();

            try
            {
                SpecElementLimitDataController specElementLimitDataLayer = new SpecElementLimitDataController();

                // This is the same GetManyByIDs call as the spec element lookup, with the same
                // string built from the ID list. Only the selector,
                // SpecElementLimitGetMany.SpecID, differs. An empty or null ID list is passed to
                // XMLStringBuilder as is, and what that yields is up to the helper.
                List<SpecElementLimit> lstSpecElementLimitBE = specElementLimitDataLayer.GetManyByIDs(
                    HelperMethods.XMLStringBuilder("SpecElementLimit", "ID", specIDs), SpecElementLimitGetMany.SpecID);

                foreach (SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    SpecElementLimitSO objSpecElementLimit = new SpecElementLimitSO();

                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref objSpecElementLimit);

                    lstSpecElementLimitSO.Add(objSpecElementLimit);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return lstSpecElementLimitSO;
        }

        #endregion

        #region INSERT

        /// <summary>
        /// Inserts new record in SpecElementLimit
        /// </summary>
        /// <param name="SpecElementLimit">Object that holds a new record</param>
        /// <returns>Returns new service object</returns>
        public SpecElementLimitSO InsertSpecElementLimit(SpecElementLimitSO SpecElementLimit)
        {
            try
            {
                // The caller's object is translated into a new entity rather than sent directly.
                // The caller's object is later updated from the stored result and returned.
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();

                TranslateSpecElementLimitServiceObjectToBusinessEntity(SpecElementLimit, ref specElementLimitBE);

                // InsertOne's return value replaces the local entity and is read straight after,
                // so the code depends on it returning the stored row. A null return would throw
                // into the catch below.
                specElementLimitBE = new SpecElementLimitDataController().InsertOne(specElementLimitBE);

                // Only CreatedBy, CreatedOn and the new SpecElementLimitID are copied back onto
                // the caller's object. The other twenty translated properties keep the values the
                // caller sent, whatever the insert stored.
                SpecElementLimit.CreatedBy = specElementLimitBE.CreatedBy;
                SpecElementLimit.CreatedOn = specElementLimitBE.CreatedOn;
                SpecElementLimit.SpecElementLimitID = specElementLimitBE.SpecElementLimitID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecElementLimit;
        }

        /// <summary>
        /// Inserts one or more object(s) that hold a new record
        /// </summary>  
        /// <param name="SpecElementLimit">Objects that holds a new record</param>
        /// <returns>A list of the new service objects</returns>
        public List<SpecElementLimitSO> InsertManySpecElementLimit(List<SpecElementLimitSO> SpecElementLimit)
        {
            List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit> lstSpecElementLimitBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit>();
                // A null list throws on enumeration and is logged and rethrown. An empty list
                // still calls InsertMany, with no items.
                foreach (SpecElementLimitSO specElementLimitSO in SpecElementLimit)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();
                    TranslateSpecElementLimitServiceObjectToBusinessEntity(specElementLimitSO, ref specElementLimitBE);
                    lstSpecElementLimitBE.Add(specElementLimitBE);
                }

                SpecElementLimitDataController specElementLimitDataController = new SpecElementLimitDataController();
                // All inputs are translated first and inserted through one InsertMany call. The
                // returned entities, not the inputs, are then translated into new service objects.
                // Unlike the single insert, the caller's objects are not updated, and the returned
                // list follows whatever InsertMany gives back.
                lstSpecElementLimitBE = specElementLimitDataController.InsertMany(lstSpecElementLimitBE);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    SpecElementLimitSO specElementLimitSO = new SpecElementLimitSO();
                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref specElementLimitSO);
                    lstSpecElementLimitSO.Add(specElementLimitSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSpecElementLimitSO;
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Updates existing record in SpecElementLimit
        /// </summary>
        /// <param name="SpecElementLimit">Object that holds an existing record</param>
        public void UpdateSpecElementLimit(SpecElementLimitSO SpecElementLimit)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();

                // All twenty-three properties are copied, including CreatedBy, CreatedOn and
                // RCount. UpdateOne receives exactly what the caller holds for each of them, since
                // no field is filtered out in this method.
                TranslateSpecElementLimitServiceObjectToBusinessEntity(SpecElementLimit, ref specElementLimitBE);

                new SpecElementLimitDataController().UpdateOne(specElementLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates one or more object(s) that hold a modified record
        /// </summary>  
        /// <param name="SpecElementLimit">Objects that holds modified record</param>
        public void UpdateManySpecElementLimit(List<SpecElementLimitSO> SpecElementLimit)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit> lstSpecElementLimitBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit>();
                foreach (SpecElementLimitSO specElementLimitSO in SpecElementLimit)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();
                    TranslateSpecElementLimitServiceObjectToBusinessEntity(specElementLimitSO, ref specElementLimitBE);
                    lstSpecElementLimitBE.Add(specElementLimitBE);
                }
                // A batch update follows once every item is translated. It returns nothing, so
                // callers get no refreshed audit values back.
                new SpecElementLimitDataController().UpdateMany(lstSpecElementLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } 
        #endregion

        #region DELETE

        /// <summary>
        /// Deletes a record in SpecElementLimit
        /// </summary>
        /// <param name="SpecElementLimit">Object that holds the existing record to be deleted</param>
        public void DeleteSpecElementLimit(SpecElementLimitSO SpecElementLimit)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();

                TranslateSpecElementLimitServiceObjectToBusinessEntity(SpecElementLimit, ref specElementLimitBE);

                // The full record is translated for a delete. Which of its fields DeleteOne uses
                // to identify the row is left to the controller.
                new SpecElementLimitDataController().DeleteOne(specElementLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one or more object(s) that hold an existing record
        /// </summary>  
        /// <param name="SpecElementLimit">Objects that holds an existing record to be deleted</param>
        public void DeleteManySpecElementLimit(List<SpecElementLimitSO> SpecElementLimit)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit> lstSpecElementLimitBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit>();
                foreach (SpecElementLimitSO specElementLimitSO in SpecElementLimit)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit specElementLimitBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementLimit();
                    TranslateSpecElementLimitServiceObjectToBusinessEntity(specElementLimitSO, ref specElementLimitBE);
                    lstSpecElementLimitBE.Add(specElementLimitBE);
                }
                // The batch delete follows the same shape as the batch update: translate every
                // item, then make one DeleteMany call.
                new SpecElementLimitDataController().DeleteMany(lstSpecElementLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        } 

        #endregion SPC_SPECELEMENTLIMIT_SEARCH

        /// <summary>
        /// Search record(s) based on parameter
        /// </summary>  
        /// <param name="parameter">WCF search parameters</param>
        public List<SpecElementLimitSO> SpecElementLimitSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SpecElementLimitSO> lstSpecElementLimitSO = new List<SpecElementLimitSO>();
                List<SpecElementLimit> lstSpecElementLimitBE = new List<SpecElementLimit>();

                SpecElementLimitDataController specElementLimitDataController = new SpecElementLimitDataController();
                // The search parameter is handed over untouched. All filtering is done by the
                // controller's Search, and this method only converts its results.
                lstSpecElementLimitBE = specElementLimitDataController.Search(parameter);

                foreach (SpecElementLimit specElementLimitBE in lstSpecElementLimitBE)
                {
                    SpecElementLimitSO specElementLimitSO = new SpecElementLimitSO();

                    TranslateSpecElementLimitBusinessEntityToServiceObject(specElementLimitBE, ref specElementLimitSO);

                    lstSpecElementLimitSO.Add(specElementLimitSO);
                }

                return lstSpecElementLimitSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates SpecElementLimit Business entity to a SpecElementLimit Service object.
        /// </summary>
        /// <param name="_objBE">SpecElementLimit Business Entity</param>
        /// <param name="_objSO">SpecElementLimit Service Object</param>
        private void TranslateSpecElementLimitBusinessEntityToServiceObject(SpecElementLimit _objBE, ref SpecElementLimitSO _objSO)
    {
        // Copies twenty-three properties one to one with no conversion, so each pair must have
        // assignable types. When either argument is null the method returns silently and leaves
        // the target untouched. Operator1, Operand1, Operand1Type, OperatorBitwise, Operator2,
        // Operand2, Operand2Type, Equation and ConditionAlias are carried over as they are;
        // nothing here checks or combines them.
        if (_objBE != null && _objSO != null)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.SpecElementLimitID = _objBE.SpecElementLimitID;
            _objSO.SpecID = _objBE.SpecID;
            _objSO.SpecElementID = _objBE.SpecElementID;
            _objSO.SpecLimitTypeID = _objBE.SpecLimitTypeID;
            _objSO.Operator1 = _objBE.Operator1;
            _objSO.Operand1 = _objBE.Operand1;
            _objSO.Operand1Type = _objBE.Operand1Type;
            _objSO.OperatorBitwise = _objBE.OperatorBitwise;
            _objSO.Operator2 = _objBE.Operator2;
            _objSO.Operand2 = _objBE.Operand2;
            _objSO.Operand2Type = _objBE.Operand2Type;
            _objSO.UnitID = _objBE.UnitID;
            _objSO.Comment = _objBE.Comment;
            _objSO.Equation = _objBE.Equation;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            // The three report and condition properties are copied last. They are matched in the
            // reverse method below, so the round trip keeps them.
            _objSO.ReportFormat = _objBE.ReportFormat;
            _objSO.ReportFormatPriority = _objBE.ReportFormatPriority;
            _objSO.ConditionAlias = _objBE.ConditionAlias;
        }
    }

    /// <summary>
    /// Translates SpecElementLimit Service object to a SpecElementLimit Business entity.
    /// </summary>
    /// <param name="_objSO">SpecElementLimit Service Object</param>
    /// <param name="_objBE">SpecElementLimit Business Entity</param>
    private void TranslateSpecElementLimitServiceObjectToBusinessEntity(SpecElementLimitSO _objSO, ref SpecElementLimit _objBE)
    {
        // Exact mirror of the method above, property for property. A new property on
        // SpecElementLimitSO or SpecElementLimit has to be added to both methods, or it is lost in
        // one direction. Every insert, update and delete routes its input through here, so a null
        // caller object yields a default-valued entity that is still passed to the controller.
        if (_objBE != null && _objSO != null)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.SpecElementLimitID = _objSO.SpecElementLimitID;
            _objBE.SpecID = _objSO.SpecID;
            _objBE.SpecElementID = _objSO.SpecElementID;
            _objBE.SpecLimitTypeID = _objSO.SpecLimitTypeID;
            _objBE.Operator1 = _objSO.Operator1;
            _objBE.Operand1 = _objSO.Operand1;
            _objBE.Operand1Type = _objSO.Operand1Type;
            _objBE.OperatorBitwise = _objSO.OperatorBitwise;
            _objBE.Operator2 = _objSO.Operator2;
            _objBE.Operand2 = _objSO.Operand2;
            _objBE.Operand2Type = _objSO.Operand2Type;
            _objBE.UnitID = _objSO.UnitID;
            _objBE.Comment = _objSO.Comment;
            _objBE.Equation = _objSO.Equation;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ReportFormat = _objSO.ReportFormat;
            _objBE.ReportFormatPriority = _objSO.ReportFormatPriority;
            _objBE.ConditionAlias = _objSO.ConditionAlias;
        }
    }
    }
}
