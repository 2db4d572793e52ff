/*
 * Maps object limit records between the service-layer ObjectLimitSO type and the data-layer
 * ObjectLimit entity. It runs reads, inserts, updates, deletes, searches and XML bulk processing
 * through ObjectLimitDataController. Every public method creates a new controller for its one
 * call, and the class has no fields, so no state is kept between calls. Inbound objects pass
 * through TranslateObjectLimitServiceObjectToBusinessEntity before reaching the controller, and
 * entities coming back pass through TranslateObjectLimitBusinessEntityToServiceObject. Each public
 * method wraps its work in a try block that logs any exception through BVLogger and rethrows it
 * with throw, so callers still see the original exception.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using BraveNor.Utilities;
    using System.Xml.Serialization;

    /// <summary>
    /// Object Limit Methods
    /// </summary>
    public class ObjectLimitService
    {
        /// <summary>
        /// This method can be used to get a single Object Limit based on the Object Limit ID
        /// </summary>
        /// <param name="id">long ID</param>
        /// <returns>ObjectLimitSO</returns>
        public ObjectLimitSO GetObjectLimitByObjectLimitID(long id)
        {
            // The result object is created before the lookup. When GetOne returns null, the
            // translator copies nothing, so the caller gets an ObjectLimitSO with default field
            // values rather than null.
            ObjectLimitSO objSO = new ObjectLimitSO();

            try
            {
                // The id goes straight to GetOne with no check here, so zero or negative values
                // reach the data layer as they are.
                DAL.BusinessEntities.ObjectLimit objBE = new ObjectLimitDataController().GetOne(id);
                TranslateObjectLimitBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed context message and then rethrown with
                // throw rather than throw ex, which keeps the original stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;

        }

        /// <summary>
        /// This Method can be used to get a list of Object Limit records based on a list of Object Limit IDs
        /// </summary>
        /// <param name="id">List<long> ID</param>
        /// <returns>List<ObjectLimitSO></returns>
        public List<ObjectLimitSO> GetManyObjectLimit(List<long> id)
        {
            // The list holds one translated object per entity the controller returns, in the
            // controller's order. For example, if GetMany yields entities for IDs 4 and 7, the
            // list has two ObjectLimitSO objects carrying ObjectLimitID 4 and 7. Nothing here
            // removes duplicates or reports IDs that matched no record.
            List<ObjectLimitSO> lstObjectLimitSO = new List<ObjectLimitSO>();

            try
            {
                foreach (var itm in new ObjectLimitDataController().GetMany(id))
                {
                    // Each entity gets its own new ObjectLimitSO, so every list entry is a
                    // separate instance.
                    ObjectLimitSO objSO = new ObjectLimitSO();
                    TranslateObjectLimitBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLimitSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLimitSO;

        }

        /// <summary>
        /// This method can be used to all Object Limit records
        /// </summary>
        /// <returns>List<ObjectLimitSO></returns>
        public List<ObjectLimitSO> GetAllObjectLimit()
        {
            // GetAll takes no filter, so the list is as large as whatever the controller yields.
            // An empty result gives an empty list, not null.
            List<ObjectLimitSO> lstObjectLimitSO = new List<ObjectLimitSO>();

            try
            {
                foreach (var itm in new ObjectLimitDataController().GetAll())
                {
                    ObjectLimitSO objSO = new ObjectLimitSO();
                    TranslateObjectLimitBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLimitSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLimitSO;
            
        }

        /// <summary>
        /// This method can be used to insert a single Object Limit record
        /// </summary>
        /// <param name="ObjectLimit">ObjectLimitSO</param>
        /// <returns>ObjectLimitSO</returns>
        public ObjectLimitSO InsertObjectLimit(ObjectLimitSO ObjectLimit)
        {
            try
            {
                DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                // Only the fields the translator maps reach InsertOne, and the values the data
                // layer assigns come back on objInsertedBE.
                TranslateObjectLimitServiceObjectToBusinessEntity(ObjectLimit, ref objBE);
                DAL.BusinessEntities.ObjectLimit objInsertedBE = new ObjectLimitDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and ObjectLimitID are copied back onto the caller's
                // object, which is then returned as the same instance. For example, if InsertOne
                // returns an entity with ObjectLimitID 42, the argument itself now carries 42. Any
                // other field the data layer changes on insert is not reflected in the result.
                ObjectLimit.CreatedBy = objInsertedBE.CreatedBy;
                ObjectLimit.CreatedOn = objInsertedBE.CreatedOn;
                ObjectLimit.ObjectLimitID = objInsertedBE.ObjectLimitID;
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ObjectLimit;

        }

        /// <summary>
        /// This method can be used to insert a list of Object Limits
        /// </summary>
        /// <param name="ObjectLimit">List<ObjectLimitSO></param>
        /// <returns>List<ObjectLimitSO></returns>
        public List<ObjectLimitSO> InsertManyObjectLimit(List<ObjectLimitSO> ObjectLimit)
        {
            // Unlike InsertObjectLimit, this returns new ObjectLimitSO objects built from what
            // InsertMany returns, so the caller's input objects are left unchanged.
            List<ObjectLimitSO> lstObjectLimitSO = new List<ObjectLimitSO>();

            try
            {
                List<DAL.BusinessEntities.ObjectLimit> lstObjectLimitBE = new List<DAL.BusinessEntities.ObjectLimit>();

                // All items are translated first and then sent to the controller in one InsertMany
                // call. A null list makes this foreach throw, and that exception is logged and
                // rethrown like any other error.
                foreach (var itm in ObjectLimit)
                {
                    DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                    TranslateObjectLimitServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLimitBE.Add(objBE);
                }

                foreach (var itm in new ObjectLimitDataController().InsertMany(lstObjectLimitBE))
                {
                    ObjectLimitSO objSO = new ObjectLimitSO();
                    TranslateObjectLimitBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLimitSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLimitSO;

        }

        /// <summary>
        /// This method can be used to update a single Object Limit record
        /// </summary>
        /// <param name="ObjectLimit">ObjectLimitSO</param>
        public void UpdateObjectLimit(ObjectLimitSO ObjectLimit)
        {
            
            try
            {
                // The whole object is translated, so UpdateOne receives every mapped field as the
                // caller supplied it, including CreatedBy and CreatedOn.
                DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                TranslateObjectLimitServiceObjectToBusinessEntity(ObjectLimit, ref objBE);
                new ObjectLimitDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// This method can be used to update a list of Object Limit records
        /// </summary>
        /// <param name="ObjectLimit">List<ObjectLimitSO></param>
        public void UpdateManyObjectLimit(List<ObjectLimitSO> ObjectLimit)
        {
            try
            {
                // The entities are collected first so the controller receives the full list in one
                // UpdateMany call rather than one call per item. An error while translating any
                // item means UpdateMany is never called.
                List<DAL.BusinessEntities.ObjectLimit> lstObjectLimitBE = new List<DAL.BusinessEntities.ObjectLimit>();

                foreach (var itm in ObjectLimit)
                {
                    DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                    TranslateObjectLimitServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLimitBE.Add(objBE);
                }

                new ObjectLimitDataController().UpdateMany(lstObjectLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
         
        }

        /// <summary>
        /// This method can be used to delete a single Object Limit based on the ObjectLimitSO
        /// </summary>
        /// <param name="ObjectLimit">ObjectLimitSO</param>
        public void DeleteObjectLimit(ObjectLimitSO ObjectLimit)
        {
            
            try
            {
                // DeleteOne receives a full entity built from the caller's object, not just an ID.
                // Which fields are used to find the row is decided inside the controller.
                DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                TranslateObjectLimitServiceObjectToBusinessEntity(ObjectLimit, ref objBE);
                new ObjectLimitDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to delete a list of Object Limit records
        /// </summary>
        /// <param name="ObjectLimit">List<ObjectLimitSO></param>
        public void DeleteManyObjectLimit(List<ObjectLimitSO> ObjectLimit)
        {
      
            try
            {
                // As in UpdateManyObjectLimit, every item is translated before DeleteMany is
                // called once with the full list.
                List<DAL.BusinessEntities.ObjectLimit> lstObjectLimitBE = new List<DAL.BusinessEntities.ObjectLimit>();

                foreach (var itm in ObjectLimit)
                {
                    DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                    TranslateObjectLimitServiceObjectToBusinessEntity(itm, ref objBE);
                    lstObjectLimitBE.Add(objBE);
                }

                new ObjectLimitDataController().DeleteMany(lstObjectLimitBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to search a list of Object Limit records based on the WCFSearchParameter object
        /// </summary>
        /// <param name="parameter">WCFSearchParameter</param>
        /// <returns>List<ObjectLimitSO></returns>
        public List<ObjectLimitSO> ObjectLimitSearch(WCFSearchParameter parameter)
        {
   
            try
            {
                // The list is built and returned inside the try block. Any exception from Search
                // or from translation is therefore logged and rethrown, and no partial list is
                // returned.
                List<ObjectLimitSO> lstObjectLimitSO = new List<ObjectLimitSO>();

                foreach (var itm in new ObjectLimitDataController().Search(parameter))
                {
                    ObjectLimitSO objSO = new ObjectLimitSO();
                    TranslateObjectLimitBusinessEntityToServiceObject(itm, ref objSO);
                    lstObjectLimitSO.Add(objSO);
                }

                return lstObjectLimitSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to process a list of Object Limit records via an XML bulk import
        /// </summary>
        /// <param name="items">List<ObjectLimitSO></param>
        /// <returns>List<ObjectLimitSO></returns>
        public List<ObjectLimitSO> ProcessManyObjectLimitXML(List<ObjectLimitSO> items)
        {
            // Items are translated to entities and passed together to the controller's
            // ProcessManyObjectLimitXML. The entities it returns are translated back into new
            // ObjectLimitSO objects, and the objects in the input list are not updated.
            List<ObjectLimitSO> lstObjectLimitSO = new List<ObjectLimitSO>();

            try
            {
                List<DAL.BusinessEntities.ObjectLimit> lstObjectLimitBE = new List<DAL.BusinessEntities.ObjectLimit>();

                foreach (var itmSO in items)
                {
                    DAL.BusinessEntities.ObjectLimit objBE = new DAL.BusinessEntities.ObjectLimit();
                    TranslateObjectLimitServiceObjectToBusinessEntity(itmSO, ref objBE);
                    lstObjectLimitBE.Add(objBE);
                }

                foreach (var itmBE in new ObjectLimitDataController().ProcessManyObjectLimitXML(lstObjectLimitBE))
                {
                    ObjectLimitSO objSO = new ObjectLimitSO();
                    TranslateObjectLimitBusinessEntityToServiceObject(itmBE, ref objSO);
                    lstObjectLimitSO.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstObjectLimitSO;
        }

        /// <summary>
        /// This method is used to translate the Business Entity to the SO Object
        /// </summary>
        /// <param name="_objBE">Object Limit Business Entity</param>
        /// <param name="_objSO">Object Limit SO</param>
        private void TranslateObjectLimitBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ObjectLimit _objBE, ref ObjectLimitSO _objSO)
        {
            // Copies all seventeen fields from entity to service object, the same set the reverse
            // translator copies, so a round trip keeps every mapped field. When either argument is
            // null nothing is copied and the target keeps its current values. The target is filled
            // in place and the parameter is never reassigned, so the caller's variable still
            // refers to the object it passed. A field added to either type must be added both here
            // and in the reverse translator.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ObjectLimitID = _objBE.ObjectLimitID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.LimitTypeID = _objBE.LimitTypeID;
                _objSO.Operator1 = _objBE.Operator1;
                _objSO.Operand1 = _objBE.Operand1;
                _objSO.Operator2 = _objBE.Operator2;
                _objSO.Operand2 = _objBE.Operand2;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.Outcome = _objBE.Outcome;
                _objSO.OutcomeColour = _objBE.OutcomeColour;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This method is used to translate the SO Object to the Business Entity
        /// </summary>
        /// <param name="_objSO">Object Limit SO</param>
        /// <param name="_objBE">Object Limit Business Entity</param>
        private void TranslateObjectLimitServiceObjectToBusinessEntity(ObjectLimitSO _objSO, ref DAL.BusinessEntities.ObjectLimit _objBE)
        {
            // Copies the same seventeen fields in the other direction, from service object to
            // entity. A null source or target leaves the entity untouched, so a null ObjectLimitSO
            // yields an entity that keeps its default values.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ObjectLimitID = _objSO.ObjectLimitID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.LimitTypeID = _objSO.LimitTypeID;
                _objBE.Operator1 = _objSO.Operator1;
                _objBE.Operand1 = _objSO.Operand1;
                _objBE.Operator2 = _objSO.Operator2;
                _objBE.Operand2 = _objSO.Operand2;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.Outcome = _objSO.Outcome;
                _objBE.OutcomeColour = _objSO.OutcomeColour;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;                
            }
        }

    }
}
