/*
 * Wraps a document data controller for reads, inserts, updates, deletes and searches, and stores
 * document content in network folders. Each data method converts between the data-access Document
 * entity and DocumentSO with the two Translate methods, uses a new DocumentDataController, and
 * logs then rethrows any exception. GetPathForDocument maps a document type to a settings key
 * through DocumentDirectory and reads that key's folder for the document's location.
 * WriteToNetwork writes the bytes there and swaps TemplateFile for FilePath. The job-report
 * overload of InsertManyDocument calls WriteToNetwork for every document before the single insert.
 * GetManyDocumentsByBelongsTo skips the controller, builds a stored-procedure call for a generic
 * search and reads six columns by position.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DocumentBE = BraveNor.LIMS.DAL.BusinessEntities.Document;
namespace BraveNor.LIMS.ServicesLibrary
{
    public class DocumentService
    {
        /// <summary>
        /// Type IDs used as the keys of DocumentDirectory. The dictionary copies these values when
        /// the type initializes, so assigning new values later does not change its keys.
        /// </summary>
        public static int DocumentType_JobReport = 5;
        public static int DocumentType_Invoice = 14;

        /// <summary>
        /// Maps a document type ID to the settings key that holds its folder path. For a type not
        /// listed here GetPathForDocument returns an empty string, and WriteToNetwork then returns
        /// the document unchanged.
        /// </summary>
        public static Dictionary<int, string> DocumentDirectory = new Dictionary<int, string>() { { DocumentType_JobReport, "JobReportNetworkDirectory" }, { DocumentType_Invoice, "InvoiceNetworkDirectory" } };

        /// <summary>
        /// Copies the entity returned by GetOne into a new DocumentSO. The bare throw in the catch
        /// rethrows the logged exception with its original stack trace.
        /// </summary>
        public DocumentSO GetDocumentByID(int id)
        {
            DocumentSO objSO = new DocumentSO();
            try
            {
                TranslateDocumentBusinessEntityToServiceObject(new DocumentDataController().GetOne(id), ref objSO);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (objSO);
        }

        /// <summary>
        /// Translates each entity returned by GetMany, in the order the controller returns them,
        /// into its own new DocumentSO.
        /// </summary>
        public List<DocumentSO> GetManyDocument(List<int> id)
        {
            List<DocumentSO> DocumentSOList = new List<DocumentSO>();
            try
            {
                List<DocumentBE> DocumentBEList = new DocumentDataController().GetMany(id);

                foreach (DocumentBE doc in DocumentBEList)
                {
                    DocumentSO objSO = new DocumentSO();
                    TranslateDocumentBusinessEntityToServiceObject(doc, ref objSO);
                    DocumentSOList.Add(objSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (DocumentSOList);
        }

        /// <summary>
        /// Same translation loop as GetManyDocument, applied to every entity GetAll returns.
        /// </summary>
        public List<DocumentSO> GetAllDocument()
        {
            List<DocumentSO> DocumentSOList = new List<DocumentSO>();
            try
            {
                List<DocumentBE> DocumentBEList = new DocumentDataController().GetAll();

                foreach (DocumentBE doc in DocumentBEList)
                {
                    DocumentSO objSO = new DocumentSO();
                    TranslateDocumentBusinessEntityToServiceObject(doc, ref objSO);
                    DocumentSOList.Add(objSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (DocumentSOList);
        }

        /// <summary>
        /// Returns the same DocumentSO instance it was given, changed in place. Only CreatedBy,
        /// CreatedOn and DocumentID are copied back from the inserted entity; every other field
        /// keeps the caller's value.
        /// </summary>
        public DocumentSO InsertDocument(DocumentSO Document)
        {
            try
            {
                DocumentBE DocumentBE = new DocumentBE();
                TranslateDocumentServiceObjectToBusinessEntity(Document, ref DocumentBE);

                // The controller's return value replaces the local entity, so the three fields
                // read next come from the inserted record, not from the translated input.
                DocumentBE = new DocumentDataController().InsertOne(DocumentBE);

                Document.CreatedBy = DocumentBE.CreatedBy;
                Document.CreatedOn = DocumentBE.CreatedOn;
                Document.DocumentID = DocumentBE.DocumentID;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (Document);
        }

        /// <summary>
        /// Writes the specified document to the network.  Assumes the DocumentType is set in the Document.
        /// </summary>
        /// <param name="DocumentBE">The document BE.</param>
        /// <param name="subPath">The sub path.</param>
        /// <returns></returns>
        public BraveNor.LIMS.DAL.BusinessEntities.Document WriteToNetwork(BraveNor.LIMS.DAL.BusinessEntities.Document DocumentBE, string subPath = "")
        {
            // Null or empty when the type has no mapping or the location has no setting. In that
            // case no write is attempted and the bytes stay in TemplateFile.
            string network_directory = GetPathForDocument(DocumentBE);
            if (!string.IsNullOrEmpty(network_directory))
            {
                if (!string.IsNullOrEmpty(subPath))
                {
                    // For example, a folder "X:\Reports" with subPath "930" gives
                    // "X:\Reports\930". If subPath is a rooted path, Path.Combine returns subPath
                    // alone.
                    network_directory = System.IO.Path.Combine(network_directory, subPath);
                }
                string output = string.Empty;
                // FilePath and TemplateFile change only when the write reports success, and the
                // written location comes back through output. On a false return the document keeps
                // its bytes and its old FilePath.
                if (DralaNo.DocumentStorageUtil.WriteDocument(DocumentBE.TemplateFile, network_directory, DocumentBE.FileName, ref output))
                {
                    DocumentBE.FilePath = output;
                    // Clearing the content after a successful write means a later insert stores
                    // only the path, not the file bytes.
                    DocumentBE.TemplateFile = null;
                }
            }

            return DocumentBE;
        }

        /// <summary>
        /// Gets the network path for a document object.  Expects the document type to be set.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public string GetPathForDocument(DocumentBE doc)
        {
            string prepValue = string.Empty;
            try
            {
                // The key check comes before the indexer because the indexer throws
                // KeyNotFoundException for an unmapped type. Without a match prepValue stays an
                // empty string.
                if (DocumentDirectory.ContainsKey(doc.DocumentTypeID))
                {
                    // The null-conditional chain gives null when the lookup returns null or no
                    // rows, so callers must test with IsNullOrEmpty. If several rows match, the
                    // first one wins.
                    prepValue = new PrepAdminDataController().GetPrepAdminByLocationIDAndPrepKey(doc.LocationID, DocumentDirectory[doc.DocumentTypeID])?.FirstOrDefault()?.PrepValue;
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return prepValue;
        }


        /// <summary>
        /// Translates every input first, then inserts them all in one controller call. Unlike
        /// InsertDocument, it returns new DocumentSO objects built from what InsertMany returns,
        /// and the input objects are left unchanged.
        /// </summary>
        public List<DocumentSO> InsertManyDocument(List<DocumentSO> Document)
        {
            List<DocumentSO> DocumentSOList = new List<DocumentSO>();
            try
            {
                List<DocumentBE> DocumentBEList = new List<DocumentBE>();

                foreach (DocumentSO d in Document)
                {
                    DocumentBE DocumentBE = new DocumentBE();
                    TranslateDocumentServiceObjectToBusinessEntity(d, ref DocumentBE);
                    DocumentBEList.Add(DocumentBE);
                }

                foreach (DocumentBE doc in new DocumentDataController().InsertMany(DocumentBEList))
                {
                    DocumentSO objSO = new DocumentSO();
                    TranslateDocumentBusinessEntityToServiceObject(doc, ref objSO);
                    DocumentSOList.Add(objSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (DocumentSOList);
        }

        /// <summary>
        /// Inserts the many document.
        /// </summary>
        /// <param name="toInsert">The documents to insert.</param>
        /// <param name="jobReports">The job reports.</param>
        /// <returns></returns>
        public List<DocumentSO> InsertManyDocument(List<BraveNor.LIMS.DAL.BusinessEntities.Document> toInsert, List<JobReports> jobReports)
        {
            // Nothing is inserted until every document has been through WriteToNetwork. An
            // exception during the writes therefore aborts the batch before InsertMany runs,
            // although files already written stay on disk.
            List<DocumentSO> DocumentSOList = new List<DocumentSO>();
            List<BraveNor.LIMS.DAL.BusinessEntities.Document> DocumentBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.Document>();
            try
            {
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Document doc in toInsert)
                {
                    // A document is matched to the first job report whose "JobReports.<ID>"
                    // equals BelongsTo. With no match the subfolder is null and the file goes to
                    // the site folder itself.
                    JobReports jr = jobReports.FirstOrDefault(x => string.Equals(doc.BelongsTo, string.Format("JobReports.{0}", x.JobReportsID)));
                    // For example, BelongsTo "JobReports.17" matches the report whose JobReportsID
                    // is 17. If that report's JobID is 930, the file goes into subfolder "930".
                    // The comparison is ordinal and case-sensitive.
                    string output = jr?.JobID.ToString();
                    // WriteToNetwork changes the entity in place and returns it, so the list holds
                    // the same objects that were passed in.
                    DocumentBEList.Add(WriteToNetwork(doc, output));
                }

                foreach (DocumentBE doc in new DocumentDataController().InsertMany(DocumentBEList))
                {
                    DocumentSO objSO = new DocumentSO();
                    TranslateDocumentBusinessEntityToServiceObject(doc, ref objSO);
                    DocumentSOList.Add(objSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return (DocumentSOList);
        }

        /// <summary>
        /// All twelve fields of the service object reach UpdateOne, including TemplateFile and the
        /// created fields. Whatever the caller leaves at its default value is sent as that default.
        /// </summary>
        public void UpdateDocument(DocumentSO Document)
        {
            try
            {
                DocumentBE DocumentBE = new DocumentBE();

                TranslateDocumentServiceObjectToBusinessEntity(Document, ref DocumentBE);

                new DocumentDataController().UpdateOne(DocumentBE);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list, then sends it in one UpdateMany call. An exception during
        /// translation means nothing is updated.
        /// </summary>
        public void UpdateManyDocument(List<DocumentSO> Document)
        {
            try
            {
                List<DocumentBE> DocumentBEList = new List<DocumentBE>();

                foreach (DocumentSO d in Document)
                {
                    DocumentBE DocumentBE = new DocumentBE();
                    TranslateDocumentServiceObjectToBusinessEntity(d, ref DocumentBE);
                    DocumentBEList.Add(DocumentBE);
                }

                new DocumentDataController().UpdateMany(DocumentBEList);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the service object even though only the controller decides
        /// which fields identify the row to delete.
        /// </summary>
        public void DeleteDocument(DocumentSO Document)
        {
            try
            {
                DocumentBE DocumentBE = new DocumentBE();

                TranslateDocumentServiceObjectToBusinessEntity(Document, ref DocumentBE);

                new DocumentDataController().DeleteOne(DocumentBE);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same translate-then-batch pattern as UpdateManyDocument, ending with one DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyDocument(List<DocumentSO> Document)
        {
            try
            {
                List<DocumentBE> DocumentBEList = new List<DocumentBE>();

                foreach (DocumentSO d in Document)
                {
                    DocumentBE DocumentBE = new DocumentBE();
                    TranslateDocumentServiceObjectToBusinessEntity(d, ref DocumentBE);
                    DocumentBEList.Add(DocumentBE);
                }

                new DocumentDataController().DeleteMany(DocumentBEList);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter unchanged to the controller and translates each hit. The
        /// result is returned from inside the try block.
        /// </summary>
        public List<DocumentSO> DocumentSearch(WCFSearchParameter parameter)
        {
            List<DocumentSO> listDocumentSO = new List<DocumentSO>();
            try
            {
                List<DocumentBE> listDocumentBE = new DocumentDataController().Search(parameter);
                foreach (DocumentBE item in listDocumentBE)
                {
                    DocumentSO objSO = new DocumentSO();
                    TranslateDocumentBusinessEntityToServiceObject(item, ref objSO);
                    listDocumentSO.Add(objSO);
                }
                return listDocumentSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Gets the many documents by the belongs to and DocumentTypeID parameter. Returns them in a very abbreviated form.
        /// </summary>
        /// <param name="belongsToList">The belongs to list.</param>
        /// <param name="documentTypeID">The document type identifier.</param>
        /// <param name="fetchContent">if set to <c>true</c> [fetch content].</param>
        /// <returns></returns>
        public List<DocumentSO> GetManyDocumentsByBelongsTo(List<string> belongsToList, int? documentTypeID = null, bool fetchContent = false)
        {
            List<DocumentSO> listDocumentSO = new List<DocumentSO>();
            try
            {
                CommonService commonBL = new CommonService();
                string Spname = string.Empty;
                string WhereClause = string.Empty;
                // Column names in the order the result loop reads them, positions 0 to 5.
                // Reordering this array without changing the indexes below would put values into
                // the wrong fields.
                string[] strList = new string[] { "DocumentID", "FilePath", "FileName", "TemplateFile", "BelongsTo", "DocumentTypeID" };
                // The IDs are joined with commas into a single quoted argument, and embedded
                // single quotes are doubled so the literal stays closed. For example,
                // ["JobReports.3","JobReports.4"] with fetchContent false gives @belongsTo =
                // 'JobReports.3,JobReports.4', @fetchContent = 'False', because bool formats as
                // True or False. An empty list gives @belongsTo = ''.
                string sqlQuery = string.Format("exec dbo.GetManyDocumentsByBelongsToAndDocumentTypeIDSearch @belongsTo = '{0}', @fetchContent = '{1}'", string.Join(",", belongsToList).Replace("'", "''"), fetchContent);
                if (documentTypeID.HasValue)
                {
                    // Appended only when a type is given. As an int it needs no quoting, for
                    // example ", @documentTypeID = 5".
                    sqlQuery += ", @documentTypeID = " + documentTypeID.Value.ToString();
                }

                WCFSearchParameter parameter = new WCFSearchParameter();
                parameter.SearchStrings = strList;
                // The procedure name and where clause are left empty, and the complete exec
                // statement goes in the third slot.
                parameter.SearchObjects = new object[] { Spname, WhereClause, sqlQuery };
                List<ILSQLSO> results = commonBL.GenericSearchILSQL(parameter);

                foreach (var item in results)
                {
                    DocumentSO objSO = new DocumentSO();
                    // Each column is checked for null separately. A null value leaves the matching
                    // DocumentSO field at its default rather than failing the conversion.
                    if (item.Results[0] != null)
                    {
                        // Convert.ToInt32 throws on a value that is not numeric. The catch below
                        // logs that exception and rethrows it.
                        objSO.DocumentID = Convert.ToInt32(item.Results[0]);
                    }
                    if (item.Results[1] != null)
                    {
                        objSO.FilePath = Convert.ToString(item.Results[1]);
                    }
                    if (item.Results[2] != null)
                    {
                        objSO.FileName = Convert.ToString(item.Results[2]);
                    }
                    if (item.Results[3] != null)
                    {
                        // The as cast gives null when the value is not a byte array, so
                        // TemplateFile stays null instead of throwing.
                        objSO.TemplateFile = item.Results[3] as byte[];
                    }
                    if (item.Results[4] != null)
                    {
                        objSO.BelongsTo = Convert.ToString(item.Results[4]);
                    }
                    if (item.Results[5] != null)
                    {
                        objSO.DocumentTypeID = Convert.ToInt32(item.Results[5]);
                    }

                    listDocumentSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DocumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listDocumentSO;
        }




        /// <summary>
        /// Copies all twelve fields one to one. TemplateFile is a byte array, so both objects end
        /// up referring to the same array rather than separate copies.
        /// </summary>
        public static void TranslateDocumentBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.Document _objBE, ref BraveNor.LIMS.ServiceObjects.DocumentSO _objSO)
        {
            _objSO.DocumentID = _objBE.DocumentID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.DocumentTypeID = _objBE.DocumentTypeID;
            _objSO.Flags = _objBE.Flags;
            _objSO.FilePath = _objBE.FilePath;
            _objSO.FileName = _objBE.FileName;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.TemplateFile = _objBE.TemplateFile;
        }
        /// <summary>
        /// Mirror of the method above. A field added to either type has to be added in both
        /// methods, or it is dropped in one direction.
        /// </summary>
        public static void TranslateDocumentServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.DocumentSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.Document _objBE)
        {
            _objBE.DocumentID = _objSO.DocumentID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.DocumentTypeID = _objSO.DocumentTypeID;
            _objBE.Flags = _objSO.Flags;
            _objBE.FilePath = _objSO.FilePath;
            _objBE.FileName = _objSO.FileName;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.TemplateFile = _objSO.TemplateFile;
        }

        /// <summary>
        /// Allocates a new entity and fills it through the ref-based translator.
        /// </summary>
        public static BraveNor.LIMS.DAL.BusinessEntities.Document TranslateSOToEntity(BraveNor.LIMS.ServiceObjects.DocumentSO so)
        {
            BraveNor.LIMS.DAL.BusinessEntities.Document be = new DAL.BusinessEntities.Document();
            TranslateDocumentServiceObjectToBusinessEntity(so, ref be);
            return be;
        }
        /// <summary>
        /// Allocates a new DocumentSO and fills it through the ref-based translator.
        /// </summary>
        public static BraveNor.LIMS.ServiceObjects.DocumentSO TranslateEntityToSO(BraveNor.LIMS.DAL.BusinessEntities.Document be)
        {
            BraveNor.LIMS.ServiceObjects.DocumentSO so = new DocumentSO();
            TranslateDocumentBusinessEntityToServiceObject(be, ref so);
            return so;
        }
    }
}
