/*
 * Exposes read, insert, update, delete, search and bulk-save operations for result spec records.
 * Each call converts between the service-layer ResultSpecSO shape and the DAL ResultSpec entity,
 * and hands the work to a ResultSpecDataController created fresh in that call. Reads ask the
 * controller first and then copy each returned entity into a new ResultSpecSO. Writes copy each
 * incoming ResultSpecSO into a new entity before calling the controller. No instance state is
 * held, so the methods can be called in any order, and every public method logs a failure and then
 * rethrows it.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    // libraries
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.BusinessEntities;
    using DAL.BusinessLogic;
    using ServiceObjects;
    using Utilities;
    using Newtonsoft.Json;

    /// <summary>
    /// Region managing All ResultSpec functionalities
    /// </summary>
    public class ResultSpecService
    {

        /// <summary>
        /// Method retrieving ResultSpec by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.ResultSpecSO GetResultSpecByResultSpecID(long id)
        {
            // Created before the try so this instance is what gets returned; if GetOne yields
            // null, the translator copies nothing and the caller receives a default-constructed
            // ResultSpecSO rather than null.
            BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();

            // A failure in the controller call or in translation is logged with a fixed context
            // string and then rethrown, so nothing is returned on error.
            try
            {
                //Call DAL controller 
                BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().GetOne(id);

                //Translate from BE to SO
                this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees the DAL failure itself rather than a wrapped one.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Method retrieving many ResultSpecSO by inputting a list of Ids 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> GetManyResultSpec(List<long> id)
        {
            // Starts empty, so when the controller returns no entities the caller gets an empty
            // list; the method returns either this list or an exception, never null.
            List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> _objSOList = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();

            try
            {
                //Get the BE List.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().GetMany(id);

                //Translate from BE to SO
                foreach (ResultSpec _objBE in _objBEList)
                {
                    // A new service object per entity is required; reusing one instance would make
                    // every list entry reference the same object, holding the last entity's
                    // values.
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Method retrieving all ResultSpec 
        /// </summary>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> GetAllResultSpec()
        {
            // Same pattern as GetManyResultSpec but with no filter, so the list is as large as
            // whatever GetAll returns, and an empty result yields an empty list.
            List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> _objSOList = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();
            try
            {
                //Get the BE List.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().GetAll();

                //Translate from BE to SO
                foreach (ResultSpec _objBE in _objBEList)
                {
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Service method retrieving ResultSpecs by list of IFilter Fields
        /// </summary>
        /// <param name="searchValues"></param>
        /// <param name="searchField"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> GetManyResultSpecsByField(List<String> searchValues, string searchField)
        {
            // Unlike the reads above, the list is created and returned inside the try, so the only
            // outcomes are the filled list or a logged and rethrown exception.
            try
            {
                List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> _objSOList = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();
                //Call the stored procedure with the passed in parameters and pass back results
                //Passing in the xml and informing the stored procedure which field is used in the xml and which field to search for
                string innerXml = HelperMethods.XMLStringBuilder("ResultSpec", searchField, searchValues);

                // The same searchField goes both into HelperMethods.XMLStringBuilder and to the
                // controller, so the two must agree. For example, two values with field ResultID
                // become one string sent in a single controller call rather than one call per
                // value. The third argument is passed as null.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new ResultSpecDataController().GetManyResultSpecsByField(innerXml, searchField, null);

                foreach (ResultSpec _objBE in _objBEList)
                {
                    // One new service object per returned entity, in the controller's order, so
                    // callers can rely on the list order matching the DAL result.
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method inserting a new ResultSpec
        /// </summary>
        /// <param name="ResultSpec"></param>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.ResultSpecSO InsertResultSpec(BraveNor.LIMS.ServiceObjects.ResultSpecSO ResultSpec)
        {
            try
            {
                // Starts blank; the translator overwrites all thirty mapped fields from the
                // incoming object, including ResultSpecID and the audit fields, so whatever the
                // caller set there reaches InsertOne.
                BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();

                //Translating from SO to BE
                this.TranslateResultSpecServiceObjectToBusinessEntity(ResultSpec, ref _objBE);

                //Calling BusinessLogic and inserting the ResultSpecs
                BraveNor.LIMS.DAL.BusinessEntities.ResultSpec insertedResultSpec = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().InsertOne(_objBE);
                // Only three values come back from the inserted entity: the creator, the creation
                // time and the ResultSpecID it carries. Every other field keeps what the caller
                // sent, and because the returned object is the same instance passed in, the
                // caller's own reference is updated in place.
                ResultSpec.CreatedBy = insertedResultSpec.CreatedBy;
                ResultSpec.CreatedOn = insertedResultSpec.CreatedOn;
                ResultSpec.ResultSpecID = insertedResultSpec.ResultSpecID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ResultSpec;
        }

        /// <summary>
        /// Method inserting many new ResultSpecs
        /// </summary>
        /// <param name="ResultSpec"></param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> InsertManyResultSpec(List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ResultSpec)
        {
            // Unlike InsertResultSpec, the result holds new ResultSpecSO objects built from
            // whatever InsertMany returns; the caller's input objects are not updated.
            List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> _objSOList = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();
            try
            {
                // Every item is translated before the controller is called, so a single InsertMany
                // call receives the whole batch; a null input list makes the foreach throw, which
                // is logged and rethrown before any insert.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec>();

                //Translating from SO to BE
                foreach (BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO in ResultSpec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();
                    this.TranslateResultSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                //Calling BusinessLogic and inserting the ResultSpecs
                _objBEList = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().InsertMany(_objBEList);

                //Translating from BE to SO
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE in _objBEList)
                {
                    // The returned list mirrors the list InsertMany hands back in size and order,
                    // not the input list.
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSOList;
        }

        /// <summary>
        /// Method updating a ResultSpec
        /// </summary>
        /// <param name="ResultSpec"></param>
        public void UpdateResultSpec(BraveNor.LIMS.ServiceObjects.ResultSpecSO ResultSpec)
        {
            try
            {
                // The update is built entirely from the translated entity: every mapped field,
                // CreatedBy and CreatedOn included, is copied from the caller's object, so
                // whatever that object holds, defaults included, is what UpdateOne receives.
                BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();

                //Translating from SO to BE
                this.TranslateResultSpecServiceObjectToBusinessEntity(ResultSpec, ref _objBE);

                //Calling BusinessLogic and updating the ResultSpec
                new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method updating many ResultSpecs
        /// </summary>
        /// <param name="ResultSpec"></param>
        public void UpdateManyResultSpec(List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ResultSpec)
        {
            try
            {
                // The whole list is translated first and sent in one UpdateMany call. An empty
                // input still reaches UpdateMany as an empty entity list, and nothing is copied
                // back onto the caller's objects.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec>();

                //Translating from SO to BE
                foreach (BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO in ResultSpec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();
                    this.TranslateResultSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                //Calling BusinessLogic and updating the ResultSpec
                new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method deleting a ResultSpec
        /// </summary>
        /// <param name="ResultSpec"></param>
        public void DeleteResultSpec(BraveNor.LIMS.ServiceObjects.ResultSpecSO ResultSpec)
        {
            try
            {
                // Deletion takes a full service object rather than an id; all thirty fields are
                // copied, and which of them identifies the row is decided inside DeleteOne.
                BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();

                //Translating from SO to BE
                this.TranslateResultSpecServiceObjectToBusinessEntity(ResultSpec, ref _objBE);

                //Calling BusinessLogic and deleting the ResultSpec
                new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method deleting many ResultSpecs
        /// </summary>
        /// <param name="ResultSpec"></param>
        public void DeleteManyResultSpec(List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ResultSpec)
        {
            try
            {
                // An empty input list still reaches DeleteMany, as an empty entity list; each item
                // is translated before the single controller call.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec>();

                //Translating from SO to BE
                foreach (BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO in ResultSpec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();
                    this.TranslateResultSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                //Calling BusinessLogic and deleting the ResultSpec
                new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for ResultSpecSO objects using the given search parameter
        /// Then returns a list of the ResultSpecSO items
        /// </summary>
        /// <param name="parameter">An object containing the fields to search by and the pagination details</param>
        /// <returns></returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ResultSpecSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                // The WCFSearchParameter goes to Search unchanged, so any field filtering and
                // paging it describes is applied there; this method only converts the entities it
                // gets back.
                List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ResultSpecs = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new BraveNor.LIMS.DAL.BusinessLogic.ResultSpecDataController().Search(parameter);

                //Translate from BE to SO
                foreach (ResultSpec _objBE in _objBEList)
                {
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    ResultSpecs.Add(_objSO);
                }

                return ResultSpecs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultSpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Processes a list of ResultSpecSO objects as XML to the stored procedure to be saved
        /// </summary>
        /// 
        /// <param name="items">List of ResultSpecSO items to save</param>
        /// <returns>List of affected ResultSpecSO objects</returns>
        public List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> ProcessManyResultSpecXML(List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> items)
        {
            // Works like InsertManyResultSpec: translate every item, make one controller call,
            // then build new service objects from the entities it returns.
            List<BraveNor.LIMS.ServiceObjects.ResultSpecSO> _objSOList = new List<BraveNor.LIMS.ServiceObjects.ResultSpecSO>();

            try
            {
                // Translation finishes for the whole batch before any save, so a translation
                // failure means the controller is never called.
                List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec> _objBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.ResultSpec>();

                //Translating from SO to BE
                foreach (BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE = new BraveNor.LIMS.DAL.BusinessEntities.ResultSpec();
                    this.TranslateResultSpecServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                //Calling BusinessLogic and saving the ResultSpecs
                _objBEList = new ResultSpecDataController().ProcessManyResultSpecXML(_objBEList, null);

                //Translating from BE to SO
                foreach (BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE in _objBEList)
                {
                    // Results are rebuilt from the entities returned by ProcessManyResultSpecXML,
                    // which is called with null as its second argument; they are not copied back
                    // onto items, so the returned list is whatever the controller returns.
                    BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO = new BraveNor.LIMS.ServiceObjects.ResultSpecSO();
                    this.TranslateResultSpecBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #region Utilities

        /// <summary>
        /// Method to translate from DAL to WCF
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateResultSpecBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE, ref BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO)
        {
            // Does nothing when either side is null, so a null entity leaves the target object as
            // constructed rather than throwing. The ref parameter is never reassigned; only the
            // members of the object passed in are set.
            if (_objBE != null && _objSO != null)
            {
                // Thirty assignments, one per shared property. Keep this list and the reverse
                // translator in step, because a property missing here is silently left at the
                // service object's initial value.
                _objSO.RCount = _objBE.RCount;
                _objSO.ResultSpecID = _objBE.ResultSpecID;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecVersionNo = _objBE.SpecVersionNo;
                _objSO.SpecName = _objBE.SpecName;
                _objSO.SpecElementLimitID = _objBE.SpecElementLimitID;
                _objSO.ElementCondition = _objBE.ElementCondition;
                _objSO.ElementConditionAlias = _objBE.ElementConditionAlias;
                _objSO.ElementConditionColour = _objBE.ElementConditionColour;
                _objSO.ElementComment = _objBE.ElementComment;
                _objSO.ElementReason = _objBE.ElementReason;
                _objSO.SubGroupID = _objBE.SubGroupID;
                _objSO.GroupCondition = _objBE.GroupCondition;
                _objSO.GroupConditionAlias = _objBE.GroupConditionAlias;
                _objSO.GroupConditionColour = _objBE.GroupConditionColour;
                _objSO.GroupComment = _objBE.GroupComment;
                _objSO.GroupReason = _objBE.GroupReason;
                _objSO.Flags = _objBE.Flags;
                // Audit fields are copied as the DAL returned them, so reads expose the stored
                // CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn values.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ReportFormat = _objBE.ReportFormat;
                _objSO.Operator1 = _objBE.Operator1;
                _objSO.Operand1 = _objBE.Operand1;
                _objSO.Operator2 = _objBE.Operator2;
                _objSO.Operand2 = _objBE.Operand2;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Method to translate from WCF to DAL
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateResultSpecServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ResultSpecSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ResultSpec _objBE)
        {
            // Same null guard as the reverse translator. With a null service object, the target
            // entity stays as freshly constructed, and the callers above still add it to their
            // lists or send it to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ResultSpecID = _objSO.ResultSpecID;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecVersionNo = _objSO.SpecVersionNo;
                _objBE.SpecName = _objSO.SpecName;
                _objBE.SpecElementLimitID = _objSO.SpecElementLimitID;
                _objBE.ElementCondition = _objSO.ElementCondition;
                _objBE.ElementConditionAlias = _objSO.ElementConditionAlias;
                _objBE.ElementConditionColour = _objSO.ElementConditionColour;
                _objBE.ElementComment = _objSO.ElementComment;
                _objBE.ElementReason = _objSO.ElementReason;
                _objBE.SubGroupID = _objSO.SubGroupID;
                _objBE.GroupCondition = _objSO.GroupCondition;
                _objBE.GroupConditionAlias = _objSO.GroupConditionAlias;
                _objBE.GroupConditionColour = _objSO.GroupConditionColour;
                _objBE.GroupComment = _objSO.GroupComment;
                _objBE.GroupReason = _objSO.GroupReason;
                _objBE.Flags = _objSO.Flags;
                // Audit fields come from the caller's object; this layer sets none of them itself,
                // so the controller receives whatever values the service object carries.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ReportFormat = _objSO.ReportFormat;
                _objBE.Operator1 = _objSO.Operator1;
                _objBE.Operand1 = _objSO.Operand1;
                _objBE.Operator2 = _objSO.Operator2;
                _objBE.Operand2 = _objSO.Operand2;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
        /// <summary>
        /// Sends the report format of each spec, together with ResultID, SpecID, SpecVersionNo,
        /// SpecName, CreatedBy and CreatedOn, to the named query
        /// ResultSpec.InsertOrUpdateReportFormatForResultSpec as a single JSON array. No other
        /// field, not even ResultSpecID, is included. The optional transaction is passed through
        /// unchanged, and nothing is returned or copied back onto resultSpecs.
        /// </summary>
        public void InsertOrUpdateReportFormatForResultSpecByJson(IList<ResultSpecSO> resultSpecs,
            System.Data.Common.DbTransaction dbTransaction = null)
        {
            try
            {
                // The anonymous type fixes the JSON keys to these property names, so renaming one
                // changes the key the query receives. For example, two specs produce an indented
                // JSON array of two objects, each with exactly these seven keys. A null
                // resultSpecs makes Select throw ArgumentNullException, which is logged and
                // rethrown; an empty list serializes to an empty array and the query still runs.
                var innerXml =
                    JsonConvert.SerializeObject(resultSpecs.Select(x => new
                    {
                        x.ResultID,
                        x.SpecID,
                        x.SpecVersionNo,
                        x.SpecName,
                        x.CreatedBy,
                        x.CreatedOn,
                        x.ReportFormat
                    }), Formatting.Indented);

                // A new controller is created per call, like the data controllers above. The query
                // name, the JSON text and the transaction are its only inputs.
                var controller = new GenericJsonDataController();
                controller.ExecuteQueryByJson("ResultSpec.InsertOrUpdateReportFormatForResultSpec", 
                    innerXml, dbTransaction);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InsertNewTestsToSQCRunConditionStaging Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
