/*
 * Exposes ObjectXML records to service callers by converting between the data layer's ObjectXML
 * entities and ObjectXMLSO objects. Each public service method creates a new
 * ObjectXMLDataController for a single call. Arguments are translated to entities before writes,
 * and results are translated to SOs after reads. No state is kept on the service itself. Two
 * methods also accept an optional DbTransaction, which they hand through to the data controller.
 * Every public method except the SO-to-entity translator logs any exception through BVLogger and
 * rethrows it, and none of them checks its argument for null first.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessLogic;
using BVLogger = BraveNor.Utilities.BVLogger;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class defines the methods that need to be exposed as Service Contracts by the WCF web service.
    /// </summary>
    public class ObjectXMLService
    {
        #region Methods

        #region GetXXXXX

        /// <summary>
        /// Method to get One ObjectXML by its database ID
        /// </summary>
        /// <param name="id">database ID</param>
        /// <returns>ObjectXML SO</returns>
        public ObjectXMLSO GetObjectXMLByObjectXMLID(int id)
        {
            // The SO exists before the lookup so the translator has an instance to fill. The
            // translator takes it by ref but only sets its properties.
            ObjectXMLSO result = new ObjectXMLSO();
            try
            {
                // The entity is passed by value. If GetOne yields null for an unknown id, the
                // translator throws a NullReferenceException, which is logged and rethrown.
                var examples = new ObjectXMLDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(examples, ref result);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw; rethrows the original exception with its stack trace after
                // logging. Every public method here except the translator follows this pattern.
                throw;
            }
            return result;
        }

        /// <summary>
        /// To get Many ObjectXMLs by its database ID's
        /// </summary>
        /// <param name="id">List of database ID's</param>
        /// <returns>List of ObjectXMLs</returns>
        public List<ObjectXMLSO> GetManyObjectXMLs(List<int> id)
        {
            List<ObjectXMLSO> result = new List<ObjectXMLSO>();
            try
            {
                // Each returned entity becomes a new SO, in the order GetMany returns them.
                // Results are not reordered to match the requested ids.
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new ObjectXMLDataController().GetMany(id);
                // The foreach variable can be passed straight to the translator because the entity
                // parameter is not ref. Only the SO parameter is ref, and the SO passed is an
                // ordinary local.
                foreach (var example in examplesCollection)
                {
                    ObjectXMLSO tmp = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(example, ref tmp);
                    result.Add(tmp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Looks up ObjectXML entities by a list of BelongsTo values and one ObjectXMLTypeID,
        /// optionally inside a caller's DbTransaction, and maps the results to SOs in the returned
        /// order.
        /// </summary>
        public List<ObjectXMLSO> GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(List<string> belongsToList, int objectXMLTypeID, DbTransaction dbTransaction = null)
        {
            List<ObjectXMLSO> result = new List<ObjectXMLSO>();
            try
            {
                // The list is not sent to the data layer as a list. HelperMethods.XMLStringBuilder
                // is called with the names ObjectXML and BelongsTo plus the values, and its result
                // is what the data controller receives. The type ID and the transaction go
                // alongside it; the transaction is null when the caller omits it.
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new ObjectXMLDataController().GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(HelperMethods.XMLStringBuilder("ObjectXML", "BelongsTo", belongsToList), objectXMLTypeID, dbTransaction);
                foreach (var example in examplesCollection)
                {
                    ObjectXMLSO tmp = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(example, ref tmp);
                    result.Add(tmp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// To get All Objects
        /// </summary>
        /// <returns>List of All Objects</returns>
        public List<ObjectXMLSO> GetAllObjectXMLs()
        {
            List<ObjectXMLSO> result = new List<ObjectXMLSO>();
            try
            {
                // Every entity GetAll returns is mapped to its own SO, keeping the same order.
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new ObjectXMLDataController().GetAll();
                foreach (var example in examplesCollection)
                {
                    ObjectXMLSO tmp = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(example, ref tmp);
                    result.Add(tmp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return result;
        }

        #endregion GetXXXXX

        #region CRUD

        /// <summary>
        /// To Insert ObjectXML SO to Database.
        /// </summary>
        /// <param name="ObjectXML">ObjectXML SO</param>
        /// <returns>ObjectXML SO</returns>
        public ObjectXMLSO InsertObjectXML(ObjectXMLSO ObjectXML)
        {
            try
            {
                // There is no null check here. A null argument throws inside the translator when
                // it reads the first property, and the exception is logged and rethrown.
                DAL.BusinessEntities.ObjectXML objToInsert = new DAL.BusinessEntities.ObjectXML();
                TranslateServiceObjectToBusinessEntity(ObjectXML, ref objToInsert);
                // InsertOne returns a separate entity. Its CreatedBy, CreatedOn and ObjectXMLID
                // are copied back into the caller's SO below; no other field is refreshed.
                DAL.BusinessEntities.ObjectXML objCreted = new ObjectXMLDataController().InsertOne(objToInsert);
                ObjectXML.CreatedBy = objCreted.CreatedBy;
                ObjectXML.CreatedOn = objCreted.CreatedOn;
                ObjectXML.ObjectXMLID = objCreted.ObjectXMLID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The caller's own SO instance is returned, now carrying the three values set from
            // InsertOne's result.
            return ObjectXML;
        }

        /// <summary>
        /// To Insert Many ObjectXMLs by its SO List of ObjectXMLs.
        /// </summary>
        /// <param name="ObjectXMLs">List of ObjectXML SO's</param>
        /// <returns>List of ObjectXML SO</returns>
        public List<ObjectXMLSO> InsertManyObjectXMLs(List<ObjectXMLSO> ObjectXMLs)
        {
            // This returns SOs built from the entities InsertMany returns, not the caller's
            // objects. The list the caller passed in is left unchanged.
            List<ObjectXMLSO> listOfObjectXML = new List<ObjectXMLSO>();
            try
            {
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new List<DAL.BusinessEntities.ObjectXML>();
                // A null list or element throws here or in the translator before InsertMany is
                // reached, so nothing is inserted on that path.
                foreach (ObjectXMLSO curretnObjectXML in ObjectXMLs)
                {
                    DAL.BusinessEntities.ObjectXML tmpObjectXML = new DAL.BusinessEntities.ObjectXML();
                    TranslateServiceObjectToBusinessEntity(curretnObjectXML, ref tmpObjectXML);
                    examplesCollection.Add(tmpObjectXML);
                }
                // All entities go to the data layer in one InsertMany call.
                List<DAL.BusinessEntities.ObjectXML> examplesCollectionReturned = new ObjectXMLDataController().InsertMany(examplesCollection);
                foreach (DAL.BusinessEntities.ObjectXML returnedObjectXML in examplesCollectionReturned)
                {
                    ObjectXMLSO tmpObjectXML = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(returnedObjectXML, ref tmpObjectXML);
                    listOfObjectXML.Add(tmpObjectXML);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listOfObjectXML;
        }

        /// <summary>
        /// To Update ObjectXML SO in the database.
        /// </summary>
        /// <param name="ObjectXML">ObjectXML SO</param>
        public void UpdateObjectXML(ObjectXMLSO ObjectXML)
        {
            try
            {
                DAL.BusinessEntities.ObjectXML objToInsert = new DAL.BusinessEntities.ObjectXML();
                // All twelve mapped fields are copied, including ObjectXMLID, CreatedBy/CreatedOn
                // and LastUpdatedBy/LastUpdatedOn. UpdateOne therefore receives the caller's
                // values for every one of them.
                TranslateServiceObjectToBusinessEntity(ObjectXML, ref objToInsert);
                new ObjectXMLDataController().UpdateOne(objToInsert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Update  Many ObjectXMLs by its SO List.
        /// </summary>
        /// <param name="ObjectXMLs">List of ObjectXML SO's</param>
        public void UpdateManyObjectXMLs(List<ObjectXMLSO> ObjectXMLs)
        {
            try
            {
                // The whole batch is translated before UpdateMany runs. A null element therefore
                // stops the method before any update is sent.
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new List<DAL.BusinessEntities.ObjectXML>();
                foreach (ObjectXMLSO curretnObjectXML in ObjectXMLs)
                {
                    DAL.BusinessEntities.ObjectXML tmpObjectXML = new DAL.BusinessEntities.ObjectXML();
                    TranslateServiceObjectToBusinessEntity(curretnObjectXML, ref tmpObjectXML);
                    examplesCollection.Add(tmpObjectXML);
                }
                new ObjectXMLDataController().UpdateMany(examplesCollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete One ObjectXML SO from database.
        /// </summary>
        /// <param name="ObjectXML">ObjectXML SO</param>
        public void DeleteObjectXML(ObjectXMLSO ObjectXML)
        {
            try
            {
                DAL.BusinessEntities.ObjectXML objToInsert = new DAL.BusinessEntities.ObjectXML();
                TranslateServiceObjectToBusinessEntity(ObjectXML, ref objToInsert);
                // DeleteOne receives a full entity translated from the SO, not just its
                // ObjectXMLID.
                new ObjectXMLDataController().DeleteOne(objToInsert);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To Delete Many ObjectXMLs by its SO List.
        /// </summary>
        /// <param name="ObjectXMLs">List of ObjectXML SO's</param>
        public void DeleteManyObjectXMLs(List<ObjectXMLSO> ObjectXMLs)
        {
            try
            {
                // Entities are gathered first and then removed in a single DeleteMany call. A
                // translation failure partway through the loop deletes nothing.
                List<DAL.BusinessEntities.ObjectXML> examplesCollection = new List<DAL.BusinessEntities.ObjectXML>();
                foreach (ObjectXMLSO curretnObjectXML in ObjectXMLs)
                {
                    DAL.BusinessEntities.ObjectXML tmpObjectXML = new DAL.BusinessEntities.ObjectXML();
                    TranslateServiceObjectToBusinessEntity(curretnObjectXML, ref tmpObjectXML);
                    examplesCollection.Add(tmpObjectXML);
                }
                new ObjectXMLDataController().DeleteMany(examplesCollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion CRUD

        #region Generic Search

        /// <summary>
        /// To Search for ObjectXML SOs by the given search critertia.
        /// </summary>
        /// <param name="domainObject">Search Parameter</param>
        /// <returns>List of ObjectXML SO</returns>
        public List<ObjectXMLSO> ObjectXMLSearch(WCFSearchParameter domainObject)
        {
            List<ObjectXMLSO> examplesCollectionReturned = new List<ObjectXMLSO>();
            try
            {
                List<DAL.BusinessEntities.ObjectXML> examplesCollection;
                // The WCFSearchParameter is handed to Search unchanged. The matches are then
                // mapped to SOs in the order they are returned.
                examplesCollection = new ObjectXMLDataController().Search(domainObject);
                foreach (DAL.BusinessEntities.ObjectXML returnedObjectXML in examplesCollection)
                {
                    ObjectXMLSO tmpObjectXML = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(returnedObjectXML, ref tmpObjectXML);
                    examplesCollectionReturned.Add(tmpObjectXML);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectXMLService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return examplesCollectionReturned;
        }

        /// <summary>
        /// Translates a batch of SOs and sends them to the data controller's
        /// ProcessManyObjectXMLXML in one call, together with the optional transaction. It returns
        /// new SOs built from the entities that call returns, not the caller's objects.
        /// </summary>
        public List<ObjectXMLSO> ProcessManyObjectXMLXML(List<ObjectXMLSO> items, DbTransaction dbTransaction = null)
        {
            List<ObjectXMLSO> objectXMLSOList = new List<ObjectXMLSO>();
            try
            {

                List<DAL.BusinessEntities.ObjectXML> arrObj = new List<DAL.BusinessEntities.ObjectXML>();

                foreach (ObjectXMLSO item in items)
                {

                    DAL.BusinessEntities.ObjectXML obj = new DAL.BusinessEntities.ObjectXML();

                    TranslateServiceObjectToBusinessEntity(item, ref obj);
                    arrObj.Add(obj);

                }

                // The transaction is passed through unchanged and is null when the caller omits
                // it. Every entity the call returns is mapped back, whatever its count relative to
                // the input.
                List<DAL.BusinessEntities.ObjectXML> objXMLCollection = new ObjectXMLDataController().ProcessManyObjectXMLXML(arrObj, dbTransaction);

                ObjectXMLSO tmpObj;
                foreach (DAL.BusinessEntities.ObjectXML curObj in objXMLCollection)
                {
                    tmpObj = new ObjectXMLSO();
                    TranslateBusinessEntityToServiceObject(curObj, ref tmpObj);
                    objectXMLSOList.Add(tmpObj);
                }



            }
            catch (Exception ex)
            {

                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objectXMLSOList;
        }


        #endregion Generic Search

        #region Translation between BO and SO

        /// <summary>
        /// To Translate  Business Entity Into  ObjectXML Service Object
        /// </summary>
        /// <param name="_objBE">Business Entity</param>
        /// <param name="_objSO">Service Object</param>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.ObjectXML _objBE, ref ObjectXMLSO _objSO)
        {
            // Copies twelve properties from the entity to the SO, the same set the reverse
            // translator copies. An SO translated to an entity and back therefore keeps every
            // mapped value.
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ObjectXMLID = _objBE.ObjectXMLID;
            _objSO.ObjectXMLTypeID = _objBE.ObjectXMLTypeID;
            _objSO.Flags = _objBE.Flags;
            _objSO.ObjectXMLData = _objBE.ObjectXMLData;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }

        /// <summary>
        /// To Translate  Service Object Into  Business Entity
        /// </summary>
        /// <param name="_objSO">Service Object</param>
        /// <param name="_objBE">Business Entity</param>
        public void TranslateServiceObjectToBusinessEntity(ObjectXMLSO _objSO, ref DAL.BusinessEntities.ObjectXML _objBE)
        {
            // This translator is public, while the entity-to-SO one is private. It overwrites all
            // twelve mapped properties on the entity it is given, reading each one from the SO, so
            // a null SO throws at the first read.
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ObjectXMLID = _objSO.ObjectXMLID;
            _objBE.ObjectXMLTypeID = _objSO.ObjectXMLTypeID;
            _objBE.Flags = _objSO.Flags;
            _objBE.ObjectXMLData = _objSO.ObjectXMLData;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
        #endregion Translation between BO and SO

        #endregion Methods
    }
}
