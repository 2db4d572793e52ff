/*
 * Converts four kinds of service objects held by JobService into flat XML fragments built by
 * string concatenation: a result, an additional unit for a result, a spec limit attached to a
 * result, and a note. Each private method follows the same path: seed a StringBuilder with the
 * opening root tag, append one child element per property, append the closing root tag and return
 * the text. Text values go through Global.ReplaceStringXMLCharachers and date values through
 * Global.ConvertDateTimeToXMLString before insertion. Identifiers, flags and other values are
 * concatenated as they are. The methods share no state and can be called in any order.
 */
#region NameSpaces

using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.ServiceModel.Channels;
using System.Text;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service Layer exposed for ApplicationServices.
    /// </summary>
    public partial class JobService
    {

         #region GetResultXML

        /// <summary>
        /// Method to convert Result SO to XML.
        /// </summary>
        /// <param name="resultSO">ResultSO object instance.</param>
        /// <returns>containing the XML string of the object.</returns>
        private String GetResultXML(ResultSO resultSO)
        {
            string finalXML = string.Empty;
            // The root tag is passed to the constructor rather than appended with AppendLine, so
            // no line break follows it and the first child shares its line. For a ResultID of 5
            // the output begins "<Result><ResultID>5</ResultID>" followed by Environment.NewLine.
            StringBuilder stbFinalXML = new StringBuilder("<Result>");
            // The null-conditional read means a null resultSO does not throw here. The value is
            // then null, and string concatenation turns it into an empty element such as
            // "<ResultID></ResultID>". Values that are not strings are written as their ToString
            // text without passing through the escaping helper.
            stbFinalXML.AppendLine("<ResultID>" + resultSO?.ResultID + "</ResultID>");
            stbFinalXML.AppendLine("<LocationID>" + resultSO?.LocationID + "</LocationID>");
            stbFinalXML.AppendLine("<JobID>" + resultSO?.JobID + "</JobID>");
            stbFinalXML.AppendLine("<SampleID>" + resultSO?.SampleID + "</SampleID>");
            stbFinalXML.AppendLine("<ElementID>" + resultSO?.ElementID + "</ElementID>");
            // String fields are routed through Global.ReplaceStringXMLCharachers before being
            // placed between their tags. With a null resultSO the helper receives null, and
            // whatever it returns for null becomes the element body.
            stbFinalXML.AppendLine("<DigestCode>" + Global.ReplaceStringXMLCharachers(resultSO?.DigestCode) + "</DigestCode>");
            stbFinalXML.AppendLine("<AnalysisCode>" + Global.ReplaceStringXMLCharachers(resultSO?.AnalysisCode) + "</AnalysisCode>");
            stbFinalXML.AppendLine("<ElementSymbol>" + Global.ReplaceStringXMLCharachers(resultSO?.ElementSymbol) + "</ElementSymbol>");
            // Entry is concatenated directly, not escaped, so its ToString text lands in the
            // element unchanged.
            stbFinalXML.AppendLine("<Entry>" + resultSO?.Entry + "</Entry>");
            stbFinalXML.AppendLine("<OriginalUnitID>" + resultSO?.OriginalUnitID + "</OriginalUnitID>");
            stbFinalXML.AppendLine("<ReportedUnitID>" + resultSO?.ReportedUnitID + "</ReportedUnitID>");
            stbFinalXML.AppendLine("<FormatedEntry>" + Global.ReplaceStringXMLCharachers(resultSO?.FormatedEntry) + "</FormatedEntry>");
            stbFinalXML.AppendLine("<EquationID>" + resultSO?.EquationID + "</EquationID>");
            stbFinalXML.AppendLine("<ElementName>" + Global.ReplaceStringXMLCharachers(resultSO?.ElementName) + "</ElementName>");
            stbFinalXML.AppendLine("<ReportedName>" + Global.ReplaceStringXMLCharachers(resultSO?.ReportedName) + "</ReportedName>");
            stbFinalXML.AppendLine("<Reportable>" + resultSO?.Reportable + "</Reportable>");
            stbFinalXML.AppendLine("<DetectionLimit>" + Global.ReplaceStringXMLCharachers(resultSO?.DetectionLimit) + "</DetectionLimit>");
            stbFinalXML.AppendLine("<ResultIncrement>" + Global.ReplaceStringXMLCharachers(resultSO?.ResultIncrement) + "</ResultIncrement>");
            stbFinalXML.AppendLine("<SignificantFigure>" + resultSO?.SignificantFigure + "</SignificantFigure>");
            stbFinalXML.AppendLine("<PrintWorkSheet>" + resultSO?.PrintWorkSheet + "</PrintWorkSheet>");
            stbFinalXML.AppendLine("<WeightColumn>" + Global.ReplaceStringXMLCharachers(resultSO?.WeightColumn) + "</WeightColumn>");
            stbFinalXML.AppendLine("<AllowNegatives>" + resultSO?.AllowNegatives + "</AllowNegatives>");
            stbFinalXML.AppendLine("<ReportOrder>" + resultSO?.ReportOrder + "</ReportOrder>");
            stbFinalXML.AppendLine("<Flags>" + resultSO?.Flags + "</Flags>");
            stbFinalXML.AppendLine("<AppliedEquation>" + Global.ReplaceStringXMLCharachers(resultSO?.AppliedEquation) + "</AppliedEquation>");
            stbFinalXML.AppendLine("<StatusID>" + resultSO?.StatusID + "</StatusID>");
            // Date fields use Global.ConvertDateTimeToXMLString instead of plain concatenation, so
            // their text format is set by that helper rather than by the default ToString. Because
            // of the ?. access the helper is handed a nullable value.
            stbFinalXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(resultSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            stbFinalXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(resultSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            stbFinalXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(resultSO?.CreatedOn) + "</CreatedOn>");
            stbFinalXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(resultSO?.CreatedBy) + "</CreatedBy>");
            stbFinalXML.AppendLine("<StandardID>" + resultSO?.StandardID + "</StandardID>");
            // InstrumentRawData is written as its raw ToString text with no escaping call, unlike
            // InstrumentRawDataUnit on the next line.
            stbFinalXML.AppendLine("<InstrumentRawData>" + resultSO?.InstrumentRawData + "</InstrumentRawData>");
            stbFinalXML.AppendLine("<InstrumentRawDataUnit>" + Global.ReplaceStringXMLCharachers(resultSO?.InstrumentRawDataUnit) + "</InstrumentRawDataUnit>");
            stbFinalXML.AppendLine("<TestID>" + resultSO?.TestID + "</TestID>");
            stbFinalXML.AppendLine("<CatchWeight>" + resultSO?.CatchWeight + "</CatchWeight>");
            stbFinalXML.AppendLine("<RepDetectionLimit>" + Global.ReplaceStringXMLCharachers(resultSO?.RepDetectionLimit) + "</RepDetectionLimit>");
            stbFinalXML.AppendLine("<RepResultIncrement>" + Global.ReplaceStringXMLCharachers(resultSO?.RepResultIncrement) + "</RepResultIncrement>");
            stbFinalXML.AppendLine("<RepSignificantFigure>" + resultSO?.RepSignificantFigure + "</RepSignificantFigure>");
            stbFinalXML.AppendLine("<RepUnitID>" + resultSO?.RepUnitID + "</RepUnitID>");
            stbFinalXML.AppendLine("<RepReportedName>" + Global.ReplaceStringXMLCharachers(resultSO?.RepReportedName) + "</RepReportedName>");
            stbFinalXML.AppendLine("<RepEntry>" + resultSO?.RepEntry + "</RepEntry>");
            stbFinalXML.AppendLine("<RepFormatedEntry>" + Global.ReplaceStringXMLCharachers(resultSO?.RepFormatedEntry) + "</RepFormatedEntry>");
            stbFinalXML.AppendLine("<DisplayFormat>" + Global.ReplaceStringXMLCharachers(resultSO?.DisplayFormat) + "</DisplayFormat>");
            stbFinalXML.AppendLine("<ReportedFormat>" + Global.ReplaceStringXMLCharachers(resultSO?.ReportedFormat) + "</ReportedFormat>");
            stbFinalXML.AppendLine("<EquationText>" + Global.ReplaceStringXMLCharachers(resultSO?.EquationText) + "</EquationText>");
            stbFinalXML.AppendLine("<MinDLDisplay>" + Global.ReplaceStringXMLCharachers(resultSO?.MinDLDisplay) + "</MinDLDisplay>");
            stbFinalXML.AppendLine("<MaxDLDisplay>" + Global.ReplaceStringXMLCharachers(resultSO?.MaxDLDisplay) + "</MaxDLDisplay>");
            stbFinalXML.AppendLine("<MinDL>" + Global.ReplaceStringXMLCharachers(resultSO?.MinDL) + "</MinDL>");
            stbFinalXML.AppendLine("<MaxDL>" + Global.ReplaceStringXMLCharachers(resultSO?.MaxDL) + "</MaxDL>");
            stbFinalXML.AppendLine("<WorksheetOrder>" + resultSO?.WorksheetOrder + "</WorksheetOrder>");
            // The closing tag is added with AppendLine, so the returned string ends with a line
            // break after "</Result>".
            stbFinalXML.AppendLine("</Result>");
            // Each call yields exactly one Result root, with its children in the order appended
            // above. Inserting or moving a line changes the element order that readers of this XML
            // see.
            finalXML = stbFinalXML.ToString();
            return finalXML;
        }
        #endregion

        #region GetResultAdditionalUnitXML

        /// <summary>
        /// Method to convert ResultAdditionalUnit SO to XML.
        /// </summary>
        /// <param name="resultAdditionalUnitSO">ResultAdditionalUnitSO object instance.</param>
        /// <returns>containing the XML string of the object.</returns>
        private String GetResultAdditionalUnitXML(ResultAdditionalUnitSO resultAdditionalUnitSO)
        {
            string finalXML = string.Empty;
            // Built the same way as GetResultXML: the root tag is seeded without a line break, and
            // every child element is followed by Environment.NewLine.
            StringBuilder stbFinalXML = new StringBuilder("<ResultAdditionalUnit>");
            // Identifier values are concatenated unescaped. When resultAdditionalUnitSO is null
            // they all become empty elements.
            stbFinalXML.AppendLine("<ResultAdditionalUnitID>" + resultAdditionalUnitSO?.ResultAdditionalUnitID + "</ResultAdditionalUnitID>");
            stbFinalXML.AppendLine("<ResultID>" + resultAdditionalUnitSO?.ResultID + "</ResultID>");
            stbFinalXML.AppendLine("<Entry>" + resultAdditionalUnitSO?.Entry + "</Entry>");
            // FormatedEntry is escaped while Entry above is not, so only the formatted text passes
            // through the helper's character replacement.
            stbFinalXML.AppendLine("<FormatedEntry>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.FormatedEntry) + "</FormatedEntry>");
            stbFinalXML.AppendLine("<UnitID>" + resultAdditionalUnitSO?.UnitID + "</UnitID>");
            stbFinalXML.AppendLine("<DisplayFormat>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.DisplayFormat) + "</DisplayFormat>");
            stbFinalXML.AppendLine("<MinDL>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.MinDL) + "</MinDL>");
            stbFinalXML.AppendLine("<MinDLDisplay>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.MinDLDisplay) + "</MinDLDisplay>");
            stbFinalXML.AppendLine("<MaxDL>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.MaxDL) + "</MaxDL>");
            stbFinalXML.AppendLine("<MaxDLDisplay>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.MaxDLDisplay) + "</MaxDLDisplay>");
            stbFinalXML.AppendLine("<Flags>" + resultAdditionalUnitSO?.Flags + "</Flags>");
            stbFinalXML.AppendLine("<Active>" + resultAdditionalUnitSO?.Active + "</Active>");
            // CreatedOn and LastUpdatedOn below both go through the date helper, giving the same
            // date text format as GetResultXML.
            stbFinalXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(resultAdditionalUnitSO?.CreatedOn) + "</CreatedOn>");
            stbFinalXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.CreatedBy) + "</CreatedBy>");
            stbFinalXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(resultAdditionalUnitSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            stbFinalXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(resultAdditionalUnitSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            // The returned fragment ends with a line break after the closing ResultAdditionalUnit
            // tag.
            stbFinalXML.AppendLine("</ResultAdditionalUnit>");
            finalXML = stbFinalXML.ToString();
            return finalXML;
        }
        #endregion

        #region ResultSpecLimitXML

        /// <summary>
        /// Method to convert ResultSpecLimit SO to XML.
        /// </summary>
        /// <param name="resultSpecLimitSO">ResultSpecLimitSO object instance.</param>
        /// <returns>containing the XML string of the object.</returns>
        private String GetResultSpecLimitXML(ResultSpecLimitSO resultSpecLimitSO)
        {
            string finalXML = string.Empty;
            // Same construction as the other builders, with ResultSpecLimit as the root element.
            StringBuilder stbFinalXML = new StringBuilder("<ResultSpecLimit>");
            stbFinalXML.AppendLine("<ResultSpecLimitID>" + resultSpecLimitSO?.ResultSpecLimitID + "</ResultSpecLimitID>");
            stbFinalXML.AppendLine("<ResultID>" + resultSpecLimitSO?.ResultID + "</ResultID>");
            stbFinalXML.AppendLine("<SpecID>" + resultSpecLimitSO?.SpecID + "</SpecID>");
            // SpecVersionNo goes through the string helper, so it is handled as text here rather
            // than concatenated like the numeric-looking ID fields.
            stbFinalXML.AppendLine("<SpecVersionNo>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.SpecVersionNo) + "</SpecVersionNo>");
            stbFinalXML.AppendLine("<SpecName>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.SpecName) + "</SpecName>");
            stbFinalXML.AppendLine("<SpecElementLimitID>" + resultSpecLimitSO?.SpecElementLimitID + "</SpecElementLimitID>");
            // Each operator, operand and operand-type value from here to Operand2Type passes
            // through the escaping helper before being placed between its tags.
            stbFinalXML.AppendLine("<Operator1>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operator1) + "</Operator1>");
            stbFinalXML.AppendLine("<Operand1>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operand1) + "</Operand1>");
            stbFinalXML.AppendLine("<Operand1Type>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operand1Type) + "</Operand1Type>");
            stbFinalXML.AppendLine("<OperatorBitwise>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.OperatorBitwise) + "</OperatorBitwise>");
            stbFinalXML.AppendLine("<Operator2>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operator2) + "</Operator2>");
            stbFinalXML.AppendLine("<Operand2>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operand2) + "</Operand2>");
            stbFinalXML.AppendLine("<Operand2Type>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Operand2Type) + "</Operand2Type>");
            // The space before ">" in both tags is allowed by XML syntax, so parsers still see an
            // element named UnitID. The text differs from the other tags only when the fragment is
            // compared as a raw string.
            stbFinalXML.AppendLine("<UnitID >" + resultSpecLimitSO?.UnitID + "</UnitID >");
            stbFinalXML.AppendLine("<Comment>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Comment) + "</Comment>");
            stbFinalXML.AppendLine("<Equation>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.Equation) + "</Equation>");
            // Flags is concatenated unescaped, as in the other three methods.
            stbFinalXML.AppendLine("<Flags>" + resultSpecLimitSO?.Flags + "</Flags>");
            stbFinalXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.CreatedBy) + "</CreatedBy>");
            // Here CreatedBy comes before CreatedOn, and LastUpdatedBy before LastUpdatedOn below.
            // That is the reverse of GetResultXML's order, so the fragments do not share one field
            // order.
            stbFinalXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(resultSpecLimitSO?.CreatedOn) + "</CreatedOn>");
            stbFinalXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            stbFinalXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(resultSpecLimitSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            stbFinalXML.AppendLine("<LimitTypeID>" + resultSpecLimitSO?.LimitTypeID + "</LimitTypeID>");
            stbFinalXML.AppendLine("<ReportFormat>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.ReportFormat) + "</ReportFormat>");
            // ReportFormatPriority is concatenated raw while ReportFormat above is escaped,
            // matching the split between text and other values used throughout.
            stbFinalXML.AppendLine("<ReportFormatPriority>" + resultSpecLimitSO?.ReportFormatPriority + "</ReportFormatPriority>");
            stbFinalXML.AppendLine("<ConditionAlias>" + Global.ReplaceStringXMLCharachers(resultSpecLimitSO?.ConditionAlias) + "</ConditionAlias>");
            // The fragment is complete only after this closing tag, which is again followed by a
            // line break.
            stbFinalXML.AppendLine("</ResultSpecLimit>");
            finalXML = stbFinalXML.ToString();
            return finalXML;
        }
        #endregion

        #region GetNoteXML

        /// <summary>
        /// Method to convert NoteSO to Xml.
        /// </summary>
        /// <param name="noteSO">object holding NoteSO.</param>
        /// <returns> string</returns>
        private String GetNoteXML(NoteSO noteSO)
        {
            string finalXML = string.Empty;
            // The Note root is seeded without a newline, same as the other three builders.
            StringBuilder stbFinalXML = new StringBuilder("<Note>");
            stbFinalXML.AppendLine("<NoteID>" + noteSO?.NoteID + "</NoteID>");
            stbFinalXML.AppendLine("<LocationID>" + noteSO?.LocationID + "</LocationID>");
            // BelongsTo is escaped as text, while its neighbours LocationID and NoteTypeID are
            // concatenated raw.
            stbFinalXML.AppendLine("<BelongsTo>" + Global.ReplaceStringXMLCharachers(noteSO?.BelongsTo) + "</BelongsTo>");
            stbFinalXML.AppendLine("<NoteTypeID>" + noteSO?.NoteTypeID + "</NoteTypeID>");
            stbFinalXML.AppendLine("<Flags>" + noteSO?.Flags + "</Flags>");
            // NoteText passes through the escaping helper like every other string field in this
            // method.
            stbFinalXML.AppendLine("<NoteText>" + Global.ReplaceStringXMLCharachers(noteSO?.NoteText) + "</NoteText>");
            // Both date fields in the note go through the same date helper, so their format
            // matches the other fragments.
            stbFinalXML.AppendLine("<LastUpdatedOn>" + Global.ConvertDateTimeToXMLString(noteSO?.LastUpdatedOn) + "</LastUpdatedOn>");
            stbFinalXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceStringXMLCharachers(noteSO?.LastUpdatedBy) + "</LastUpdatedBy>");
            stbFinalXML.AppendLine("<CreatedOn>" + Global.ConvertDateTimeToXMLString(noteSO?.CreatedOn) + "</CreatedOn>");
            stbFinalXML.AppendLine("<CreatedBy>" + Global.ReplaceStringXMLCharachers(noteSO?.CreatedBy) + "</CreatedBy>");
            stbFinalXML.AppendLine("</Note>");
            finalXML = stbFinalXML.ToString();
            // Returns the whole Note fragment, ending in a line break after "</Note>".
            return finalXML;
        }
        #endregion
    }
}
