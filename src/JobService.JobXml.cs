/*
 * Serialises one job object into an XML string whose root Job element holds only flat child
 * elements, built by hand with a StringBuilder rather than an XML writer. GetJobXML writes the
 * base JobSO fields first, with an optional job template reference among them, and then blocks for
 * the JobOPSO, JobVerifuelSO, JobMMTSO and JobFoodSO subtypes, each found with an as cast. Subtype
 * elements are written for every job, with empty text when the job is not that subtype;
 * JobCoordinator is the only element that is written just for a matching subtype. Text fields go
 * through Global.ReplaceStringXMLCharachers, dates through Global.ConvertDateTimeToXMLString, and
 * other values are joined in as their ToString text. No state is kept between calls.
 */
using System;
using System.Data.Common;
using System.ServiceModel;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Properties;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Job services library consisting of all the services associated with Job for the LIMS system.
    /// </summary>
     
    public partial class JobService
    {
        #region GetJobXML

        /// <summary>
        /// Builds and returns the Job XML for jobSO, which must not be null because its fields are
        /// read directly from the first element on. jobTemplateSO is optional and only decides the
        /// text of the JobTemplate element. Nothing here checks that the result is well-formed; the
        /// element layout comes entirely from the order of the AppendLine calls below.
        /// </summary>
        private string GetJobXML(JobSO jobSO, JobTemplateSO jobTemplateSO = null)
        {
            string sResult = string.Empty;
            // The builder starts with the root tag and no line break, so the first AppendLine puts
            // JobID on the same line, giving "<Job><JobID>…</JobID>" followed by
            // Environment.NewLine. Every later element sits on its own line.
            StringBuilder sb = new StringBuilder("<Job>");

            // This is the first read of jobSO, so a null job fails here with a
            // NullReferenceException before any further XML is built.
            sb.AppendLine("<JobID>" + jobSO.JobID + "</JobID>");
            sb.AppendLine("<LocationID>" + jobSO.LocationID + "</LocationID>");
            // Free-text string fields are passed through Global.ReplaceStringXMLCharachers because
            // the text is placed straight between tags without an XML writer. Identifier and
            // numeric fields such as JobTypeID are joined in unchanged as their ToString text.
            sb.AppendLine("<JobPrefix>" + Global.ReplaceStringXMLCharachers(jobSO.JobPrefix) + "</JobPrefix>");
            sb.AppendLine("<JobSuffix>" + Global.ReplaceStringXMLCharachers(jobSO.JobSuffix) + "</JobSuffix>");
            sb.AppendLine("<JobTypeID>" + jobSO.JobTypeID + "</JobTypeID>");
            sb.AppendLine("<ClientID>" + jobSO.ClientID + "</ClientID>");
            sb.AppendLine("<Flags>" + jobSO.Flags + "</Flags>");
            sb.AppendLine("<SamplePrepTypeID>" + jobSO.SamplePrepTypeID + "</SamplePrepTypeID>");
            sb.AppendLine("<SampleTypeID>" + jobSO.SampleTypeID + "</SampleTypeID>");
            sb.AppendLine("<CourierID>" + jobSO.CourierID + "</CourierID>");
            sb.AppendLine("<DepartmentsID>" + jobSO.DepartmentsID + "</DepartmentsID>");
            sb.AppendLine("<YardLocationID>" + jobSO.YardLocationID + "</YardLocationID>");
            // Base dates are turned into text by Global.ConvertDateTimeToXMLString and not by
            // plain concatenation, so each date element uses the format of that helper.
            sb.AppendLine("<DateReceived>" + Global.ConvertDateTimeToXMLString(jobSO.DateReceived) + "</DateReceived>");
            sb.AppendLine("<TargetDaysToFinish>" + jobSO.TargetDaysToFinish + "</TargetDaysToFinish>");
            sb.AppendLine("<EstimatedDaysToFinish>" + jobSO.EstimatedDaysToFinish + "</EstimatedDaysToFinish>");
            sb.AppendLine("<ClientOrderNO>" + Global.ReplaceStringXMLCharachers(jobSO.ClientOrderNO) + "</ClientOrderNO>");
            sb.AppendLine("<Project>" + Global.ReplaceStringXMLCharachers(jobSO.Project) + "</Project>");
            sb.AppendLine("<JobDescription>" + Global.ReplaceStringXMLCharachers(jobSO.JobDescription) + "</JobDescription>");
            sb.AppendLine("<ConsignmentNote>" + Global.ReplaceStringXMLCharachers(jobSO.ConsignmentNote) + "</ConsignmentNote>");
            sb.AppendLine("<Fibrous>" + jobSO.Fibrous + "</Fibrous>");
            sb.AppendLine("<StatusID>" + jobSO.StatusID + "</StatusID>");
            sb.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(jobSO.LastUpdatedOn) + "</LastUpdatedOn>");
            sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(jobSO.LastUpdatedBy) + "</LastUpdatedBy>");
            sb.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(jobSO.CreatedOn) + "</CreatedOn>");
            sb.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(jobSO.CreatedBy) + "</CreatedBy>");
            sb.AppendLine("<ExtraBlankAt>" + jobSO.ExtraBlankAt + "</ExtraBlankAt>");
            sb.AppendLine("<CycleSize>" + jobSO.CycleSize + "</CycleSize>");
            sb.AppendLine("<FixedStandardAt>" + jobSO.FixedStandardAt + "</FixedStandardAt>");
            sb.AppendLine("<RandomStandardPerCycle>" + jobSO.RandomStandardPerCycle + "</RandomStandardPerCycle>");
            sb.AppendLine("<FixedDuplicateAt>" + jobSO.FixedDuplicateAt + "</FixedDuplicateAt>");
            sb.AppendLine("<RandomDuplicatePerCycle>" + jobSO.RandomDuplicatePerCycle + "</RandomDuplicatePerCycle>");
            sb.AppendLine("<RandomSplitPerCycle>" + jobSO.RandomSplitPerCycle + "</RandomSplitPerCycle>");
            sb.AppendLine("<NumberInRanges>" + jobSO.NumberInRanges + "</NumberInRanges>");
            sb.AppendLine("<IncrementBetween>" + jobSO.IncrementBetween + "</IncrementBetween>");
            sb.AppendLine("<PriorityStatusID>" + jobSO.PriorityStatusID + "</PriorityStatusID>");
            sb.AppendLine("<SampleStatusID>" + jobSO.SampleStatusID + "</SampleStatusID>");
            sb.AppendLine("<PrebookSummaryOrder>" + jobSO.PrebookSummaryOrder + "</PrebookSummaryOrder>");
            sb.AppendLine("<ParentJobID>" + jobSO.ParentJobID + "</ParentJobID>");
            sb.AppendLine("<WorkFlowID>" + jobSO.WorkflowID + "</WorkFlowID>");
            sb.AppendLine("<JobName>" + Global.ReplaceStringXMLCharachers(jobSO.JobName) + "</JobName>");
            sb.AppendLine("<ClientAddressID>" + jobSO.ClientAddressID + "</ClientAddressID>");
            sb.AppendLine("<SiteID>" + jobSO.SiteID + "</SiteID>");
            sb.AppendLine("<GroupCount>" + jobSO.GroupCount + "</GroupCount>");
            sb.AppendLine("<LockedBy>" + Global.ReplaceStringXMLCharachers(jobSO.LockedBy) + "</LockedBy>");
            sb.AppendLine("<IsLocked>" + jobSO.IsLocked + "</IsLocked>");
            sb.AppendLine("<LockedOn>" + Global.ConvertDateTimeToXMLString(jobSO.LockedOn) + "</LockedOn>");
            sb.AppendLine("<SchemeID>" + jobSO.SchemeID + "</SchemeID>");
            sb.AppendLine("<SamplePrepPCComplete>" + jobSO.SamplePrepPCComplete + "</SamplePrepPCComplete>");
            sb.AppendLine("<SamplePrepSizingComplete>" + jobSO.SamplePrepSizingComplete + "</SamplePrepSizingComplete>");
            sb.AppendLine("<SamplePrepSizeSampleNo>" + jobSO.SamplePrepSizeSampleNo + "</SamplePrepSizeSampleNo>");
            // SamplePrepSizeDate goes through ConvertDateTimeToXMLString like the other base
            // dates, so its text does not depend on the current culture of the service thread.
            sb.AppendLine("<SamplePrepSizeDate>" + Global.ConvertDateTimeToXMLString(jobSO.SamplePrepSizeDate) + "</SamplePrepSizeDate>");
            sb.AppendLine("<SamplePrepSizingPcReport>" + jobSO.SamplePrepSizingPcReport + "</SamplePrepSizingPcReport>");
            sb.AppendLine("<DateFinished>" + Global.ConvertDateTimeToXMLString(jobSO.DateFinished) + "</DateFinished>");
            sb.AppendLine("<PrepFinishedDate>" + Global.ConvertDateTimeToXMLString(jobSO.PrepFinishedDate) + "</PrepFinishedDate>");
            sb.AppendLine("<ProductionListPriority>" + jobSO.ProductionListPriority + "</ProductionListPriority>");
            sb.AppendLine("<ContractID>" + jobSO.ContractID + "</ContractID>");
            sb.AppendLine("<WebSubmissionID>" + jobSO.WebSubmissionID + "</WebSubmissionID>");
            sb.AppendLine("<BlankAtZero>" + jobSO.BlankAtZero + "</BlankAtZero>");
            sb.AppendLine("<IsBlankFixed>" + jobSO.IsBlankFixed + "</IsBlankFixed>");
            sb.AppendLine("<OriginalDateFinished>" + Global.ConvertDateTimeToXMLString(jobSO.OriginalDateFinished) + "</OriginalDateFinished>");
            // The JobTemplate element is always written. It is empty when no template is passed,
            // and otherwise it holds a reference built from the template ID.
            if (jobTemplateSO == null)
            {
                sb.AppendLine("<JobTemplate></JobTemplate>");
            }
            else
            { 
                // The text is "JobTemplate." followed by the template ID. For example, an ID of 42
                // gives <JobTemplate>JobTemplate.42</JobTemplate>.
                sb.AppendLine("<JobTemplate>" + Global.ReplaceStringXMLCharachers(string.Format("JobTemplate.{0}",jobTemplateSO.JobTemplateID)) + "</JobTemplate>");
            }
            // The base fields continue after JobTemplate, so that element sits between
            // OriginalDateFinished and CoalTypeID and not at the end of the base block.
            sb.AppendLine("<CoalTypeID>" + jobSO.CoalTypeID + "</CoalTypeID>");
            sb.AppendLine("<ExportCoalTypeID>" + jobSO.ExportCoalTypeID + "</ExportCoalTypeID>");
            sb.AppendLine("<WorkTypeID>" + jobSO.WorkTypeID + "</WorkTypeID>");
            sb.AppendLine("<ZigProductCode>" + Global.ReplaceStringXMLCharachers(jobSO.ZigProductCode) + "</ZigProductCode>");
            sb.AppendLine("<LoadingStartDate>" + Global.ConvertDateTimeToXMLString(jobSO.LoadingStartDate) + "</LoadingStartDate>");
            sb.AppendLine("<LoadingFinishDate>" + Global.ConvertDateTimeToXMLString(jobSO.LoadingFinishDate) + "</LoadingFinishDate>");
            sb.AppendLine("<AnalysisTonnage>" + jobSO.AnalysisTonnage + "</AnalysisTonnage>");
            sb.AppendLine("<TurnAroundTime>" + Global.ConvertDateTimeToXMLString(jobSO.TurnAroundTime) + "</TurnAroundTime>");
            sb.AppendLine("<TaskCode>" + Global.ReplaceStringXMLCharachers(jobSO.TaskCode) + "</TaskCode>");
            sb.AppendLine("<BerthID>" + jobSO.BerthID + "</BerthID>");
            sb.AppendLine("<LotSize>" + jobSO.LotSize + "</LotSize>");
            sb.AppendLine("<BusinessUnitName>" + Global.ReplaceStringXMLCharachers(jobSO.BusinessUnitName) + "</BusinessUnitName>");
            sb.AppendLine("<LoadPortID>" + jobSO.LoadPortID + "</LoadPortID>");
            sb.AppendLine("<NumberOfLots>" + jobSO.NumberOfLots + "</NumberOfLots>");
            sb.AppendLine("<CompositeMass>" + jobSO.CompositeMass + "</CompositeMass>");
            sb.AppendLine("<CustomerRef>" + Global.ReplaceStringXMLCharachers(jobSO.CustomerRef) + "</CustomerRef>");
            sb.AppendLine("<RemnantTon>" + jobSO.RemnantTon + "</RemnantTon>");
            sb.AppendLine("<ZigContractNo>" + Global.ReplaceStringXMLCharachers(jobSO.ZigContractNo) + "</ZigContractNo>");
            // This is the first of two VesselName elements in the output. The fuel block adds a
            // second one, which is filled only for JobVerifuelSO jobs.
            sb.AppendLine("<VesselName>" + Global.ReplaceStringXMLCharachers(jobSO.VesselName) + "</VesselName>");
            sb.AppendLine("<VesselTonnage>" + jobSO.VesselTonnage + "</VesselTonnage>");
            sb.AppendLine("<BuyerID>" + jobSO.BuyerID + "</BuyerID>");
            sb.AppendLine("<ClientContact>" + Global.ReplaceStringXMLCharachers(jobSO.ClientContact) + "</ClientContact>");
            sb.AppendLine("<CoreDiameter>" + jobSO.CoreDiameter + "</CoreDiameter>");
            sb.AppendLine("<DivisionID>" + jobSO.DivisionID + "</DivisionID>");
            sb.AppendLine("<AssetID>" + jobSO.AssetID + "</AssetID>");
            sb.AppendLine("<TerminalID>" + jobSO.TerminalID + "</TerminalID>");
            // This is the first of two ProductID elements. The fuel block repeats ProductID, and
            // that copy is empty unless the job is a JobVerifuelSO.
            sb.AppendLine("<ProductID>" + jobSO.ProductID + "</ProductID>");
            sb.AppendLine("<GradeID>" + jobSO.GradeID + "</GradeID>");
            sb.AppendLine("<InvoiceValue>" + jobSO.InvoiceValue + "</InvoiceValue>");
            sb.AppendLine("<InvoiceCurrencyID>" + jobSO.InvoiceCurrencyID + "</InvoiceCurrencyID>");
            sb.AppendLine("<PROFORMACURRENCYID>" + jobSO.PROFORMACURRENCYID + "</PROFORMACURRENCYID>");
            sb.AppendLine("<PROFORMAVALUE>" + jobSO.PROFORMAVALUE + "</PROFORMAVALUE>");
            sb.AppendLine("<TargetDate>" + Global.ConvertDateTimeToXMLString(jobSO.TargetDate) + "</TargetDate>");
            sb.AppendLine("<TargetDateApprovedBy>" + Global.ReplaceStringXMLCharachers(jobSO.TargetDateApprovedBy) + "</TargetDateApprovedBy>");
            sb.AppendLine("<TargetDateApprovedOn>" + Global.ConvertDateTimeToXMLString(jobSO.TargetDateApprovedOn) + "</TargetDateApprovedOn>");
            sb.AppendLine("<ExpectedDate>" + Global.ConvertDateTimeToXMLString(jobSO.ExpectedDate) + "</ExpectedDate>");
            sb.AppendLine("<IsJobHoldingArea>" + jobSO.IsJobHoldingArea + "</IsJobHoldingArea>");
            sb.AppendLine("<SourceSystemID>" + jobSO.SourceSystemID + "</SourceSystemID>");
            sb.AppendLine("<SourceSystemJobName>" + Global.ReplaceStringXMLCharachers(jobSO.SourceSystemJobName) + "</SourceSystemJobName>");
            sb.AppendLine("<SourceSystemLastIntegratedOn>" + Global.ConvertDateTimeToXMLString(jobSO.SourceSystemLastIntegratedOn) + "</SourceSystemLastIntegratedOn>");
            sb.AppendLine("<RequestDate>" + Global.ConvertDateTimeToXMLString(jobSO.RequestDate) + "</RequestDate>");
            sb.AppendLine("<TerminalOther>" + Global.ReplaceStringXMLCharachers(jobSO.TerminalOther) + "</TerminalOther>");
            sb.AppendLine("<ProductOther>" + Global.ReplaceStringXMLCharachers(jobSO.ProductOther) + "</ProductOther>");
            sb.AppendLine("<GradeOther>" + Global.ReplaceStringXMLCharachers(jobSO.GradeOther) + "</GradeOther>");

            // The as cast gives null when jobSO is not a JobOPSO. The ?. accesses below then give
            // null, and string concatenation turns null into empty text, so each of these elements
            // is still written, only empty.
            JobOPSO jobOPSO = jobSO as JobOPSO;

            // OperationType is written for every job, unlike JobCoordinator just below, which is
            // guarded.
            sb.AppendLine("<OperationType>" + Global.ReplaceStringXMLCharachers(jobOPSO?.OperationType) + "</OperationType>");

            // JobCoordinator is added only when the job is a JobOPSO. The MMT and Food blocks each
            // have their own guarded JobCoordinator in the same way, so this element appears only
            // for a matching subtype.
            if (jobOPSO != null)
            {
                sb.AppendLine("<JobCoordinator>" + Global.ReplaceStringXMLCharachers(jobOPSO?.JobCoordinator) + "</JobCoordinator>");
            }

            sb.AppendLine("<CoordinatorEmail>" + Global.ReplaceStringXMLCharachers(jobOPSO?.CoordinatorEmail) + "</CoordinatorEmail>");
            // For value-type members, ?. makes the result nullable. A job that is not a JobOPSO
            // therefore gives null, which concatenates as empty text and produces
            // <OvertimeApproved></OvertimeApproved>.
            sb.AppendLine("<OvertimeApproved>" + jobOPSO?.OvertimeApproved + "</OvertimeApproved>");
            sb.AppendLine("<OvertimeApprovalBy>" + Global.ReplaceStringXMLCharachers(jobOPSO?.OvertimeApprovalBy) + "</OvertimeApprovalBy>");
            sb.AppendLine("<OvertimeCharged>" + jobOPSO?.OvertimeCharged + "</OvertimeCharged>");
            sb.AppendLine("<SampleTiming>" + Global.ReplaceStringXMLCharachers(jobOPSO?.SampleTiming) + "</SampleTiming>");
            sb.AppendLine("<AlterationCounter>" + jobOPSO?.AlterationCounter + "</AlterationCounter>");

            sb.AppendLine("<IsRoutineJob>" + jobOPSO?.IsRoutineJob + "</IsRoutineJob>");
            // ExpectedDate2 is joined by plain concatenation, so its text is whatever ToString of
            // the value gives, not the output of ConvertDateTimeToXMLString used for the other
            // dates.
            sb.AppendLine("<ExpectedDate2>" + jobOPSO?.ExpectedDate2 + "</ExpectedDate2>");

            // Fuel-specific fields follow, and all of them are always written. For jobs that are
            // not a JobVerifuelSO each element is empty, and the date helpers below receive null.
            JobVerifuelSO jobVerifuelSO = jobSO as JobVerifuelSO;


            sb.AppendLine("<FleetID>" + jobVerifuelSO?.FleetID + "</FleetID>");
            // The cast to JobSO makes the member be read through the JobSO type, and the ?. keeps
            // a non-fuel job from throwing, so this second VesselName is empty for those jobs.
            sb.AppendLine("<VesselName>" + Global.ReplaceStringXMLCharachers(((JobSO)jobVerifuelSO)?.VesselName) + "</VesselName>");
            sb.AppendLine("<ClientOrderNo>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.ClientOrderNo) + "</ClientOrderNo>");
            sb.AppendLine("<BunkerDate>" + Global.ConvertDateTimeToXMLString(jobVerifuelSO?.BunkerDate) + "</BunkerDate>");
            // The value is chosen in order. A JobVerifuelSO with a non-null GradeOrdered supplies
            // its own value. Otherwise the code falls back to the escaped GradeOrdered of a
            // JobMMTSO, and if the job is neither, the element is empty. For example, an MMT job
            // with GradeOrdered "A" writes "A" here and again in the MMT block.
            sb.AppendLine("<GradeOrdered>" + (jobVerifuelSO?.GradeOrdered ?? Global.ReplaceStringXMLCharachers((jobSO as JobMMTSO)?.GradeOrdered)) + "</GradeOrdered>");
            sb.AppendLine("<GradeSulphurContent>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.GradeSulphurContent) + "</GradeSulphurContent>");
            sb.AppendLine("<FuelUsage>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.FuelUsage) + "</FuelUsage>");
            sb.AppendLine("<QuantityOrdered>" + jobVerifuelSO?.QuantityOrdered + "</QuantityOrdered>");
            sb.AppendLine("<QuantityOrderedUnitID>" + jobVerifuelSO?.QuantityOrderedUnitID + "</QuantityOrderedUnitID>");
            sb.AppendLine("<Supplier>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Supplier) + "</Supplier>");
            // This is the same JobSO-typed read as VesselName above. A fuel job repeats its base
            // ProductID here, and any other job leaves this second ProductID empty.
            sb.AppendLine("<ProductID>" + ((JobSO)jobVerifuelSO)?.ProductID + "</ProductID>");
            sb.AppendLine("<ProductGradeID>" + jobVerifuelSO?.ProductGradeID + "</ProductGradeID>");
            sb.AppendLine("<ProductGradeSulphurContent>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.ProductGradeSulphurContent) + "</ProductGradeSulphurContent>");
            sb.AppendLine("<BunkerInstallation>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.BunkerInstallation) + "</BunkerInstallation>");
            sb.AppendLine("<Density>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Density) + "</Density>");
            sb.AppendLine("<DensityUnitID>" + jobVerifuelSO?.DensityUnitID + "</DensityUnitID>");
            sb.AppendLine("<Viscocity>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Viscocity) + "</Viscocity>");
            sb.AppendLine("<ViscocityTempurature>" + jobVerifuelSO?.ViscocityTempurature + "</ViscocityTempurature>");
            sb.AppendLine("<ViscocityTempuratureUnitID>" + jobVerifuelSO?.ViscocityTempuratureUnitID + "</ViscocityTempuratureUnitID>");
            sb.AppendLine("<StartPumping>" + Global.ConvertDateTimeToXMLString(jobVerifuelSO?.StartPumping) + "</StartPumping>");
            sb.AppendLine("<Sulphur>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Sulphur) + "</Sulphur>");
            sb.AppendLine("<SulphurUnitID>" + jobVerifuelSO?.SulphurUnitID + "</SulphurUnitID>");
            sb.AppendLine("<EndPumping>" + Global.ConvertDateTimeToXMLString(jobVerifuelSO?.EndPumping) + "</EndPumping>");
            sb.AppendLine("<Flashpoint>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Flashpoint) + "</Flashpoint>");
            sb.AppendLine("<FlashpointUnitID>" + jobVerifuelSO?.FlashpointUnitID + "</FlashpointUnitID>");
            sb.AppendLine("<DeliveredVolume>" + jobVerifuelSO?.DeliveredVolume + "</DeliveredVolume>");
            sb.AppendLine("<DeliveredVolumeUnitID>" + jobVerifuelSO?.DeliveredVolumeUnitID + "</DeliveredVolumeUnitID>");
            sb.AppendLine("<DeliveredTempurature>" + jobVerifuelSO?.DeliveredTempurature + "</DeliveredTempurature>");
            sb.AppendLine("<DeliveredTempuratureUnitID>" + jobVerifuelSO?.DeliveredTempuratureUnitID + "</DeliveredTempuratureUnitID>");
            sb.AppendLine("<DeliveredQty>" + jobVerifuelSO?.DeliveredQty + "</DeliveredQty>");
            sb.AppendLine("<DeliveredQtyUnitID>" + jobVerifuelSO?.DeliveredQtyUnitID + "</DeliveredQtyUnitID>");
            sb.AppendLine("<WeatherCondition>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.WeatherCondition) + "</WeatherCondition>");
            sb.AppendLine("<SeaState>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.SeaState) + "</SeaState>");
            sb.AppendLine("<PumpingRate>" + jobVerifuelSO?.PumpingRate + "</PumpingRate>");
            sb.AppendLine("<PumpingRateUnitID>" + jobVerifuelSO?.PumpingRateUnitID + "</PumpingRateUnitID>");
            sb.AppendLine("<FuelTemperatureDelivery>" + jobVerifuelSO?.FuelTemperatureDelivery + "</FuelTemperatureDelivery>");
            sb.AppendLine("<FuelTemperatureDeliveryUnitID>" + jobVerifuelSO?.FuelTemperatureDeliveryUnitID + "</FuelTemperatureDeliveryUnitID>");
            sb.AppendLine("<Feedback>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Feedback) + "</Feedback>");
            sb.AppendLine("<IsNoticeGiven>" + jobVerifuelSO?.IsNoticeGiven + "</IsNoticeGiven>");
            sb.AppendLine("<SampleGivenTo>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.SampleGivenTo) + "</SampleGivenTo>");
            sb.AppendLine("<SepConfiguration>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.SepConfiguration) + "</SepConfiguration>");
            sb.AppendLine("<SepInletTemperature>" + jobVerifuelSO?.SepInletTemperature + "</SepInletTemperature>");
            sb.AppendLine("<SepInletTempUnitID>" + jobVerifuelSO?.SepInletTempUnitID + "</SepInletTempUnitID>");
            sb.AppendLine("<SepInletFlowRate>" + jobVerifuelSO?.SepInletFlowRate + "</SepInletFlowRate>");
            sb.AppendLine("<SepInletFlowRateUnitID>" + jobVerifuelSO?.SepInletFlowRateUnitID + "</SepInletFlowRateUnitID>");
            sb.AppendLine("<VesselLocation>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.VesselLocation) + "</VesselLocation>");
            sb.AppendLine("<Installation>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.Installation) + "</Installation>");
            sb.AppendLine("<SulphurLevel>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.SulphurLevel) + "</SulphurLevel>");
            sb.AppendLine("<ReasonForNotice>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.ReasonForNotice) + "</ReasonForNotice>");
            sb.AppendLine("<DensityTempurature>" + jobVerifuelSO?.DensityTempurature + "</DensityTempurature>");
            sb.AppendLine("<DensityTempuratureUnitID>" + jobVerifuelSO?.DensityTempuratureUnitID + "</DensityTempuratureUnitID>");
            // StartPumpingTime and EndPumpingTime are string members and are escaped as text. The
            // matching StartPumping and EndPumping dates are written separately through the date
            // helper.
            sb.AppendLine("<StartPumpingTime>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.StartPumpingTime) + "</StartPumpingTime>");
            sb.AppendLine("<EndPumpingTime>" + Global.ReplaceStringXMLCharachers(jobVerifuelSO?.EndPumpingTime) + "</EndPumpingTime>");

            // MMT-specific fields follow. Like the other subtype blocks, they are written empty
            // when the job is not a JobMMTSO, except for the guarded JobCoordinator.
            JobMMTSO jobMMTSO = jobSO as JobMMTSO;

            sb.AppendLine("<BoxNo>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.BoxNo) + "</BoxNo>");
            sb.AppendLine("<Team>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.Team) + "</Team>");

            // JobCoordinator is written here only for a JobMMTSO job, matching the guards in the
            // OP and Food blocks.
            if (jobMMTSO != null)
            {
                sb.AppendLine("<JobCoordinator>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.JobCoordinator) + "</JobCoordinator>");
            }

            sb.AppendLine("<LotNo>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.LotNo) + "</LotNo>");
            // GradeOrdered here comes from JobMMTSO and is escaped as text. The fuel block above
            // emits its own GradeOrdered from JobVerifuelSO without escaping, or else this value,
            // since a reader takes the first element of a name. Both elements are always present.
            sb.AppendLine("<GradeOrdered>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.GradeOrdered) + "</GradeOrdered>");
            sb.AppendLine("<IsMadeUpComposite>" + jobMMTSO?.IsMadeUpComposite + "</IsMadeUpComposite>");
            sb.AppendLine("<IsNoMsds>" + jobMMTSO?.IsNoMsds + "</IsNoMsds>");
            sb.AppendLine("<Presentation>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.Presentation) + "</Presentation>");
            sb.AppendLine("<IsActivated>" + jobMMTSO?.IsActivated + "</IsActivated>");
            // IsActivatedOn is a date and goes through ConvertDateTimeToXMLString. That helper
            // receives null for jobs that are not a JobMMTSO.
            sb.AppendLine("<IsActivatedOn>" + Global.ConvertDateTimeToXMLString(jobMMTSO?.IsActivatedOn) + "</IsActivatedOn>");
            sb.AppendLine("<IsAvtivatedBy>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.IsAvtivatedBy) + "</IsAvtivatedBy>");
            sb.AppendLine("<EntryBy>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.EntryBy) + "</EntryBy>");
            sb.AppendLine("<EntryDate>" + Global.ConvertDateTimeToXMLString(jobMMTSO?.EntryDate) + "</EntryDate>");
            sb.AppendLine("<ExternalSourceSystem>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.ExternalSourceSystem) + "</ExternalSourceSystem>");
            sb.AppendLine("<ExternalDestinationSystem>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.ExternalDestinationSystem) + "</ExternalDestinationSystem>");
            sb.AppendLine("<HoldReason>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.HoldReason) + "</HoldReason>");
            sb.AppendLine("<WeightRef>" + Global.ReplaceStringXMLCharachers(jobMMTSO?.WeightRef) + "</WeightRef>");

            // Food-specific fields come last. Each of them is emitted for every job, with empty
            // text unless the job is a JobFoodSO.
            JobFoodSO jobFoodSO = jobSO as JobFoodSO;


            sb.AppendLine("<Processor>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.Processor) + "</Processor>");
            sb.AppendLine("<ProcessorDetail>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.ProcessorDetail) + "</ProcessorDetail>");
            sb.AppendLine("<TotalContainer>" + jobFoodSO?.TotalContainer + "</TotalContainer>");
            sb.AppendLine("<PackageDetail>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.PackageDetail) + "</PackageDetail>");
            sb.AppendLine("<SerialNo>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.SerialNo) + "</SerialNo>");
            sb.AppendLine("<ConsignmentGrade>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.ConsignmentGrade) + "</ConsignmentGrade>");
            sb.AppendLine("<ConsignmentCode>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.ConsignmentCode) + "</ConsignmentCode>");
            sb.AppendLine("<RegistrationNo>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.RegistrationNo) + "</RegistrationNo>");
            sb.AppendLine("<TotalCases>" + jobFoodSO?.TotalCases + "</TotalCases>");
            sb.AppendLine("<SealNo>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.SealNo) + "</SealNo>");
            sb.AppendLine("<Brand>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.Brand) + "</Brand>");
            sb.AppendLine("<DestinationCountry>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.DestinationCountry) + "</DestinationCountry>");
            // JobCoordinator is written here only for a JobFoodSO job, so a job that matches just
            // one of the guarded subtypes gets exactly one JobCoordinator.
            if (jobFoodSO != null)
            {
                sb.AppendLine("<JobCoordinator>" + Global.ReplaceStringXMLCharachers(jobFoodSO?.JobCoordinator) + "</JobCoordinator>");
            }

            // The closing root tag must stay the final append; anything added after it would fall
            // outside the Job element.
            sb.AppendLine("</Job>");
            // The finished text is returned as-is and is not parsed or validated before it reaches
            // the caller.
            sResult = sb.ToString();
            return sResult;
        }

        #endregion

    }
}
