/*
 * Provides list, lookup, insert, update, delete and search operations for file parser records and
 * their log records, converting between data-layer entities (FileParser, FileParserLog) and the
 * service objects returned to callers (FileParserSO, FileParserLogSO). Each public method creates
 * a new data controller for the call, hands the storage work to it, and uses the static translate
 * helpers at the bottom to copy fields in either direction. The class keeps no fields, so calls
 * share no state and need no set order. Every exception is passed to BVLogger and then rethrown
 * with `throw;`, which keeps the original stack trace. FileParserSearch can also fill each
 * result's InstrumentID from the instrument workflow records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Oblavan = BraveNor.LIMS.DAL.BusinessEntities;
using bvCommon = BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no constructor logic or fields, so an instance can be created per call or kept and
    /// reused with the same behaviour.
    /// </summary>
    public class FileParserService
    {
        #region FileParser

        /// <summary>
        /// Loads every FileParser through the data controller and returns a new list with one
        /// translated FileParserSO per entity, in the order the controller returned them.
        /// </summary>
        public List<FileParserSO> GetAllFileParser()
        {
            try
            {
                List<FileParserSO> liFileParserSO = new List<FileParserSO>();
                List<FileParser> liFileParser = new FileParserDataController().GetAll();
                foreach (FileParser fileParser in liFileParser)
                {
                    // A foreach iteration variable cannot be passed by ref, so it is copied into a
                    // local first; the local refers to the same entity object.
                    FileParser fileParserBO = fileParser;
                    FileParserSO fileParserSO = new FileParserSO();
                    TranslateFileParserBOToSO(ref fileParserBO, ref fileParserSO);
                    liFileParserSO.Add(fileParserSO);
                }
                return liFileParserSO;
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow, so the caller still receives the original
                // exception after the message is recorded.
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// When the controller returns null for the ID, no translation runs and a new FileParserSO
        /// with only its default property values is returned rather than null, so callers cannot
        /// test for null to detect a missing record.
        /// </summary>
        public FileParserSO GetFileParserByID(int fileParserID)
        {
            try
            {
                FileParserSO fileParserSO = new FileParserSO();
                FileParser fileParserBO = new FileParserDataController().GetOne(fileParserID);
                if (fileParserBO != null)
                {
                    TranslateFileParserBOToSO(ref fileParserBO, ref fileParserSO);
                }
                return fileParserSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The same FileParserSO instance passed in is updated and returned, not a copy. A null
        /// argument skips the store entirely and null is returned.
        /// </summary>
        public FileParserSO InsertFileParser(FileParserSO fileParserSO)
        {
            try
            {
                FileParser fileParserBO = new FileParser();
                // The BO created above is only filled and used inside this branch; with a null SO
                // it is discarded.
                if (fileParserSO != null)
                {
                    TranslateFileParserSOToBO(ref fileParserSO, ref fileParserBO);
                    // The variable is replaced by the entity InsertOne returns, so the values
                    // copied back below come from that returned object rather than the one built
                    // from the SO.
                    fileParserBO = new FileParserDataController().InsertOne(fileParserBO);

                    // Only the ID and the two creation audit fields are copied back from the
                    // inserted entity. Any other value the store might set, such as LastUpdatedOn,
                    // stays as the caller sent it.
                    fileParserSO.FileParserID = fileParserBO.FileParserID;
                    fileParserSO.CreatedOn = fileParserBO.CreatedOn;
                    fileParserSO.CreatedBy = fileParserBO.CreatedBy;
                }
                return fileParserSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends every mapped field from the SO to UpdateOne, including the ID and the audit fields
        /// exactly as the caller supplied them; nothing is read from the store first. A null
        /// argument does nothing and raises no error.
        /// </summary>
        public void UpdateFileParser(FileParserSO fileParserSO)
        {
            try
            {
                FileParser fileParserBO = new FileParser();
                // The null check makes a null argument a silent no-op rather than an exception.
                if (fileParserSO != null)
                {
                    TranslateFileParserSOToBO(ref fileParserSO, ref fileParserBO);
                    new FileParserDataController().UpdateOne(fileParserBO);
                }
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the SO and hands it to DeleteOne; a null argument deletes
        /// nothing and returns normally.
        /// </summary>
        public void DeleteFileParser(FileParserSO fileParserSO)
        {
            try
            {
                FileParser fileParserBO = new FileParser();
                if (fileParserSO != null)
                {
                    TranslateFileParserSOToBO(ref fileParserSO, ref fileParserBO);
                    new FileParserDataController().DeleteOne(fileParserBO);
                }
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the single-item methods there is no null check on the list: a null list makes the
        /// foreach throw a NullReferenceException, which is logged and rethrown. An empty list is
        /// still passed on to DeleteMany.
        /// </summary>
        public void DeleteManyFileParser(List<FileParserSO> fileParserSO)
        {
            try
            {
                List<FileParser> liFileParser = new List<FileParser>();
                // A null element in the list would fail inside the translate helper when its
                // properties are read, aborting the whole batch before DeleteMany is called.
                foreach (FileParserSO fileParser in fileParserSO)
                {
                    FileParserSO fileParserSOD = fileParser;
                    FileParser fileParserBO = new FileParser();
                    TranslateFileParserSOToBO(ref fileParserSOD, ref fileParserBO);
                    liFileParser.Add(fileParserBO);
                }
                // All entities are handed to the controller in one call, after every item has been
                // translated.
                new FileParserDataController().DeleteMany(liFileParser);
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller search and translates each hit; then, when extendedObjects names
        /// "Instrument", adds the linked InstrumentID to each result. The parameter is matched with
        /// a case-sensitive ordinal string comparison, so "instrument" is ignored, and any other
        /// names in the list have no effect.
        /// </summary>
        public List<FileParserSO> FileParserSearch(WCFSearchParameter parameter, List<String> extendedObjects)
        {
            try
            {
                List<FileParserSO> liFileParserSO = new List<FileParserSO>();
                List<FileParser> liFileParser = new FileParserDataController().Search(parameter);
                foreach (FileParser fileParser in liFileParser)
                {
                    FileParser fileParserBO = fileParser;
                    FileParserSO fileParserSO = new FileParserSO();
                    TranslateFileParserBOToSO(ref fileParserBO, ref fileParserSO);
                    liFileParserSO.Add(fileParserSO);
                }

                // A null extendedObjects list, or a search with no hits, returns the translated
                // results without touching instrument workflows.
                if (extendedObjects != null)
                {
                    if (liFileParserSO.Count > 0)
                    {
                        // Instrument links are looked up within each result's own LocationID. A
                        // result with no matching workflow keeps the InstrumentID it already had.
                        foreach (string exObject in extendedObjects)
                        {
                            // If "Instrument" appears more than once in extendedObjects, the
                            // workflows are loaded and applied again for each occurrence, giving
                            // the same result each time.
                            if (exObject == "Instrument")
                            {
                                // The instrument workflows are read in full and then filtered in
                                // memory, one pass per parser.
                                var instrumentWorkflows = new InstrumentWorkflowDataController().GetAll();

                                foreach (FileParserSO fileParser in liFileParserSO)
                                {
                                    // FirstOrDefault takes the first workflow matching both keys.
                                    // Example: a parser with FileParserID 5 and LocationID 2,
                                    // checked against workflows (location 2, parser 5, instrument
                                    // 9) and (location 3, parser 5, instrument 4), gets
                                    // InstrumentID 9.
                                    var instrumentWorkflow = instrumentWorkflows.FirstOrDefault(obj => obj.LocationID == fileParser.LocationID && obj.FileParserID == fileParser.FileParserID);
                                    if (instrumentWorkflow != null)
                                    {
                                        // TranslateFileParserBOToSO never sets InstrumentID, so
                                        // without a match it keeps whatever value a new
                                        // FileParserSO starts with.
                                        fileParser.InstrumentID = instrumentWorkflow.InstrumentID;
                                    }
                                }
                            }

                        }
                    }
                }

                return liFileParserSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region FileParserLog

        /// <summary>
        /// Mirrors FileParserSearch for log records but has no extended-object step; results come
        /// back in the controller's order.
        /// </summary>
        public List<FileParserLogSO> FileParserLogSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<FileParserLogSO> liFileParserLogSO = new List<FileParserLogSO>();
                List<FileParserLog> liFileParserLog = new FileParserLogDataController().Search(parameter);
                foreach (FileParserLog fileParserLog in liFileParserLog)
                {
                    FileParserLog fileParserLogBO = fileParserLog;
                    FileParserLogSO fileParserLogSO = new FileParserLogSO();
                    TranslateFileParserLogBOToSO(ref fileParserLogBO, ref fileParserLogSO);
                    liFileParserLogSO.Add(fileParserLogSO);
                }
                return liFileParserLogSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Loads every FileParserLog and translates each one into a new FileParserLogSO.
        /// </summary>
        public List<FileParserLogSO> GetAllFileParserLog()
        {
            try
            {
                List<FileParserLogSO> liFileParserLogSO = new List<FileParserLogSO>();
                List<FileParserLog> liFileParserLog = new FileParserLogDataController().GetAll();
                foreach (FileParserLog fileParserLog in liFileParserLog)
                {
                    FileParserLog fileParserLogBO = fileParserLog;
                    FileParserLogSO fileParserLogSO = new FileParserLogSO();
                    TranslateFileParserLogBOToSO(ref fileParserLogBO, ref fileParserLogSO);
                    liFileParserLogSO.Add(fileParserLogSO);
                }
                return liFileParserLogSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As with GetFileParserByID, a missing record yields a new FileParserLogSO with only its
        /// default values, not null.
        /// </summary>
        public FileParserLogSO GetFileParserLogByID(int fileParserLogID)
        {
            try
            {
                FileParserLogSO fileParserLogSO = new FileParserLogSO();
                FileParserLog fileParserLogBO = new FileParserLogDataController().GetOne(fileParserLogID);
                if (fileParserLogBO != null)
                {
                    TranslateFileParserLogBOToSO(ref fileParserLogBO, ref fileParserLogSO);
                }
                return fileParserLogSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the same SO instance it was given, updated with the stored entity's ID and
        /// creation audit fields; a null argument returns null without calling the store.
        /// </summary>
        public FileParserLogSO InsertFileParserLog(FileParserLogSO fileParserLogSO)
        {
            try
            {
                FileParserLog fileParserLogBO = new FileParserLog();
                if (fileParserLogSO != null)
                {
                    TranslateFileParserLogSOToBO(ref fileParserLogSO, ref fileParserLogBO);
                    fileParserLogBO = new FileParserLogDataController().InsertOne(fileParserLogBO);

                    // The returned entity supplies these three values; every other field on the SO
                    // is left as the caller sent it.
                    fileParserLogSO.FileParserLogID = fileParserLogBO.FileParserLogID;
                    fileParserLogSO.CreatedOn = fileParserLogBO.CreatedOn;
                    fileParserLogSO.CreatedBy = fileParserLogBO.CreatedBy;
                }
                return fileParserLogSO;
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies all mapped log fields, including ID and audit fields as supplied, into a new
        /// entity and passes it to UpdateOne. A null argument is ignored.
        /// </summary>
        public void UpdateFileParserLog(FileParserLogSO fileParserLogSO)
        {
            try
            {
                FileParserLog fileParserLogBO = new FileParserLog();
                if (fileParserLogSO != null)
                {
                    TranslateFileParserLogSOToBO(ref fileParserLogSO, ref fileParserLogBO);
                    new FileParserLogDataController().UpdateOne(fileParserLogBO);
                }
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This overload shares its name with the parser delete; the compiler picks it because the
        /// argument is a FileParserLogSO, and it deletes through the log data controller. A null
        /// argument deletes nothing.
        /// </summary>
        public void DeleteFileParser(FileParserLogSO fileParserLogSO)
        {
            try
            {
                FileParserLog fileParserLogBO = new FileParserLog();
                if (fileParserLogSO != null)
                {
                    TranslateFileParserLogSOToBO(ref fileParserLogSO, ref fileParserLogBO);
                    new FileParserLogDataController().DeleteOne(fileParserLogBO);
                }
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Like DeleteManyFileParser, a null list throws inside the loop and is logged and
        /// rethrown, while an empty list is still passed to DeleteMany.
        /// </summary>
        public void DeleteManyFileParserLog(List<FileParserLogSO> fileParserLogSO)
        {
            try
            {
                List<FileParserLog> liFileParserLog = new List<FileParserLog>();
                foreach (FileParserLogSO fileParserLog in fileParserLogSO)
                {
                    FileParserLogSO fileParserLogSoD = fileParserLog;
                    FileParserLog fileParserLogBO = new FileParserLog();
                    TranslateFileParserLogSOToBO(ref fileParserLogSoD, ref fileParserLogBO);
                    liFileParserLog.Add(fileParserLogBO);
                }
                new FileParserLogDataController().DeleteMany(liFileParserLog);
            }
            catch (Exception ex)
            {
                bvCommon.BVLogger.LogException("Error in OblavanServiceLibrary FileParserLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Writes each listed property of the entity onto the existing SO instance; neither
        /// parameter is reassigned, so the caller keeps the same two objects. Neither argument is
        /// checked for null.
        /// </summary>
        static void TranslateFileParserBOToSO(ref FileParser fileParser, ref FileParserSO fileParserSO)
        {
            fileParserSO.Active = fileParser.Active;
            fileParserSO.CreatedBy = fileParser.CreatedBy;
            fileParserSO.CreatedOn = fileParser.CreatedOn;
            fileParserSO.LastUpdatedBy = fileParser.LastUpdatedBy;
            fileParserSO.LastUpdatedOn = fileParser.LastUpdatedOn;

            //SO Mapping
            fileParserSO.FileParserID = fileParser.FileParserID;
            // Only the properties listed here cross over; InstrumentID is not among them, which is
            // why the search fills it separately.
            fileParserSO.InstrumentImportTemplateID = fileParser.InstrumentImportTemplateID;
            fileParserSO.SourcePath = fileParser.SourcePath;
            fileParserSO.DestinationPath = fileParser.DestinationPath;
            fileParserSO.SourceFileType = fileParser.SourceFileType;
            fileParserSO.Flags = fileParser.Flags;
            fileParserSO.ArchivePath = fileParser.ArchivePath;
            fileParserSO.EmailAlertAddress = fileParser.EmailAlertAddress;

            fileParserSO.LocationID = fileParser.LocationID;
        }

        /// <summary>
        /// The exact reverse of TranslateFileParserBOToSO over the same property set, writing onto
        /// the existing entity passed in by the caller.
        /// </summary>
        static void TranslateFileParserSOToBO(ref FileParserSO fileParserSO, ref FileParser fileParser)
        {
            fileParser.Active = fileParserSO.Active;
            fileParser.CreatedBy = fileParserSO.CreatedBy;
            fileParser.CreatedOn = fileParserSO.CreatedOn;
            fileParser.LastUpdatedBy = fileParserSO.LastUpdatedBy;
            fileParser.LastUpdatedOn = fileParserSO.LastUpdatedOn;

            //BO Mapping
            fileParser.FileParserID = fileParserSO.FileParserID;
            fileParser.InstrumentImportTemplateID = fileParserSO.InstrumentImportTemplateID;
            fileParser.SourcePath = fileParserSO.SourcePath;
            fileParser.DestinationPath = fileParserSO.DestinationPath;
            fileParser.SourceFileType = fileParserSO.SourceFileType;
            fileParser.Flags = fileParserSO.Flags;
            fileParser.ArchivePath = fileParserSO.ArchivePath;
            fileParser.EmailAlertAddress = fileParserSO.EmailAlertAddress;

            fileParser.LocationID = fileParserSO.LocationID;
        }

        /// <summary>
        /// Copies the log entity's properties onto the existing FileParserLogSO in place; no
        /// argument is checked for null.
        /// </summary>
        static void TranslateFileParserLogBOToSO(ref FileParserLog fileParserLog, ref FileParserLogSO fileParserLogSO)
        {
            // The log mapping carries RCount in place of the Active flag used by the parser
            // mapping; the audit fields are copied the same way.
            fileParserLogSO.RCount = fileParserLog.RCount;
            fileParserLogSO.CreatedBy = fileParserLog.CreatedBy;
            fileParserLogSO.CreatedOn = fileParserLog.CreatedOn;
            fileParserLogSO.LastUpdatedBy = fileParserLog.LastUpdatedBy;
            fileParserLogSO.LastUpdatedOn = fileParserLog.LastUpdatedOn;

            //SO Mapping
            fileParserLogSO.FileParserLogID = fileParserLog.FileParserLogID;
            fileParserLogSO.FileParserID = fileParserLog.FileParserID;
            fileParserLogSO.StatusID = fileParserLog.StatusID;
            fileParserLogSO.FileParserType = fileParserLog.FileParserType;
            fileParserLogSO.ParsedFile = fileParserLog.ParsedFile;
            fileParserLogSO.ErrorDescription = fileParserLog.ErrorDescription;
            fileParserLogSO.LocationID = fileParserLog.LocationID;
            fileParserLogSO.Flags = fileParserLog.Flags;
        }

        /// <summary>
        /// The exact reverse of TranslateFileParserLogBOToSO over the same property set, so a log
        /// SO translated both ways keeps every value it started with.
        /// </summary>
        static void TranslateFileParserLogSOToBO(ref FileParserLogSO fileParserLogSO, ref FileParserLog fileParserLog)
        {
            fileParserLog.RCount = fileParserLogSO.RCount;
            fileParserLog.CreatedBy = fileParserLogSO.CreatedBy;
            fileParserLog.CreatedOn = fileParserLogSO.CreatedOn;
            fileParserLog.LastUpdatedBy = fileParserLogSO.LastUpdatedBy;
            fileParserLog.LastUpdatedOn = fileParserLogSO.LastUpdatedOn;

            //BO Mapping
            fileParserLog.FileParserLogID = fileParserLogSO.FileParserLogID;
            fileParserLog.FileParserID = fileParserLogSO.FileParserID;
            fileParserLog.StatusID = fileParserLogSO.StatusID;
            fileParserLog.FileParserType = fileParserLogSO.FileParserType;
            fileParserLog.ParsedFile = fileParserLogSO.ParsedFile;
            fileParserLog.ErrorDescription = fileParserLogSO.ErrorDescription;
            fileParserLog.LocationID = fileParserLogSO.LocationID;
            fileParserLog.Flags = fileParserLogSO.Flags;
        }
    }
}
