/*
 * Turns one sample record into a single `<Sample>` XML string, with one child element per field in
 * a fixed order. The base SampleSO fields come first. Three blocks follow, read through `as` casts
 * to SampleOPSO, SampleMMTSO and SampleFoodSO, so a record fills only the block for its own
 * subtype and the other blocks are written as empty or helper-defined elements. Text values pass
 * through Global.ReplaceStringXMLCharachers and dates through Global.ConvertDateTimeToXMLString.
 * Other values are appended with their default string conversion. The method reads no instance
 * state, so its output depends only on the record passed in and on those two helpers.
 */
using System;
using BraveNor.LIMS.DAL.Interfaces;
using System.ComponentModel;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;


namespace BraveNor.LIMS.ServicesLibrary
{
public partial class JobService

{

		/// <summary>
		/// Builds and returns the XML text for sampleSO. A null argument does not throw here,
		/// because every `?.` access yields null and `+` turns null into an empty string. The
		/// directly concatenated elements then come out empty, while the helper-wrapped ones hold
		/// whatever the Global helpers return for null.
		/// </summary>
		private string GetSampleXML(BraveNor.LIMS.ServiceObjects.SampleSO sampleSO)

	    {

	        // The builder starts with the opening tag, and the first AppendLine adds to that same
	        // line, so `<SampleID>` directly follows `<Sample>`. Each later AppendLine ends with
	        // Environment.NewLine, which puts one element per line after that. Example: a SampleID
	        // of 42 gives a first line of `<Sample><SampleID>42</SampleID>`.
	        System.Text.StringBuilder sampleXML = new System.Text.StringBuilder("<Sample>");

	        // Identifier values are concatenated directly. When sampleSO is null, or the property
	        // is a nullable with no value, the element is written as `<SampleID></SampleID>`
	        // rather than left out, so every tag is present in every output.
	        sampleXML.AppendLine("<SampleID>" + sampleSO?.SampleID + "</SampleID>");

	        sampleXML.AppendLine("<LocationID>" + sampleSO?.LocationID + "</LocationID>");

	        // Tag names copy the property names character for character. Renaming a property
	        // changes only which value is read, not the tag, unless this string literal is edited
	        // as well.
	        sampleXML.AppendLine("<JobID>" + sampleSO?.JobID + "</JobID>");

	        sampleXML.AppendLine("<StatusID>" + sampleSO?.StatusID + "</StatusID>");

	        sampleXML.AppendLine("<SampleCategoryID>" + sampleSO?.SampleCategoryID + "</SampleCategoryID>");

	        sampleXML.AppendLine("<SampleBarcode>" + sampleSO?.SampleBarcode + "</SampleBarcode>");

	        // Free-text values are wrapped in ReplaceStringXMLCharachers before going between the
	        // tags, unlike the ID values above. A new text field added to this list should follow
	        // the same pattern as its neighbours.
	        sampleXML.AppendLine("<ClientSampleNo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ClientSampleNo) + "</ClientSampleNo>");

	        sampleXML.AppendLine("<Prefix>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Prefix) + "</Prefix>");

	        sampleXML.AppendLine("<Suffix>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Suffix) + "</Suffix>");

	        // CatchWeight is appended with its default ToString. If it is a decimal or double, the
	        // current thread culture picks the decimal separator, so 12.5 would appear as 12,5
	        // under a culture that uses a comma.
	        sampleXML.AppendLine("<CatchWeight>" + sampleSO?.CatchWeight + "</CatchWeight>");

	        sampleXML.AppendLine("<Flags>" + sampleSO?.Flags + "</Flags>");

	        sampleXML.AppendLine("<SampleSequence>" + sampleSO?.SampleSequence + "</SampleSequence>");

	        // Dates go through ConvertDateTimeToXMLString instead of plain concatenation, so their
	        // text form is decided by that helper, not by the default DateTime ToString.
	        sampleXML.AppendLine("<LastUpdatedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.LastUpdatedOn) + "</LastUpdatedOn>");

	        sampleXML.AppendLine("<LastUpdatedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.LastUpdatedBy) + "</LastUpdatedBy>");

	        sampleXML.AppendLine("<CreatedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.CreatedOn) + "</CreatedOn>");

	        sampleXML.AppendLine("<CreatedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.CreatedBy) + "</CreatedBy>");

	        sampleXML.AppendLine("<OldSampleID>" + sampleSO?.OldSampleID + "</OldSampleID>");

	        sampleXML.AppendLine("<JobSampleConfigurationID>" + sampleSO?.JobSampleConfigurationID + "</JobSampleConfigurationID>");

	        sampleXML.AppendLine("<CTAT>" + sampleSO?.CTAT + "</CTAT>");

	        sampleXML.AppendLine("<EFD>" + sampleSO?.EFD + "</EFD>");

	        sampleXML.AppendLine("<SpecType>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SpecType) + "</SpecType>");

	        sampleXML.AppendLine("<EstTopSize>" + sampleSO?.EstTopSize + "</EstTopSize>");

	        sampleXML.AppendLine("<NumberOfBags>" + sampleSO?.NumberOfBags + "</NumberOfBags>");

	        sampleXML.AppendLine("<SampleStation>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SampleStation) + "</SampleStation>");

	        sampleXML.AppendLine("<MassReceived>" + sampleSO?.MassReceived + "</MassReceived>");

	        sampleXML.AppendLine("<SubmissionID>" + sampleSO?.SubmissionID + "</SubmissionID>");

	        sampleXML.AppendLine("<Description>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Description) + "</Description>");

	        sampleXML.AppendLine("<TrainNumber>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.TrainNumber) + "</TrainNumber>");

	        sampleXML.AppendLine("<ConsignmentNumber>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ConsignmentNumber) + "</ConsignmentNumber>");

	        sampleXML.AppendLine("<NumberOfWagons>" + sampleSO?.NumberOfWagons + "</NumberOfWagons>");

	        // Each date is followed by the name field that pairs with it, such as ReceivedOn and
	        // ReceivedBy. Both elements are always written, even when only one side of the pair is
	        // set.
	        sampleXML.AppendLine("<ReceivedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.ReceivedOn) + "</ReceivedOn>");

	        sampleXML.AppendLine("<ReceivedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ReceivedBy) + "</ReceivedBy>");

	        sampleXML.AppendLine("<ApprovedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.ApprovedOn) + "</ApprovedOn>");

	        sampleXML.AppendLine("<ApprovedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ApprovedBy) + "</ApprovedBy>");

	        sampleXML.AppendLine("<ReportedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.ReportedOn) + "</ReportedOn>");

	        sampleXML.AppendLine("<ReportedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ReportedBy) + "</ReportedBy>");

	        sampleXML.AppendLine("<InvoicedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.InvoicedOn) + "</InvoicedOn>");

	        sampleXML.AppendLine("<InvoicedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.InvoicedBy) + "</InvoicedBy>");

	        sampleXML.AppendLine("<CancelledOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.CancelledOn) + "</CancelledOn>");

	        sampleXML.AppendLine("<CancelledBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.CancelledBy) + "</CancelledBy>");

	        sampleXML.AppendLine("<SampleMethod>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SampleMethod) + "</SampleMethod>");

	        sampleXML.AppendLine("<InvoiceID>" + sampleSO?.InvoiceID + "</InvoiceID>");

	        sampleXML.AppendLine("<Shift>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Shift) + "</Shift>");

	        sampleXML.AppendLine("<VerifiedOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.VerifiedOn) + "</VerifiedOn>");

	        sampleXML.AppendLine("<VerifiedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.VerifiedBy) + "</VerifiedBy>");

	        sampleXML.AppendLine("<SampleTonnage>" + sampleSO?.SampleTonnage + "</SampleTonnage>");

	        sampleXML.AppendLine("<DumpStartDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.DumpStartDate) + "</DumpStartDate>");

	        sampleXML.AppendLine("<DumpEndDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.DumpEndDate) + "</DumpEndDate>");

	        // The element name here is exactly the property name, SampleingDate, so any reader of
	        // this XML must look for that tag.
	        sampleXML.AppendLine("<SampleingDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.SampleingDate) + "</SampleingDate>");

	        sampleXML.AppendLine("<StockpileNo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.StockpileNo) + "</StockpileNo>");

	        sampleXML.AppendLine("<CoalCondition>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.CoalCondition) + "</CoalCondition>");

	        sampleXML.AppendLine("<CustProduct>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.CustProduct) + "</CustProduct>");

	        sampleXML.AppendLine("<SampledBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SampledBy) + "</SampledBy>");

	        sampleXML.AppendLine("<Product>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Product) + "</Product>");

	        sampleXML.AppendLine("<HoleNumber>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.HoleNumber) + "</HoleNumber>");

	        // FromDepth and ToDepth are written independently. Nothing here checks that either one
	        // is set or how the two compare.
	        sampleXML.AppendLine("<FromDepth>" + sampleSO?.FromDepth + "</FromDepth>");

	        sampleXML.AppendLine("<ToDepth>" + sampleSO?.ToDepth + "</ToDepth>");

	        sampleXML.AppendLine("<LinearRecovery>" + sampleSO?.LinearRecovery + "</LinearRecovery>");

	        sampleXML.AppendLine("<Seam>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Seam) + "</Seam>");

	        sampleXML.AppendLine("<Ply>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Ply) + "</Ply>");

	        sampleXML.AppendLine("<CoreSize>" + sampleSO?.CoreSize + "</CoreSize>");

	        sampleXML.AppendLine("<Drum>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Drum) + "</Drum>");

	        // Easting and Northing go through the same helper as the text fields, not through
	        // plain concatenation like the other numeric-looking values nearby.
	        sampleXML.AppendLine("<Easting>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Easting) + "</Easting>");

	        sampleXML.AppendLine("<Northing>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Northing) + "</Northing>");

	        sampleXML.AppendLine("<DispatchDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.DispatchDate) + "</DispatchDate>");

	        sampleXML.AppendLine("<Stage>" + sampleSO?.Stage + "</Stage>");

	        sampleXML.AppendLine("<Priority>" + sampleSO?.Priority + "</Priority>");

	        // ParentSampleID is written as a single value. No parent or child sample is nested
	        // into this output.
	        sampleXML.AppendLine("<ParentSampleID>" + sampleSO?.ParentSampleID + "</ParentSampleID>");

	        sampleXML.AppendLine("<JobWorkflowID>" + sampleSO?.JobWorkflowID + "</JobWorkflowID>");

	        sampleXML.AppendLine("<Thickness>" + sampleSO?.Thickness + "</Thickness>");

	        // ComposedSampleIDs is written as one text value, so whatever list it holds is not
	        // split into child elements here.
	        sampleXML.AppendLine("<ComposedSampleIDs>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ComposedSampleIDs) + "</ComposedSampleIDs>");

	        sampleXML.AppendLine("<CoreDiameter>" + sampleSO?.CoreDiameter + "</CoreDiameter>");

	        sampleXML.AppendLine("<InitialMass>" + sampleSO?.InitialMass + "</InitialMass>");

	        sampleXML.AppendLine("<Grade>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.Grade) + "</Grade>");

	        // SampleStartTon and SampleEndTon are written as given. This method does not compare
	        // them with each other or with SampleTonnage.
	        sampleXML.AppendLine("<SampleStartTon>" + sampleSO?.SampleStartTon + "</SampleStartTon>");

	        sampleXML.AppendLine("<SampleEndTon>" + sampleSO?.SampleEndTon + "</SampleEndTon>");

	        sampleXML.AppendLine("<DepartmentID>" + sampleSO?.DepartmentID + "</DepartmentID>");

	        sampleXML.AppendLine("<SealNumber>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SealNumber) + "</SealNumber>");

	        sampleXML.AppendLine("<RetainedSealNumber>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.RetainedSealNumber) + "</RetainedSealNumber>");

	        sampleXML.AppendLine("<SamplingPointID>" + sampleSO?.SamplingPointID + "</SamplingPointID>");

	        sampleXML.AppendLine("<ProductID>" + sampleSO?.ProductID + "</ProductID>");

	        sampleXML.AppendLine("<ProductGradeID>" + sampleSO?.ProductGradeID + "</ProductGradeID>");

	        sampleXML.AppendLine("<ProductSulphurContent>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ProductSulphurContent) + "</ProductSulphurContent>");

	        sampleXML.AppendLine("<VFBottle>" + sampleSO?.VFBottle + "</VFBottle>");

	        sampleXML.AppendLine("<SentFrom>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SentFrom) + "</SentFrom>");

	        sampleXML.AppendLine("<SentBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SentBy) + "</SentBy>");

	        sampleXML.AppendLine("<SentOn>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.SentOn) + "</SentOn>");

	        sampleXML.AppendLine("<LotRef>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.LotRef) + "</LotRef>");

	        sampleXML.AppendLine("<SourceSystemSampleID>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.SourceSystemSampleID) + "</SourceSystemSampleID>");

	        sampleXML.AppendLine("<DivisionID>" + sampleSO?.DivisionID + "</DivisionID>");

	        sampleXML.AppendLine("<SampleTypeID>" + sampleSO?.SampleTypeID + "</SampleTypeID>");

	        sampleXML.AppendLine("<AssetID>" + sampleSO?.AssetID + "</AssetID>");

	        sampleXML.AppendLine("<AssetNameOther>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.AssetNameOther) + "</AssetNameOther>");

	        sampleXML.AppendLine("<ProductOther>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.ProductOther) + "</ProductOther>");

	        sampleXML.AppendLine("<DueDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.DueDate) + "</DueDate>");

	        // DateCompleted and CompletedBy follow the same date-then-name pattern as the other
	        // audit pairs, each with its own helper.
	        sampleXML.AppendLine("<DateCompleted>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleSO?.DateCompleted) + "</DateCompleted>");

	        sampleXML.AppendLine("<CompletedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.CompletedBy) + "</CompletedBy>");

	        sampleXML.AppendLine("<FinalCondition>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.FinalCondition) + "</FinalCondition>");

	        sampleXML.AppendLine("<FinalConditionColor>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleSO?.FinalConditionColor) + "</FinalConditionColor>");

	        // The operational fields exist only on SampleOPSO. The as cast yields null for any
	        // other record type, so these elements are written empty instead of being skipped
	        // (DeliveredDate and DeliveredBy carry a food record's values, see the food block).
	        // Consumers can rely on the elements being present for every sample.
	        BraveNor.LIMS.ServiceObjects.SampleOPSO sampleOPSO = sampleSO as BraveNor.LIMS.ServiceObjects.SampleOPSO;

	        // For a SampleOPSO these values come from the record. For any other type, or a null
	        // argument, sampleOPSO is null and the helper receives null.
	        sampleXML.AppendLine("<JobLocation>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.JobLocation) + "</JobLocation>");

	        sampleXML.AppendLine("<SamplingType>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.SamplingType) + "</SamplingType>");

	        sampleXML.AppendLine("<SampleSummary>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.SampleSummary) + "</SampleSummary>");

	        sampleXML.AppendLine("<SubmittedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.SubmittedBy) + "</SubmittedBy>");

	        sampleXML.AppendLine("<CollectionDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleOPSO?.CollectionDate) + "</CollectionDate>");

	        sampleXML.AppendLine("<CollectedBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.CollectedBy) + "</CollectedBy>");

	        // The `??` falls back to the food record's date only when the operational value is
	        // null. That covers both a non-operational record and an operational one whose
	        // DeliveredDate is unset. Example: for a SampleFoodSO with a delivery date, sampleOPSO
	        // is null, so the food date is written here.
	        sampleXML.AppendLine("<DeliveredDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleOPSO?.DeliveredDate ?? (sampleSO as BraveNor.LIMS.ServiceObjects.SampleFoodSO)?.DeliveredDate) + "</DeliveredDate>");

	        // DeliveredBy uses the same fallback. The cast to SampleFoodSO is written inline
	        // because the sampleFoodSO variable is declared only further down.
	        sampleXML.AppendLine("<DeliveredBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.DeliveredBy ?? (sampleSO as BraveNor.LIMS.ServiceObjects.SampleFoodSO)?.DeliveredBy) + "</DeliveredBy>");

	        sampleXML.AppendLine("<DeliverTo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.DeliverTo) + "</DeliverTo>");

	        sampleXML.AppendLine("<OperationType>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.OperationType) + "</OperationType>");

	        sampleXML.AppendLine("<SampleTiming>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.SampleTiming) + "</SampleTiming>");

	        sampleXML.AppendLine("<SampleCategory>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.SampleCategory) + "</SampleCategory>");

	        // JobLocationOther is written next to JobLocation, and both elements appear whichever
	        // of them is set.
	        sampleXML.AppendLine("<JobLocationOther>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleOPSO?.JobLocationOther) + "</JobLocationOther>");

	        // The materials-testing fields come from SampleMMTSO. A record that is not of that
	        // type, including an operational or food record, leaves this block, apart from Weight,
	        // as empty elements.
	        BraveNor.LIMS.ServiceObjects.SampleMMTSO sampleMMTSO = sampleSO as BraveNor.LIMS.ServiceObjects.SampleMMTSO;

	        // Each element in this block except Weight reads through sampleMMTSO. For any other
	        // record type, the text helper therefore receives null.
	        sampleXML.AppendLine("<MoistureContent>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleMMTSO?.MoistureContent) + "</MoistureContent>");

	        sampleXML.AppendLine("<PackageStatus>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleMMTSO?.PackageStatus) + "</PackageStatus>");

	        // Weight is read from the base SampleSO record, so it is written for any record type
	        // that carries a weight.
	        sampleXML.AppendLine("<Weight>" + sampleSO?.Weight + "</Weight>");

	        // WeightUnitID comes from sampleMMTSO, even though Weight above comes from the base
	        // record. So a record of another type that has a weight gets a Weight value but an
	        // empty unit.
	        sampleXML.AppendLine("<WeightUnitID>" + sampleMMTSO?.WeightUnitID + "</WeightUnitID>");

	        sampleXML.AppendLine("<Accreditation>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleMMTSO?.Accreditation) + "</Accreditation>");

	        sampleXML.AppendLine("<SampleComment>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleMMTSO?.SampleComment) + "</SampleComment>");

	        sampleXML.AppendLine("<PackageComment>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleMMTSO?.PackageComment) + "</PackageComment>");

	        // As with the other casts, `as` returns null instead of throwing when the record is
	        // not a SampleFoodSO. Every element in this block then carries an empty or
	        // helper-defined value.
	        BraveNor.LIMS.ServiceObjects.SampleFoodSO sampleFoodSO = sampleSO as BraveNor.LIMS.ServiceObjects.SampleFoodSO;

	        sampleXML.AppendLine("<BSGrade>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.BSGrade) + "</BSGrade>");

	        // ManufactureDate and BestBefore use the date helper, so they share the format of the
	        // audit dates in the base block.
	        sampleXML.AppendLine("<ManufactureDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleFoodSO?.ManufactureDate) + "</ManufactureDate>");

	        sampleXML.AppendLine("<OtherInformation>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.OtherInformation) + "</OtherInformation>");

	        sampleXML.AppendLine("<ModeOfPacking>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.ModeOfPacking) + "</ModeOfPacking>");

	        sampleXML.AppendLine("<ScientificName>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.ScientificName) + "</ScientificName>");

	        // SamplingByLab, IsVegetarian, IsRegConformed and IsSigned are concatenated directly.
	        // If they are bool values they print as True or False, and as an empty element when
	        // null.
	        sampleXML.AppendLine("<SamplingByLab>" + sampleFoodSO?.SamplingByLab + "</SamplingByLab>");

	        sampleXML.AppendLine("<Ingredients>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Ingredients) + "</Ingredients>");

	        sampleXML.AppendLine("<Nutritions>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Nutritions) + "</Nutritions>");

	        sampleXML.AppendLine("<IsVegetarian>" + sampleFoodSO?.IsVegetarian + "</IsVegetarian>");

	        sampleXML.AppendLine("<Additives>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Additives) + "</Additives>");

	        sampleXML.AppendLine("<BestBefore>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleFoodSO?.BestBefore) + "</BestBefore>");

	        sampleXML.AppendLine("<CountryOfOrigin>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.CountryOfOrigin) + "</CountryOfOrigin>");

	        sampleXML.AppendLine("<RegulationCategory>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.RegulationCategory) + "</RegulationCategory>");

	        // RegulationNo, Standard and ApprovalNo are treated as text and wrapped in the helper,
	        // even where they might hold digits only.
	        sampleXML.AppendLine("<RegulationNo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.RegulationNo) + "</RegulationNo>");

	        sampleXML.AppendLine("<Remarks>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Remarks) + "</Remarks>");

	        sampleXML.AppendLine("<IsRegConformed>" + sampleFoodSO?.IsRegConformed + "</IsRegConformed>");

	        sampleXML.AppendLine("<Brand>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Brand) + "</Brand>");

	        sampleXML.AppendLine("<TestRequested>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.TestRequested) + "</TestRequested>");

	        sampleXML.AppendLine("<SealCondition>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.SealCondition) + "</SealCondition>");

	        sampleXML.AppendLine("<IsSigned>" + sampleFoodSO?.IsSigned + "</IsSigned>");

	        sampleXML.AppendLine("<Standard>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Standard) + "</Standard>");

	        sampleXML.AppendLine("<ApprovalNo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.ApprovalNo) + "</ApprovalNo>");

	        // These element names were already emitted in the operational block, which carries
	        // the food values too, since a reader takes the first element of a name.
	        sampleXML.AppendLine("<DeliveredDate>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ConvertDateTimeToXMLString(sampleFoodSO?.DeliveredDate) + "</DeliveredDate>");

	        // For an operational record this element is empty, while the earlier DeliveredBy holds
	        // the operational value. For a food record it repeats the value written by the
	        // fallback above.
	        sampleXML.AppendLine("<DeliveredBy>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.DeliveredBy) + "</DeliveredBy>");

	        sampleXML.AppendLine("<Volume>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Volume) + "</Volume>");

	        sampleXML.AppendLine("<Preservation>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Preservation) + "</Preservation>");

	        // Each measured value is written separately from its unit ID: Preservation pairs with
	        // PreservationUnitID, and Temperature pairs with TemperatureUnitID. A record with a
	        // value but no unit gets an empty unit element.
	        sampleXML.AppendLine("<PreservationUnitID>" + sampleFoodSO?.PreservationUnitID + "</PreservationUnitID>");

	        sampleXML.AppendLine("<Temperature>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Temperature) + "</Temperature>");

	        sampleXML.AppendLine("<TemperatureUnitID>" + sampleFoodSO?.TemperatureUnitID + "</TemperatureUnitID>");

	        sampleXML.AppendLine("<Source>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.Source) + "</Source>");

	        sampleXML.AppendLine("<DeliveredTo>" + BraveNor.LIMS.DAL.BusinessLogic.Global.ReplaceStringXMLCharachers(sampleFoodSO?.DeliveredTo) + "</DeliveredTo>");

	        // VolumeUnitID is written last, apart from Volume, so the element order does not
	        // always keep a value next to its unit.
	        sampleXML.AppendLine("<VolumeUnitID>" + sampleFoodSO?.VolumeUnitID + "</VolumeUnitID>");

	        // The closing tag is also added with AppendLine, so the returned string ends with a
	        // newline.
	        sampleXML.AppendLine("</Sample>");

	        // The text is returned as built, without being parsed or checked. Its well-formedness
	        // therefore rests on every value inserted above.
	        return sampleXML.ToString();

	    }


}
}
