/*
 * Translates lab result spec-limit records between the data layer's ResultSpecLimit entities and
 * the ResultSpecLimitSO service objects, and back again, around calls to
 * ResultSpecLimitDataController. Read methods fetch entities from the controller and copy each one
 * into a new service object with the private entity-to-SO translator. Write methods build fresh
 * entities from the service objects with the reverse translator and then hand them to the
 * controller. The class keeps no state: every call makes its own controller. Every public method
 * logs a failure through BVLogger and then rethrows it, so callers still see the original
 * exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BVUtilities.BusinessLogicLayer;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless service class with no fields, so one instance can serve any number of calls. Every
    /// method constructs its own ResultSpecLimitDataController and translates objects through the
    /// two private Translate methods at the end of the class.
    /// </summary>
    public class ResultSpecLimitService
    {
        /// <summary>
        /// Get ResultSpecLimitSO object by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ResultSpecLimitSO GetResultSpecLimitByResultSpecLimitID(int id)
        {
            // Created before the lookup so the method never returns null. If GetOne yields null,
            // the translator skips the copy and the caller gets a blank ResultSpecLimitSO with
            // default property values.
            ResultSpecLimitSO result = new ResultSpecLimitSO();

            try
            {
                //DTO to SO transalation logic
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The entity comes back from the data layer here. A null is not treated as an
                // error; see the translation step below.
                ResultSpecLimit objBusinessEntity = objBusinessMgr.GetOne(id);

                // The translator only assigns properties on the existing object and never replaces
                // it. The object created above is therefore the one returned, whether or not data
                // was copied into it.
                TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref result);
                return result;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace. The exception is logged once here
                // and still reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Get Many ResultSpecLimitSO objects by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimit(List<int> id)
        {
            // Declared outside the try so the return after the catch can see it. An exception
            // always rethrows, so a partly filled list is never returned.
            List<ResultSpecLimitSO> listOfResultSpecLimit = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // Takes integer IDs directly, unlike the ID-list queries below, which take strings
                // packed into XML. If the controller returned null, the foreach would throw a
                // NullReferenceException, which is logged and rethrown.
                List<ResultSpecLimit> result = objBusinessMgr.GetMany(id);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    // Each entity gets its own new service object. Reusing one instance would make
                    // every list entry point at the same object holding the last row's values.
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimit.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // An empty result set gives an empty list, not null.
            return listOfResultSpecLimit;
        }


        /// <summary>
        /// Method to Get All ResultSpecLimitSO objects
        /// </summary>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetAllResultSpecLimit()
        {
            List<ResultSpecLimitSO> listOfResultSpecLimit = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // Unfiltered read of every record. The result is translated one entity at a time,
                // so memory grows with the table size.
                List<ResultSpecLimit> result = objBusinessMgr.GetAll();
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimit.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimit;
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With A SpecID
        /// </summary>
        /// <param name="specIDs"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitBySpecID(List<string> specIDs)
        {
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The XML is built with the same root name, "ResultSpecLimit", and the same field
                // name, "ID", as in the other ID-list queries. The ResultSpecLimitGetMany value
                // passed alongside is the only argument that tells this call apart from them.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyByIDs(HelperMethods.XMLStringBuilder("ResultSpecLimit", "ID", specIDs), ResultSpecLimitGetMany.BySpecID);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With A Result Spec Limit ID
        /// </summary>
        /// <param name="resultSpecLimitIDs"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitByResultSpecLimitID(List<string> resultSpecLimitIDs)
        {
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The same XML shape as the other ID-list queries, with the ByResultSpecLimitID
                // selector. An empty input list is passed through to the builder and controller as
                // is.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyByIDs(HelperMethods.XMLStringBuilder("ResultSpecLimit", "ID", resultSpecLimitIDs), ResultSpecLimitGetMany.ByResultSpecLimitID);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With A Sample ID
        /// </summary>
        /// <param name="sampleIDs"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitBySampleID(List<string> sampleIDs)
        {
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The same XML shape again, selected with BySampleID. The sample IDs go in under
                // the "ID" field name exactly as given.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyByIDs(HelperMethods.XMLStringBuilder("ResultSpecLimit", "ID", sampleIDs), ResultSpecLimitGetMany.BySampleID);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With A ResultID
        /// </summary>
        /// <param name="resultIDs"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitByResultID(List<string> resultIDs, System.Data.Common.DbTransaction dbTransaction = null)
        {
            // The dbTransaction parameter is optional and defaults to null. Callers can pass a
            // transaction so this read runs inside their own unit of work.
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The only ID-list query that forwards a transaction. When the argument is null,
                // the controller receives null.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyByIDs(HelperMethods.XMLStringBuilder("ResultSpecLimit", "ID", resultIDs), ResultSpecLimitGetMany.ByResultID, dbTransaction);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With a SpecElementLimit ID
        /// </summary>
        /// <param name="specElementLimitIDs"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitBySpecElementLimitID(List<string> specElementLimitIDs)
        {
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // Selected with BySpecElementLimitID. Otherwise the body matches the other ID-list
                // queries, including the blank-object result when an entity is null.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyByIDs(HelperMethods.XMLStringBuilder("ResultSpecLimit", "ID", specElementLimitIDs), ResultSpecLimitGetMany.BySpecElementLimitID);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }
        
        /// <summary>
        /// Generic lookup: searchValues are matched against the column named by searchField.
        /// extraParameter defaults to an empty string and is passed to the controller unchanged.
        /// </summary>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<ResultSpecLimitSO> listOfResultSpecLimit = new List<ResultSpecLimitSO>();

                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();

                // searchField is used twice: as the field name inside the XML here, and again as
                // the field argument to the controller below. Both must refer to the same column
                // name.
                string XML = HelperMethods.XMLStringBuilder("ResultSpecLimit", searchField, searchValues);

                // The controller call sits directly in the foreach, so a null return would throw
                // here, inside the try, and be logged and rethrown.
                foreach (ResultSpecLimit objBusinessEntity in objBusinessMgr.GetManyResultSpecLimitsByField(XML, searchField, extraParameter))
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimit.Add(objServiceObject);
                }
                return listOfResultSpecLimit;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Get Many ResultSpecLimitSO objects With A SampleID and a SpecID
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="specID"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> GetManyResultSpecLimitsBySampleIDAndSpecID(long sampleID, int specID)
        {
            List<ResultSpecLimitSO> listOfResultSpecLimits = new List<ResultSpecLimitSO>();
            try
            {
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // Scalar parameters go straight to the controller with no XML built. A sample ID
                // of 5 and spec ID of 2, for example, reach the controller exactly as 5 and 2.
                List<ResultSpecLimit> result = objBusinessMgr.GetManyResultSpecLimitsBySampleIDAndSpecID(sampleID, specID);
                foreach (ResultSpecLimit objBusinessEntity in result)
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimits.Add(objServiceObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
            return listOfResultSpecLimits;
        }

        /// <summary>
        /// Method to Insert ResultSpecLimitSO object
        /// </summary>
        /// <param name="ResultSpecLimit"></param>
        /// <returns></returns>
        public ResultSpecLimitSO InsertResultSpecLimit(ResultSpecLimitSO resultSpecLimit)
        {
            try
            {
                // A new entity is filled from the caller's object. If resultSpecLimit is null, the
                // translator skips the copy and a default entity is what gets inserted.
                ResultSpecLimit objBusinessEntity = new ResultSpecLimit();
                TranslateResultSpecLimitServiceObjectToBusinessEntity(resultSpecLimit, ref objBusinessEntity);

                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // The controller returns the stored row as a separate entity. Only three values
                // are read back from it below.
                ResultSpecLimit tempBusinessEntity = objBusinessMgr.InsertOne(objBusinessEntity);

                //Get Set newly inserted data stamps
                resultSpecLimit.CreatedBy = tempBusinessEntity.CreatedBy;
                // Only CreatedBy, CreatedOn and the new ResultSpecLimitID are copied back onto the
                // caller's own object. Any other value the store may have changed is not reflected
                // in what is returned.
                resultSpecLimit.CreatedOn = tempBusinessEntity.CreatedOn;
                //Get Set newly inserted PKID
                resultSpecLimit.ResultSpecLimitID = tempBusinessEntity.ResultSpecLimitID;

                // Returns the same instance the caller passed in, now carrying its new key. This
                // differs from the batch insert, which returns new objects.
                return resultSpecLimit;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch insert. Unlike the single insert, it returns newly built service objects taken
        /// from whatever InsertMany returns, and the caller's objects are left untouched.
        /// </summary>
        public List<ResultSpecLimitSO> InsertManyResultSpecLimit(List<ResultSpecLimitSO> resultSpecLimit)
        {
            List<ResultSpecLimitSO> _insertedobjserviceobject = new List<ResultSpecLimitSO>();
            try
            {
                List<ResultSpecLimit> listofData = new List<ResultSpecLimit>();

                // A null input list throws on enumeration; the exception is logged and rethrown. A
                // null element yields a default entity in the batch, because the translator skips
                // it.
                foreach(ResultSpecLimitSO _obj in resultSpecLimit)
                {
                    ResultSpecLimit objBusinessEntity = new ResultSpecLimit();
                    TranslateResultSpecLimitServiceObjectToBusinessEntity(_obj, ref objBusinessEntity);
                    listofData.Add(objBusinessEntity);
                }
                // All entities go to the controller in one InsertMany call. The result is
                // translated in the order the controller returns it, so keys, counts and order
                // follow the controller's output, not the input list.
                foreach (ResultSpecLimit _objnew in new ResultSpecLimitDataController().InsertMany(listofData))
                {
                    ResultSpecLimitSO temp = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(_objnew, ref temp);
                    _insertedobjserviceobject.Add(temp);
                }
                // Returned from inside the try. If the translation loop fails partway, the
                // exception propagates instead of a shortened list.
                return _insertedobjserviceobject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Update ResultSpecLimitSO object
        /// </summary>
        /// <param name="ResultSpecLimit"></param>
        /// <returns></returns>
        public void UpdateResultSpecLimit(ResultSpecLimitSO resultSpecLimit)
        {
            try
            {
                // Every one of the translated properties is sent to UpdateOne. The caller's object
                // must carry all current values and not just the changed ones, or the others are
                // written as they stand in the object.
                ResultSpecLimit objBusinessEntity = new ResultSpecLimit();
                TranslateResultSpecLimitServiceObjectToBusinessEntity(resultSpecLimit, ref objBusinessEntity);
                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                // Nothing is returned or read back, so audit fields set by the store do not reach
                // the caller's object.
                objBusinessMgr.UpdateOne(objBusinessEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of the update. Each service object is translated into its own new entity
        /// before one UpdateMany call.
        /// </summary>
        public void UpdateManyResultSpecLimit(List<ResultSpecLimitSO> resultSpecLimit)
        {
            try
            {
                List<ResultSpecLimit> objBusinessEntity = new List<ResultSpecLimit>();

                foreach(ResultSpecLimitSO obj in resultSpecLimit)
                {
                    ResultSpecLimit bEntity = new ResultSpecLimit();
                    TranslateResultSpecLimitServiceObjectToBusinessEntity(obj, ref bEntity);
                    objBusinessEntity.Add(bEntity);
                }
                // A single controller call handles the whole list. Whether the rows succeed or
                // fail together is up to the controller.
                new ResultSpecLimitDataController().UpdateMany(objBusinessEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Delete ResultSpecLimitSO object
        /// </summary>
        /// <param name="ResultSpecLimit"></param>
        /// <returns></returns>
        public void DeleteResultSpecLimit(ResultSpecLimitSO resultSpecLimit)
        {
            try
            {
                //DTO to SO transalation logic
                ResultSpecLimit objBusinessEntity = new ResultSpecLimit();
                // The whole object is translated even though the call is a delete. The controller
                // receives every property, including ResultSpecLimitID.
                TranslateResultSpecLimitServiceObjectToBusinessEntity(resultSpecLimit, ref objBusinessEntity);

                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();
                objBusinessMgr.DeleteOne(objBusinessEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch delete. Like the batch update, it translates each object into its own entity and
        /// then makes one controller call.
        /// </summary>
        public void DeleteManyResultSpecLimit(List<ResultSpecLimitSO> resultSpecLimit)
        {
            try
            {
                List<ResultSpecLimit> objBusinessEntity = new List<ResultSpecLimit>();
                
                foreach(ResultSpecLimitSO obj in resultSpecLimit)
                {
                    ResultSpecLimit bEntity = new ResultSpecLimit();
                    TranslateResultSpecLimitServiceObjectToBusinessEntity(obj, ref bEntity);
                    objBusinessEntity.Add(bEntity);
                }
                // With an empty input list, an empty entity list is still passed to DeleteMany.
                new ResultSpecLimitDataController().DeleteMany(objBusinessEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by a pair of keys without building any entity. The sample ID is a long and the
        /// spec ID an int, and both go to the controller unchanged.
        /// </summary>
        public void DeleteResultSpecLimitBySampleIDAndSpecID(long sampleID, int specID)
        {
            try
            {
                new ResultSpecLimitDataController().DeleteResultSpecLimitBySampleIDAndSpecID(sampleID, specID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// itemXML is forwarded unchanged. Unlike the query methods, this one does not build the
        /// XML itself, so the caller must supply it in whatever form the controller expects.
        /// </summary>
        public void DeleteResultSpecLimitBySampleIDsAndSpecIDs(string itemXML)
        {
            try
            {
                new ResultSpecLimitDataController().DeleteResultSpecLimitBySampleIDsAndSpecIDs(itemXML);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Search ResultSpecLimit
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ResultSpecLimitSO> ResultSpecLimitSearch(WCFSearchParameter parameter)
        {
            try
            {
                //DTO to SO transalation logic
                List<ResultSpecLimitSO> listOfResultSpecLimit = new List<ResultSpecLimitSO>();

                ResultSpecLimitDataController objBusinessMgr = new ResultSpecLimitDataController();

                // The WCFSearchParameter is passed through unchanged. Each matching entity is then
                // copied into a new service object in the order the controller returns it.
                foreach (ResultSpecLimit objBusinessEntity in objBusinessMgr.Search(parameter))
                {
                    ResultSpecLimitSO objServiceObject = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref objServiceObject);
                    listOfResultSpecLimit.Add(objServiceObject);
                }
                return listOfResultSpecLimit;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecLimitService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to process many ResultSpecLimitSO objects
        /// </summary>
        /// <param name="items">List of ResultSpecLimitSO objects</param>
        /// <param name="dbTransaction"></param>
        /// <returns>Returns processed ResultSpecLimitSO objects</returns>
        public List<ResultSpecLimitSO> ProcessManyResultSpecLimitXML(List<ResultSpecLimitSO> items,
            System.Data.Common.DbTransaction dbTransaction = null)
        {
            // Declared outside the try and returned after the catch. Because the catch always
            // rethrows, only a fully translated list is ever returned.
            List<ResultSpecLimitSO> _jobListSO = new List<ResultSpecLimitSO>();

            try
            {
                //DTO to SO transalation logic
                List<ResultSpecLimit> _jobList = new List<ResultSpecLimit>();

                // A null items list throws here; the exception is logged and rethrown before the
                // controller is called.
                foreach(ResultSpecLimitSO _obj in  items)
                {
                    ResultSpecLimit objBusinessEntity = new ResultSpecLimit();
                    TranslateResultSpecLimitServiceObjectToBusinessEntity(_obj, ref objBusinessEntity);
                    _jobList.Add(objBusinessEntity);
                }

                // The translated batch and the optional transaction go to the controller in one
                // call, so this can join a caller's transaction. The returned entities are
                // translated into new service objects, not merged into the input objects.
                foreach (ResultSpecLimit objBusinessEntity in new ResultSpecLimitDataController().ProcessManyResultSpecLimitXML(_jobList, dbTransaction))
                {
                    ResultSpecLimitSO _list = new ResultSpecLimitSO();
                    TranslateResultSpecLimitBusinessEntityToServiceObject(objBusinessEntity, ref _list);
                    _jobListSO.Add(_list);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _jobListSO;
        }

        /// <summary>
        /// Method to Translate DTO to SO
        /// </summary>
        /// <param name="_objBE, _objSO"></param>
        /// <returns></returns>
        private void TranslateResultSpecLimitBusinessEntityToServiceObject(ResultSpecLimit _objBE, ref ResultSpecLimitSO _objSO)
        {
            // If either argument is null, nothing is copied and the target keeps its prior values.
            // This is why a null entity turns into a blank service object in the read methods.
            if (_objBE != null && _objSO != null)
            {
                // Copies the same 27 properties as the reverse translator, one assignment each,
                // with no conversion or validation. A property added to either type has to be
                // added in both translators, or it is silently dropped.
                _objSO.RCount = _objBE.RCount;
                _objSO.ResultSpecLimitID = _objBE.ResultSpecLimitID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecVersionNo = _objBE.SpecVersionNo;
                _objSO.SpecName = _objBE.SpecName;
                _objSO.SpecElementLimitID = _objBE.SpecElementLimitID;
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
                // Audit values are copied too. An entity built from a service object therefore
                // carries whatever CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn the
                // caller's object held.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LimitTypeID = _objBE.LimitTypeID;
                _objSO.ReportFormat = _objBE.ReportFormat;
                _objSO.ReportFormatPriority = _objBE.ReportFormatPriority;
                _objSO.ConditionAlias = _objBE.ConditionAlias;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Method to Translate SO to DTO
        /// </summary>
        /// <param name="_objSO, _objBE"></param>
        /// <returns></returns>
        private void TranslateResultSpecLimitServiceObjectToBusinessEntity(ResultSpecLimitSO _objSO, ref ResultSpecLimit _objBE)
        {
            // The same null guard as the other translator. A null service object leaves the new
            // entity at its defaults instead of throwing.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The key travels with the entity. Update and delete rely on the caller having set
                // ResultSpecLimitID, while a freshly built object being inserted carries whatever
                // default it holds.
                _objBE.ResultSpecLimitID = _objSO.ResultSpecLimitID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecVersionNo = _objSO.SpecVersionNo;
                _objBE.SpecName = _objSO.SpecName;
                _objBE.SpecElementLimitID = _objSO.SpecElementLimitID;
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
                // CreatedOn is passed down from the service object as well. The single insert then
                // overwrites it on the caller's object with the value the controller returns.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LimitTypeID = _objSO.LimitTypeID;
                _objBE.ReportFormat = _objSO.ReportFormat;
                _objBE.ReportFormatPriority = _objSO.ReportFormatPriority;
                _objBE.ConditionAlias = _objSO.ConditionAlias;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
