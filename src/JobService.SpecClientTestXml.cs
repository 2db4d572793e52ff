/*
 * Builds XML text fragments from three service objects by plain string concatenation:
 * GetSampleToSpecXML, GetJobClientXML and GetTestXML each wrap one object's fields in a fixed root
 * element. Every field becomes one child element, appended in a fixed order, each followed by a
 * line break. String fields go through Global.ReplaceStringXMLCharachers and date fields through
 * Global.ConvertDateTimeToXMLString. The remaining fields are concatenated in their default string
 * form. The three methods share no state and can be called in any order.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Text;
using Global = BraveNor.LIMS.DAL.BusinessLogic.Global;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        #region Private Methods
        /// <summary>
        /// Returns a SampleToSpec fragment. For SpecID 5 and SampleID 12 the text starts
        /// "&lt;SampleToSpec&gt;&lt;SpecID&gt;5&lt;/SpecID&gt;", a line break, then
        /// "&lt;SampleID&gt;12&lt;/SampleID&gt;" and a line break.
        /// </summary>
        private string GetSampleToSpecXML(SampleToSpecSO sampleToSpecSO)
        {
            // The opening tag is passed to the constructor rather than appended with AppendLine,
            // so no line break follows it and the first child element sits on the same line.
            var sbSampleToSpecXML = new StringBuilder("<SampleToSpec>");

            // The null-conditional access makes a null argument produce an empty element such as
            // "<SpecID></SpecID>" instead of throwing, because C# concatenates a null value as an
            // empty string.
            sbSampleToSpecXML.AppendLine("<SpecID>" + sampleToSpecSO?.SpecID + "</SpecID>");
            sbSampleToSpecXML.AppendLine("<SampleID>" + sampleToSpecSO?.SampleID + "</SampleID>");
            sbSampleToSpecXML.AppendLine("<JobID>" + sampleToSpecSO?.JobID + "</JobID>");
            sbSampleToSpecXML.AppendLine("<Flags>" + sampleToSpecSO?.Flags + "</Flags>");
            // Each date field goes through Global.ConvertDateTimeToXMLString, receiving null when
            // the argument itself is null.
            sbSampleToSpecXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(sampleToSpecSO?.CreatedOn) + "</CreatedOn>");
            // Each free-text field goes through Global.ReplaceStringXMLCharachers before it is
            // placed between tags. Any new string field added here should follow the same pattern.
            sbSampleToSpecXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(sampleToSpecSO?.CreatedBy) + "</CreatedBy>");
            sbSampleToSpecXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(sampleToSpecSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            sbSampleToSpecXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(sampleToSpecSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            sbSampleToSpecXML.AppendLine("<SpecName>" + Global.ReplaceStringXMLCharachers(sampleToSpecSO?.SpecName) + "</SpecName>");

            // AppendLine is used on the closing tag too, so the returned string ends with a line
            // break.
            sbSampleToSpecXML.AppendLine("</SampleToSpec>");

            return sbSampleToSpecXML.ToString();
        }

        /// <summary>
        /// Returns a JobClient fragment with eight child elements, built the same way as the
        /// SampleToSpec fragment. Unlike that fragment, it has no LastUpdatedOn or LastUpdatedBy
        /// elements.
        /// </summary>
        private string GetJobClientXML(JobClientSO jobClientSO)
        {
            // As in the other two builders, the root tag has no trailing line break, so
            // "<JobClient><JobID>" ends up on one line.
            var sbJobClient = new StringBuilder("<JobClient>");

            sbJobClient.AppendLine("<JobID>" + jobClientSO?.JobID + "</JobID>");
            sbJobClient.AppendLine("<ClientID>" + jobClientSO?.ClientID + "</ClientID>");
            // ReportedClientName, CreatedBy, ClientRefNo and ReportedTitle are the four string
            // fields in this fragment, and each one goes through the character-replacement helper.
            sbJobClient.AppendLine("<ReportedClientName>" + Global.ReplaceStringXMLCharachers(jobClientSO?.ReportedClientName) + "</ReportedClientName>");
            sbJobClient.AppendLine("<Flags>" + jobClientSO?.Flags + "</Flags>");
            sbJobClient.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(jobClientSO?.CreatedOn) + "</CreatedOn>");
            sbJobClient.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(jobClientSO?.CreatedBy) + "</CreatedBy>");
            sbJobClient.AppendLine("<ClientRefNo>" + Global.ReplaceStringXMLCharachers(jobClientSO?.ClientRefNo) + "</ClientRefNo>");
            sbJobClient.AppendLine("<ReportedTitle>" + Global.ReplaceStringXMLCharachers(jobClientSO?.ReportedTitle) + "</ReportedTitle>");

            sbJobClient.AppendLine("</JobClient>");

            return sbJobClient.ToString();
        }

        /// <summary>
        /// Returns a Test fragment with 45 child elements between "&lt;Test&gt;" and
        /// "&lt;/Test&gt;". The element names and their order are fixed by the sequence of the
        /// appends below.
        /// </summary>
        private string GetTestXML(TestSO testSO)
        {
            var sbTESTXML = new StringBuilder("<Test>");

            // Identifier and count fields such as TestID, LocationID and SuiteReplicateCount are
            // concatenated directly. If testSO is null, each of them yields an empty element.
            sbTESTXML.AppendLine("<TestID>" + testSO?.TestID + "</TestID>");
            sbTESTXML.AppendLine("<LocationID>" + testSO?.LocationID + "</LocationID>");
            sbTESTXML.AppendLine("<JobID>" + testSO?.JobID + "</JobID>");
            sbTESTXML.AppendLine("<SampleID>" + testSO?.SampleID + "</SampleID>");
            sbTESTXML.AppendLine("<SuiteID>" + testSO?.SuiteID + "</SuiteID>");
            sbTESTXML.AppendLine("<SuiteReplicateCount>" + testSO?.SuiteReplicateCount + "</SuiteReplicateCount>");
            sbTESTXML.AppendLine("<StatusID>" + testSO?.StatusID + "</StatusID>");
            sbTESTXML.AppendLine("<SequenceNo>" + testSO?.SequenceNo + "</SequenceNo>");
            // Each lifecycle step (started, finished, approved, reported, invoiced and cancelled)
            // is written as a date element followed by the matching "By" string element.
            sbTESTXML.AppendLine("<DateStarted>" + Global.ConvertDateTimeToXMLString(testSO?.DateStarted) + "</DateStarted>");
            sbTESTXML.AppendLine("<StartedBy>" + Global.ReplaceStringXMLCharachers(testSO?.StartedBy) + "</StartedBy>");
            sbTESTXML.AppendLine("<DateFinished>" + Global.ConvertDateTimeToXMLString(testSO?.DateFinished) + "</DateFinished>");
            sbTESTXML.AppendLine("<FinishedBy>" + Global.ReplaceStringXMLCharachers(testSO?.FinishedBy) + "</FinishedBy>");
            sbTESTXML.AppendLine("<DateApproved>" + Global.ConvertDateTimeToXMLString(testSO?.DateApproved) + "</DateApproved>");
            sbTESTXML.AppendLine("<ApprovedBy>" + Global.ReplaceStringXMLCharachers(testSO?.ApprovedBy) + "</ApprovedBy>");
            sbTESTXML.AppendLine("<ReportedOn>" + Global.ConvertDateTimeToXMLString(testSO?.ReportedOn) + "</ReportedOn>");
            sbTESTXML.AppendLine("<ReportedBy>" + Global.ReplaceStringXMLCharachers(testSO?.ReportedBy) + "</ReportedBy>");
            sbTESTXML.AppendLine("<ReportedName>" + Global.ReplaceStringXMLCharachers(testSO?.ReportedName) + "</ReportedName>");
            sbTESTXML.AppendLine("<InvoicedOn>" + Global.ConvertDateTimeToXMLString(testSO?.InvoicedOn) + "</InvoicedOn>");
            sbTESTXML.AppendLine("<InvoicedBy>" + Global.ReplaceStringXMLCharachers(testSO?.InvoicedBy) + "</InvoicedBy>");
            sbTESTXML.AppendLine("<CancelledOn>" + Global.ConvertDateTimeToXMLString(testSO?.CancelledOn) + "</CancelledOn>");
            sbTESTXML.AppendLine("<CancelledBy>" + Global.ReplaceStringXMLCharachers(testSO?.CancelledBy) + "</CancelledBy>");
            // This element is named Flag, singular, and is read from testSO.Flag, whereas the
            // other two builders write a Flags element. Anything that reads these fragments by
            // element name must use the spelling each builder emits.
            sbTESTXML.AppendLine("<Flag>" + testSO?.Flag + "</Flag>");
            sbTESTXML.AppendLine("<AnalysisLocationID>" + testSO?.AnalysisLocationID + "</AnalysisLocationID>");
            sbTESTXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(testSO?.CreatedBy) + "</CreatedBy>");
            sbTESTXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(testSO?.CreatedOn) + "</CreatedOn>");
            sbTESTXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(testSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            sbTESTXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(testSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            // InvoiceGroupID and InvoiceID are written as direct values, while InvoiceBasis is a
            // string and goes through the replacement helper.
            sbTESTXML.AppendLine("<InvoiceGroupID>" + testSO?.InvoiceGroupID + "</InvoiceGroupID>");
            sbTESTXML.AppendLine("<InvoiceBasis>" + Global.ReplaceStringXMLCharachers(testSO?.InvoiceBasis) + "</InvoiceBasis>");
            sbTESTXML.AppendLine("<InvoiceID>" + testSO?.InvoiceID + "</InvoiceID>");
            sbTESTXML.AppendLine("<InstrumentID>" + testSO?.InstrumentID + "</InstrumentID>");
            sbTESTXML.AppendLine("<Instruction>" + Global.ReplaceStringXMLCharachers(testSO?.Instruction) + "</Instruction>");
            sbTESTXML.AppendLine("<AssignedTo>" + Global.ReplaceStringXMLCharachers(testSO?.AssignedTo) + "</AssignedTo>");
            sbTESTXML.AppendLine("<AssignedBy>" + Global.ReplaceStringXMLCharachers(testSO?.AssignedBy) + "</AssignedBy>");
            sbTESTXML.AppendLine("<DateAssigned>" + Global.ConvertDateTimeToXMLString(testSO?.DateAssigned) + "</DateAssigned>");
            sbTESTXML.AppendLine("<AnalysisRequiredOn>" + Global.ConvertDateTimeToXMLString(testSO?.AnalysisRequiredOn) + "</AnalysisRequiredOn>");
            sbTESTXML.AppendLine("<PendingSignOffBy>" + Global.ReplaceStringXMLCharachers(testSO?.PendingSignOffBy) + "</PendingSignOffBy>");
            sbTESTXML.AppendLine("<PendingSignOffOn>" + Global.ConvertDateTimeToXMLString(testSO?.PendingSignOffOn) + "</PendingSignOffOn>");
            sbTESTXML.AppendLine("<AssignedSupervisor>" + Global.ReplaceStringXMLCharachers(testSO?.AssignedSupervisor) + "</AssignedSupervisor>");
            sbTESTXML.AppendLine("<TestRunBy>" + Global.ReplaceStringXMLCharachers(testSO?.TestRunBy) + "</TestRunBy>");
            sbTESTXML.AppendLine("<StandardRevNo>" + Global.ReplaceStringXMLCharachers(testSO?.StandardRevNo) + "</StandardRevNo>");
            sbTESTXML.AppendLine("<PreFormedHeaderID>" + testSO?.PreFormedHeaderID + "</PreFormedHeaderID>");
            sbTESTXML.AppendLine("<SourceSystemTestID>" + Global.ReplaceStringXMLCharachers(testSO?.SourceSystemTestID) + "</SourceSystemTestID>");
            sbTESTXML.AppendLine("<AnalysisCode>" + Global.ReplaceStringXMLCharachers(testSO?.AnalysisCode) + "</AnalysisCode>");
            // OriginatorTestID is the last child element. New fields must be appended before the
            // closing tag.
            sbTESTXML.AppendLine("<OriginatorTestID>" + testSO?.OriginatorTestID + "</OriginatorTestID>");

            sbTESTXML.AppendLine("</Test>");

            // The result is a single string whose child elements are separated by line breaks.
            return sbTESTXML.ToString();
        }
        #endregion

    }
}
