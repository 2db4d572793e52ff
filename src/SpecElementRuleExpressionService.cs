/*
 * Exposes read, insert, update, delete, search and batch-process operations for spec element rule
 * expression records, placed between callers that work with SpecElementRuleExpressionSO service
 * objects and SpecElementRuleExpressionDataController, which works with SpecElementRuleExpression
 * business entities. Every public method creates its own data controller and converts inbound
 * service objects with TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity. It then
 * makes one controller call and maps any returned entities back with
 * TranslateSpecElementRuleExpressionBusinessEntityToServiceObject. The class has no fields, so
 * calls share no state and need no particular order. Every public method logs a failure through
 * BVLogger and rethrows it, so the caller still receives the exception.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class is a central location for accessing specelementruleexpression info that services can utilize.
    /// </summary>
	public class SpecElementRuleExpressionService
	{
	        /// <summary>
	        /// Looks up one record by its key and returns it as a service object. If GetOne yields
	        /// null, the translator skips all copying, so the caller gets a default-valued service
	        /// object rather than null.
	        /// </summary>
	        public BraveNor.LIMS.ServiceObjects.SpecElementRuleExpressionSO GetSpecElementRuleExpressionBySpecElementRuleExpressionID(int id)
        {
            // Created before the lookup so it can be handed to the translator by ref and returned
            // whether or not an entity was found.
            SpecElementRuleExpressionSO wcfSpecElementRuleExpressionSO = new SpecElementRuleExpressionSO();

            try
            {
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                SpecElementRuleExpression specElementRuleExpression = objSpecElementRuleExpressionDataController.GetOne(id);
                TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(specElementRuleExpression, ref wcfSpecElementRuleExpressionSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace after
                // logging. Callers must handle the failure themselves, because nothing is returned
                // on this path.
                throw;
            }

            return wcfSpecElementRuleExpressionSO;
        }


        /// <summary>
        /// Fetches several records by key in one controller call. The result has one service object
        /// per entity the controller returns, in the controller's order. A requested key that
        /// matches nothing simply adds no entry.
        /// </summary>
        public List<SpecElementRuleExpressionSO> GetManySpecElementRuleExpression(List<int> id)
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

            try
            {
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                List<SpecElementRuleExpression> specElementRuleExpressions = objSpecElementRuleExpressionDataController.GetMany(id);

                // A null entity inside the returned list still produces a default-valued service
                // object at that position, because the translator ignores null input. A null list
                // would make the foreach throw, and that exception is logged and rethrown like any
                // other.
                foreach (SpecElementRuleExpression item in specElementRuleExpressions)
                {
                    SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();
                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                    list.Add(specElementRuleExpressionObj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return list;
        }
        
        /// <summary>
        /// Returns every record the controller's GetAll yields, each mapped to a new service
        /// object. An empty table gives an empty list, never null.
        /// </summary>
        public List<SpecElementRuleExpressionSO> GetAllSpecElementRuleExpression()
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

            try
            {
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                List<SpecElementRuleExpression> specElementRuleExpressions = objSpecElementRuleExpressionDataController.GetAll();

                foreach (SpecElementRuleExpression item in specElementRuleExpressions)
                {
                    SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();

                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                    list.Add(specElementRuleExpressionObj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return list;
        }

        /// <summary>
        /// Selects records by spec group rule ID. The string IDs are packed into a single XML
        /// string by HelperMethods.XMLStringBuilder with the arguments SpecElementRuleExpression
        /// and ID. The BySpecGroupRuleID selector tells GetManyByIDs which lookup to run on that
        /// string.
        /// </summary>
        public List<SpecElementRuleExpressionSO> GetManySpecElementRuleExpressionBySpecGroupRuleID(List<string> specGroupRuleIDs)
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

                try
                {
                    SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                    // Only the enum value differs from GetManySpecElementRuleExpressionBySpecID.
                    // The XML payload is built the same way in both methods, so changing the
                    // builder arguments affects both lookups.
                    List<SpecElementRuleExpression> specElementRuleExpressions = objSpecElementRuleExpressionDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecElementRuleExpression", "ID", specGroupRuleIDs), SpecElementRuleExpressionGetMany.BySpecGroupRuleID);

                    foreach (SpecElementRuleExpression item in specElementRuleExpressions)
                    {
                        SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();

                        TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                        list.Add(specElementRuleExpressionObj);
                    }

                }
                catch (Exception ex)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                    throw;
                }

                return list;
            }


        /// <summary>
        /// Selects records by spec ID through the same GetManyByIDs path as the spec group rule
        /// lookup, with BySpecID as the selector. Results are mapped one to one into new service
        /// objects.
        /// </summary>
        public List<SpecElementRuleExpressionSO> GetManySpecElementRuleExpressionBySpecID(List<string> specIDs)
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

            try
            {
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                List<SpecElementRuleExpression> specElementRuleExpressions = objSpecElementRuleExpressionDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecElementRuleExpression", "ID", specIDs), SpecElementRuleExpressionGetMany.BySpecID);

                foreach (SpecElementRuleExpression item in specElementRuleExpressions)
                {
                    SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();

                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                    list.Add(specElementRuleExpressionObj);
                 }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return list;
        }
        
        /// <summary>
        /// Inserts one record and returns the caller's own object, updated in place rather than
        /// replaced by a new instance. Only CreatedBy, CreatedOn and SpecElementRuleExpressionID
        /// are read back from the inserted entity. Any other value the controller sets during
        /// insert is not reflected in the returned object.
        /// </summary>
        public SpecElementRuleExpressionSO InsertSpecElementRuleExpression(SpecElementRuleExpressionSO SpecElementRuleExpression)
        {
            try
            {
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(SpecElementRuleExpression, ref specElementRuleExpressioBE);
                // The local entity is replaced by the controller's result, so the three
                // assignments below read the values produced by the insert rather than the ones
                // the caller sent.
                specElementRuleExpressioBE = objSpecElementRuleExpressionDataController.InsertOne(specElementRuleExpressioBE);

                // These copies are why a caller holding the same reference sees the new key and
                // creation stamp without using the return value.
                SpecElementRuleExpression.CreatedBy = specElementRuleExpressioBE.CreatedBy;
                SpecElementRuleExpression.CreatedOn = specElementRuleExpressioBE.CreatedOn;
                SpecElementRuleExpression.SpecElementRuleExpressionID = specElementRuleExpressioBE.SpecElementRuleExpressionID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecElementRuleExpression;
        }


        /// <summary>
        /// Inserts a batch in one controller call. Unlike the single insert, the input objects are
        /// left untouched and the result is a new list of service objects built from the entities
        /// InsertMany returns. For example, three inputs yield as many outputs as the controller
        /// returns, each with the values it assigned.
        /// </summary>
        public List<SpecElementRuleExpressionSO> InsertManySpecElementRuleExpression(List<SpecElementRuleExpressionSO> SpecElementRuleExpression)
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression> specElementRuleExpressioBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression>();
                // Every item is translated before the controller is called, so the whole batch
                // reaches InsertMany together. A null item becomes a default-valued entity in the
                // batch, because the translator leaves the new entity as constructed.
                foreach (SpecElementRuleExpressionSO specElementRuleExpressioSO in SpecElementRuleExpression)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                    TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(specElementRuleExpressioSO, ref specElementRuleExpressioBE);
                    specElementRuleExpressioBEList.Add(specElementRuleExpressioBE);
                }

                
                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression> specElementRuleExpressions = objSpecElementRuleExpressionDataController.InsertMany(specElementRuleExpressioBEList);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression item in specElementRuleExpressions)
                {
                    SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();

                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                    list.Add(specElementRuleExpressionObj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return list;
        }
        
        /// <summary>
        /// Sends all eighteen mapped fields of the caller's object to UpdateOne, including the
        /// creation and last-update stamps exactly as the caller supplied them. Nothing is
        /// returned, so the caller's object is not refreshed with any value the update might
        /// change.
        /// </summary>
        public void UpdateSpecElementRuleExpression(SpecElementRuleExpressionSO SpecElementRuleExpression)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(SpecElementRuleExpression, ref specElementRuleExpressioBE);

                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                objSpecElementRuleExpressionDataController.UpdateOne(specElementRuleExpressioBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Batch form of the update. Every object is converted first, and the whole list then goes
        /// to UpdateMany in a single call. An empty input list still reaches the controller as an
        /// empty list.
        /// </summary>
        public void UpdateManySpecElementRuleExpression(List<SpecElementRuleExpressionSO> SpecElementRuleExpression)
        {

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression> specElementRuleExpressioBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression>();

                foreach (SpecElementRuleExpressionSO specElementRuleExpressionSO in SpecElementRuleExpression)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                    TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(specElementRuleExpressionSO, ref specElementRuleExpressioBE);
                    specElementRuleExpressioBEList.Add(specElementRuleExpressioBE);
                }


                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                objSpecElementRuleExpressionDataController.UpdateMany(specElementRuleExpressioBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Deletion receives a full entity translated from the caller's object, not just a key.
        /// Whatever fields DeleteOne relies on must therefore be set on the service object passed
        /// in.
        /// </summary>
        public void DeleteSpecElementRuleExpression(SpecElementRuleExpressionSO SpecElementRuleExpression)
        {

            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(SpecElementRuleExpression, ref specElementRuleExpressioBE);

                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                objSpecElementRuleExpressionDataController.DeleteOne(specElementRuleExpressioBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Batch form of the delete. The objects are converted one by one, then passed together to
        /// DeleteMany in a single call.
        /// </summary>
        public void DeleteManySpecElementRuleExpression(List<SpecElementRuleExpressionSO> SpecElementRuleExpression)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression> specElementRuleExpressioBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression>();

                foreach (SpecElementRuleExpressionSO specElementRuleExpressionSO in SpecElementRuleExpression)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression specElementRuleExpressioBE = new BraveNor.LIMS.DAL.BusinessEntities.SpecElementRuleExpression();
                    TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(specElementRuleExpressionSO, ref specElementRuleExpressioBE);
                    specElementRuleExpressioBEList.Add(specElementRuleExpressioBE);
                }


                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                objSpecElementRuleExpressionDataController.DeleteMany(specElementRuleExpressioBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


        }

        /// <summary>
        /// Forwards the search parameter unchanged to the controller's Search method and maps each
        /// matching entity to a new service object. The list is built and returned inside the try
        /// block. On failure the exception is logged and rethrown, so no partial list reaches the
        /// caller.
        /// </summary>
        public List<SpecElementRuleExpressionSO> SpecElementRuleExpressionSearch(WCFSearchParameter parameter)
        {

            try
            {
                List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();

                SpecElementRuleExpressionDataController objSpecElementRuleExpressionDataController = new SpecElementRuleExpressionDataController();
                List<SpecElementRuleExpression> specElementRuleExpressios = objSpecElementRuleExpressionDataController.Search(parameter);

                foreach (SpecElementRuleExpression item in specElementRuleExpressios)
                {
                    SpecElementRuleExpressionSO specElementRuleExpressionObj = new SpecElementRuleExpressionSO();

                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(item, ref specElementRuleExpressionObj);
                    list.Add(specElementRuleExpressionObj);
                }
                return list;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementRuleExpressionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts a batch of service objects and hands it to the controller's
        /// ProcessManySpecElementRuleExpressionXML in one call. The entities it returns are mapped
        /// to new service objects. The input objects are not modified, and the output count follows
        /// what the controller returns rather than the input count.
        /// </summary>
        public List<SpecElementRuleExpressionSO> ProcessManySpecElementRuleExpressionXML(List<SpecElementRuleExpressionSO> items)
        {
            List<SpecElementRuleExpressionSO> list = new List<SpecElementRuleExpressionSO>();
            try
            {
                List<SpecElementRuleExpression> plantSampleTestParameters = new List<SpecElementRuleExpression>();
                
                foreach (SpecElementRuleExpressionSO sampleListSearchResultsSO in items)
                {
                    SpecElementRuleExpression specElementRuleExpressionBE = new SpecElementRuleExpression();
                    TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(sampleListSearchResultsSO, ref specElementRuleExpressionBE);
                    plantSampleTestParameters.Add(specElementRuleExpressionBE);
                }

                SpecElementRuleExpressionDataController objSampleListSearchResultsDataController = new SpecElementRuleExpressionDataController();
                // The controller's result is mapped below, not the batch that was sent. Any value
                // the processing assigns, such as a key, appears only in the returned list.
                List<SpecElementRuleExpression> sampleListResult = objSampleListSearchResultsDataController.ProcessManySpecElementRuleExpressionXML(plantSampleTestParameters);

                foreach (SpecElementRuleExpression sampleListSearchResultsBE in sampleListResult)
                {
                    SpecElementRuleExpressionSO sampleListSearchResultsSO = new SpecElementRuleExpressionSO();

                    TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(sampleListSearchResultsBE, ref sampleListSearchResultsSO);
                    list.Add(sampleListSearchResultsSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returned after the try block, so it holds either every mapped result or nothing,
            // since a failure rethrows before this point.
            return list;
        }
        /// <summary>
        /// Fills an existing service object from a business entity by assigning eighteen properties
        /// one to one, with no conversion or defaulting. When either argument is null the method
        /// returns without touching anything. The read methods rely on this to turn a null entity
        /// into a default-valued service object.
        /// </summary>
        private void TranslateSpecElementRuleExpressionBusinessEntityToServiceObject(SpecElementRuleExpression _objBE, ref SpecElementRuleExpressionSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {

				        _objSO.RCount = _objBE.RCount;
        _objSO.SpecElementRuleExpressionID = _objBE.SpecElementRuleExpressionID;
        _objSO.SpecSubGroupRuleID = _objBE.SpecSubGroupRuleID;
        _objSO.SpecGroupRuleID = _objBE.SpecGroupRuleID;
        _objSO.SpecID = _objBE.SpecID;
        _objSO.SpecElementRuleID = _objBE.SpecElementRuleID;
        _objSO.DisplayOrder = _objBE.DisplayOrder;
        _objSO.ColumnID = _objBE.ColumnID;
        _objSO.ColumnName = _objBE.ColumnName;
        _objSO.Operator = _objBE.Operator;
        _objSO.Operand = _objBE.Operand;
        _objSO.OperatorBitwise = _objBE.OperatorBitwise;
        _objSO.Flags = _objBE.Flags;
        // The audit stamps are passed through as stored, so a read returns exactly the creation
        // and last-update values held on the entity.
        _objSO.CreatedBy = _objBE.CreatedBy;
        _objSO.CreatedOn = _objBE.CreatedOn;
        _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        _objSO.ActionRequired = _objBE.ActionRequired;

            }
        }

        /// <summary>
        /// Mirror of the entity-to-service mapping, assigning the same eighteen properties in the
        /// other direction. The two translators must list the same fields. A property added to only
        /// one of them would be lost on a round trip, for example read, edited and then updated.
        /// </summary>
        private void TranslateSpecElementRuleExpressionServiceObjectToBusinessEntity(SpecElementRuleExpressionSO _objSO, ref SpecElementRuleExpression _objBE)
        {
            if (_objBE != null && _objSO != null)
            {

				        _objBE.RCount = _objSO.RCount;
        _objBE.SpecElementRuleExpressionID = _objSO.SpecElementRuleExpressionID;
        _objBE.SpecSubGroupRuleID = _objSO.SpecSubGroupRuleID;
        _objBE.SpecGroupRuleID = _objSO.SpecGroupRuleID;
        _objBE.SpecID = _objSO.SpecID;
        _objBE.SpecElementRuleID = _objSO.SpecElementRuleID;
        _objBE.DisplayOrder = _objSO.DisplayOrder;
        _objBE.ColumnID = _objSO.ColumnID;
        _objBE.ColumnName = _objSO.ColumnName;
        _objBE.Operator = _objSO.Operator;
        _objBE.Operand = _objSO.Operand;
        _objBE.OperatorBitwise = _objSO.OperatorBitwise;
        _objBE.Flags = _objSO.Flags;
        // The creation and last-update stamps come from the caller's object. An update or delete
        // therefore passes on whatever stamps the caller sent, and the insert relies on the
        // controller's returned entity for the creation values.
        _objBE.CreatedBy = _objSO.CreatedBy;
        _objBE.CreatedOn = _objSO.CreatedOn;
        _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
	};
}
