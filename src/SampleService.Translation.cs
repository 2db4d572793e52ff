/*
 * Converts samples between the data-layer Sample entity and the SampleSO service object in both
 * directions, copying each scalar property one to one and rebuilding the nested scheme list
 * through SchemeService. ConvertToSOs uses the entity-to-object direction for a whole list and can
 * also attach related data. The related data is named by extendedItems. Each requested kind is
 * fetched once for the whole batch through the Load* helpers, then filtered per sample by
 * SampleID, JobID or ResultID. Results are fetched whenever spec limits or additional units are
 * asked for, because those two are matched against each sample's results.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class SampleService
    {
        /// <summary>
        ///     Translates the business entity to service object.
        /// </summary>
        /// <param name="_objBE">The _obj b.</param>
        /// <param name="_objSO">The _obj s.</param>
        public void TranslateBusinessEntityToServiceObject(Sample _objBE, ref SampleSO _objSO)
        {

            // Writes into the SampleSO the caller passes in and never replaces it, so _objSO must
            // already be an instance. Any property added to Sample or SampleSO has to be added
            // here and in TranslateServiceObjectToBusinessEntity to keep the two directions
            // symmetric.
            _objSO.RCount = _objBE.RCount;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            // The entity's property is spelled CatchWeigth while the service object's is
            // CatchWeight, so a rename on either side must keep this pairing and the matching one
            // in the reverse method.
            _objSO.CatchWeight = _objBE.CatchWeigth;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
            _objSO.JobID = _objBE.JobID;
            _objSO.Prefix = _objBE.Prefix;
            _objSO.SampleBarcode = _objBE.SampleBarcode;
            _objSO.SampleCategoryID = _objBE.SampleCategoryID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.OldSampleID = _objBE.OldSampleID;
            _objSO.SampleSequence = _objBE.SampleSequence;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.Suffix = _objBE.Suffix ;
            _objSO.JobSampleConfigurationID = _objBE.JobSampleConfigurationID;
            _objSO.CTAT = _objBE.CTAT;
            _objSO.EFD = _objBE.EFD;
            _objSO.SpecType = _objBE.SpecType ;
            _objSO.EstTopSize = _objBE.EstTopSize;
            _objSO.NumberOfBags = _objBE.NumberOfBags;
            _objSO.SampleStation = _objBE.SampleStation;
            _objSO.MassReceived = _objBE.MassReceived ;
            _objSO.SubmissionID = _objBE.SubmissionID;
            _objSO.Description = _objBE.Description ;
            _objSO.TrainNumber = _objBE.TrainNumber ;
            _objSO.ConsignmentNumber = _objBE.ConsignmentNumber;
            _objSO.NumberOfWagons = _objBE.NumberOfWagons ;
            _objSO.ReceivedOn = _objBE.ReceivedOn ;
            _objSO.ReceivedBy = _objBE.ReceivedBy;
            _objSO.ApprovedOn = _objBE.ApprovedOn;
            _objSO.ApprovedBy = _objBE.ApprovedBy ;
            _objSO.ReportedOn = _objBE.ReportedOn;
            _objSO.ReportedBy = _objBE.ReportedBy;
            _objSO.InvoicedOn = _objBE.InvoicedOn;
            _objSO.InvoicedBy = _objBE.InvoicedBy;
            _objSO.CancelledOn = _objBE.CancelledOn;
            _objSO.CancelledBy = _objBE.CancelledBy ;
            _objSO.SampleMethod = _objBE.SampleMethod ;
            _objSO.InvoiceID = _objBE.InvoiceID;
            _objSO.Shift = _objBE.Shift;
            _objSO.VerifiedOn = _objBE.VerifiedOn;
            _objSO.VerifiedBy = _objBE.VerifiedBy ;
            _objSO.SampleTonnage = _objBE.SampleTonnage;
            _objSO.DumpStartDate = _objBE.DumpStartDate;
            _objSO.DumpEndDate = _objBE.DumpEndDate;
            _objSO.SampleingDate = _objBE.SampleingDate;
            _objSO.StockpileNo = _objBE.StockpileNo;
            _objSO.CoalCondition = _objBE.CoalCondition;
            _objSO.CustProduct = _objBE.CustProduct;
            _objSO.SampledBy = _objBE.SampledBy;
            _objSO.Product = _objBE.Product;
            _objSO.HoleNumber = _objBE.HoleNumber;
            _objSO.FromDepth = _objBE.FromDepth;
            _objSO.ToDepth = _objBE.ToDepth;
            _objSO.LinearRecovery = _objBE.LinearRecovery;
            _objSO.Seam = _objBE.Seam;
            _objSO.Ply = _objBE.Ply;
            _objSO.CoreSize = _objBE.CoreSize;
            _objSO.Drum = _objBE.Drum;
            _objSO.Easting = _objBE.Easting;
            _objSO.Northing = _objBE.Northing;
            _objSO.DispatchDate = _objBE.DispatchDate;
            _objSO.Stage = _objBE.Stage;
            _objSO.Priority = _objBE.Priority;
            _objSO.ParentSampleID = _objBE.ParentSampleID;
            _objSO.JobWorkflowID = _objBE.JobWorkflowID ;
            _objSO.Thickness = _objBE.Thickness;
            _objSO.ComposedSampleIDs = _objBE.ComposedSampleIDs;
            _objSO.CoreDiameter = _objBE.CoreDiameter;
            _objSO.InitialMass = _objBE.InitialMass;
            _objSO.Grade = _objBE.Grade;
            _objSO.SampleStartTon = _objBE.SampleStartTon;
            _objSO.SampleEndTon = _objBE.SampleEndTon;
            _objSO.DepartmentID = _objBE.DepartmentID;
            _objSO.SealNumber = _objBE.SealNumber;
            _objSO.RetainedSealNumber = _objBE.RetainedSealNumber;
            _objSO.SamplingPointID = _objBE.SamplingPointID;
            _objSO.ProductID = _objBE.ProductID;
            _objSO.ProductGradeID = _objBE.ProductGradeID;
            _objSO.ProductSulphurContent = _objBE.ProductSulphurContent;
            _objSO.VFBottle = _objBE.VFBottle;
            _objSO.SentFrom = _objBE.SentFrom;
            _objSO.SentBy = _objBE.SentBy;
            _objSO.SentOn = _objBE.SentOn;
            _objSO.LotRef = _objBE.LotRef;
            _objSO.SourceSystemSampleID = _objBE.SourceSystemSampleID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.AssetID = _objBE.AssetID;
            _objSO.AssetNameOther = _objBE.AssetNameOther;
            _objSO.ProductOther = _objBE.ProductOther;
            _objSO.DueDate = _objBE.DueDate;
            _objSO.DateCompleted = _objBE.DateCompleted;
            _objSO.CompletedBy = _objBE.CompletedBy;
            _objSO.FinalCondition = _objBE.FinalCondition;
            _objSO.FinalConditionColor = _objBE.FinalConditionColor;
            _objSO.ChartSetID = _objBE.ChartSetID;
            _objSO.SampleInfo = _objBE.SampleInfo;
            _objSO.CollectedBy = _objBE.CollectedBy;
            _objSO.CollectedOn = _objBE.CollectedOn;
            _objSO.SubmittedBy = _objBE.SubmittedBy;
            _objSO.SubmittedOn = _objBE.SubmittedOn;
            _objSO.CollectedFrom = _objBE.CollectedFrom;
            _objSO.JobFieldTemplateID = _objBE.JobFieldTemplateID;
            _objSO.SiteID = _objBE.SiteID;
            _objSO.SubSiteID = _objBE.SubSiteID;
            _objSO.AssetPartID = _objBE.AssetPartID;
            _objSO.BatchName = _objBE.BatchName;
            _objSO.Tag = _objBE.Tag;
            // AssignedSchemes is always set to a new list, so whatever the service object held
            // before is dropped. A null or empty source leaves an empty list rather than null.
            _objSO.AssignedSchemes = new List<SchemeSO>();
            if (_objBE.AssignedSchemes != null && _objBE.AssignedSchemes.Count > 0)
            {
                // Each Scheme becomes a fresh SchemeSO filled by
                // SchemeService.TranslateSchemeBOToSO and is appended in the source order.
                foreach (Scheme objInnerBE in _objBE.AssignedSchemes)
                {
                    SchemeSO objInnerSO = new SchemeSO();
                    SchemeService.TranslateSchemeBOToSO(objInnerBE, ref objInnerSO);
                    _objSO.AssignedSchemes.Add(objInnerSO);
                }
            }
            // ToList builds a new list from the entity's IDs, and a null source gives an empty
            // list, so callers can enumerate AssignedSpecIDs without a null check.
            _objSO.AssignedSpecIDs = _objBE.AssignedSpecIDs?.ToList() ?? new List<int>(); ;
            _objSO.ActionRequired = _objBE.ActionRequired;


        }

        /// <summary>
        ///     Translates the service object to business entity.
        /// </summary>
        /// <param name="_objSO">The _obj s.</param>
        /// <param name="_objBE">The _obj b.</param>
        public void TranslateServiceObjectToBusinessEntity(SampleSO _objSO, ref Sample _objBE)
        {
            // Mirror of the method above, field for field, writing into a Sample the caller
            // already created.
            _objBE.RCount = _objSO.RCount;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.CatchWeigth = _objSO.CatchWeight;
            _objBE.ClientSampleNo = _objSO.ClientSampleNo;
            _objBE.JobID = _objSO.JobID;
            _objBE.Prefix = _objSO.Prefix;
            _objBE.SampleBarcode = _objSO.SampleBarcode;
            _objBE.SampleCategoryID = _objSO.SampleCategoryID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.OldSampleID = _objSO.OldSampleID;
            _objBE.SampleSequence = _objSO.SampleSequence;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.Suffix = _objSO.Suffix;
            _objBE.JobSampleConfigurationID = _objSO.JobSampleConfigurationID;
            _objBE.CTAT = _objSO.CTAT;
            _objBE.EFD = _objSO.EFD;
            _objBE.SpecType = _objSO.SpecType;
            _objBE.EstTopSize = _objSO.EstTopSize;
            _objBE.NumberOfBags = _objSO.NumberOfBags;
            _objBE.SampleStation = _objSO.SampleStation;
            _objBE.MassReceived = _objSO.MassReceived;
            _objBE.SubmissionID = _objSO.SubmissionID;
            _objBE.Description = _objSO.Description;
            _objBE.TrainNumber = _objSO.TrainNumber;
            _objBE.ConsignmentNumber = _objSO.ConsignmentNumber;
            _objBE.NumberOfWagons = _objSO.NumberOfWagons;
            _objBE.ReceivedOn = _objSO.ReceivedOn;
            _objBE.ReceivedBy = _objSO.ReceivedBy;
            _objBE.ApprovedOn = _objSO.ApprovedOn;
            _objBE.ApprovedBy = _objSO.ApprovedBy;
            _objBE.ReportedOn = _objSO.ReportedOn;
            _objBE.ReportedBy = _objSO.ReportedBy;
            _objBE.InvoicedOn = _objSO.InvoicedOn;
            _objBE.InvoicedBy = _objSO.InvoicedBy;
            _objBE.CancelledOn = _objSO.CancelledOn;
            _objBE.CancelledBy = _objSO.CancelledBy;
            _objBE.SampleMethod = _objSO.SampleMethod;
            _objBE.InvoiceID = _objSO.InvoiceID;
            _objBE.Shift = _objSO.Shift;
            _objBE.VerifiedOn = _objSO.VerifiedOn;
            _objBE.VerifiedBy = _objSO.VerifiedBy;
            _objBE.SampleTonnage = _objSO.SampleTonnage;
            _objBE.DumpStartDate = _objSO.DumpStartDate;
            _objBE.DumpEndDate = _objSO.DumpEndDate;
            _objBE.SampleingDate = _objSO.SampleingDate;
            _objBE.StockpileNo = _objSO.StockpileNo;
            _objBE.CoalCondition = _objSO.CoalCondition;
            _objBE.CustProduct = _objSO.CustProduct;
            _objBE.SampledBy = _objSO.SampledBy;
            _objBE.Product = _objSO.Product;
            _objBE.HoleNumber = _objSO.HoleNumber;
            _objBE.FromDepth = _objSO.FromDepth;
            _objBE.ToDepth = _objSO.ToDepth;
            _objBE.LinearRecovery = _objSO.LinearRecovery;
            _objBE.Seam = _objSO.Seam;
            _objBE.Ply = _objSO.Ply;
            _objBE.CoreSize = _objSO.CoreSize;
            _objBE.Drum = _objSO.Drum;
            _objBE.Easting = _objSO.Easting;
            _objBE.Northing = _objSO.Northing;
            _objBE.DispatchDate = _objSO.DispatchDate;
            _objBE.Stage = _objSO.Stage;
            _objBE.Priority = _objSO.Priority;
            _objBE.ParentSampleID = _objSO.ParentSampleID;
            _objBE.JobWorkflowID = _objSO.JobWorkflowID;
            _objBE.Thickness = _objSO.Thickness;
            _objBE.ComposedSampleIDs = _objSO.ComposedSampleIDs;
            _objBE.CoreDiameter = _objSO.CoreDiameter;
            _objBE.InitialMass = _objSO.InitialMass;
            _objBE.Grade = _objSO.Grade;
            _objBE.SampleStartTon = _objSO.SampleStartTon;
            _objBE.SampleEndTon = _objSO.SampleEndTon;
            _objBE.DepartmentID = _objSO.DepartmentID;
            _objBE.SealNumber = _objSO.SealNumber;
            _objBE.RetainedSealNumber = _objSO.RetainedSealNumber;
            _objBE.SamplingPointID = _objSO.SamplingPointID;
            _objBE.ProductID = _objSO.ProductID;
            _objBE.ProductGradeID = _objSO.ProductGradeID;
            _objBE.ProductSulphurContent = _objSO.ProductSulphurContent;
            _objBE.VFBottle = _objSO.VFBottle;
            _objBE.SentFrom = _objSO.SentFrom;
            _objBE.SentBy = _objSO.SentBy;
            _objBE.SentOn = _objSO.SentOn;
            _objBE.LotRef = _objSO.LotRef;
            _objBE.SourceSystemSampleID = _objSO.SourceSystemSampleID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.AssetID = _objSO.AssetID;
            _objBE.AssetNameOther = _objSO.AssetNameOther;
            _objBE.ProductOther = _objSO.ProductOther;
            _objBE.DueDate = _objSO.DueDate;
            _objBE.DateCompleted = _objSO.DateCompleted;
            _objBE.CompletedBy = _objSO.CompletedBy;
            _objBE.FinalCondition = _objSO.FinalCondition;
            _objBE.FinalConditionColor = _objSO.FinalConditionColor;
            _objBE.ChartSetID = _objSO.ChartSetID;
            _objBE.SampleInfo = _objSO.SampleInfo;
            _objBE.CollectedBy = _objSO.CollectedBy;
            _objBE.CollectedOn = _objSO.CollectedOn;
            _objBE.SubmittedBy = _objSO.SubmittedBy;
            _objBE.SubmittedOn = _objSO.SubmittedOn;
            _objBE.CollectedFrom = _objSO.CollectedFrom;
            _objBE.JobFieldTemplateID = _objSO.JobFieldTemplateID;
            _objBE.SiteID = _objSO.SiteID;
            _objBE.SubSiteID = _objSO.SubSiteID;
            _objBE.AssetPartID = _objSO.AssetPartID;
            _objBE.BatchName = _objSO.BatchName;
            _objBE.Tag = _objSO.Tag;
            // As in the forward direction, the entity's scheme list is replaced rather than
            // merged. Each SchemeSO goes through SchemeService.TranslateSchemeSOToBO.
            _objBE.AssignedSchemes = new List<Scheme>();
            if (_objSO.AssignedSchemes != null && _objSO.AssignedSchemes.Count > 0)
            {
                foreach (SchemeSO objInnerSO in _objSO.AssignedSchemes)
                {
                    Scheme objInnerBE = new Scheme();
                    SchemeService.TranslateSchemeSOToBO(objInnerSO, ref objInnerBE);
                    _objBE.AssignedSchemes.Add(objInnerBE);
                }
            }
            // Unlike the forward method, this passes the service object's list on as is rather
            // than through ToList. Only a null list is swapped for a new empty one.
            _objBE.AssignedSpecIDs = _objSO.AssignedSpecIDs ?? new List<int>();
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
        /// <summary>
        /// Turns a list of entities into service objects and attaches related data for each name
        /// found in extendedItems. The names are matched ignoring case: Documents, Tests, Results,
        /// ResultSpecLimits, ResultAdditionalUnits, SampleToSpecs and Job. With extendedItems null,
        /// only the plain translation runs.
        /// </summary>
        public List<SampleSO> ConvertToSOs(List<Sample> samples, IEnumerable<string> extendedItems = null)
        {
            var sampleSOs = new List<SampleSO>();

            // Each related kind has a list and a flag. The flag records that the kind was
            // requested, and the per-sample loop below only sets the matching SampleSO property
            // when its flag is true, so properties for kinds not requested are left untouched.
            List<DocumentSO> documents = null;
            bool loadDoc = false;
            List<TestSO> tests = null;
            bool loadTest = false;
            List<ResultSO> results = null;
            bool loadResult = false;
            List<SampleToSpecSO> s2ss = null;
            bool loadS2S = false;
            List<JobSO> jobs = null;
            bool loadJob = false;
            List<ResultSpecLimitSO> rsls = null;
            bool loadRSL = false;
            List<ResultAdditionalUnitSO> raus = null;
            bool loadRAU = false;
            if (extendedItems != null && samples != null)
            {

                // FirstOrDefault returns the matching name or null, so this test is true when any
                // entry equals the name ignoring case. For example, "documents" matches.
                if (extendedItems.FirstOrDefault(e => e.Equals("Documents", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    loadDoc = true;
                    documents = new List<DocumentSO>();
                    // Documents are the one kind whose loader takes the sample list itself. The
                    // other loaders take the ID string built next.
                    LoadDocuments(documents, samples);
                }
                // Comma-joined IDs for the batch loaders. For example, samples with IDs 5, 9 and
                // 12 give "5,9,12".
                string sampleIds = string.Join(",", samples.Select(s => s.SampleID));

                if (extendedItems.FirstOrDefault(e => e.Equals("Tests", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    loadTest = true;
                    tests = new List<TestSO>();
                    LoadTests(tests, sampleIds);
                }

                if (extendedItems.FirstOrDefault(e => e.Equals("Results", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    loadResult = true;
                    results = new List<ResultSO>();
                    LoadResults(results, sampleIds);
                }

                // Spec limits are matched to samples through each sample's results, so results are
                // loaded here if "Results" was not requested. This also fills SampleTestResults on
                // every SampleSO. The loadResult check keeps LoadResults from being called twice.
                if (extendedItems.FirstOrDefault(e => e.Equals("ResultSpecLimits", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    if (!loadResult)
                    {
                        loadResult = true;
                        results = new List<ResultSO>();
                        LoadResults(results, sampleIds);
                    }
                    loadRSL = true;
                    rsls = new List<ResultSpecLimitSO>();
                    LoadResultSpecLimits(rsls, sampleIds);
                }

                // Same dependency as spec limits: additional units are matched through the
                // sample's results, so results are loaded once if not already present.
                if (extendedItems.FirstOrDefault(e => e.Equals("ResultAdditionalUnits", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    if (!loadResult)
                    {
                        loadResult = true;
                        results = new List<ResultSO>();
                        LoadResults(results, sampleIds);
                    }
                    loadRAU = true;
                    raus = new List<ResultAdditionalUnitSO>();
                    LoadResultAdditionalUnits(raus, sampleIds);
                }

                if (extendedItems.FirstOrDefault(e => e.Equals("SampleToSpecs", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    loadS2S = true;
                    s2ss = new List<SampleToSpecSO>();
                    LoadSampleToSpecs(s2ss, sampleIds);
                }

                // Only distinct job IDs are passed. For example, samples with JobID 3, 3 and 7
                // request jobs [3, 7].
                if (extendedItems.FirstOrDefault(e => e.Equals("Job", StringComparison.OrdinalIgnoreCase)) != null)
                {
                    loadJob = true;
                    jobs = new List<JobSO>();
                    LoadSampleJobs(jobs, samples.Select(s => s.JobID).Distinct().ToList());
                }
            }

            // Null entries in samples are skipped, so the returned list can be shorter than the
            // input, but it keeps the input order.
            foreach (var sample in samples)
            {
                if (sample != null)
                {
                    SampleSO sampleSO = new SampleSO();
                    // Translation runs first because the filters below read SampleID and JobID
                    // from sampleSO.
                    this.TranslateBusinessEntityToServiceObject(sample, ref sampleSO);
                    if (loadDoc)
                    {
                        // Documents are tied to a sample by their BelongsTo string. For example,
                        // SampleID 42 matches documents whose BelongsTo is "Sample.42". ToList
                        // stores a separate list per sample.
                        sampleSO.DocumentSOs = documents != null
                            ? documents.Where(d=> d.BelongsTo == $"Sample.{sample.SampleID}").ToList()
                            : null;
                    }
                    if (loadTest)
                    {
                        // Tests and results are stored as deferred Where queries over the shared
                        // batch lists, not copied lists. Each enumeration therefore re-scans the
                        // whole batch and reflects any later change to those lists.
                        sampleSO.SampleTests = tests != null
                            ? tests.Where(t => t.SampleID == sampleSO.SampleID)
                            : null;
                    }
                    if (loadResult)
                    {
                        sampleSO.SampleTestResults = results != null
                            ? results.Where(r => r.SampleID == sampleSO.SampleID)
                            : null;
                    }
                    if (loadRSL)
                    {
                        // Keeps the spec limits whose ResultID equals one of this sample's result
                        // IDs. The sample's IDs are lifted to long? to match rsl.ResultID, so a
                        // limit with a null ResultID never matches. SampleTestResults is always
                        // set by this point because loadRSL forces loadResult. The query stays
                        // deferred until enumerated.
                        var ursls = from rsl in rsls
                                   join r in sampleSO.SampleTestResults
                                   on rsl.ResultID equals (long?)r.ResultID
                                   select rsl;
                        sampleSO.ResultSpecLimits = ursls;
                    }
                    if (loadRAU)
                    {
                        // Same join as the spec limits, for additional units, comparing ResultID
                        // directly. The result is also left as a deferred query.
                        var uraus = from rau in raus
                                    join r in sampleSO.SampleTestResults
                                    on rau.ResultID equals r.ResultID
                                    select rau;
                        sampleSO.ResultAdditionalUnits = uraus;
                    }
                    if (loadS2S)
                    {
                        // Spec links are filtered by SampleID and copied into a list for each
                        // sample.
                        sampleSO.SampleToSpecs = s2ss != null
                            ? s2ss.Where(s => s.SampleID == sampleSO.SampleID).ToList()
                            : null;
                    }
                    if (loadJob)
                    {
                        // List.Find returns the first job with a matching JobID, or null when none
                        // of the loaded jobs match.
                        sampleSO.SampleJob = jobs?.Find(j => j.JobID == sampleSO.JobID);
                    }
                    sampleSOs.Add(sampleSO);
                }
            }
            // Holds one SampleSO for each non-null input sample. Related properties are filled
            // only for the kinds that were requested.
            return sampleSOs;
        }

    }
}
