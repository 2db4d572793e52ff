namespace BraveNor.LIMS.ServicesLibrary
{
    using System;
    using System.Collections.Generic;

    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.Utilities;


    /// <summary>
    /// Implements various services related to the SpecTestItemVariant
    /// </summary>
    public class SpecTestItemVariantService
    {
        /// <summary>
        /// Returns an object/instance of the SpecTestItemVariant entity specified by the given id.
        /// </summary>
        /// <param name="id">SpecTestItemVariantID</param>
        /// <returns>SpecTestItemVariant object instance</returns>
        public SpecTestItemVariantSO GetSpecTestItemVariantBySpecTestItemVariantID(int id)
        {
            // The result starts as an empty service object, so when the translator receives a null
            // entity the caller gets a blank object rather than null.
            SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
            try
            {
                // A new data controller is created for every call; this service keeps no state
                // between calls.
                SpecTestItemVariant objBE = new SpecTestItemVariantDataController().GetOne(id);
                TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);

            }
            catch (Exception ex)
            {
                // The exception is logged here and rethrown with throw, which keeps the original
                // stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Gets a collection of the SpecTestItemVariants specified by a collection of IDs
        /// </summary>
        /// <param name="id">A collection of SpecTestItemVariantIDs that are to be returned</param>
        /// <returns>SpecTestItemVariant collection object instance</returns>
        public List<SpecTestItemVariantSO> GetManySpecTestItemVariant(List<int> id)
        {
            List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();

            try
            {
                // The returned list holds only what the data controller returns, so its order and
                // count may differ from the requested ids.
                List<SpecTestItemVariant> objBEList = new SpecTestItemVariantDataController().GetMany(id);
                foreach (SpecTestItemVariant objBE in objBEList)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOColl;
        }

        /// <summary>
        /// Gets a list of all the SpecTestItemVariants from database
        /// </summary>
        /// <returns>SpecTestItemVariant collection object instance</returns>
        public List<SpecTestItemVariantSO> GetAllSpecTestItemVariant()
        {
            List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();

            try
            {
                // Every row is translated into a new service object, so memory use grows with the
                // size of the whole table.
                List<SpecTestItemVariant> objBEList = new SpecTestItemVariantDataController().GetAll();
                foreach (SpecTestItemVariant objBE in objBEList)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOColl;
        }

        /// <summary>
        /// Inserts the object/rows that is passed via the ServiceObject parameter
        /// /// </summary>
        /// <param name="SpecTestItemVariant">SpecTestItemVariant object instance
        /// </param>
        /// <returns>
        /// SpecTestItemVariant object instance
        /// SpecTestItemVariant.CreatedOn -> returns the SpecTestItemVariant createdon timestamp
        /// SpecTestItemVariant.CreatedBy -> returns the SpecTestItemVariant createdby
        /// </returns>
        public SpecTestItemVariantSO InsertSpecTestItemVariant(SpecTestItemVariantSO SpecTestItemVariant)
        {
            // Only CreatedBy, CreatedOn and the new id are copied back onto the caller's object;
            // any other values the insert changes are not reflected.
            try
            {
                SpecTestItemVariant objBE = new SpecTestItemVariant();
                TranslateSpecTestItemVariantServiceObjectToBusinessEntity(SpecTestItemVariant, ref objBE);

                // The insert result supplies values the caller cannot know in advance, so the
                // returned entity must be read before the input object is handed back.
                SpecTestItemVariant incobjBE = new SpecTestItemVariantDataController().InsertOne(objBE);
                SpecTestItemVariant.CreatedBy = incobjBE.CreatedBy;
                SpecTestItemVariant.CreatedOn = incobjBE.CreatedOn;
                // The caller's own instance is updated and returned, so anyone holding a reference
                // to it sees the new id.
                SpecTestItemVariant.SpecTestItemVariantID = incobjBE.SpecTestItemVariantID;

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecTestItemVariant;
        }


        /// <summary>
        /// Gets a collection of SpecTestItemVariant specified by a collection of specItemCheckRuleIDs
        /// </summary>
        /// <param name="specItemCheckRuleIDs">A collection of SpecItemCheckRuleIDs that are to be returned</param>
        /// <returns>A list of SpecTestItemVariant objects</returns>
        public List<SpecTestItemVariantSO> GetManySpecTestItemVariantBySpecTestItemCheckRuleID(List<string> specItemCheckRuleIDs)
        {
            List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();

            try
            {
                // The rule ids are packed into one XML string of SpecTestItemVariant elements with
                // an ID attribute, and the enum value picks the lookup by check rule id instead of
                // by variant id.
                List<SpecTestItemVariant> objBEList = new SpecTestItemVariantDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SpecTestItemVariant", "ID", specItemCheckRuleIDs), SpecTestItemVariantGetMany.BySpecTestItemCheckRuleID);
                foreach (SpecTestItemVariant objBE in objBEList)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                // This log text names a different service from the class it is in, so searching
                // the log by class name will not find failures from this method.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOColl;
        }

        /// <summary>
        /// Inserts the objects/rows that is passed via the ServiceObject parameter
        /// /// </summary>
        /// <param name="SpecTestItemVariant">Test Item Variant object instance
        /// </param>
        /// <returns>
        /// SpecTestItemVariant object instance
        /// .CreatedOn -> returns the SpecTestItemVariant createdon timestamp
        /// .CreatedBy -> returns the SpecTestItemVariant createdby
        /// </returns>
        public List<SpecTestItemVariantSO> InsertManySpecTestItemVariant(List<SpecTestItemVariantSO> SpecTestItemVariant)
        {
            List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();
            try
            {
                // All items are translated before any database call, so a failure during
                // translation writes nothing.
                List<SpecTestItemVariant> inputBECollection = new List<SpecTestItemVariant>();
                foreach (SpecTestItemVariantSO objSO in SpecTestItemVariant)
                {
                    SpecTestItemVariant objBE = new SpecTestItemVariant();
                    TranslateSpecTestItemVariantServiceObjectToBusinessEntity(objSO, ref objBE);
                    inputBECollection.Add(objBE);
                }

                // The returned list comes from the data layer, not from the input objects, so
                // callers must use this result to read the new ids.
                List<SpecTestItemVariant> eachincobjBE = new SpecTestItemVariantDataController().InsertMany(inputBECollection);
                foreach (SpecTestItemVariant objBE in eachincobjBE)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return objSOColl;
        }


        /// <summary>
        /// Updates the SpecTestItemVariant in the database using the SpecTestItemVariant SO
        /// </summary>
        /// <param name="SpecTestItemVariant">Test Item Variant object instance</param>
        public void UpdateSpecTestItemVariant(SpecTestItemVariantSO SpecTestItemVariant)
        {
            try
            {
                // Every field, including the audit fields, is copied from the service object, so
                // the caller must supply a fully populated object.
                SpecTestItemVariant objBE = new SpecTestItemVariant();
                TranslateSpecTestItemVariantServiceObjectToBusinessEntity(SpecTestItemVariant, ref objBE);

                new SpecTestItemVariantDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///Batch Update the SpecTestItemVariants in Database using the SO Collection
        /// </summary>
        /// <param name="SpecTestItemVariant">Test Item Variant object instance</param>
        public void UpdateManySpecTestItemVariant(List<SpecTestItemVariantSO> SpecTestItemVariant)
        {
            try
            {
                // The list is built in input order and passed to the data layer as one batch.
                List<SpecTestItemVariant> objBECol = new List<SpecTestItemVariant>();
                foreach (SpecTestItemVariantSO objSO in SpecTestItemVariant)
                {
                    SpecTestItemVariant objBE = new SpecTestItemVariant();
                    TranslateSpecTestItemVariantServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBECol.Add(objBE);
                }

                new SpecTestItemVariantDataController().UpdateMany(objBECol);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes a single object/row using the SpecTestItemVariant Service Object
        /// </summary>
        /// <param name="SpecTestItemVariant">Test Item Variant object instance</param>
        public void DeleteSpecTestItemVariant(SpecTestItemVariantSO SpecTestItemVariant)
        {
            try
            {
                // The whole object is translated even though a delete may only need the key, so
                // the same translator serves every write path.
                SpecTestItemVariant objBE = new SpecTestItemVariant();
                TranslateSpecTestItemVariantServiceObjectToBusinessEntity(SpecTestItemVariant, ref objBE);

                new SpecTestItemVariantDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes SpecTestItemVariants in the database based on the SpecTestItemVariant SO's that are passed as
        /// a parameter to the method as a list
        /// </summary>
        /// <param name="SpecTestItemVariant">A collection of Test Item Variant object instances.</param>
        public void DeleteManySpecTestItemVariant(List<SpecTestItemVariantSO> SpecTestItemVariant)
        {
            try
            {
                List<SpecTestItemVariant> objBECol = new List<SpecTestItemVariant>();
                foreach (SpecTestItemVariantSO objSO in SpecTestItemVariant)
                {
                    SpecTestItemVariant objBE = new SpecTestItemVariant();
                    TranslateSpecTestItemVariantServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBECol.Add(objBE);
                }
                new SpecTestItemVariantDataController().DeleteMany(objBECol);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Generic method to search the SpecTestItemVariant entity with the supplied parameters object.
        /// </summary>
        /// <param name="parameter">The search parameters containing the Field and Value constructed by the CreateParameter method in the datacontroller. 
        /// This parameter shouls be created using the generic CreateParameter method in the DALBase class</param>
        /// <returns>A collection of SpecTestItemVariants that fulfils the supplied seach condition</returns>
        public List<SpecTestItemVariantSO> SpecTestItemVariantSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created inside the try block, so on failure nothing partial is
                // returned; the exception propagates instead.
                List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();

                List<SpecTestItemVariant> objBEColl = new SpecTestItemVariantDataController().Search(parameter);

                foreach (SpecTestItemVariant objBE in objBEColl)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
                return objSOColl;
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemVariantService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates/Inserts/Deletes all rows depending on what SpecTestItemVariant Object State
        /// Note that the objects themeselves determine the state
        /// </summary>
        /// <param name="items">A collection of SpecTestItemVariant objects</param>
        /// <returns>The processed SpecTestItemVariant objects</returns>
        public List<SpecTestItemVariantSO> ProcessManySpecTestItemVariantXML(List<SpecTestItemVariantSO> items)
        {
            // Each object carries its own state, and the data layer decides whether to insert,
            // update or delete it, so a mixed batch is handled in one call.
            List<SpecTestItemVariantSO> objSOColl = new List<SpecTestItemVariantSO>();
            try
            {
                List<SpecTestItemVariant> objBECol = new List<SpecTestItemVariant>();
                foreach (SpecTestItemVariantSO objSO in items)
                {
                    SpecTestItemVariant objBE = new SpecTestItemVariant();
                    TranslateSpecTestItemVariantServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBECol.Add(objBE);
                }

                List<SpecTestItemVariant> eachincobjBE = new SpecTestItemVariantDataController().ProcessManySpecTestItemVariantXML(objBECol);
                foreach (SpecTestItemVariant objBE in eachincobjBE)
                {
                    SpecTestItemVariantSO objSO = new SpecTestItemVariantSO();
                    TranslateSpecTestItemVariantBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOColl.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                // This log text names another service, so failures from this method are logged
                // under that name.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOColl;
        }

        /// <summary>
        /// Converts a SpecTestItemVariant DataEntity Object to Service Object
        /// </summary>
        /// <param name="_objBE">SpecTestItemVariant BE Object</param>
        /// <param name="_objSO">SpecTestItemVariant SO Object</param>
        private void TranslateSpecTestItemVariantBusinessEntityToServiceObject(SpecTestItemVariant _objBE, ref SpecTestItemVariantSO _objSO)
        {
            // A null on either side leaves the target unchanged instead of throwing, so a missing
            // record gives a default object.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecTestItemVariantID = _objBE.SpecTestItemVariantID;
                _objSO.SpecTestItemCheckRuleID = _objBE.SpecTestItemCheckRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.Target = _objBE.Target;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Converts a SpecTestItemVariant Service Object to Data Entity
        /// </summary>
        /// <param name="_objSO">SpecTestItemVariant SO</param>
        /// <param name="_objBE">SpecTestItemVariant BE</param>
        private void TranslateSpecTestItemVariantServiceObjectToBusinessEntity(SpecTestItemVariantSO _objSO, ref SpecTestItemVariant _objBE)
        {
            // This must stay field-for-field symmetric with the reverse translator; a field added
            // to only one direction is lost on a round trip.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecTestItemVariantID = _objSO.SpecTestItemVariantID;
                _objBE.SpecTestItemCheckRuleID = _objSO.SpecTestItemCheckRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.Target = _objSO.Target;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
