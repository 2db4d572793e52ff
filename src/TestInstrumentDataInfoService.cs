/*
 * Collects instrument-related data for samples or tests, and saves object mappings together with
 * their audit records. The lookup runs in stages, each taking its ids from the one before: tests
 * for the given records, mappings whose parent is those records, type-21 documents the mappings
 * point to, instrument runs named in those documents' BelongsTo text, the instruments of those
 * runs, and type-5 audit details keyed by mapping id. It then walks the mappings and joins these
 * lists in memory into one TestInstrumentDataInfoSO per mapping. The saving method writes the
 * mapping, then the audit, then the detail, carrying each id forward.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class TestInstrumentDataInfoService
    {
        #region Public methods

        /// <summary>
        /// fieldName chooses how recordIDs are read: "Sample" or "Test", ignoring case. Any other
        /// value leaves tests null, so every mapping is skipped in the final loop and the result is
        /// empty, though the later lookups still run.
        /// </summary>
        public List<TestInstrumentDataInfoSO> GetTestInstrumentDataInfosByField(string fieldName, List<string> recordIDs)
        {
            List<TestInstrumentDataInfoSO> lstTestInstrumentDataInfo = new List<TestInstrumentDataInfoSO>();
            var testService = new TestService();
            List<TestSO> tests = null;
            List<ObjectMappingSO> objMappings = null;
            List<DocumentSO> docs = null;
            List<InstrumentSO> instruments = null;
            List<InstrumentRunSO> instrumentRuns = null;
            List<AuditDetailSO> auditDetails = null;

            #region Step 1 : Get Test

            if (fieldName.Equals("Sample", StringComparison.OrdinalIgnoreCase))
            {
                // Sample ids go to the test service as one comma-joined string; for example,
                // ["7","9"] becomes "7,9".
                tests = testService.GetManyTestBySampleIDs(string.Join(",", recordIDs), null);
            }
            else if (fieldName.Equals("Test", StringComparison.OrdinalIgnoreCase))
            {
                List<long> longRecordIDs = new List<long>();
                foreach (var recordID in recordIDs)
                {
                    long id;
                    // Entries that are empty or not whole numbers are dropped without error; for
                    // example, ["12","x",""] gives [12].
                    if (!string.IsNullOrEmpty(recordID) && long.TryParse(recordID, out id))
                    {
                        longRecordIDs.Add(id);
                    }
                }
                tests = testService.GetManyTest(longRecordIDs);
            }

            #endregion

            #region Step 2 : Get ObjectMapping

            var objMappingService = new ObjectMappingService();
            // Mappings are found with the raw string ids and a filter built from fieldName exactly
            // as passed, so "test" produces "ParentBelongsTo=test".
            objMappings = objMappingService.GetManyObjectMappingsByField(recordIDs, "ParentRecordID", string.Format("ParentBelongsTo={0}", fieldName));

            #endregion

            #region Step 3 : Get Document

            if (objMappings != null && objMappings.Count > 0)
            {
                //Select child by Document
                var documentIDs = objMappings
                    .Where(o => !string.IsNullOrEmpty(o.ChildBelongsTo) && o.ChildBelongsTo.Equals("Document", StringComparison.OrdinalIgnoreCase))
                    .Select(o => (int)o.ChildRecordID);

                if (documentIDs != null)
                {
                    // Distinct makes each document be requested only once, even when several
                    // mappings point to it.
                    documentIDs = documentIDs.Distinct();
                    var documentService = new DocumentService();
                    var lstDocs = documentService.GetManyDocument(documentIDs.ToList());
                    if (lstDocs != null && lstDocs.Count > 0)
                    {
                        // Only documents with DocumentTypeID 21 are kept, so mappings to other
                        // documents end up with no DocumentSO below.
                        docs = lstDocs.Where(d => d.DocumentTypeID == 21)?.ToList();
                    }
                }
            }

            #endregion

            #region Step 4 : Get InstrumentRun

            // Each run id is the text after the "InstrumentRun." prefix, passed on as a string;
            // for example, "InstrumentRun.42" gives "42".
            if (docs != null && docs.Count > 0)
            {
                //Select belong to InstrumentRun.ID
                var instrumentRunIDs = docs
                    .Where(o => !string.IsNullOrEmpty(o.BelongsTo) && o.BelongsTo.Trim().StartsWith("InstrumentRun.", StringComparison.OrdinalIgnoreCase))
                    .Select(o => o.BelongsTo.Replace("InstrumentRun.", string.Empty));

                if (instrumentRunIDs != null)
                {
                    instrumentRunIDs = instrumentRunIDs.Distinct();
                    var instrumentRunService = new InstrumentRunService();
                    instrumentRuns = instrumentRunService.GetManyInstrumentRunsByField(instrumentRunIDs?.ToList(), "InstrumentRunID", "");
                }
            }

            #endregion

            #region Step 5 : Get Instrument

            if (instrumentRuns != null && instrumentRuns.Count > 0)
            {
                //Select InstrumentID
                var instrumentIDs = instrumentRuns.Select(o => o.InstrumentID.ToString());
                if (instrumentIDs != null)
                {
                    instrumentIDs = instrumentIDs.Distinct();
                    var instrumentService = new InstrumentService();
                    // Instrument ids are deduplicated and joined, so runs on instruments 3, 3 and
                    // 8 produce "3,8".
                    instruments = instrumentService.GetManyInstrumentByIDs(string.Join(",", instrumentIDs));
                }
            }

            #endregion

            #region Step 6 : Get AuditDetail

            // Audit details are keyed by the mapping's own ObjectMappingID used as JobID, not by
            // the tested record. Only those with AuditTypeID 5 are kept.
            if (objMappings != null && objMappings.Count > 0)
            {
                //Select IDs
                var jobIDs = objMappings.Select(t => t.ObjectMappingID.ToString());
                if (jobIDs != null)
                {
                    jobIDs = jobIDs.Distinct();
                    var auditDetailService = new AuditDetailService();
                    auditDetails = auditDetailService.GetManyAuditDetailsByField(jobIDs?.ToList(), "JobID", "BelongsTo=ObjectMapping");
                    if (auditDetails != null && auditDetails.Count() > 0)
                    {
                        auditDetails = auditDetails.Where(a => a.AuditTypeID == 5)?.ToList();
                    }
                }
            }

            #endregion

            #region Assign Data

            //Conlect data from all data source
            foreach (var objectMappingSO in objMappings ?? new List<ObjectMappingSO>())
            {
                // Mappings whose parent is not among the loaded tests are left out of the result.
                // With fieldName "Sample" the parent is a sample, so its first loaded test is taken.
                var testSO = tests?.Find(t => (fieldName.Equals("Sample", StringComparison.OrdinalIgnoreCase) ? t.SampleID : t.TestID) == objectMappingSO.ParentRecordID);
                if (testSO != null)
                {
                    TestInstrumentDataInfoSO testInstrumentDataInfoSO = new TestInstrumentDataInfoSO();

                    testInstrumentDataInfoSO.TestSO = testSO;
                    testInstrumentDataInfoSO.ObjectMappingSO = objectMappingSO;
                    //Document
                    if (!string.IsNullOrEmpty(objectMappingSO.ChildBelongsTo) && objectMappingSO.ChildBelongsTo.Equals("Document", StringComparison.OrdinalIgnoreCase))
                    {
                        // The document is looked up only in the filtered docs list. A null here
                        // means the child is not a type-21 document or was not returned.
                        testInstrumentDataInfoSO.DocumentSO = docs?.Find(i => i.DocumentID == objectMappingSO.ChildRecordID);
                    }
                    //Aanalyte Data Info
                    if (testInstrumentDataInfoSO.DocumentSO != null && !string.IsNullOrEmpty(testInstrumentDataInfoSO.DocumentSO.BelongsTo) &&
                        testInstrumentDataInfoSO.DocumentSO.BelongsTo.Trim().StartsWith("InstrumentRun."))
                    {
                        int instrumentRunID;
                        // A suffix that does not parse as an int leaves both InstrumentRunSO and
                        // InstrumentSO null for this entry.
                        if (int.TryParse(testInstrumentDataInfoSO.DocumentSO.BelongsTo.Trim().Replace("InstrumentRun.", string.Empty), out instrumentRunID))
                        {
                            testInstrumentDataInfoSO.InstrumentRunSO = instrumentRuns?.Find(i => i.InstrumentRunID == instrumentRunID);
                            if (testInstrumentDataInfoSO.InstrumentRunSO != null)
                            {
                                testInstrumentDataInfoSO.InstrumentSO = instruments?.Find(i => i.InstrumentID == testInstrumentDataInfoSO.InstrumentRunSO.InstrumentID);
                            }
                        }
                    }
                    //Audit Detail
                    var auditDetailSOs = auditDetails?.Where(a => a.JobID == objectMappingSO.ObjectMappingID);
                    // When no audit details were loaded, AuditDetailSOs is not set; otherwise it
                    // gets a list, which may be empty.
                    if (auditDetailSOs != null)
                    {
                        testInstrumentDataInfoSO.AuditDetailSOs = auditDetailSOs.ToList();
                    }

                    lstTestInstrumentDataInfo.Add(testInstrumentDataInfoSO);
                }
            }

            #endregion

            return lstTestInstrumentDataInfo;
        }

        /// <summary>
        /// Returns null and saves nothing when objectMapping is null. The audit and its detail are
        /// saved only when both are given; if either is missing, neither is written, and the tuple
        /// holds the saved mapping with the detail as passed.
        /// </summary>
        public Tuple<ObjectMappingSO, AuditDetailSO> ProcessAuditData(ObjectMappingSO objectMapping, AuditSO audit, AuditDetailSO auditDetail)
        {
            Tuple<ObjectMappingSO, AuditDetailSO> tuple = null;

            if (objectMapping != null)
            {
                #region ObjectMapping

                var objMappingService = new ObjectMappingService();
                // An id above zero marks an existing row to update, while zero or less means
                // insert. On insert, the returned object replaces the local reference, so its new
                // id is used below.
                if (objectMapping.ObjectMappingID > 0)
                {
                    objMappingService.UpdateObjectMapping(objectMapping);
                }
                else
                {
                    objectMapping = objMappingService.InsertObjectMapping(objectMapping);
                }

                #endregion

                #region Audit & Audit Detail

                if (audit != null && auditDetail != null)
                {
                    var auditService = new AuditService();
                    // Setting JobID after the mapping is saved links the audit to it; for example,
                    // a newly inserted mapping with id 57 makes audit.JobID 57. This assignment
                    // changes the caller's audit object.
                    audit.JobID = objectMapping.ObjectMappingID;
                    if (audit.AuditID > 0)
                    {
                        auditService.UpdateAudit(audit);
                    }
                    else
                    {
                        audit = auditService.InsertAudit(audit);
                    }

                    var auditDetailService = new AuditDetailService();
                    // The audit is saved first so that a newly inserted audit's id is known here
                    // before the detail is written.
                    auditDetail.AuditID = audit.AuditID;
                    if (auditDetail.AuditDetailID > 0)
                    {
                        auditDetailService.UpdateAuditDetail(auditDetail);
                    }
                    else
                    {
                        auditDetail = auditDetailService.InsertAuditDetail(auditDetail);
                    }
                }

                #endregion

                // The tuple holds only the mapping and the detail; the audit is not part of the
                // result.
                tuple = new Tuple<ObjectMappingSO, AuditDetailSO>(objectMapping, auditDetail);
            }

            return tuple;
        }

        #endregion
    }
}
