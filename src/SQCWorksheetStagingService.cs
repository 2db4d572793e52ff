/*
 * Converts SQC worksheet staging records between service objects and business entities, and hands
 * all storage work to SQCWorksheetStagingDataController. Each public method creates its own
 * controller, so calls share no state. Reads turn the entities the controller returns into new
 * service objects. Writes first turn the caller's service objects into new entities and then pass
 * them to the controller. Each public method logs any exception with the same message and rethrows
 * it. The two private translators copy the same fifteen fields in opposite directions.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class SQCWorksheetStagingService
    {
        /// <summary>
        /// The service object is created before the lookup, and the translator copies nothing from
        /// a null entity. So if GetOne returns null, the caller gets a default-valued object rather
        /// than null.
        /// </summary>
        public SQCWorksheetStagingSO GetSQCWorksheetStagingBySQCWorksheetStagingID(long id)
        {
            SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
            try
            {
                SQCWorksheetStaging _objBE = (new SQCWorksheetStagingDataController()).GetOne(id);
                TranslateSQCWorksheetStagingBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw keeps the original exception and stack trace after logging. The
                // catch adds a log entry only and does not change the failure the caller sees.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The output holds one service object per entity that GetMany yields, in the controller's
        /// order. Its length follows the controller, not the number of ids. A null entity in the
        /// sequence still adds a default-valued object, because the translator skips null input.
        /// </summary>
        public List<SQCWorksheetStagingSO> GetManySQCWorksheetStaging(List<long> id)
        {
            List<SQCWorksheetStagingSO> _objResult = new List<SQCWorksheetStagingSO>();
            try
            {
                foreach (SQCWorksheetStaging _objBE in (new SQCWorksheetStagingDataController()).GetMany(id))
                {
                    SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
                    TranslateSQCWorksheetStagingBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objResult.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _objResult;
        }

        /// <summary>
        /// This reads the same way as GetManySQCWorksheetStaging but takes no filter. Every entity
        /// GetAll yields becomes a fresh service object, so the result is only as large as that
        /// enumeration.
        /// </summary>
        public List<SQCWorksheetStagingSO> GetAllSQCWorksheetStaging()
        {
            List<SQCWorksheetStagingSO> _objResult = new List<SQCWorksheetStagingSO>();
            try
            {
                foreach (SQCWorksheetStaging _objBE in (new SQCWorksheetStagingDataController()).GetAll())
                {
                    SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
                    TranslateSQCWorksheetStagingBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objResult.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _objResult;
        }

        /// <summary>
        /// The object passed in is updated and returned, not copied. Only CreatedBy, CreatedOn and
        /// SQCWorksheetStagingID are written back from the stored entity, so any other value the
        /// controller sets is not reflected. The argument must be non-null, because the write-back
        /// reads and assigns its properties.
        /// </summary>
        public SQCWorksheetStagingSO InsertSQCWorksheetStaging(SQCWorksheetStagingSO sqcWorksheetStaging)
        {
            try
            {
                SQCWorksheetStaging _objBE = new SQCWorksheetStaging();
                TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(sqcWorksheetStaging, ref _objBE);
                // _objBE is reassigned to the entity InsertOne returns, so the generated id and
                // audit values come from that returned object and not from the one sent.
                _objBE = (new SQCWorksheetStagingDataController()).InsertOne(_objBE);
                sqcWorksheetStaging.CreatedBy = _objBE.CreatedBy;
                sqcWorksheetStaging.CreatedOn = _objBE.CreatedOn;
                sqcWorksheetStaging.SQCWorksheetStagingID = _objBE.SQCWorksheetStagingID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return sqcWorksheetStaging;
        }

        /// <summary>
        /// Unlike the single insert, this builds new service objects from the entities InsertMany
        /// returns. The caller's input objects keep their old ids and audit fields, and every value
        /// in the result comes from the controller.
        /// </summary>
        public List<SQCWorksheetStagingSO> InsertManySQCWorksheetStaging(List<SQCWorksheetStagingSO> sqcWorksheetStaging)
        {
            List<SQCWorksheetStagingSO> _objResult = new List<SQCWorksheetStagingSO>();
            try
            {
                // All inputs are translated before the controller is called, so entities are sent
                // as one batch. A null list throws at the foreach, before the controller is
                // reached.
                List<SQCWorksheetStaging> _objBE = new List<SQCWorksheetStaging>();
                foreach (SQCWorksheetStagingSO so in sqcWorksheetStaging)
                {
                    SQCWorksheetStaging item = new SQCWorksheetStaging();
                    TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(so, ref item);
                    _objBE.Add(item);
                }
                foreach (SQCWorksheetStaging __objBE in (new SQCWorksheetStagingDataController()).InsertMany(_objBE))
                {
                    SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
                    TranslateSQCWorksheetStagingBusinessEntityToServiceObject(__objBE, ref _objSO);
                    _objResult.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _objResult;
        }

        /// <summary>
        /// Every field of the service object, including the Created and LastUpdated audit fields,
        /// is copied into the entity given to UpdateOne. Nothing is returned or written back, so
        /// the caller's object is left as it was passed.
        /// </summary>
        public void UpdateSQCWorksheetStaging(SQCWorksheetStagingSO sqcWorksheetStaging)
        {
            try
            {
                SQCWorksheetStaging _objBE = new SQCWorksheetStaging();
                TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(sqcWorksheetStaging, ref _objBE);
                (new SQCWorksheetStagingDataController()).UpdateOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Each item is translated into its own entity, and the whole list goes to UpdateMany in
        /// one call. An empty input list reaches UpdateMany as an empty list.
        /// </summary>
        public void UpdateManySQCWorksheetStaging(List<SQCWorksheetStagingSO> sqcWorksheetStaging)
        {
            try
            {
                List<SQCWorksheetStaging> _objBE = new List<SQCWorksheetStaging>();
                foreach (SQCWorksheetStagingSO so in sqcWorksheetStaging)
                {
                    SQCWorksheetStaging item = new SQCWorksheetStaging();
                    TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(so, ref item);
                    _objBE.Add(item);
                }
                (new SQCWorksheetStagingDataController()).UpdateMany(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated into an entity before DeleteOne is called, not
        /// just its id.
        /// </summary>
        public void DeleteSQCWorksheetStaging(SQCWorksheetStagingSO sqcWorksheetStaging)
        {
            try
            {
                SQCWorksheetStaging _objBE = new SQCWorksheetStaging();
                TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(sqcWorksheetStaging, ref _objBE);
                (new SQCWorksheetStagingDataController()).DeleteOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This builds the same batch as UpdateManySQCWorksheetStaging, but passes it to
        /// DeleteMany. The inputs are not changed.
        /// </summary>
        public void DeleteManySQCWorksheetStaging(List<SQCWorksheetStagingSO> sqcWorksheetStaging)
        {
            try
            {
                List<SQCWorksheetStaging> _objBE = new List<SQCWorksheetStaging>();
                foreach (SQCWorksheetStagingSO so in sqcWorksheetStaging)
                {
                    SQCWorksheetStaging item = new SQCWorksheetStaging();
                    TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(so, ref item);
                    _objBE.Add(item);
                }
                (new SQCWorksheetStagingDataController()).DeleteMany(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// The parameter goes to the controller's Search unchanged. Here the result list and the
        /// return both sit inside the try, which does not change the outcome: each matching entity
        /// becomes a new service object, and failures are logged and rethrown.
        /// </summary>
        public List<SQCWorksheetStagingSO> SQCWorksheetStagingSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCWorksheetStagingSO> _objResult = new List<SQCWorksheetStagingSO>();
                foreach (SQCWorksheetStaging _objBE in (new SQCWorksheetStagingDataController()).Search(parameter))
                {
                    SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
                    TranslateSQCWorksheetStagingBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objResult.Add(_objSO);
                }
                return _objResult;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// This follows the shape of InsertManySQCWorksheetStaging. The inputs are translated to
        /// entities and sent in one call to the controller method of the same name. Each entity it
        /// returns is turned into a new service object, and the input objects are not modified
        /// here.
        /// </summary>
        public List<SQCWorksheetStagingSO> ProcessManySQCWorksheetStagingXML(List<SQCWorksheetStagingSO> items)
        {
            List<SQCWorksheetStagingSO> _objResult = new List<SQCWorksheetStagingSO>();
            try
            {
                List<SQCWorksheetStaging> _objBE = new List<SQCWorksheetStaging>();
                foreach (SQCWorksheetStagingSO so in items)
                {
                    SQCWorksheetStaging item = new SQCWorksheetStaging();
                    TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(so, ref item);
                    _objBE.Add(item);
                }
                foreach (SQCWorksheetStaging __objBE in (new SQCWorksheetStagingDataController()).ProcessManySQCWorksheetStagingXML(_objBE))
                {
                    SQCWorksheetStagingSO _objSO = new SQCWorksheetStagingSO();
                    TranslateSQCWorksheetStagingBusinessEntityToServiceObject(__objBE, ref _objSO);
                    _objResult.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetStagingService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _objResult;
        }

        /// <summary>
        /// This fills the object the caller supplied and never assigns _objSO itself, so the ref
        /// has no effect on which object is used. If either argument is null, nothing is copied and
        /// no exception is raised, and the target keeps its existing values.
        /// </summary>
        private void TranslateSQCWorksheetStagingBusinessEntityToServiceObject(SQCWorksheetStaging _objBE, ref SQCWorksheetStagingSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCWorksheetStagingID = _objBE.SQCWorksheetStagingID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.ChartConfigurationID = _objBE.ChartConfigurationID;
                _objSO.ResponseMessage = _objBE.ResponseMessage;
                _objSO.IsProcessed = _objBE.IsProcessed;
                _objSO.ProcessedOn = _objBE.ProcessedOn;
                _objSO.ProcessedBy = _objBE.ProcessedBy;
                _objSO.ExtraSetting = _objBE.ExtraSetting;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// This mirrors the method above field for field. A field added to either type must be
        /// added to both translators, or it is dropped when values pass through this service.
        /// </summary>
        private void TranslateSQCWorksheetStagingServiceObjectToBusinessEntity(SQCWorksheetStagingSO _objSO, ref SQCWorksheetStaging _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCWorksheetStagingID = _objSO.SQCWorksheetStagingID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.ChartConfigurationID = _objSO.ChartConfigurationID;
                _objBE.ResponseMessage = _objSO.ResponseMessage;
                _objBE.IsProcessed = _objSO.IsProcessed;
                _objBE.ProcessedOn = _objSO.ProcessedOn;
                _objBE.ProcessedBy = _objSO.ProcessedBy;
                _objBE.ExtraSetting = _objSO.ExtraSetting;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
