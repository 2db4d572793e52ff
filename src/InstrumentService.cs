/*
 * Maps instrument records between the data-layer Instrument entity and the InstrumentSO service
 * object, and routes reads, inserts, updates, deletes and searches through
 * InstrumentDataController. Each public method follows one pattern: translate inputs field by
 * field with TranslateInstrumentSOToBE, call the controller, and translate any results back with
 * TranslateInstrumentBEToSO. On any exception it logs through BVLogger and rethrows.
 * SaveInstrumentWithDetailInfo builds on these methods. It saves an instrument configuration, then
 * the instrument, then its work-order schedule details, then its link rows, so that each later
 * step can use the IDs produced by the earlier ones.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class InstrumentService
    {
        /// <summary>
        /// Returns a translated copy of the record the controller finds for the ID. It never
        /// returns null, because the service object is created before the lookup.
        /// </summary>
        public InstrumentSO GetInstrumentByID(Int32 id)
        {
            InstrumentSO instrumentSO = new InstrumentSO();
            try
            {
                Instrument instrument = new InstrumentDataController().GetOne(id);
                // When GetOne yields null the translator returns early, so the caller gets an
                // InstrumentSO with all default values rather than null. Check InstrumentID before
                // treating the result as found.
                TranslateInstrumentBEToSO(instrument, ref instrumentSO);

            }
            catch (Exception ex)
            {
                // Logs with a fixed context message and rethrows with a bare throw, which keeps
                // the original exception type and stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrumentSO;
        }
        /// <summary>
        /// Fetches the listed IDs in one controller call. The result follows the controller's order
        /// and count, not the order of the input list.
        /// </summary>
        public List<InstrumentSO> GetManyInstrument(List<int> id)
        {
            List<InstrumentSO> instrumentSOs = new List<InstrumentSO>();
            try
            {
                List<Instrument> instruments = new InstrumentDataController().GetMany(id);
                foreach (Instrument instrument in instruments)
                {
                    // A null row from the controller still adds an all-default object here,
                    // because the translator skips it but the Add below still runs.
                    InstrumentSO instrumentSO = new InstrumentSO();
                    TranslateInstrumentBEToSO(instrument, ref instrumentSO);
                    instrumentSOs.Add(instrumentSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrumentSOs;
        }
        /// <summary>
        /// Works like GetManyInstrument but hands the IDs to the controller's string overload of
        /// GetMany. How that string is split or checked is decided there, not here.
        /// </summary>
        public List<InstrumentSO> GetManyInstrumentByIDs(string ids)
        {
            List<InstrumentSO> instrumentSOs = new List<InstrumentSO>();
            try
            {
                List<Instrument> instruments = new InstrumentDataController().GetMany(ids);
                foreach (Instrument instrument in instruments)
                {
                    InstrumentSO instrumentSO = new InstrumentSO();
                    TranslateInstrumentBEToSO(instrument, ref instrumentSO);
                    instrumentSOs.Add(instrumentSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrumentSOs;
        }
        /// <summary>
        /// Translates every row the controller's GetAll returns, active or not; nothing is filtered
        /// at this layer.
        /// </summary>
        public List<InstrumentSO> GetAllInstrument()
        {
            List<InstrumentSO> instrumentSOs = new List<InstrumentSO>();
            try
            {
                List<Instrument> instruments = new InstrumentDataController().GetAll();
                foreach (Instrument instrument in instruments)
                {
                    InstrumentSO instrumentSO = new InstrumentSO();
                    TranslateInstrumentBEToSO(instrument, ref instrumentSO);
                    instrumentSOs.Add(instrumentSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrumentSOs;
        }
        /// <summary>
        /// Inserts the instrument and returns the same object it was given, updated in place with
        /// values taken from the inserted entity.
        /// </summary>
        public InstrumentSO InsertInstrument(InstrumentSO instrument)
        {
            try
            {
                Instrument instrumentBE = new Instrument();
                TranslateInstrumentSOToBE(ref instrumentBE, instrument);
                Instrument instrumentInserted = new InstrumentDataController().InsertOne(instrumentBE);
                // Only CreatedBy, CreatedOn and InstrumentID are copied back from the controller's
                // result. Every other field of the returned object keeps what the caller sent.
                instrument.CreatedBy = instrumentInserted.CreatedBy;
                instrument.CreatedOn = instrumentInserted.CreatedOn;
                instrument.InstrumentID = instrumentInserted.InstrumentID;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrument;
        }
        /// <summary>
        /// Unlike InsertInstrument, this leaves the input objects untouched. The returned list
        /// holds new objects translated from what InsertMany returns, so callers must read assigned
        /// IDs from the result, not from their own list.
        /// </summary>
        public List<InstrumentSO> InsertManyInstrument(List<InstrumentSO> instruments)
        {
            List<InstrumentSO> instrumentSOs = new List<InstrumentSO>();
            try
            {
                List<Instrument> instrumentBEs = new List<Instrument>();
                foreach (InstrumentSO instrument in instruments)
                {
                    Instrument instrumentBE = new Instrument();
                    TranslateInstrumentSOToBE(ref instrumentBE, instrument);
                    instrumentBEs.Add(instrumentBE);
                }

                // All rows go to the controller in a single InsertMany call. An empty input list
                // still makes that call, with an empty list.
                List<Instrument> insertedInstruments = new InstrumentDataController().InsertMany(instrumentBEs);
                foreach (Instrument instrument in insertedInstruments)
                {
                    InstrumentSO instrumentSO = new InstrumentSO();
                    TranslateInstrumentBEToSO(instrument, ref instrumentSO);
                    instrumentSOs.Add(instrumentSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return instrumentSOs;
        }
        /// <summary>
        /// Translates every field, including InstrumentID, RCount and the audit fields, into a
        /// fresh entity and passes it to UpdateOne. Nothing is returned, so a caller that needs
        /// refreshed values must read the record again.
        /// </summary>
        public void UpdateInstrument(InstrumentSO instrument)
        {
            try
            {
                Instrument instrumentBE = new Instrument();
                TranslateInstrumentSOToBE(ref instrumentBE, instrument);
                new InstrumentDataController().UpdateOne(instrumentBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the whole entity list before the single UpdateMany call, so an exception while
        /// translating any element means no update is sent. A null list throws on the foreach and
        /// goes through the same log-and-rethrow path.
        /// </summary>
        public void UpdateManyInstrument(List<InstrumentSO> instruments)
        {
            try
            {
                List<Instrument> instrumentBEs = new List<Instrument>();
                foreach (InstrumentSO instrumentSO in instruments)
                {
                    Instrument instrumentBE = new Instrument();
                    TranslateInstrumentSOToBE(ref instrumentBE, instrumentSO);
                    instrumentBEs.Add(instrumentBE);
                }
                new InstrumentDataController().UpdateMany(instrumentBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// DeleteOne receives a fully translated entity, not just the ID, so whatever fields it
        /// reads come from the caller's object as sent. DeleteManyInstrument below follows the same
        /// translate-all-then-one-call pattern.
        /// </summary>
        public void DeleteInstrument(InstrumentSO instrument)
        {
            try
            {
                Instrument instrumentBE = new Instrument();
                TranslateInstrumentSOToBE(ref instrumentBE, instrument);
                new InstrumentDataController().DeleteOne(instrumentBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public void DeleteManyInstrument(List<InstrumentSO> instruments)
        {
            try
            {
                List<Instrument> instrumentBEs = new List<Instrument>();
                foreach (InstrumentSO instrumentSO in instruments)
                {
                    Instrument instrumentBE = new Instrument();
                    TranslateInstrumentSOToBE(ref instrumentBE, instrumentSO);
                    instrumentBEs.Add(instrumentBE);
                }
                new InstrumentDataController().DeleteMany(instrumentBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter through unchanged. The return sits inside the try, so the
        /// list comes back only when the controller call succeeded.
        /// </summary>
        public List<InstrumentSO> InstrumentSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InstrumentSO> instruments = new List<InstrumentSO>();
                List<Instrument> instrumentBEs= new InstrumentDataController().Search(parameter);
                foreach (Instrument instrumentBE in instrumentBEs)
                {
                    InstrumentSO instrumentSO = new InstrumentSO();
                    TranslateInstrumentBEToSO(instrumentBE, ref instrumentSO);
                    instruments.Add(instrumentSO);
                }
                return instruments;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Saves an instrument together with its configuration, schedule details and link rows, and
        /// returns the instrument object carrying its final ID. Each part is saved only when its
        /// argument is non-null. There is no try/catch here: InsertInstrument and UpdateInstrument
        /// log their own errors, and any exception propagates out. Steps that already ran are not
        /// undone by this method.
        /// </summary>
        public InstrumentSO SaveInstrumentWithDetailInfo(InstrumentSO instrumentSO, InstrumentConfigurationSO instrumentConfigurationSO, List<LinkTableSO> linkTableSOs, List<WorkOrderScheduleDetailSO> workOrderScheduleDetailSOs)
        {
            // The configuration is saved first, so that a newly inserted configuration's ID is
            // available to stamp onto the instrument below.
            if (instrumentConfigurationSO != null)
            {
                // An ID of zero or less marks a configuration that is not yet stored. The insert's
                // return value replaces the local reference, so the ID used at the stamping step
                // comes from whatever that call returns.
                if (instrumentConfigurationSO.InstrumentConfigurationID <= 0)
                {
                    instrumentConfigurationSO = new InstrumentConfigurationService().InsertInstrumentConfiguration(instrumentConfigurationSO);
                }
                else
                {
                    new InstrumentConfigurationService().UpdateInstrumentConfiguration(instrumentConfigurationSO);
                }
            }

            if (instrumentSO != null)
            {
                // Whenever a configuration was passed, this overwrites the configuration ID the
                // instrument carried. For example, a new configuration inserted with ID 15 makes
                // the instrument's InstrumentConfigurationID 15 before the instrument is saved.
                if (instrumentConfigurationSO != null)
                {
                    instrumentSO.InstrumentConfigurationID = instrumentConfigurationSO.InstrumentConfigurationID;
                }
                
                // Uses the same new-versus-existing rule as the configuration: an ID of zero or
                // less inserts, otherwise it updates. After an insert, instrumentSO holds the
                // object InsertInstrument returned, which carries the new InstrumentID that the
                // detail rows below use.
                if (instrumentSO.InstrumentID <= 0)
                {
                    instrumentSO = this.InsertInstrument(instrumentSO);
                }
                else
                {
                    this.UpdateInstrument(instrumentSO);
                }
            }

            // Detail rows are split by their ActionRequired text into three batches, so each kind
            // goes to the schedule-detail service in one call.
            if (workOrderScheduleDetailSOs != null && workOrderScheduleDetailSOs.Count > 0)
            {
                List<WorkOrderScheduleDetailSO> deleteWorkOrderScheduleDetailSO = new List<WorkOrderScheduleDetailSO>();
                List<WorkOrderScheduleDetailSO> updateWorkOrderScheduleDetailSO = new List<WorkOrderScheduleDetailSO>();
                List<WorkOrderScheduleDetailSO> insertWorkOrderScheduleDetailSO = new List<WorkOrderScheduleDetailSO>();
                foreach(WorkOrderScheduleDetailSO workOrderScheduleDetailSO in workOrderScheduleDetailSOs)
                {
                    // The comparisons are exact and case-sensitive. Values such as "delete" or
                    // null fall through every branch, and that row is skipped without any error.
                    if (workOrderScheduleDetailSO.ActionRequired == "Delete")
                    {
                        deleteWorkOrderScheduleDetailSO.Add(workOrderScheduleDetailSO);
                    }
                    else if (workOrderScheduleDetailSO.ActionRequired == "Update")
                    {
                        // Update and insert rows are re-pointed at this instrument. The ID is
                        // stored as text, so an instrument saved as 42 gives RecordID "42". Rows
                        // to delete keep the RecordID they arrived with.
                        workOrderScheduleDetailSO.RecordID = instrumentSO.InstrumentID.ToString();
                        updateWorkOrderScheduleDetailSO.Add(workOrderScheduleDetailSO);
                    }
                    else if (workOrderScheduleDetailSO.ActionRequired == "Insert")
                    {
                        workOrderScheduleDetailSO.RecordID = instrumentSO.InstrumentID.ToString();
                        insertWorkOrderScheduleDetailSO.Add(workOrderScheduleDetailSO);
                    }
                }

                // Batches run in the fixed order delete, update, insert, and an empty batch makes
                // no call.
                if (deleteWorkOrderScheduleDetailSO.Count > 0)
                {
                    new WorkOrderScheduleDetailService().DeleteManyWorkOrderScheduleDetail(deleteWorkOrderScheduleDetailSO);
                }
                if (updateWorkOrderScheduleDetailSO.Count > 0)
                {
                    new WorkOrderScheduleDetailService().UpdateManyWorkOrderScheduleDetail(updateWorkOrderScheduleDetailSO);
                }
                if (insertWorkOrderScheduleDetailSO.Count > 0)
                {
                    new WorkOrderScheduleDetailService().InsertManyWorkOrderScheduleDetail(insertWorkOrderScheduleDetailSO);
                }
            }

            // Link rows follow the same split-by-action pattern and ordering as the schedule
            // details, but are handled by LinkTableService.
            if (linkTableSOs != null && linkTableSOs.Count > 0)
            {
                List<LinkTableSO> deleteLinkTableSO = new List<LinkTableSO>();
                List<LinkTableSO> updateLinkTableSO = new List<LinkTableSO>();
                List<LinkTableSO> insertLinkTableSO = new List<LinkTableSO>();
                foreach (LinkTableSO linkTableSO in linkTableSOs)
                {
                    if (linkTableSO.ActionRequired == "Delete")
                    {
                        deleteLinkTableSO.Add(linkTableSO);
                    }
                    else if (linkTableSO.ActionRequired == "Update")
                    {
                        // Here the instrument ID goes into SourceID rather than RecordID, again as
                        // text.
                        linkTableSO.SourceID = instrumentSO.InstrumentID.ToString();
                        updateLinkTableSO.Add(linkTableSO);
                    }
                    else if (linkTableSO.ActionRequired == "Insert")
                    {
                        linkTableSO.SourceID = instrumentSO.InstrumentID.ToString();
                        insertLinkTableSO.Add(linkTableSO);
                    }
                }

                if (deleteLinkTableSO.Count > 0)
                {
                    new LinkTableService().DeleteManyLinkTable(deleteLinkTableSO);
                }
                if (updateLinkTableSO.Count > 0)
                {
                    new LinkTableService().UpdateManyLinkTable(updateLinkTableSO);
                }
                if (insertLinkTableSO.Count > 0)
                {
                    new LinkTableService().InsertManyLinkTable(insertLinkTableSO);
                }
            }

            // Returns the possibly replaced instrument reference. With a null instrumentSO
            // argument this is null.
            return instrumentSO;
        }

        #region Private Methods
        /// <summary>
        /// Copies each mapped field from entity to service object. A new field on either type must
        /// be added here and in TranslateInstrumentSOToBE, or it will not travel in that direction.
        /// </summary>
        private void TranslateInstrumentBEToSO(Instrument instrument, ref InstrumentSO instrumentSO)
        {
            // A null entity leaves the target untouched instead of throwing, which is why lookups
            // that find nothing yield default-valued objects.
            if (instrument == null)
            {
                return;
            }
            instrumentSO.RCount = instrument.RCount;
            instrumentSO.InstrumentID= instrument.InstrumentID;
            instrumentSO.InstrumentTypeID= instrument.InstrumentTypeID;
            instrumentSO.InstrumentConfigurationID = instrument.InstrumentConfigurationID;
            instrumentSO.InstrumentName= instrument.InstrumentName;
            instrumentSO.Active= instrument.Active;
            instrumentSO.Flags= instrument.Flags;
            instrumentSO.PhysicalLocation = instrument.PhysicalLocation;
            instrumentSO.PortName= instrument.PortName;
            instrumentSO.FilePath = instrument.FilePath;
            instrumentSO.ArchivePath = instrument.ArchivePath;
            instrumentSO.SerialNO = instrument.SerialNO;
            instrumentSO.CalibrationExpireDate= instrument.CalibrationExpireDate;
            instrumentSO.CalibrationInterval= instrument.CalibrationInterval;
            instrumentSO.CalibrationLastUpdatedDate = instrument.CalibrationLastUpdatedDate;
            instrumentSO.LocationID = instrument.LocationID;
            instrumentSO.LastUpdatedBy = instrument.LastUpdatedBy;
            instrumentSO.LastUpdatedOn = instrument.LastUpdatedOn;
            instrumentSO.CreatedBy= instrument.CreatedBy;
            instrumentSO.CreatedOn= instrument.CreatedOn;
            instrumentSO.InstrumentDescription= instrument.InstrumentDescription;
            instrumentSO.IsTMAssignable= instrument.IsTMAssignable;
            instrumentSO.IsDecommissioned= instrument.IsDecommissioned;
            instrumentSO.IsOutOfService = instrument.IsOutOfService;
            instrumentSO.OutOfServiceDate = instrument.OutOfServiceDate;
            instrumentSO.OutOfServiceBy = instrument.OutOfServiceBy;
            instrumentSO.DecommissionedDate= instrument.DecommissionedDate;
            instrumentSO.DecommissionedBy = instrument.DecommissionedBy;
            instrumentSO.IsScheduleEnabled = instrument.IsScheduleEnabled;
            instrumentSO.PurchaseDate= instrument.PurchaseDate;
            instrumentSO.ServiceStartDate = instrument.ServiceStartDate;
            instrumentSO.IsServiceContract = instrument.IsServiceContract;
            instrumentSO.InstrumentTag = instrument.InstrumentTag;
            instrumentSO.LabSectionID = instrument.LabSectionID;
        }

        /// <summary>
        /// Reverses TranslateInstrumentBEToSO over the same field set. Unlike that method it has no
        /// null check, so a null source object throws NullReferenceException, which the calling
        /// method logs and rethrows.
        /// </summary>
        private void TranslateInstrumentSOToBE(ref Instrument instrumentBE, InstrumentSO instrumentSO)
        {
            instrumentBE.RCount = instrumentSO.RCount;
            instrumentBE.InstrumentID = instrumentSO.InstrumentID;
            instrumentBE.InstrumentTypeID = instrumentSO.InstrumentTypeID;
            instrumentBE.InstrumentConfigurationID = instrumentSO.InstrumentConfigurationID;
            instrumentBE.InstrumentName = instrumentSO.InstrumentName;
            instrumentBE.Active = instrumentSO.Active;
            instrumentBE.Flags = instrumentSO.Flags;
            instrumentBE.PhysicalLocation = instrumentSO.PhysicalLocation;
            instrumentBE.PortName = instrumentSO.PortName;
            instrumentBE.FilePath = instrumentSO.FilePath;
            instrumentBE.ArchivePath = instrumentSO.ArchivePath;
            instrumentBE.SerialNO = instrumentSO.SerialNO;
            instrumentBE.CalibrationExpireDate = instrumentSO.CalibrationExpireDate;
            instrumentBE.CalibrationInterval = instrumentSO.CalibrationInterval;
            instrumentBE.CalibrationLastUpdatedDate = instrumentSO.CalibrationLastUpdatedDate;
            instrumentBE.LocationID = instrumentSO.LocationID;
            instrumentBE.LastUpdatedBy = instrumentSO.LastUpdatedBy;
            instrumentBE.LastUpdatedOn = instrumentSO.LastUpdatedOn;
            instrumentBE.CreatedBy = instrumentSO.CreatedBy;
            instrumentBE.CreatedOn = instrumentSO.CreatedOn;
            instrumentBE.InstrumentDescription = instrumentSO.InstrumentDescription;
            instrumentBE.IsTMAssignable = instrumentSO.IsTMAssignable;
            instrumentBE.IsDecommissioned = instrumentSO.IsDecommissioned;
            instrumentBE.IsOutOfService = instrumentSO.IsOutOfService;
            instrumentBE.OutOfServiceDate = instrumentSO.OutOfServiceDate;
            instrumentBE.OutOfServiceBy = instrumentSO.OutOfServiceBy;
            instrumentBE.DecommissionedDate = instrumentSO.DecommissionedDate;
            instrumentBE.DecommissionedBy = instrumentSO.DecommissionedBy;
            instrumentBE.IsScheduleEnabled = instrumentSO.IsScheduleEnabled;
            instrumentBE.PurchaseDate = instrumentSO.PurchaseDate;
            instrumentBE.ServiceStartDate = instrumentSO.ServiceStartDate;
            instrumentBE.IsServiceContract = instrumentSO.IsServiceContract;
            instrumentBE.InstrumentTag = instrumentSO.InstrumentTag;
            instrumentBE.LabSectionID = instrumentSO.LabSectionID;
        }
        #endregion
    }
}
