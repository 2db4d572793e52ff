/*
 * Sits between callers that work with TransactionLogSO objects and the
 * TransactionLogDataController store of TransactionLog rows. The CRUD and search methods translate
 * objects across with the two private Translate methods, call the data controller once, and
 * translate any result back. Every public method logs an exception through BVLogger and rethrows
 * it. The ingest methods build a new TransactionLog from raw stream arguments, most of them after
 * a credential check, insert it and return its ID. The instrument and document variants then find
 * a target folder in other stores, write the payload there, and update the same row with the
 * outcome.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Keeps no per-call state apart from the document type ids at the end, and each call creates
    /// its own data controllers, so nothing carries over from one call to the next.
    /// </summary>
    public class TransactionLogService
    {
        #region GetMethods

        /// <summary>
        /// Loads one row by ID and copies it into a new service object. If GetOne returns null, the
        /// translate step copies nothing and the caller gets an empty TransactionLogSO, not null.
        /// </summary>
        public TransactionLogSO GetTransactionLogByTransactionLogID(long id)
        {
            TransactionLogSO _objSO = new TransactionLogSO();
            try
            {
                var _objBE = new TransactionLogDataController().GetOne(id);
                TranslateTransactionLogBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Passes the whole ID list to the data controller in one call and translates each returned
        /// entity in the order the controller gives them. An empty result yields an empty list, not
        /// null.
        /// </summary>
        public List<TransactionLogSO> GetManyTransactionLog(List<long> id)
        {
            var _objSOList = new List<TransactionLogSO>();
            try
            {
                var _objBEList = new TransactionLogDataController().GetMany(id);

                foreach (var item in _objBEList)
                {
                    var _objSO = new TransactionLogSO();
                    TranslateTransactionLogBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// Uses the same translate loop as GetManyTransactionLog, over every row that GetAll
        /// returns.
        /// </summary>
        public List<TransactionLogSO> GetAllTransactionLog()
        {
            var _objSOList = new List<TransactionLogSO>();
            try
            {
                var _objBEList = new TransactionLogDataController().GetAll();

                foreach (var item in _objBEList)
                {
                    var _objSO = new TransactionLogSO();
                    TranslateTransactionLogBusinessEntityToServiceObject(item, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        #endregion GetMethods

        #region InsertMethods

        /// <summary>
        /// Returns the same instance it was given, changed in place. Only CreatedBy, CreatedOn and
        /// TransactionLogID are copied back from the inserted entity, so any other value set during
        /// the insert does not reach the caller.
        /// </summary>
        public TransactionLogSO InsertTransactionLog(TransactionLogSO TransactionLog)
        {
            try
            {
                var _objBE = new TransactionLog();
                TranslateTransactionLogServiceObjectToBusinessEntity(TransactionLog, ref _objBE);
                _objBE = new TransactionLogDataController().InsertOne(_objBE);
                TransactionLog.CreatedBy = _objBE.CreatedBy;
                TransactionLog.CreatedOn = _objBE.CreatedOn;
                TransactionLog.TransactionLogID = _objBE.TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return TransactionLog;
        }

        /// <summary>
        /// Unlike InsertTransactionLog, this leaves the caller's objects untouched. The result is a
        /// new list built from what InsertMany returns, so assigned IDs must be read from the
        /// returned list.
        /// </summary>
        public List<TransactionLogSO> InsertManyTransactionLog(List<TransactionLogSO> TransactionLog)
        {
            var resultObject = new List<TransactionLogSO>();
            try
            {
                var _objBEList = new List<TransactionLog>();

                foreach (var item in TransactionLog)
                {
                    var _objBE = new TransactionLog();
                    TranslateTransactionLogServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                var _returnValue = new TransactionLogDataController().InsertMany(_objBEList);

                foreach (var item in _returnValue)
                {
                    TransactionLogSO currentObject = new TransactionLogSO();
                    TranslateTransactionLogBusinessEntityToServiceObject(item, ref currentObject);
                    resultObject.Add(currentObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultObject;
        }

        #endregion InsertMethods

        #region UpdateMethods

        /// <summary>
        /// Builds a fresh entity from every field of the service object, so the update carries the
        /// object's whole state as sent. A field the caller left at its default goes to the data
        /// controller as that default.
        /// </summary>
        public void UpdateTransactionLog(TransactionLogSO TransactionLog)
        {
            try
            {
                var _objBE = new TransactionLog();
                TranslateTransactionLogServiceObjectToBusinessEntity(TransactionLog, ref _objBE);
                new TransactionLogDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates all items first and sends them in one UpdateMany call. A null list throws in
        /// the loop before anything is sent. A null item is not skipped: translate leaves its
        /// entity blank, and that blank entity is still sent.
        /// </summary>
        public void UpdateManyTransactionLog(List<TransactionLogSO> TransactionLog)
        {
            try
            {
                var _objBEList = new List<TransactionLog>();

                foreach (var item in TransactionLog)
                {
                    var _objBE = new TransactionLog();
                    TranslateTransactionLogServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new TransactionLogDataController().UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion UpdateMethods

        #region DeleteMethods

        /// <summary>
        /// Hands DeleteOne a full entity built from the service object, not just its ID.
        /// </summary>
        public void DeleteTransactionLog(TransactionLogSO TransactionLog)
        {
            try
            {
                var _objBE = new TransactionLog();
                TranslateTransactionLogServiceObjectToBusinessEntity(TransactionLog, ref _objBE);
                new TransactionLogDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batches the same way as UpdateManyTransactionLog and ends in a single DeleteMany call. A
        /// null item again becomes a blank entity.
        /// </summary>
        public void DeleteManyTransactionLog(List<TransactionLogSO> TransactionLog)
        {
            try
            {
                var _objBEList = new List<TransactionLog>();

                foreach (var item in TransactionLog)
                {
                    var _objBE = new TransactionLog();
                    TranslateTransactionLogServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new TransactionLogDataController().DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion DeleteMethods

        #region Custom Methods

        /// <summary>
        /// Hands the search parameter to the data controller unchanged and translates each match.
        /// The return sits inside the try, so any failure is logged before it is rethrown.
        /// </summary>
        public List<TransactionLogSO> TransactionLogSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _returnSOList = new List<TransactionLogSO>();

                var _returnList = new TransactionLogDataController().Search(parameter);
                foreach (var item in _returnList)
                {
                    var _objSO = new TransactionLogSO();
                    TranslateTransactionLogBusinessEntityToServiceObject(item, ref _objSO);
                    _returnSOList.Add(_objSO);
                }
                return _returnSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Turns the input into entities, runs them through the data controller's XML processing in
        /// one call, and returns translated copies of what that call gives back, not the input
        /// objects.
        /// </summary>
        public List<TransactionLogSO> ProcessManyTransactionLogXML(List<TransactionLogSO> items)
        {
            var currentObjects = new List<TransactionLogSO>();
            try
            {
                var _objBEList = new List<TransactionLog>();
                foreach (var item in items)
                {
                    var _objBE = new TransactionLog();
                    TranslateTransactionLogServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                var _returnList = new TransactionLogDataController().ProcessManyTransactionLogXML(_objBEList);
                foreach (var item in _returnList)
                {
                    var _objSO = new TransactionLogSO();
                    TranslateTransactionLogBusinessEntityToServiceObject(item, ref _objSO);
                    currentObjects.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return currentObjects;
        }

        /// <summary>
        /// Records an inbound message with a fixed type, source system name, flags and division,
        /// stamped in UTC, and returns the new row's ID. This form checks no credentials and writes
        /// nothing to disk.
        /// </summary>
        public long ProcessTransaction(string inputStream, string streamFormat)
        {
            try
            {
                // TransactionLogID is not set here. The value returned is the one on the entity
                // that InsertOne gives back.
                var newLog = new TransactionLog()
                {
                    Message = inputStream,
                    MessageFormat = streamFormat,
                    Type = "Inbound",
                    SourceSystemName = "TOCM",
                    CreatedOn = DateTime.UtcNow,
                    Flags = 2,
                    DivisionID = 3
                };
                return new TransactionLogDataController().InsertOne(newLog).TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Checks credentials first, so a rejected caller gets an UnauthorizedAccessException
        /// (logged, then rethrown) and no row is inserted. Source system name, flags and division
        /// are fixed; the type comes from the caller.
        /// </summary>
        public long OMSProcessTransaction(string inputStream, string streamFormat, string streamType, string userName, string password )
        {
            try
            {
                CheckSourceSystemCredentials(userName, password);
                var newLog = new TransactionLog()
                {
                    Message = inputStream,
                    MessageFormat = streamFormat,
                    Type = streamType,
                    SourceSystemName = "OMS",
                    CreatedOn = DateTime.UtcNow,
                    Flags = 4,
                    DivisionID = 5
                };
                return new TransactionLogDataController().InsertOne(newLog).TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// In this overload the caller supplies every descriptive field. Unlike the two-argument
        /// form, it requires valid credentials before the insert.
        /// </summary>
        public long ProcessTransaction(string inputStream, string streamFormat, string streamType, string sourceSystemName, short divisionID, int flags, string userName, string password)
        {
            try
            {
                CheckSourceSystemCredentials(userName, password);
                var newLog = new TransactionLog()
                {
                    Message = inputStream,
                    MessageFormat = streamFormat,
                    Type = streamType,
                    SourceSystemName = sourceSystemName,
                    CreatedOn = DateTime.UtcNow,
                    Flags = flags,
                    DivisionID = divisionID
                };
                return new TransactionLogDataController().InsertOne(newLog).TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts a StorageItem row with fixed flags and division and no source system name,
        /// without a credential check. Here CreatedOn is local time from DateTime.Now.
        /// </summary>
        public long ProcessOPStorageItem(string inputStream, string streamFormat)
        {
            try
            {
                var newLog = new TransactionLog()
                {
                    Message = inputStream,
                    MessageFormat = streamFormat,
                    Type = "StorageItem",
                    CreatedOn = DateTime.Now,
                    Flags = 8,
                    DivisionID = 3
                };
                return new TransactionLogDataController().InsertOne(newLog).TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Logs an instrument payload, then tries to save it as a file for that instrument. The row
        /// is inserted first so its TransactionLogID can name the file, and the same row is updated
        /// at the end with ProcessedBy, ProcessedOn and any error text. A failure while writing
        /// does not throw: it is recorded on the row and the ID is still returned.
        /// </summary>
        public long InstrumentDataProcess(string inputStream, string streamFormat, string streamType, string sourceSystemName, long externalTransactionID, short divisionID, int locationID, int flags, string belongsTo, string recordID, string userName, string password)
        {
            try
            {
                CheckSourceSystemCredentials(userName, password);
                var newLog = new TransactionLog()
                {
                    Message = inputStream,
                    MessageFormat = streamFormat,
                    Type = streamType,
                    SourceSystemName = sourceSystemName,
                    BelongTo = belongsTo,
                    RecordID = recordID,
                    CreatedOn = DateTime.UtcNow,
                    Flags = flags,
                    DivisionID = divisionID,
                    ExternalTransactionID = externalTransactionID.ToString(),
                    CreatedBy = "TransactionLogService"
                };
                // One controller instance serves both the insert here and the update in the
                // finally block.
                var transactionLogDataController = new TransactionLogDataController();
                var returnLog = transactionLogDataController.InsertOne(newLog);

                // Find configuration on hierarchy
                var instrumentWSDataCtrl = new InstrumentWorkflowDataController();
                // Loads all workflow rows and filters them in memory. The match compares the
                // instrument ID's string form with recordID exactly, so recordID "7" matches
                // InstrumentID 7 but "07" does not. The first active row for the location is used.
                var instrumentWSList = instrumentWSDataCtrl.GetAll();
                var instrumentWSCurrent = (from x in instrumentWSList
                                           where (x.LocationID == locationID
                                           && x.InstrumentID.ToString() == recordID
                                           && x.Active == true)
                                           select x).FirstOrDefault();
                string mappingPath = string.Empty;
                string fileExtension = string.Empty;
                // A FileParserID of 0 or less counts as no parser, which leaves mappingPath empty
                // for the instrument fallback below.
                if (instrumentWSCurrent != null && instrumentWSCurrent.FileParserID > 0)
                {
                    var fileParser = new FileParserService().GetFileParserByID(instrumentWSCurrent.FileParserID);
                    mappingPath = fileParser?.SourcePath;
                    if (fileParser != null && !string.IsNullOrEmpty(fileParser.SourceFileType))
                    {
                        // Path.GetExtension keeps the leading dot. A SourceFileType of "*.csv"
                        // gives ".csv", while "csv" with no dot gives an empty string, so the file
                        // later gets .txt.
                        fileExtension = System.IO.Path.GetExtension(fileParser.SourceFileType);
                    }
                }

                // If it could not get the namespace path from FileParser table it should check in Instrument
                if (string.IsNullOrEmpty(mappingPath) && int.TryParse(recordID, out int instrumentID))
                {
                    // Only a recordID that parses as an int reaches this lookup. It sits outside
                    // the file-writing try, so an exception here goes to the outer handler and is
                    // rethrown after the row was inserted, and the row then never gets its
                    // processed fields.
                    var instrument = new InstrumentService().GetInstrumentByID(instrumentID);
                    mappingPath = instrument.FilePath;
                }

                // Write file if it has a path bind
                try
                {
                    // From here on, errors are captured on the log row instead of propagating, so
                    // the caller still receives the ID.
                    if (!string.IsNullOrEmpty(mappingPath))
                    {
                        var fileName = string.Empty;
                        if (!string.IsNullOrEmpty(fileExtension))
                        {
                            // With ID 1024 and extension ".csv" the name is "1024.csv"; with no
                            // extension it is "1024.txt".
                            fileName = string.Format("{0}{1}", returnLog.TransactionLogID, fileExtension);
                        }
                        else
                        {
                            fileName = string.Format("{0}.txt", returnLog.TransactionLogID);
                        }
                        var filePath = Path.Combine(mappingPath, fileName);
                        // The write runs inside the disposable returned for mappingPath, which is
                        // disposed when the write finishes or throws.
                        using (ConnectNetwork.NegotiateServerConnection(mappingPath, false, false))
                        {
                            // WriteAllText overwrites any existing file of that name. Because the
                            // name is the new row ID, each call targets its own file.
                            System.IO.File.WriteAllText(filePath, inputStream);
                        }
                    }
                    else
                    {
                        // With no path from either the parser or the instrument, nothing is
                        // written and the row records why.
                        returnLog.ErrorMessage = "Path is NULL or Empty";
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text, stack trace included, goes into ErrorMessage.
                    returnLog.ErrorMessage = "Error while writing file: " + ex.ToString();
                }
                finally
                {
                    // Runs whether or not the write worked. If saving these fields fails, the
                    // empty catch swallows the error, so the method still returns the ID and the
                    // row keeps only what InsertOne stored.
                    try
                    {
                        returnLog.ProcessedBy = "TransactionLogService";
                        returnLog.ProcessedOn = DateTime.UtcNow;
                        transactionLogDataController.UpdateOne(returnLog);
                    }
                    catch { }
                }
                return returnLog.TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Logs an uploaded document, then files it under a job or sample folder chosen from the
        /// original file name. The row is inserted first. The payload is not put in Message; it is
        /// decoded as Base64 and written to disk. A Document row is added only after the file is
        /// written, and the outcome is recorded on the log row as in InstrumentDataProcess.
        /// </summary>
        public long DocumentDataProcess(string inputStream, string streamFormat, string streamType, string sourceSystemName, long externalTransactionID, short divisionID, int locationID, int flags, string belongsTo, string recordID, string userName, string password, string originalFileName)
        {
            try
            {
                CheckSourceSystemCredentials(userName, password);
                var newLog = new TransactionLog()
                {
                    MessageFormat = streamFormat,
                    Type = streamType,
                    SourceSystemName = sourceSystemName,
                    BelongTo = belongsTo,
                    RecordID = recordID,
                    CreatedOn = DateTime.UtcNow,
                    Flags = flags,
                    DivisionID = divisionID,
                    ExternalTransactionID = externalTransactionID.ToString(),
                    CreatedBy = "TransactionLogService"
                };
                var transactionLogDataController = new TransactionLogDataController();
                var returnLog = transactionLogDataController.InsertOne(newLog);

                const string jobPatternName = "Job_";
                const string samplePatternName = "Sample_";
                string filePattern = string.Empty;
                string belongsToPattern = string.Empty;
                // When no job or sample is resolved, documentType stays -1 and filePattern stays
                // empty, which sends control to the "Path is NULL or Empty" branch.
                int documentType = -1;
                // For "Job_A12.pdf" the extension is ".pdf". A name with no dot gives an empty
                // extension, and the stored file then has none.
                var fileExtension = Path.GetExtension(originalFileName);
                // The job prefix is tested first, so a name containing both "Job_" and "Sample_"
                // is treated as a job.
                if (originalFileName.Contains(jobPatternName))
                {
                    // Replace removes every occurrence, not just a prefix. "Job_A12.pdf" becomes
                    // "A12.pdf", then "A12" once ".pdf" is removed.
                    var rawJobName = originalFileName.Replace(jobPatternName, "");
                    if (!string.IsNullOrEmpty(fileExtension))
                    {
                        rawJobName = rawJobName.Replace(fileExtension, "");
                    }
                    // Only the first job with that name is used. If none is found, no folder is
                    // set.
                    var foundJob = new JobDataController().GetManyJobByJobName(rawJobName).FirstOrDefault();
                    if (foundJob != null)
                    {
                        // The folder root comes from the DocumentUploaderDirectory setting for the
                        // job's own location.
                        var foundPrepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(foundJob.LocationID, "DocumentUploaderDirectory").FirstOrDefault();

                        // If it could not get the namespace path from PrepAdmin table it should take default path
                        if (foundPrepAdmin == null)
                        {
                            foundPrepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(99999, "DocumentUploaderDirectory").FirstOrDefault();
                        }

                        // Clear checking if it has prepadmin
                        if (foundPrepAdmin != null)
                        {
                            belongsToPattern = "Job";
                            // The folder is "<PrepValue>/Job/<job name>", with the machine's path
                            // separator. For PrepValue "/srv/docs" and job "A12" that is "/srv/docs/Job/A12".
                            filePattern = Path.Combine(foundPrepAdmin.PrepValue, belongsToPattern, rawJobName);
                            // recordID is overwritten with the job's ID after the log row was
                            // inserted. The log keeps the caller's value, while the Document row
                            // gets the job ID.
                            recordID = foundJob.JobID.ToString();
                            documentType = DocumentTypeJob;
                        }
                    }
                }
                else if (originalFileName.Contains(samplePatternName))
                {
                    var rawSampleName = originalFileName.Replace(samplePatternName, "");
                    if (!string.IsNullOrEmpty(fileExtension))
                    {
                        rawSampleName = rawSampleName.Replace(fileExtension, "");
                    }
                    // Looks up by client sample number, using the name left after stripping the
                    // prefix and extension. The first match wins.
                    var foundSample = new SampleDataController().GetSamplesByClientSampleNos(rawSampleName, false).FirstOrDefault();
                    if (foundSample != null)
                    {

                        var foundPrepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(foundSample.LocationID, "DocumentUploaderDirectory").FirstOrDefault();

                        // If it could not get the namespace path from PrepAdmin table it should take default path
                        if (foundPrepAdmin == null)
                        {
                            foundPrepAdmin = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(99999, "DocumentUploaderDirectory").FirstOrDefault();
                        }

                        // Clear checking if it has prepadmin
                        if (foundPrepAdmin != null)
                        {
                            belongsToPattern = "Sample";
                            filePattern = Path.Combine(foundPrepAdmin.PrepValue, belongsToPattern, rawSampleName);
                            // As with jobs, recordID becomes the found sample's ID, and only the
                            // Document row sees it.
                            recordID = foundSample.SampleID.ToString();
                            documentType = DocumentTypeSample;
                        }

                    }
                }

                // Write file if it has a path bind
                try
                {
                    if (!string.IsNullOrEmpty(filePattern))
                    {
                        // A new GUID names the stored file, so uploads with the same original name
                        // do not overwrite each other. The original name is kept on the Document
                        // row.
                        var guid = Guid.NewGuid();
                        var mappedPath = Path.Combine(filePattern, guid + fileExtension);
                        using (ConnectNetwork.NegotiateServerConnection(filePattern, false, false))
                        {
                            // CreateDirectory does nothing if the folder exists and also creates
                            // missing parent folders. FromBase64String throws on text that is not
                            // valid Base64. That is caught below, so the error lands on the log
                            // row and no Document row is created.
                            Directory.CreateDirectory(filePattern);
                            File.WriteAllBytes(mappedPath, Convert.FromBase64String(inputStream));
                        }

                        // BelongsTo joins the pattern and the ID, for example "Job.4711" or
                        // "Sample.88". If this insert fails, the file already written stays on
                        // disk and the error is recorded on the log row.
                        var newDocument = new Document { DocumentTypeID = documentType, FileName = originalFileName, FilePath = mappedPath, CreatedBy = "TransactionLogService", CreatedOn = DateTime.UtcNow, BelongsTo = $"{belongsToPattern}.{recordID}" };
                        new DocumentDataController().InsertOne(newDocument);
                    }
                    else
                    {
                        returnLog.ErrorMessage = "Path is NULL or Empty";
                    }
                }
                catch (Exception ex)
                {
                    returnLog.ErrorMessage = "Error while writing file: " + ex.ToString();
                }
                finally
                {
                    // As in InstrumentDataProcess, a failed update is ignored and the ID is still
                    // returned.
                    try
                    {
                        returnLog.ProcessedBy = "TransactionLogService";
                        returnLog.ProcessedOn = DateTime.UtcNow;
                        transactionLogDataController.UpdateOne(returnLog);
                    }
                    catch { }
                }
                return returnLog.TransactionLogID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion Custom Methods

        #region Private Methods

        /// <summary>
        /// Throws when the user name and password match no source system, before anything is logged or written.
        /// </summary>
        private void CheckSourceSystemCredentials(string userName, string password)
        {
            // Any result of zero or below counts as a failure; any positive value lets the call go
            // on.
            if (new SourceSystemService().Authenticate(userName, password) <= 0)
            {
                throw new UnauthorizedAccessException("The user name and password match no source system.");
            }
        }

        private string GetFilePathMapping(string fileName)
        {
            return string.Empty;
        }

        /// <summary>
        /// Copies field by field into the object the caller already created; the ref is never
        /// reassigned. If either argument is null, nothing is copied and no error is raised, so the
        /// caller keeps a default object.
        /// </summary>
        private void TranslateTransactionLogBusinessEntityToServiceObject(TransactionLog _objBE, ref TransactionLogSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.TransactionLogID = _objBE.TransactionLogID;
                _objSO.BelongTo = _objBE.BelongTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Description = _objBE.Description;
                _objSO.Type = _objBE.Type;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.ErrorMessage = _objBE.ErrorMessage;
                _objSO.SentDate = _objBE.SentDate;
                _objSO.SentCount = _objBE.SentCount;
                _objSO.ConfirmedDate = _objBE.ConfirmedDate;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.MessageFormat = _objBE.MessageFormat;
                _objSO.Message = _objBE.Message;
                _objSO.ProcessedOn = _objBE.ProcessedOn;
                _objSO.ProcessedBy = _objBE.ProcessedBy;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.SourceSystemID = _objBE.SourceSystemID;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.SourceSystemName = _objBE.SourceSystemName;
                _objSO.ExternalTransactionID = _objBE.ExternalTransactionID;
            }
        }

        /// <summary>
        /// Mirrors the entity-to-service-object copy over the same fields, TransactionLogID
        /// included, so updates and deletes target the ID the caller sent.
        /// </summary>
        private void TranslateTransactionLogServiceObjectToBusinessEntity(TransactionLogSO _objSO, ref TransactionLog _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.TransactionLogID = _objSO.TransactionLogID;
                _objBE.BelongTo = _objSO.BelongTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Description = _objSO.Description;
                _objBE.Type = _objSO.Type;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.ErrorMessage = _objSO.ErrorMessage;
                _objBE.SentDate = _objSO.SentDate;
                _objBE.SentCount = _objSO.SentCount;
                _objBE.ConfirmedDate = _objSO.ConfirmedDate;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.MessageFormat = _objSO.MessageFormat;
                _objBE.Message = _objSO.Message;
                _objBE.ProcessedOn = _objSO.ProcessedOn;
                _objBE.ProcessedBy = _objSO.ProcessedBy;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.SourceSystemID = _objSO.SourceSystemID;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.SourceSystemName = _objSO.SourceSystemName;
                _objBE.ExternalTransactionID = _objSO.ExternalTransactionID;
            }
        }

        #endregion Private Methods

        #region Data
        /// <summary>
        /// DocumentDataProcess writes these values to Document.DocumentTypeID: job uploads use
        /// DocumentTypeJob and sample uploads use DocumentTypeSample.
        /// </summary>
        private int DocumentTypeJob = 1;
        private int DocumentTypeSample = 36;
        private int DocumentTypeResult = 33;

        #endregion
    }
}
