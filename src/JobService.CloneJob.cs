/*
 * Builds new job service objects whose properties are assigned one by one from a source instance,
 * giving the caller a second object with the same values. CloneJobSO picks the concrete type to
 * create from the source's runtime type. It then assigns the properties common to JobSO, and then
 * runs one block per known derived type that assigns that type's own properties when both source
 * and target are of that type. CloneJobClientSO does the same for the job-client record, with a
 * fixed property list and no type dispatch. Both are private helpers on JobService and keep no
 * state between calls.
 */
#region Namespaces   

using System;
using System.Data.Common;

using BL=BraveNor.LIMS.BusinessLogicLibrary;
using SO=BraveNor.LIMS.ServiceObjects;
using DL=BraveNor.LIMS.BusinessLogicLibrary.DataLogicLibrary;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        #region Clone Methods
        /// <summary>
        /// Works in three stages that must stay in this order: create a target matching the
        /// source's kind, assign the JobSO properties, then fill the per-kind properties, which
        /// need the target to already be of that kind.
        /// </summary>
        private SO.JobSO CloneJobSO(SO.JobSO fromJobSO)
        {

            // No branch below assigns this when fromJobSO is null, so the first property
            // assignment then throws NullReferenceException; callers must pass a non-null job.
            SO.JobSO toJobSO = null;

            // The type tests stop at the first match. For example, a JobMMTSO source fails the
            // JobOPSO and JobVerifuelSO tests, passes the third and gets a new JobMMTSO.
            if (fromJobSO is SO.JobOPSO)
            {
                toJobSO = new SO.JobOPSO();
            }
            else if (fromJobSO is SO.JobVerifuelSO)
            {
                toJobSO = new SO.JobVerifuelSO();
            }
            else if (fromJobSO is SO.JobMMTSO)
            {
                toJobSO = new SO.JobMMTSO();
            }
            else if (fromJobSO is SO.JobFoodSO)
            {
                toJobSO = new SO.JobFoodSO();
            }
            else if (fromJobSO != null)
            {
                // Any other non-null source, including a derived type not tested above, gets a
                // plain JobSO. Properties declared only on that type are therefore not carried
                // into the result.
                toJobSO = new SO.JobSO();
            }
            // JobID is assigned unchanged, so the result carries the same job identity as the
            // source rather than a new one.
            toJobSO.JobID = fromJobSO.JobID;
            toJobSO.LocationID = fromJobSO.LocationID;
            toJobSO.JobPrefix = fromJobSO.JobPrefix;
            toJobSO.JobSuffix = fromJobSO.JobSuffix;
            toJobSO.JobTypeID = fromJobSO.JobTypeID;
            toJobSO.ClientID = fromJobSO.ClientID;
            toJobSO.Flags = fromJobSO.Flags;
            toJobSO.SamplePrepTypeID = fromJobSO.SamplePrepTypeID;
            toJobSO.SampleTypeID = fromJobSO.SampleTypeID;
            toJobSO.CourierID = fromJobSO.CourierID;
            toJobSO.DepartmentsID = fromJobSO.DepartmentsID;
            toJobSO.YardLocationID = fromJobSO.YardLocationID;
            toJobSO.DateReceived = fromJobSO.DateReceived;
            toJobSO.TargetDaysToFinish = fromJobSO.TargetDaysToFinish;
            toJobSO.EstimatedDaysToFinish = fromJobSO.EstimatedDaysToFinish;
            toJobSO.ClientOrderNO = fromJobSO.ClientOrderNO;
            toJobSO.Project = fromJobSO.Project;
            toJobSO.JobDescription = fromJobSO.JobDescription;
            toJobSO.ConsignmentNote = fromJobSO.ConsignmentNote;
            toJobSO.Fibrous = fromJobSO.Fibrous;
            // Status and the audit values (last updated and created, on and by) are taken as they
            // are rather than restamped, so the result reports the source's history.
            toJobSO.StatusID = fromJobSO.StatusID;
            toJobSO.LastUpdatedOn = fromJobSO.LastUpdatedOn;
            toJobSO.LastUpdatedBy = fromJobSO.LastUpdatedBy;
            toJobSO.CreatedOn = fromJobSO.CreatedOn;
            toJobSO.CreatedBy = fromJobSO.CreatedBy;
            // The blank, standard, duplicate and split settings in this run are assigned together
            // with the cycle size they are counted against.
            toJobSO.ExtraBlankAt = fromJobSO.ExtraBlankAt;
            toJobSO.CycleSize = fromJobSO.CycleSize;
            toJobSO.FixedStandardAt = fromJobSO.FixedStandardAt;
            toJobSO.RandomStandardPerCycle = fromJobSO.RandomStandardPerCycle;
            toJobSO.FixedDuplicateAt = fromJobSO.FixedDuplicateAt;
            toJobSO.RandomDuplicatePerCycle = fromJobSO.RandomDuplicatePerCycle;
            toJobSO.RandomSplitPerCycle = fromJobSO.RandomSplitPerCycle;
            toJobSO.NumberInRanges = fromJobSO.NumberInRanges;
            toJobSO.IncrementBetween = fromJobSO.IncrementBetween;
            toJobSO.PriorityStatusID = fromJobSO.PriorityStatusID;
            toJobSO.SampleStatusID = fromJobSO.SampleStatusID;
            toJobSO.PrebookSummaryOrder = fromJobSO.PrebookSummaryOrder;
            // ParentJobID is assigned from the source's own parent, so the result is not made a
            // child of the source job.
            toJobSO.ParentJobID = fromJobSO.ParentJobID;
            toJobSO.WorkflowID = fromJobSO.WorkflowID;
            toJobSO.JobName = fromJobSO.JobName;
            toJobSO.ClientAddressID = fromJobSO.ClientAddressID;
            toJobSO.SiteID = fromJobSO.SiteID;
            toJobSO.GroupCount = fromJobSO.GroupCount;
            // Lock owner, lock flag and lock time all come across. A clone of a locked job
            // therefore also reads as locked by the same user at the same time.
            toJobSO.LockedBy = fromJobSO.LockedBy;
            toJobSO.IsLocked = fromJobSO.IsLocked;
            toJobSO.LockedOn = fromJobSO.LockedOn;
            toJobSO.SchemeID = fromJobSO.SchemeID;
            toJobSO.SamplePrepPCComplete = fromJobSO.SamplePrepPCComplete;
            toJobSO.SamplePrepSizingComplete = fromJobSO.SamplePrepSizingComplete;
            toJobSO.SamplePrepSizeSampleNo = fromJobSO.SamplePrepSizeSampleNo;
            toJobSO.SamplePrepSizeDate = fromJobSO.SamplePrepSizeDate;
            toJobSO.SamplePrepSizingPcReport = fromJobSO.SamplePrepSizingPcReport;
            toJobSO.DateFinished = fromJobSO.DateFinished;
            toJobSO.PrepFinishedDate = fromJobSO.PrepFinishedDate;
            toJobSO.ProductionListPriority = fromJobSO.ProductionListPriority;
            toJobSO.ContractID = fromJobSO.ContractID;
            toJobSO.WebSubmissionID = fromJobSO.WebSubmissionID;
            toJobSO.BlankAtZero = fromJobSO.BlankAtZero;
            toJobSO.IsBlankFixed = fromJobSO.IsBlankFixed;
            toJobSO.OriginalDateFinished = fromJobSO.OriginalDateFinished;
            toJobSO.CoalTypeID = fromJobSO.CoalTypeID;
            toJobSO.ExportCoalTypeID = fromJobSO.ExportCoalTypeID;
            toJobSO.WorkTypeID = fromJobSO.WorkTypeID;
            toJobSO.ZigProductCode = fromJobSO.ZigProductCode;
            toJobSO.LoadingStartDate = fromJobSO.LoadingStartDate;
            toJobSO.LoadingFinishDate = fromJobSO.LoadingFinishDate;
            toJobSO.AnalysisTonnage = fromJobSO.AnalysisTonnage;
            toJobSO.TurnAroundTime = fromJobSO.TurnAroundTime;
            toJobSO.TaskCode = fromJobSO.TaskCode;
            toJobSO.BerthID = fromJobSO.BerthID;
            toJobSO.LotSize = fromJobSO.LotSize;
            toJobSO.BusinessUnitName = fromJobSO.BusinessUnitName;
            toJobSO.LoadPortID = fromJobSO.LoadPortID;
            toJobSO.NumberOfLots = fromJobSO.NumberOfLots;
            toJobSO.CompositeMass = fromJobSO.CompositeMass;
            toJobSO.CustomerRef = fromJobSO.CustomerRef;
            toJobSO.RemnantTon = fromJobSO.RemnantTon;
            toJobSO.ZigContractNo = fromJobSO.ZigContractNo;
            toJobSO.VesselName = fromJobSO.VesselName;
            toJobSO.VesselTonnage = fromJobSO.VesselTonnage;
            toJobSO.BuyerID = fromJobSO.BuyerID;
            toJobSO.ClientContact = fromJobSO.ClientContact;
            toJobSO.CoreDiameter = fromJobSO.CoreDiameter;
            toJobSO.DivisionID = fromJobSO.DivisionID;
            toJobSO.AssetID = fromJobSO.AssetID;
            toJobSO.TerminalID = fromJobSO.TerminalID;
            toJobSO.ProductID = fromJobSO.ProductID;
            toJobSO.GradeID = fromJobSO.GradeID;
            toJobSO.InvoiceValue = fromJobSO.InvoiceValue;
            toJobSO.InvoiceCurrencyID = fromJobSO.InvoiceCurrencyID;
            toJobSO.PROFORMACURRENCYID = fromJobSO.PROFORMACURRENCYID;
            toJobSO.PROFORMAVALUE = fromJobSO.PROFORMAVALUE;
            toJobSO.TargetDate = fromJobSO.TargetDate;
            toJobSO.TargetDateApprovedBy = fromJobSO.TargetDateApprovedBy;
            toJobSO.TargetDateApprovedOn = fromJobSO.TargetDateApprovedOn;
            toJobSO.ExpectedDate = fromJobSO.ExpectedDate;
            toJobSO.IsJobHoldingArea = fromJobSO.IsJobHoldingArea;
            toJobSO.SourceSystemID = fromJobSO.SourceSystemID;
            toJobSO.SourceSystemJobName = fromJobSO.SourceSystemJobName;
            toJobSO.SourceSystemLastIntegratedOn = fromJobSO.SourceSystemLastIntegratedOn;
            toJobSO.RequestDate = fromJobSO.RequestDate;
            toJobSO.TerminalOther = fromJobSO.TerminalOther;
            toJobSO.ProductOther = fromJobSO.ProductOther;
            toJobSO.GradeOther = fromJobSO.GradeOther;

            // The as-cast yields null for any source that is not a JobOPSO, so this block is
            // skipped for other job kinds. The same source-then-target pattern repeats for each
            // derived type below.
            SO.JobOPSO opJobSO = fromJobSO as SO.JobOPSO;
            if (opJobSO != null)
            {
                SO.JobOPSO toOpJobSO = null;
                // The target is cast as well, so these properties are written only when the
                // instance created above is itself a JobOPSO. The type tests at the top arrange
                // that for a JobOPSO source.
                if (toJobSO != null)
                {
                    toOpJobSO = toJobSO as SO.JobOPSO;
                }
                if (toOpJobSO != null)
                {
                    toOpJobSO.OperationType = opJobSO.OperationType;
                    toOpJobSO.JobCoordinator = opJobSO.JobCoordinator;
                    toOpJobSO.CoordinatorEmail = opJobSO.CoordinatorEmail;
                    toOpJobSO.OvertimeApproved = opJobSO.OvertimeApproved;
                    toOpJobSO.OvertimeApprovalBy = opJobSO.OvertimeApprovalBy;
                    toOpJobSO.OvertimeCharged = opJobSO.OvertimeCharged;
                    toOpJobSO.SampleTiming = opJobSO.SampleTiming;
                    toOpJobSO.AlterationCounter = opJobSO.AlterationCounter;
                    toOpJobSO.IsRoutineJob = opJobSO.IsRoutineJob;
                    toOpJobSO.ExpectedDate2 = opJobSO.ExpectedDate2;
                }
            }

            // Most measured values in this block have a matching UnitID property, and each pair is
            // assigned together. When adding a measurement here, assign its unit as well so a
            // result never combines a copied value with a default unit.
            SO.JobVerifuelSO verifuelJobSO = fromJobSO as SO.JobVerifuelSO;
            if (verifuelJobSO != null)
            {
                SO.JobVerifuelSO toVerifuelJobSO = null;
                if (toJobSO != null)
                {
                    toVerifuelJobSO = toJobSO as SO.JobVerifuelSO;
                }
                if (toVerifuelJobSO != null)
                {
                    // The two statements in this block that cast both sides to JobSO make
                    // VesselName and ProductID bind to the members as declared on JobSO, not to
                    // any same-named member declared on JobVerifuelSO. ClientOrderNo below is a
                    // different member from the ClientOrderNO assigned in the common section,
                    // because C# names are case-sensitive.
                    toVerifuelJobSO.FleetID = verifuelJobSO.FleetID;
                    ((SO.JobSO)toVerifuelJobSO).VesselName = ((SO.JobSO)verifuelJobSO).VesselName;
                    toVerifuelJobSO.ClientOrderNo = verifuelJobSO.ClientOrderNo;
                    toVerifuelJobSO.BunkerDate = verifuelJobSO.BunkerDate;
                    toVerifuelJobSO.GradeOrdered = verifuelJobSO.GradeOrdered;
                    toVerifuelJobSO.GradeSulphurContent = verifuelJobSO.GradeSulphurContent;
                    toVerifuelJobSO.FuelUsage = verifuelJobSO.FuelUsage;
                    toVerifuelJobSO.QuantityOrdered = verifuelJobSO.QuantityOrdered;
                    toVerifuelJobSO.QuantityOrderedUnitID = verifuelJobSO.QuantityOrderedUnitID;
                    toVerifuelJobSO.Supplier = verifuelJobSO.Supplier;
                    ((SO.JobSO)toVerifuelJobSO).ProductID = ((SO.JobSO)verifuelJobSO).ProductID;
                    toVerifuelJobSO.ProductGradeID = verifuelJobSO.ProductGradeID;
                    toVerifuelJobSO.ProductGradeSulphurContent = verifuelJobSO.ProductGradeSulphurContent;
                    toVerifuelJobSO.BunkerInstallation = verifuelJobSO.BunkerInstallation;
                    toVerifuelJobSO.Density = verifuelJobSO.Density;
                    toVerifuelJobSO.DensityUnitID = verifuelJobSO.DensityUnitID;
                    toVerifuelJobSO.Viscocity = verifuelJobSO.Viscocity;
                    toVerifuelJobSO.ViscocityTempurature = verifuelJobSO.ViscocityTempurature;
                    toVerifuelJobSO.ViscocityTempuratureUnitID = verifuelJobSO.ViscocityTempuratureUnitID;
                    toVerifuelJobSO.StartPumping = verifuelJobSO.StartPumping;
                    toVerifuelJobSO.Sulphur = verifuelJobSO.Sulphur;
                    toVerifuelJobSO.SulphurUnitID = verifuelJobSO.SulphurUnitID;
                    toVerifuelJobSO.EndPumping = verifuelJobSO.EndPumping;
                    toVerifuelJobSO.Flashpoint = verifuelJobSO.Flashpoint;
                    toVerifuelJobSO.FlashpointUnitID = verifuelJobSO.FlashpointUnitID;
                    toVerifuelJobSO.DeliveredVolume = verifuelJobSO.DeliveredVolume;
                    toVerifuelJobSO.DeliveredVolumeUnitID = verifuelJobSO.DeliveredVolumeUnitID;
                    toVerifuelJobSO.DeliveredTempurature = verifuelJobSO.DeliveredTempurature;
                    toVerifuelJobSO.DeliveredTempuratureUnitID = verifuelJobSO.DeliveredTempuratureUnitID;
                    toVerifuelJobSO.DeliveredQty = verifuelJobSO.DeliveredQty;
                    toVerifuelJobSO.DeliveredQtyUnitID = verifuelJobSO.DeliveredQtyUnitID;
                    toVerifuelJobSO.WeatherCondition = verifuelJobSO.WeatherCondition;
                    toVerifuelJobSO.SeaState = verifuelJobSO.SeaState;
                    toVerifuelJobSO.PumpingRate = verifuelJobSO.PumpingRate;
                    toVerifuelJobSO.PumpingRateUnitID = verifuelJobSO.PumpingRateUnitID;
                    toVerifuelJobSO.FuelTemperatureDelivery = verifuelJobSO.FuelTemperatureDelivery;
                    toVerifuelJobSO.FuelTemperatureDeliveryUnitID = verifuelJobSO.FuelTemperatureDeliveryUnitID;
                    toVerifuelJobSO.Feedback = verifuelJobSO.Feedback;
                    toVerifuelJobSO.IsNoticeGiven = verifuelJobSO.IsNoticeGiven;
                    toVerifuelJobSO.SampleGivenTo = verifuelJobSO.SampleGivenTo;
                    toVerifuelJobSO.SepConfiguration = verifuelJobSO.SepConfiguration;
                    toVerifuelJobSO.SepInletTemperature = verifuelJobSO.SepInletTemperature;
                    toVerifuelJobSO.SepInletTempUnitID = verifuelJobSO.SepInletTempUnitID;
                    toVerifuelJobSO.SepInletFlowRate = verifuelJobSO.SepInletFlowRate;
                    toVerifuelJobSO.SepInletFlowRateUnitID = verifuelJobSO.SepInletFlowRateUnitID;
                    toVerifuelJobSO.VesselLocation = verifuelJobSO.VesselLocation;
                    toVerifuelJobSO.Installation = verifuelJobSO.Installation;
                    toVerifuelJobSO.SulphurLevel = verifuelJobSO.SulphurLevel;
                    toVerifuelJobSO.ReasonForNotice = verifuelJobSO.ReasonForNotice;
                    toVerifuelJobSO.DensityTempurature = verifuelJobSO.DensityTempurature;
                    toVerifuelJobSO.DensityTempuratureUnitID = verifuelJobSO.DensityTempuratureUnitID;
                    // StartPumpingTime and EndPumpingTime are separate members from StartPumping
                    // and EndPumping assigned above, so all four are carried across.
                    toVerifuelJobSO.StartPumpingTime = verifuelJobSO.StartPumpingTime;
                    toVerifuelJobSO.EndPumpingTime = verifuelJobSO.EndPumpingTime;
                }
            }

            // For an MMT source the target was created as a JobMMTSO by the type tests at the top,
            // so the target cast below succeeds and these seventeen properties are assigned.
            SO.JobMMTSO mmtJobSO = fromJobSO as SO.JobMMTSO;
            if (mmtJobSO != null)
            {
                SO.JobMMTSO toMMTJobSO = null;
                if (toJobSO != null)
                {
                    toMMTJobSO = toJobSO as SO.JobMMTSO;
                }
                if (toMMTJobSO != null)
                {
                    toMMTJobSO.BoxNo = mmtJobSO.BoxNo;
                    toMMTJobSO.Team = mmtJobSO.Team;
                    toMMTJobSO.JobCoordinator = mmtJobSO.JobCoordinator;
                    toMMTJobSO.LotNo = mmtJobSO.LotNo;
                    toMMTJobSO.GradeOrdered = mmtJobSO.GradeOrdered;
                    toMMTJobSO.IsMadeUpComposite = mmtJobSO.IsMadeUpComposite;
                    toMMTJobSO.IsNoMsds = mmtJobSO.IsNoMsds;
                    toMMTJobSO.Presentation = mmtJobSO.Presentation;
                    // The activation flag, activation time and IsAvtivatedBy come across together,
                    // so the result keeps the source's activation state as a whole.
                    toMMTJobSO.IsActivated = mmtJobSO.IsActivated;
                    toMMTJobSO.IsActivatedOn = mmtJobSO.IsActivatedOn;
                    toMMTJobSO.IsAvtivatedBy = mmtJobSO.IsAvtivatedBy;
                    toMMTJobSO.EntryBy = mmtJobSO.EntryBy;
                    toMMTJobSO.EntryDate = mmtJobSO.EntryDate;
                    // The external source and destination system values are assigned as they are,
                    // so the result names the same external systems as the source.
                    toMMTJobSO.ExternalSourceSystem = mmtJobSO.ExternalSourceSystem;
                    toMMTJobSO.ExternalDestinationSystem = mmtJobSO.ExternalDestinationSystem;
                    toMMTJobSO.HoldReason = mmtJobSO.HoldReason;
                    toMMTJobSO.WeightRef = mmtJobSO.WeightRef;
                }
            }

            // For a food source the thirteen properties below are assigned only when the target is
            // also a JobFoodSO. Like the other per-kind blocks, this one adds to the common
            // properties already set rather than replacing them.
            SO.JobFoodSO foodJobSO = fromJobSO as SO.JobFoodSO;
            if (foodJobSO != null)
            {
                SO.JobFoodSO toFoodJobSO = null;
                if (toJobSO != null)
                {
                    toFoodJobSO = toJobSO as SO.JobFoodSO;
                }
                if (toFoodJobSO != null)
                {
                    toFoodJobSO.Processor = foodJobSO.Processor;
                    toFoodJobSO.ProcessorDetail = foodJobSO.ProcessorDetail;
                    toFoodJobSO.TotalContainer = foodJobSO.TotalContainer;
                    toFoodJobSO.PackageDetail = foodJobSO.PackageDetail;
                    toFoodJobSO.SerialNo = foodJobSO.SerialNo;
                    toFoodJobSO.ConsignmentGrade = foodJobSO.ConsignmentGrade;
                    toFoodJobSO.ConsignmentCode = foodJobSO.ConsignmentCode;
                    toFoodJobSO.RegistrationNo = foodJobSO.RegistrationNo;
                    toFoodJobSO.TotalCases = foodJobSO.TotalCases;
                    toFoodJobSO.SealNo = foodJobSO.SealNo;
                    toFoodJobSO.Brand = foodJobSO.Brand;
                    toFoodJobSO.DestinationCountry = foodJobSO.DestinationCountry;
                    toFoodJobSO.JobCoordinator = foodJobSO.JobCoordinator;
                }
            }
            // The result is returned typed as JobSO. For a source of one of the four tested kinds,
            // casting the result back to that kind succeeds, because the target was created with
            // the matching type.
            return toJobSO;
        }
        /// <summary>
        /// Always creates a plain JobClientSO and assigns the eight listed properties from the
        /// source. A null argument throws NullReferenceException at the first assignment. If a
        /// derived instance were passed, its extra properties would not come across, because there
        /// is no type test here.
        /// </summary>
        private SO.JobClientSO CloneJobClientSO(SO.JobClientSO fromJobClientSO)
        {
            SO.JobClientSO toJobClientSO = new SO.JobClientSO();
            // JobID and ClientID are assigned unchanged, so the result refers to the same job and
            // client as the source.
            toJobClientSO.JobID = fromJobClientSO.JobID;
            toJobClientSO.ClientID = fromJobClientSO.ClientID;
            toJobClientSO.ReportedClientName = fromJobClientSO.ReportedClientName;
            toJobClientSO.Flags = fromJobClientSO.Flags;
            // CreatedOn and CreatedBy come from the source rather than being restamped, so the
            // result keeps the original creation record.
            toJobClientSO.CreatedOn = fromJobClientSO.CreatedOn;
            toJobClientSO.CreatedBy = fromJobClientSO.CreatedBy;
            toJobClientSO.ClientRefNo = fromJobClientSO.ClientRefNo;
            toJobClientSO.ReportedTitle = fromJobClientSO.ReportedTitle;
            return toJobClientSO;
        }
        #endregion
    }
}
