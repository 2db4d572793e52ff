/*
 * Builds new service objects from existing ones by copying their properties one at a time, so a
 * caller gets a separate instance that holds the same values, key IDs included. Each helper
 * constructs a new object, assigns the listed properties from the source and returns it, without
 * touching any shared state. The sample helper first decides which of three sample subtypes to
 * construct, copies the common sample properties and then the extra properties of that subtype.
 * The invoice helper also builds a new detail list and passes each detail to CloneInvoiceDetailSO.
 * Properties a helper does not list keep whatever value a newly constructed object starts with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        /// <summary>
        /// Returns a new sample of the same concrete type as the argument, carrying the common
        /// sample properties plus the properties of that subtype. The argument must be a
        /// SampleOPSO, SampleMMTSO or SampleFoodSO, or derive from one. For null or for any other
        /// SampleSO, no branch constructs an object, toSampleSO stays null, and the first property
        /// assignment throws NullReferenceException.
        /// </summary>
        private SampleSO CloneSampleSO(SampleSO fromSampleSO)
        {
            // Starts as null so that only the type tests below decide what gets constructed. There
            // is no fallback instance for an argument that matches none of them.
            SampleSO toSampleSO = null;

            // The tests run in the order OP, MMT, Food, and `is` is false for null. An object
            // matching more than one test is built as the first match. Example: a SampleFoodSO
            // fails the first two tests and reaches the third, so a new SampleFoodSO is created.
            if (fromSampleSO is SampleOPSO)
            {
                // The subtype is constructed rather than the base type so that the subtype block
                // further down can cast toSampleSO and set the OP-only properties.
                toSampleSO = new SampleOPSO();
            }
            else if (fromSampleSO is SampleMMTSO)
            {
                // Same reasoning as the OP case. The MMT block below relies on toSampleSO really
                // being a SampleMMTSO.
                toSampleSO = new SampleMMTSO();
            }
            else if (fromSampleSO is SampleFoodSO)
            {
                // A Food sample needs its own constructed type, or the Food-only properties below
                // could not be set.
                toSampleSO = new SampleFoodSO();
            }

            // From here on the properties belong to SampleSO and are copied for every subtype.
            // SampleID, JobID and ParentSampleID are copied unchanged, so the clone points at the
            // same sample record, job and parent as the source. A caller that wants different keys
            // must overwrite them after this returns.
            toSampleSO.SampleID = fromSampleSO.SampleID;
            toSampleSO.LocationID = fromSampleSO.LocationID;
            toSampleSO.JobID = fromSampleSO.JobID;
            toSampleSO.StatusID = fromSampleSO.StatusID;
            toSampleSO.SampleCategoryID = fromSampleSO.SampleCategoryID;
            toSampleSO.SampleBarcode = fromSampleSO.SampleBarcode;
            toSampleSO.ClientSampleNo = fromSampleSO.ClientSampleNo;
            toSampleSO.Prefix = fromSampleSO.Prefix;
            toSampleSO.Suffix = fromSampleSO.Suffix;
            toSampleSO.CatchWeight = fromSampleSO.CatchWeight;
            toSampleSO.Flags = fromSampleSO.Flags;
            toSampleSO.SampleSequence = fromSampleSO.SampleSequence;
            // The created and last-updated stamps are copied as they are. They are not reset to
            // the current time or user, so the clone looks exactly as old as the source.
            toSampleSO.LastUpdatedOn = fromSampleSO.LastUpdatedOn;
            toSampleSO.LastUpdatedBy = fromSampleSO.LastUpdatedBy;
            toSampleSO.CreatedOn = fromSampleSO.CreatedOn;
            toSampleSO.CreatedBy = fromSampleSO.CreatedBy;
            toSampleSO.OldSampleID = fromSampleSO.OldSampleID;
            toSampleSO.JobSampleConfigurationID = fromSampleSO.JobSampleConfigurationID;
            toSampleSO.CTAT = fromSampleSO.CTAT;
            toSampleSO.EFD = fromSampleSO.EFD;
            toSampleSO.SpecType = fromSampleSO.SpecType;
            toSampleSO.EstTopSize = fromSampleSO.EstTopSize;
            toSampleSO.NumberOfBags = fromSampleSO.NumberOfBags;
            toSampleSO.SampleStation = fromSampleSO.SampleStation;
            toSampleSO.MassReceived = fromSampleSO.MassReceived;
            toSampleSO.SubmissionID = fromSampleSO.SubmissionID;
            toSampleSO.Description = fromSampleSO.Description;
            toSampleSO.TrainNumber = fromSampleSO.TrainNumber;
            toSampleSO.ConsignmentNumber = fromSampleSO.ConsignmentNumber;
            toSampleSO.NumberOfWagons = fromSampleSO.NumberOfWagons;
            // The received, approved, reported, invoiced, cancelled and verified stamps all come
            // across. A clone of a cancelled or invoiced sample therefore still carries those
            // stamps, and its StatusID matches them.
            toSampleSO.ReceivedOn = fromSampleSO.ReceivedOn;
            toSampleSO.ReceivedBy = fromSampleSO.ReceivedBy;
            toSampleSO.ApprovedOn = fromSampleSO.ApprovedOn;
            toSampleSO.ApprovedBy = fromSampleSO.ApprovedBy;
            toSampleSO.ReportedOn = fromSampleSO.ReportedOn;
            toSampleSO.ReportedBy = fromSampleSO.ReportedBy;
            toSampleSO.InvoicedOn = fromSampleSO.InvoicedOn;
            toSampleSO.InvoicedBy = fromSampleSO.InvoicedBy;
            toSampleSO.CancelledOn = fromSampleSO.CancelledOn;
            toSampleSO.CancelledBy = fromSampleSO.CancelledBy;
            toSampleSO.SampleMethod = fromSampleSO.SampleMethod;
            // InvoiceID is copied unchanged, so the clone stays linked to the same invoice as the
            // source.
            toSampleSO.InvoiceID = fromSampleSO.InvoiceID;
            toSampleSO.Shift = fromSampleSO.Shift;
            toSampleSO.VerifiedOn = fromSampleSO.VerifiedOn;
            toSampleSO.VerifiedBy = fromSampleSO.VerifiedBy;
            toSampleSO.SampleTonnage = fromSampleSO.SampleTonnage;
            toSampleSO.DumpStartDate = fromSampleSO.DumpStartDate;
            toSampleSO.DumpEndDate = fromSampleSO.DumpEndDate;
            toSampleSO.SampleingDate = fromSampleSO.SampleingDate;
            toSampleSO.StockpileNo = fromSampleSO.StockpileNo;
            toSampleSO.CoalCondition = fromSampleSO.CoalCondition;
            toSampleSO.CustProduct = fromSampleSO.CustProduct;
            toSampleSO.SampledBy = fromSampleSO.SampledBy;
            toSampleSO.Product = fromSampleSO.Product;
            toSampleSO.HoleNumber = fromSampleSO.HoleNumber;
            toSampleSO.FromDepth = fromSampleSO.FromDepth;
            toSampleSO.ToDepth = fromSampleSO.ToDepth;
            toSampleSO.LinearRecovery = fromSampleSO.LinearRecovery;
            toSampleSO.Seam = fromSampleSO.Seam;
            toSampleSO.Ply = fromSampleSO.Ply;
            toSampleSO.CoreSize = fromSampleSO.CoreSize;
            toSampleSO.Drum = fromSampleSO.Drum;
            toSampleSO.Easting = fromSampleSO.Easting;
            toSampleSO.Northing = fromSampleSO.Northing;
            toSampleSO.DispatchDate = fromSampleSO.DispatchDate;
            toSampleSO.Stage = fromSampleSO.Stage;
            toSampleSO.Priority = fromSampleSO.Priority;
            // ParentSampleID, JobWorkflowID and ComposedSampleIDs are copied as plain assignments.
            // Nothing here re-links them to other cloned samples.
            toSampleSO.ParentSampleID = fromSampleSO.ParentSampleID;
            toSampleSO.JobWorkflowID = fromSampleSO.JobWorkflowID;
            toSampleSO.Thickness = fromSampleSO.Thickness;
            toSampleSO.ComposedSampleIDs = fromSampleSO.ComposedSampleIDs;
            toSampleSO.CoreDiameter = fromSampleSO.CoreDiameter;
            toSampleSO.InitialMass = fromSampleSO.InitialMass;
            toSampleSO.Grade = fromSampleSO.Grade;
            toSampleSO.SampleStartTon = fromSampleSO.SampleStartTon;
            toSampleSO.SampleEndTon = fromSampleSO.SampleEndTon;
            toSampleSO.DepartmentID = fromSampleSO.DepartmentID;
            toSampleSO.SealNumber = fromSampleSO.SealNumber;
            toSampleSO.RetainedSealNumber = fromSampleSO.RetainedSealNumber;
            toSampleSO.SamplingPointID = fromSampleSO.SamplingPointID;

            // This second group is still part of the common SampleSO properties. Like the first
            // group, it applies to all three subtypes.
            toSampleSO.ProductID = fromSampleSO.ProductID;
            toSampleSO.ProductGradeID = fromSampleSO.ProductGradeID;
            toSampleSO.ProductSulphurContent = fromSampleSO.ProductSulphurContent;
            toSampleSO.VFBottle = fromSampleSO.VFBottle;
            toSampleSO.SentFrom = fromSampleSO.SentFrom;
            toSampleSO.SentBy = fromSampleSO.SentBy;
            toSampleSO.SentOn = fromSampleSO.SentOn;
            toSampleSO.LotRef = fromSampleSO.LotRef;
            toSampleSO.SourceSystemSampleID = fromSampleSO.SourceSystemSampleID;
            toSampleSO.DivisionID = fromSampleSO.DivisionID;
            toSampleSO.SampleTypeID = fromSampleSO.SampleTypeID;
            toSampleSO.AssetID = fromSampleSO.AssetID;
            toSampleSO.AssetNameOther = fromSampleSO.AssetNameOther;
            toSampleSO.ProductOther = fromSampleSO.ProductOther;
            toSampleSO.DueDate = fromSampleSO.DueDate;
            toSampleSO.DateCompleted = fromSampleSO.DateCompleted;
            toSampleSO.CompletedBy = fromSampleSO.CompletedBy;
            toSampleSO.FinalCondition = fromSampleSO.FinalCondition;
            toSampleSO.FinalConditionColor = fromSampleSO.FinalConditionColor;

            // Subtype-specific properties. The test on the source picks the block. The test on the
            // target always agrees, because the constructor at the top was chosen by the same
            // tests in the same order. Inside each block both objects are cast to the subtype to
            // reach its own properties.
            if (fromSampleSO is SampleOPSO)
            {
                if (toSampleSO is SampleOPSO)
                {
                    ((SampleOPSO)toSampleSO).JobLocation = ((SampleOPSO)fromSampleSO).JobLocation;
                    ((SampleOPSO)toSampleSO).SamplingType = ((SampleOPSO)fromSampleSO).SamplingType;
                    ((SampleOPSO)toSampleSO).SampleSummary = ((SampleOPSO)fromSampleSO).SampleSummary;
                    ((SampleOPSO)toSampleSO).SubmittedBy = ((SampleOPSO)fromSampleSO).SubmittedBy;
                    ((SampleOPSO)toSampleSO).CollectionDate = ((SampleOPSO)fromSampleSO).CollectionDate;
                    ((SampleOPSO)toSampleSO).CollectedBy = ((SampleOPSO)fromSampleSO).CollectedBy;
                    ((SampleOPSO)toSampleSO).DeliveredDate = ((SampleOPSO)fromSampleSO).DeliveredDate;
                    ((SampleOPSO)toSampleSO).DeliveredBy = ((SampleOPSO)fromSampleSO).DeliveredBy;
                    ((SampleOPSO)toSampleSO).DeliverTo = ((SampleOPSO)fromSampleSO).DeliverTo;
                    ((SampleOPSO)toSampleSO).OperationType = ((SampleOPSO)fromSampleSO).OperationType;
                    ((SampleOPSO)toSampleSO).SampleTiming = ((SampleOPSO)fromSampleSO).SampleTiming;
                    ((SampleOPSO)toSampleSO).SampleCategory = ((SampleOPSO)fromSampleSO).SampleCategory;
                    ((SampleOPSO)toSampleSO).JobLocationOther = ((SampleOPSO)fromSampleSO).JobLocationOther;
                }
            }
            else if (fromSampleSO is SampleMMTSO)
            {
                // MMT samples add moisture, package, weight, accreditation and comment fields on
                // top of the common set.
                if (toSampleSO is SampleMMTSO)
                {
                    ((SampleMMTSO)toSampleSO).MoistureContent = ((SampleMMTSO)fromSampleSO).MoistureContent;
                    ((SampleMMTSO)toSampleSO).PackageStatus = ((SampleMMTSO)fromSampleSO).PackageStatus;
                    // Weight is reached through the SampleSO reference without a cast, so it is a
                    // member of SampleSO. It is still set only in this branch. OP and Food clones
                    // keep the Weight that a newly constructed instance starts with.
                    toSampleSO.Weight = fromSampleSO.Weight;
                    ((SampleMMTSO)toSampleSO).WeightUnitID = ((SampleMMTSO)fromSampleSO).WeightUnitID;
                    ((SampleMMTSO)toSampleSO).Accreditation = ((SampleMMTSO)fromSampleSO).Accreditation;
                    ((SampleMMTSO)toSampleSO).SampleComment = ((SampleMMTSO)fromSampleSO).SampleComment;
                    ((SampleMMTSO)toSampleSO).PackageComment = ((SampleMMTSO)fromSampleSO).PackageComment;
                }
            }
            else if (fromSampleSO is SampleFoodSO)
            {
                // Food samples carry the largest extra set. Each measured value is copied together
                // with its unit ID (Volume with VolumeUnitID, Preservation with
                // PreservationUnitID, Temperature with TemperatureUnitID), so the clone reads its
                // numbers in the same units as the source.
                if (toSampleSO is SampleFoodSO)
                {
                    ((SampleFoodSO)toSampleSO).BSGrade = ((SampleFoodSO)fromSampleSO).BSGrade;
                    ((SampleFoodSO)toSampleSO).ManufactureDate = ((SampleFoodSO)fromSampleSO).ManufactureDate;
                    ((SampleFoodSO)toSampleSO).OtherInformation = ((SampleFoodSO)fromSampleSO).OtherInformation;
                    ((SampleFoodSO)toSampleSO).ModeOfPacking = ((SampleFoodSO)fromSampleSO).ModeOfPacking;
                    ((SampleFoodSO)toSampleSO).ScientificName = ((SampleFoodSO)fromSampleSO).ScientificName;
                    ((SampleFoodSO)toSampleSO).SamplingByLab = ((SampleFoodSO)fromSampleSO).SamplingByLab;
                    ((SampleFoodSO)toSampleSO).Ingredients = ((SampleFoodSO)fromSampleSO).Ingredients;
                    ((SampleFoodSO)toSampleSO).Nutritions = ((SampleFoodSO)fromSampleSO).Nutritions;
                    ((SampleFoodSO)toSampleSO).IsVegetarian = ((SampleFoodSO)fromSampleSO).IsVegetarian;
                    ((SampleFoodSO)toSampleSO).Additives = ((SampleFoodSO)fromSampleSO).Additives;
                    ((SampleFoodSO)toSampleSO).BestBefore = ((SampleFoodSO)fromSampleSO).BestBefore;
                    ((SampleFoodSO)toSampleSO).CountryOfOrigin = ((SampleFoodSO)fromSampleSO).CountryOfOrigin;
                    ((SampleFoodSO)toSampleSO).RegulationCategory = ((SampleFoodSO)fromSampleSO).RegulationCategory;
                    ((SampleFoodSO)toSampleSO).RegulationNo = ((SampleFoodSO)fromSampleSO).RegulationNo;
                    ((SampleFoodSO)toSampleSO).Remarks = ((SampleFoodSO)fromSampleSO).Remarks;
                    ((SampleFoodSO)toSampleSO).IsRegConformed = ((SampleFoodSO)fromSampleSO).IsRegConformed;
                    ((SampleFoodSO)toSampleSO).Brand = ((SampleFoodSO)fromSampleSO).Brand;
                    ((SampleFoodSO)toSampleSO).TestRequested = ((SampleFoodSO)fromSampleSO).TestRequested;
                    ((SampleFoodSO)toSampleSO).SealCondition = ((SampleFoodSO)fromSampleSO).SealCondition;
                    ((SampleFoodSO)toSampleSO).IsSigned = ((SampleFoodSO)fromSampleSO).IsSigned;
                    ((SampleFoodSO)toSampleSO).Standard = ((SampleFoodSO)fromSampleSO).Standard;
                    ((SampleFoodSO)toSampleSO).ApprovalNo = ((SampleFoodSO)fromSampleSO).ApprovalNo;
                    ((SampleFoodSO)toSampleSO).DeliveredDate = ((SampleFoodSO)fromSampleSO).DeliveredDate;
                    ((SampleFoodSO)toSampleSO).DeliveredBy = ((SampleFoodSO)fromSampleSO).DeliveredBy;
                    ((SampleFoodSO)toSampleSO).Volume = ((SampleFoodSO)fromSampleSO).Volume;
                    ((SampleFoodSO)toSampleSO).Preservation = ((SampleFoodSO)fromSampleSO).Preservation;
                    ((SampleFoodSO)toSampleSO).PreservationUnitID = ((SampleFoodSO)fromSampleSO).PreservationUnitID;
                    ((SampleFoodSO)toSampleSO).Temperature = ((SampleFoodSO)fromSampleSO).Temperature;
                    ((SampleFoodSO)toSampleSO).TemperatureUnitID = ((SampleFoodSO)fromSampleSO).TemperatureUnitID;
                    ((SampleFoodSO)toSampleSO).Source = ((SampleFoodSO)fromSampleSO).Source;
                    ((SampleFoodSO)toSampleSO).DeliveredTo = ((SampleFoodSO)fromSampleSO).DeliveredTo;
                    ((SampleFoodSO)toSampleSO).VolumeUnitID = ((SampleFoodSO)fromSampleSO).VolumeUnitID;
                }
            }
            // Returns the new instance. Nothing in this method assigns to the source object.
            return toSampleSO;
        }

        /// <summary>
        /// Copies a sample-to-spec link. SpecID, SampleID and JobID are kept, so the clone pairs
        /// the same sample with the same spec. SpecName is carried along with the keys, and the
        /// audit stamps are copied unchanged. A null argument throws NullReferenceException at the
        /// first read.
        /// </summary>
        private SampleToSpecSO CloneSampleToSpecSO(SampleToSpecSO fromSampleToSpecSO)
        {
            // This is always a plain SampleToSpecSO, even if the argument is of a derived type.
            // Any extra properties of a derived type are not carried over.
            SampleToSpecSO toSampleToSpecSO = new SampleToSpecSO();
            toSampleToSpecSO.SpecID = fromSampleToSpecSO.SpecID;
            toSampleToSpecSO.SampleID = fromSampleToSpecSO.SampleID;
            toSampleToSpecSO.JobID = fromSampleToSpecSO.JobID;
            toSampleToSpecSO.Flags = fromSampleToSpecSO.Flags;
            toSampleToSpecSO.CreatedOn = fromSampleToSpecSO.CreatedOn;
            toSampleToSpecSO.CreatedBy = fromSampleToSpecSO.CreatedBy;
            toSampleToSpecSO.LastUpdatedOn = fromSampleToSpecSO.LastUpdatedOn;
            toSampleToSpecSO.LastUpdatedBy = fromSampleToSpecSO.LastUpdatedBy;
            toSampleToSpecSO.SpecName = fromSampleToSpecSO.SpecName;
            return toSampleToSpecSO;
        }

        /// <summary>
        /// Copies a test row with its keys unchanged: TestID, SampleID, JobID and SuiteID. The
        /// clone belongs to the same sample and suite as the source. SourceSystemTestID and
        /// OriginatorTestID are copied as they are, not pointed back at the source TestID.
        /// </summary>
        private TestSO CloneTestSO(TestSO fromTestSO)
        {
            // A plain TestSO is constructed, so only the properties listed below reach the clone.
            // A null argument fails at the first read after this.
            TestSO toTestSO = new TestSO();
            toTestSO.TestID = fromTestSO.TestID;
            toTestSO.LocationID = fromTestSO.LocationID;
            toTestSO.JobID = fromTestSO.JobID;
            toTestSO.SampleID = fromTestSO.SampleID;
            toTestSO.SuiteID = fromTestSO.SuiteID;
            toTestSO.SuiteReplicateCount = fromTestSO.SuiteReplicateCount;
            // StatusID is copied together with every lifecycle stamp (started, finished, approved,
            // reported, invoiced, cancelled), so the clone's status and its stamps stay consistent
            // with each other.
            toTestSO.StatusID = fromTestSO.StatusID;
            toTestSO.SequenceNo = fromTestSO.SequenceNo;
            toTestSO.DateStarted = fromTestSO.DateStarted;
            toTestSO.StartedBy = fromTestSO.StartedBy;
            toTestSO.DateFinished = fromTestSO.DateFinished;
            toTestSO.FinishedBy = fromTestSO.FinishedBy;
            toTestSO.DateApproved = fromTestSO.DateApproved;
            toTestSO.ApprovedBy = fromTestSO.ApprovedBy;
            toTestSO.ReportedOn = fromTestSO.ReportedOn;
            toTestSO.ReportedBy = fromTestSO.ReportedBy;
            toTestSO.ReportedName = fromTestSO.ReportedName;
            toTestSO.InvoicedOn = fromTestSO.InvoicedOn;
            toTestSO.InvoicedBy = fromTestSO.InvoicedBy;
            toTestSO.CancelledOn = fromTestSO.CancelledOn;
            toTestSO.CancelledBy = fromTestSO.CancelledBy;
            // On tests this property is named Flag, not Flags as on the other objects in this
            // file.
            toTestSO.Flag = fromTestSO.Flag;
            toTestSO.AnalysisLocationID = fromTestSO.AnalysisLocationID;
            toTestSO.CreatedBy = fromTestSO.CreatedBy;
            toTestSO.CreatedOn = fromTestSO.CreatedOn;
            toTestSO.LastUpdatedBy = fromTestSO.LastUpdatedBy;
            toTestSO.LastUpdatedOn = fromTestSO.LastUpdatedOn;
            toTestSO.InvoiceGroupID = fromTestSO.InvoiceGroupID;
            toTestSO.InvoiceBasis = fromTestSO.InvoiceBasis;
            toTestSO.InvoiceID = fromTestSO.InvoiceID;
            toTestSO.InstrumentID = fromTestSO.InstrumentID;
            toTestSO.Instruction = fromTestSO.Instruction;
            // The assignment fields (AssignedTo, AssignedBy, DateAssigned, AssignedSupervisor) and
            // the pending sign-off stamps are copied. The clone shows the same assignee and
            // sign-off state as the source.
            toTestSO.AssignedTo = fromTestSO.AssignedTo;
            toTestSO.AssignedBy = fromTestSO.AssignedBy;
            toTestSO.DateAssigned = fromTestSO.DateAssigned;
            toTestSO.AnalysisRequiredOn = fromTestSO.AnalysisRequiredOn;
            toTestSO.PendingSignOffBy = fromTestSO.PendingSignOffBy;
            toTestSO.PendingSignOffOn = fromTestSO.PendingSignOffOn;
            toTestSO.AssignedSupervisor = fromTestSO.AssignedSupervisor;
            toTestSO.TestRunBy = fromTestSO.TestRunBy;
            toTestSO.StandardRevNo = fromTestSO.StandardRevNo;
            toTestSO.PreFormedHeaderID = fromTestSO.PreFormedHeaderID;
            toTestSO.SourceSystemTestID = fromTestSO.SourceSystemTestID;
            toTestSO.AnalysisCode = fromTestSO.AnalysisCode;
            toTestSO.OriginatorTestID = fromTestSO.OriginatorTestID;
            return toTestSO;
        }

        /// <summary>
        /// Copies a result row, keeping ResultID, SampleID, JobID and TestID. The clone stays
        /// attached to the same test and sample. Both the original entry with its units and the
        /// separate Rep-prefixed reporting set are copied, along with the detection limits, display
        /// settings and worksheet ordering.
        /// </summary>
        private ResultSO CloneResultSO(ResultSO fromResultSO)
        {
            ResultSO toResultSO = new ResultSO();
            toResultSO.ResultID = fromResultSO.ResultID;
            toResultSO.LocationID = fromResultSO.LocationID;
            toResultSO.JobID = fromResultSO.JobID;
            toResultSO.SampleID = fromResultSO.SampleID;
            toResultSO.ElementID = fromResultSO.ElementID;
            toResultSO.DigestCode = fromResultSO.DigestCode;
            toResultSO.AnalysisCode = fromResultSO.AnalysisCode;
            toResultSO.ElementSymbol = fromResultSO.ElementSymbol;
            // Entry and FormatedEntry are copied separately. Nothing here rebuilds FormatedEntry
            // from Entry, so the pair is exactly as consistent as it was in the source.
            toResultSO.Entry = fromResultSO.Entry;
            toResultSO.OriginalUnitID = fromResultSO.OriginalUnitID;
            toResultSO.ReportedUnitID = fromResultSO.ReportedUnitID;
            toResultSO.FormatedEntry = fromResultSO.FormatedEntry;
            toResultSO.EquationID = fromResultSO.EquationID;
            toResultSO.ElementName = fromResultSO.ElementName;
            toResultSO.ReportedName = fromResultSO.ReportedName;
            toResultSO.Reportable = fromResultSO.Reportable;
            toResultSO.DetectionLimit = fromResultSO.DetectionLimit;
            toResultSO.ResultIncrement = fromResultSO.ResultIncrement;
            toResultSO.SignificantFigure = fromResultSO.SignificantFigure;
            toResultSO.PrintWorkSheet = fromResultSO.PrintWorkSheet;
            toResultSO.WeightColumn = fromResultSO.WeightColumn;
            toResultSO.AllowNegatives = fromResultSO.AllowNegatives;
            toResultSO.ReportOrder = fromResultSO.ReportOrder;
            toResultSO.Flags = fromResultSO.Flags;
            // AppliedEquation, EquationID and EquationText are copied as stored. No equation is
            // run again, so values derived from an equation are not recomputed.
            toResultSO.AppliedEquation = fromResultSO.AppliedEquation;
            toResultSO.StatusID = fromResultSO.StatusID;
            toResultSO.LastUpdatedOn = fromResultSO.LastUpdatedOn;
            toResultSO.LastUpdatedBy = fromResultSO.LastUpdatedBy;
            toResultSO.CreatedOn = fromResultSO.CreatedOn;
            toResultSO.CreatedBy = fromResultSO.CreatedBy;
            toResultSO.StandardID = fromResultSO.StandardID;
            toResultSO.InstrumentRawData = fromResultSO.InstrumentRawData;
            toResultSO.InstrumentRawDataUnit = fromResultSO.InstrumentRawDataUnit;
            toResultSO.TestID = fromResultSO.TestID;
            toResultSO.CatchWeight = fromResultSO.CatchWeight;
            // The Rep-prefixed detection limit, increment, significant figures, unit, name and
            // entries form the reporting-side set. They are copied as a group alongside their
            // non-Rep counterparts above.
            toResultSO.RepDetectionLimit = fromResultSO.RepDetectionLimit;
            toResultSO.RepResultIncrement = fromResultSO.RepResultIncrement;
            toResultSO.RepSignificantFigure = fromResultSO.RepSignificantFigure;
            toResultSO.RepUnitID = fromResultSO.RepUnitID;
            toResultSO.RepReportedName = fromResultSO.RepReportedName;
            toResultSO.RepEntry = fromResultSO.RepEntry;
            toResultSO.RepFormatedEntry = fromResultSO.RepFormatedEntry;
            toResultSO.DisplayFormat = fromResultSO.DisplayFormat;
            toResultSO.ReportedFormat = fromResultSO.ReportedFormat;
            toResultSO.EquationText = fromResultSO.EquationText;
            // The min and max detection limits are copied together with their display strings, so
            // the clone shows the same bounds text as the source.
            toResultSO.MinDLDisplay = fromResultSO.MinDLDisplay;
            toResultSO.MaxDLDisplay = fromResultSO.MaxDLDisplay;
            toResultSO.MinDL = fromResultSO.MinDL;
            toResultSO.MaxDL = fromResultSO.MaxDL;
            toResultSO.WorksheetOrder = fromResultSO.WorksheetOrder;
            return toResultSO;
        }

        /// <summary>
        /// Copies one additional-unit entry of a result. ResultID is copied unchanged, and
        /// CloneResultSO also keeps ResultID. A cloned result and its cloned additional units
        /// therefore still share the source's ResultID. Entry and FormatedEntry are copied together
        /// with UnitID, the detection limits and the display format.
        /// </summary>
        private ResultAdditionalUnitSO CloneResultAdditionalUnitSO(ResultAdditionalUnitSO fromResultAdditionalUnitSO)
        {
            ResultAdditionalUnitSO toResultAdditionalUnitSO = new ResultAdditionalUnitSO();
            toResultAdditionalUnitSO.ResultAdditionalUnitID = fromResultAdditionalUnitSO.ResultAdditionalUnitID;
            toResultAdditionalUnitSO.ResultID = fromResultAdditionalUnitSO.ResultID;
            toResultAdditionalUnitSO.Entry = fromResultAdditionalUnitSO.Entry;
            toResultAdditionalUnitSO.FormatedEntry = fromResultAdditionalUnitSO.FormatedEntry;
            toResultAdditionalUnitSO.UnitID = fromResultAdditionalUnitSO.UnitID;
            toResultAdditionalUnitSO.DisplayFormat = fromResultAdditionalUnitSO.DisplayFormat;
            toResultAdditionalUnitSO.MinDL = fromResultAdditionalUnitSO.MinDL;
            toResultAdditionalUnitSO.MinDLDisplay = fromResultAdditionalUnitSO.MinDLDisplay;
            toResultAdditionalUnitSO.MaxDL = fromResultAdditionalUnitSO.MaxDL;
            toResultAdditionalUnitSO.MaxDLDisplay = fromResultAdditionalUnitSO.MaxDLDisplay;
            toResultAdditionalUnitSO.Flags = fromResultAdditionalUnitSO.Flags;
            toResultAdditionalUnitSO.Active = fromResultAdditionalUnitSO.Active;
            toResultAdditionalUnitSO.CreatedOn = fromResultAdditionalUnitSO.CreatedOn;
            toResultAdditionalUnitSO.CreatedBy = fromResultAdditionalUnitSO.CreatedBy;
            toResultAdditionalUnitSO.LastUpdatedOn = fromResultAdditionalUnitSO.LastUpdatedOn;
            toResultAdditionalUnitSO.LastUpdatedBy = fromResultAdditionalUnitSO.LastUpdatedBy;
            return toResultAdditionalUnitSO;
        }

        /// <summary>
        /// Copies a spec limit attached to a result. ResultID, SpecID, SpecVersionNo and
        /// SpecElementLimitID are kept, so the clone refers to the same result and the same spec
        /// version. Both operator and operand pairs, their operand types, OperatorBitwise, Equation
        /// and the report-format settings are copied as stored, without being evaluated.
        /// </summary>
        private ResultSpecLimitSO CloneResultSpecLimitSO(ResultSpecLimitSO fromResultSpecLimitSO)
        {
            ResultSpecLimitSO toResultSpecLimitSO = new ResultSpecLimitSO();
            toResultSpecLimitSO.ResultSpecLimitID = fromResultSpecLimitSO.ResultSpecLimitID;
            toResultSpecLimitSO.ResultID = fromResultSpecLimitSO.ResultID;
            toResultSpecLimitSO.SpecID = fromResultSpecLimitSO.SpecID;
            toResultSpecLimitSO.SpecVersionNo = fromResultSpecLimitSO.SpecVersionNo;
            toResultSpecLimitSO.SpecName = fromResultSpecLimitSO.SpecName;
            toResultSpecLimitSO.SpecElementLimitID = fromResultSpecLimitSO.SpecElementLimitID;
            toResultSpecLimitSO.Operator1 = fromResultSpecLimitSO.Operator1;
            toResultSpecLimitSO.Operand1 = fromResultSpecLimitSO.Operand1;
            toResultSpecLimitSO.Operand1Type = fromResultSpecLimitSO.Operand1Type;
            toResultSpecLimitSO.OperatorBitwise = fromResultSpecLimitSO.OperatorBitwise;
            toResultSpecLimitSO.Operator2 = fromResultSpecLimitSO.Operator2;
            toResultSpecLimitSO.Operand2 = fromResultSpecLimitSO.Operand2;
            toResultSpecLimitSO.Operand2Type = fromResultSpecLimitSO.Operand2Type;
            toResultSpecLimitSO.UnitID = fromResultSpecLimitSO.UnitID;
            toResultSpecLimitSO.Comment = fromResultSpecLimitSO.Comment;
            toResultSpecLimitSO.Equation = fromResultSpecLimitSO.Equation;
            toResultSpecLimitSO.Flags = fromResultSpecLimitSO.Flags;
            toResultSpecLimitSO.CreatedOn = fromResultSpecLimitSO.CreatedOn;
            toResultSpecLimitSO.CreatedBy = fromResultSpecLimitSO.CreatedBy;
            toResultSpecLimitSO.LastUpdatedOn = fromResultSpecLimitSO.LastUpdatedOn;
            toResultSpecLimitSO.LastUpdatedBy = fromResultSpecLimitSO.LastUpdatedBy;
            toResultSpecLimitSO.LimitTypeID = fromResultSpecLimitSO.LimitTypeID;
            toResultSpecLimitSO.ReportFormat = fromResultSpecLimitSO.ReportFormat;
            toResultSpecLimitSO.ReportFormatPriority = fromResultSpecLimitSO.ReportFormatPriority;
            toResultSpecLimitSO.ConditionAlias = fromResultSpecLimitSO.ConditionAlias;
            return toResultSpecLimitSO;
        }

        /// <summary>
        /// Copies a note through exactly eight properties. BelongsTo and NoteTypeID are copied
        /// unchanged, so the clone is attached to the same owner as the source. Of the audit
        /// stamps, only LastUpdatedOn and LastUpdatedBy are set.
        /// </summary>
        private NoteSO CloneNoteSO(NoteSO fromNoteSO)
        {
            NoteSO toNoteSO = new NoteSO();
            toNoteSO.NoteID = fromNoteSO.NoteID;
            toNoteSO.LocationID = fromNoteSO.LocationID;
            toNoteSO.BelongsTo = fromNoteSO.BelongsTo;
            toNoteSO.NoteTypeID = fromNoteSO.NoteTypeID;
            toNoteSO.Flags = fromNoteSO.Flags;
            toNoteSO.NoteText = fromNoteSO.NoteText;
            toNoteSO.LastUpdatedOn = fromNoteSO.LastUpdatedOn;
            toNoteSO.LastUpdatedBy = fromNoteSO.LastUpdatedBy;
            return toNoteSO;
        }

        /// <summary>
        /// Copies an invoice header, keeping InvoiceID, InvoiceNumber, ClientID and ParentJobID,
        /// then builds a separate detail list. A null argument throws NullReferenceException at the
        /// first read. The export flag and its timestamp come across unchanged, so the clone
        /// reports the same export state as the source.
        /// </summary>
        private InvoiceSO CloneInvoiceSO(InvoiceSO fromInvoiceSO)
        {
            InvoiceSO toInvoiceSO = new InvoiceSO();
            toInvoiceSO.Active = fromInvoiceSO.Active;
            toInvoiceSO.ClientID = fromInvoiceSO.ClientID;
            toInvoiceSO.CreatedBy = fromInvoiceSO.CreatedBy;
            toInvoiceSO.CreatedOn = fromInvoiceSO.CreatedOn;
            toInvoiceSO.CurrencyType = fromInvoiceSO.CurrencyType;
            toInvoiceSO.InvoiceConfigID = fromInvoiceSO.InvoiceConfigID;
            toInvoiceSO.InvoiceDate = fromInvoiceSO.InvoiceDate;
            toInvoiceSO.InvoiceFileName = fromInvoiceSO.InvoiceFileName;
            toInvoiceSO.InvoiceFilePath = fromInvoiceSO.InvoiceFilePath;
            toInvoiceSO.InvoiceID = fromInvoiceSO.InvoiceID;
            toInvoiceSO.InvoiceNumber = fromInvoiceSO.InvoiceNumber;
            toInvoiceSO.InvoiceStatus = fromInvoiceSO.InvoiceStatus;
            toInvoiceSO.InvoiceType = fromInvoiceSO.InvoiceType;
            toInvoiceSO.LastUpdatedBy = fromInvoiceSO.LastUpdatedBy;
            toInvoiceSO.LastUpdatedOn = fromInvoiceSO.LastUpdatedOn;
            toInvoiceSO.LocationID = fromInvoiceSO.LocationID;
            toInvoiceSO.MergeDate = fromInvoiceSO.MergeDate;
            toInvoiceSO.MergeInvoiceFileName = fromInvoiceSO.MergeInvoiceFileName;
            toInvoiceSO.MergeInvoiceFilePath = fromInvoiceSO.MergeInvoiceFilePath;
            toInvoiceSO.MergeInvoiceNumber = fromInvoiceSO.MergeInvoiceNumber;
            toInvoiceSO.MergeStatus = fromInvoiceSO.MergeStatus;
            toInvoiceSO.StorageCutOffDate = fromInvoiceSO.StorageCutOffDate;
            // TotalAmount, GrossAmount, GSTAmount and the discount fields are copied as stored.
            // Nothing here recomputes them from the details, the discount or the tax rate.
            toInvoiceSO.TotalAmount = fromInvoiceSO.TotalAmount;
            toInvoiceSO.ParentJobID = fromInvoiceSO.ParentJobID;
            toInvoiceSO.Flags = fromInvoiceSO.Flags;
            toInvoiceSO.Address = fromInvoiceSO.Address;
            toInvoiceSO.SiteName = fromInvoiceSO.SiteName;
            toInvoiceSO.InvoiceHeader = fromInvoiceSO.InvoiceHeader;
            toInvoiceSO.GrossAmount = fromInvoiceSO.GrossAmount;
            toInvoiceSO.GSTAmount = fromInvoiceSO.GSTAmount;
            toInvoiceSO.ExportedToZIGG = fromInvoiceSO.ExportedToZIGG;
            toInvoiceSO.ExportedToZIGGOn = fromInvoiceSO.ExportedToZIGGOn;
            toInvoiceSO.InvoiceGroupID = fromInvoiceSO.InvoiceGroupID;
            // The currency IDs, rates and rate values are copied as a set, so any conversion done
            // with the clone uses the same rates as the source.
            toInvoiceSO.CurrencyID = fromInvoiceSO.CurrencyID;
            toInvoiceSO.TargetCurrencyID = fromInvoiceSO.TargetCurrencyID;
            toInvoiceSO.TargetCurrencyRate = fromInvoiceSO.TargetCurrencyRate;
            toInvoiceSO.TargetRateValue = fromInvoiceSO.TargetRateValue;
            toInvoiceSO.GlobalCurrencyRate = fromInvoiceSO.GlobalCurrencyRate;
            toInvoiceSO.GlobalRateValue = fromInvoiceSO.GlobalRateValue;
            toInvoiceSO.Discount = fromInvoiceSO.Discount;
            toInvoiceSO.DiscountType = fromInvoiceSO.DiscountType;
            toInvoiceSO.DiscountValue = fromInvoiceSO.DiscountValue;
            toInvoiceSO.GST = fromInvoiceSO.GST;
            toInvoiceSO.InvoiceDueDate = fromInvoiceSO.InvoiceDueDate;
            toInvoiceSO.TaxRateCode = fromInvoiceSO.TaxRateCode;
            // Details are handled only when the source has at least one. Count() is the LINQ
            // extension and may enumerate the sequence. If the source list is null or empty, the
            // clone's InvoiceDetailSOs keeps whatever a new InvoiceSO starts with, which is not
            // necessarily an empty list. Example: a source with 3 details gets a new list of 3
            // entries.
            if (fromInvoiceSO.InvoiceDetailSOs != null && fromInvoiceSO.InvoiceDetailSOs.Count() > 0)
            {
                // A new list is created, so the clone never shares the source's list object.
                // Adding or removing details on one invoice does not change the other's list.
                toInvoiceSO.InvoiceDetailSOs = new List<InvoiceDetailSO>();
                foreach (InvoiceDetailSO fromInvoiceDetailSO in fromInvoiceSO.InvoiceDetailSOs)
                {
                    // Each detail is passed to CloneInvoiceDetailSO and the result is appended.
                    // The clone's details keep the source's enumeration order.
                    InvoiceDetailSO toInvoiceDetailSO = CloneInvoiceDetailSO(fromInvoiceDetailSO);
                    toInvoiceSO.InvoiceDetailSOs.Add(toInvoiceDetailSO);
                }
            }
            // Returns the new invoice. Its header fields are copied, and its details exist only
            // when the source had any.
            return toInvoiceSO;
        }
    }
}
