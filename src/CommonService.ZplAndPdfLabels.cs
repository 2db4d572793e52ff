/*
 * Builds label output for a set of record IDs, either as one concatenated text string
 * (GetZPLLabel) or as PDF bytes (GetPdfLabel). Both paths first pick a LabelSetting with the same
 * fallback order, then load a ReportTemplate. They fill its SQL query with quote-escaped
 * parameters and run it through GenericJsonDataController. Each returned row is flattened into
 * ObjectTagValue entries keyed by RecordID and column name. The text path splices those values
 * into the printer template's "@LineN#" placeholders using ExactReplaceDollor. The PDF path also
 * fetches hazard data and images and hands everything to BVPdfLabelGenerator.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BVUtilities.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        /// <summary>
        /// Returns null when no label setting, printer template or query-bearing report template
        /// exists. Returns an empty string when the query yields no usable rows or no paramValues
        /// entry matches a returned RecordID. Otherwise it returns the printer template rendered
        /// once per matching record. When quantity is greater than 1, each rendering is repeated
        /// quantity times.
        /// </summary>
        public string GetZPLLabel(int locationID, int workTypeID, int labelTypeID, int reportTemplateID, int printerReportTemplateID, int quantity, string labelFor, List<string> paramValues, string optionalData)
        {
            // Collects the output of every record and every copy, in paramValues order.
            StringBuilder sb = new StringBuilder();
            try
            {
                // Only the null check matters here; the setting found is not used further on this
                // path.
                var labelSetting = GetLabelSettingToUse(locationID, workTypeID, labelTypeID, reportTemplateID);
                if (labelSetting == null)
                {
                    return null;
                }
                var printerReportTemplate = new ReportTemplateDataController().GetOne(printerReportTemplateID);
                if (printerReportTemplate == null)
                {
                    return null;
                }
                var reportTemplate = new ReportTemplateDataController().GetOne(reportTemplateID);
                if (reportTemplate == null || string.IsNullOrEmpty(reportTemplate.SqlQuery))
                {
                    return null;
                }
                string belongsTo = "LabelPrinting.HtmlTemplatePrinting";
                // "@ParamValue2" must be replaced before "@ParamValue", or the shorter token would
                // match its prefix and leave a stray "2" behind. A null optionalData escapes to
                // null, and String.Replace treats a null replacement as removing the token.
                string rawSQL = reportTemplate.SqlQuery.Replace("@ParamValue2", EscapeSqlLiteral(optionalData));
                // Values are comma-joined after doubling their single quotes. For example,
                // ["A'B","7"] becomes "A''B,7".
                rawSQL = rawSQL.Replace("@ParamValue", string.Join(",", paramValues.Select(v => EscapeSqlLiteral(v))));
                // After the replacements above rawSQL is never empty, so the Contains check alone
                // decides whether the location ID is injected.
                if (!string.IsNullOrEmpty(rawSQL) && rawSQL.Contains("@LocationID"))
                {
                    rawSQL = rawSQL.Replace("@LocationID", locationID.ToString());
                }
                string jsonData = string.Empty;
                // A failing query is swallowed here and leaves jsonData empty rather than aborting
                // the label.
                try
                {
                    jsonData = new GenericJsonDataController().ExecuteQueryByJson(belongsTo, rawSQL);
                }
                catch { }
                // Each row is a column-name to string-value map; the query must return BelongsTo
                // and RecordID columns.
                var res = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonData);
                if (res != null && res.Count > 0)
                {
                    // Prepare OBJ Tag values from above query
                    List<ObjectTagValue> objectTagValues = new List<ObjectTagValue>();
                    List<string> lstRecordIDs = new List<string>();
                    // Every other column of every row becomes one ObjectTagValue, tagged with that
                    // row's BelongsTo and RecordID. A row lacking either key throws
                    // KeyNotFoundException, which the outer catch logs and rethrows.
                    foreach (var item in res)
                    {
                        foreach (var key in item.Keys)
                        {
                            if (key != "BelongsTo" && key != "RecordID")
                            {
                                var obj = new ObjectTagValue();
                                obj.BelongsTo = item["BelongsTo"];
                                obj.RecordID = item["RecordID"];
                                obj.Tag = key;
                                obj.Value = item[key];
                                objectTagValues.Add(obj);
                                // lstRecordIDs keeps first-seen order without duplicates; it is
                                // used only on the PDF path.
                                if (!lstRecordIDs.Contains(obj.RecordID))
                                {
                                    lstRecordIDs.Add(obj.RecordID);
                                }
                            }
                        }
                    }
                    if (objectTagValues != null && objectTagValues.Count > 0)
                    {
                        // Prepare dictionary from Report Template format
                        List<string> lstreportFormatLine = reportTemplate.ReportFormat.Trim().Split('@').ToList();
                        Dictionary<string, string> dicreportFormat = new Dictionary<string, string>();
                        for (int i = 0; i < lstreportFormatLine.Count; i++)
                        {
                            var key = lstreportFormatLine[i];
                            if (lstreportFormatLine[i].Length >= 4)
                            {
                                int index = 0;
                                if (key.Contains("#"))
                                {
                                    index = key.IndexOf('#');
                                }
                                key = lstreportFormatLine[i].Substring(0, index + 1);
                            }
                            // If two segments share a key, the first one wins here, whereas the
                            // description dictionary below keeps the last.
                            if (!string.IsNullOrEmpty(key) && !dicreportFormat.ContainsKey(key))
                            {
                                dicreportFormat.Add(key, lstreportFormatLine[i].Replace(key, ""));
                            }
                        }

                        // Prepare dictionary from Report Template Description
                        List<string> lstDescLine = reportTemplate.Description.Trim().Split('@').ToList();
                        Dictionary<string, string> dicDesc = new Dictionary<string, string>();
                        for (int i = 0; i < lstDescLine.Count; i++)
                        {
                            var key = lstDescLine[i];
                            if (lstDescLine[i].Length >= 4)
                            {
                                int index = 0;
                                if (key.Contains("#"))
                                {
                                    index = key.IndexOf('#');
                                }
                                key = lstDescLine[i].Substring(0, index + 1);
                            }
                            if (!string.IsNullOrEmpty(key))
                            {
                                // The indexer assignment lets a later segment with the same key
                                // overwrite an earlier one.
                                dicDesc[key] = lstDescLine[i].Replace(key, "");
                            }
                        }

                        // Split Printer Template format
                        List<string> lstReportFormat = printerReportTemplate.ReportFormat.Split('@').ToList();

                        // Split Printer Template description
                        List<string> lstDocDescription = printerReportTemplate.Description.Split('@').ToList();

                        // Records are rendered in the order of paramValues, and a duplicated ID
                        // renders its label twice. IDs with no returned rows are skipped silently.
                        foreach (var record in paramValues)
                        {
                            // lstItems is a deferred query over objectTagValues; Count() and every
                            // GetTagValue call re-run the filter.
                            var lstItems = objectTagValues.Where(obj => obj.RecordID == record);
                            if (lstItems.Count() != 0)
                            {
                                // Each record starts from a fresh copy of the printer template
                                // text, so substitutions never leak between records.
                                string docDescription = printerReportTemplate.Description;
                                string docReportFormat = printerReportTemplate.ReportFormat;
                                // Prepare actual report template description
                                for (int i = 0; i < lstDocDescription.Count; i++)
                                {
                                    // Builds keys "Line1#", "Line2#", and so on, matching the keys
                                    // produced from the report template description.
                                    string description = string.Format("Line{0}#", (i + 1));

                                    string descriptionValue;
                                    if (dicDesc.TryGetValue(description, out descriptionValue))
                                    {
                                        List<string> lstFields = new List<string>();

                                        // Words are split on single spaces. Each non-blank word
                                        // that names a tag (for example "#Lot") is replaced by
                                        // that tag's value. Words that name no tag are replaced by
                                        // themselves and so stay unchanged.
                                        lstFields = descriptionValue.Trim().Split(' ').ToList();
                                        var actualDescriptionValue = descriptionValue;

                                        for (int j = 0; j < lstFields.Count(); j++)
                                        {
                                            string values = lstFields[j];
                                            if (!string.IsNullOrWhiteSpace(values))
                                            {
                                                var strValue = GetTagValue(values, lstItems);
                                                if (strValue == null)
                                                {
                                                    // GetTagValue returns null only when a matching
                                                    // tag's Value is null; this turns it into an empty
                                                    // string.
                                                    strValue = string.Empty;
                                                }
                                                actualDescriptionValue = ExactReplaceDollor(actualDescriptionValue, values, strValue);
                                            }
                                        }

                                        // The trailing '#' in "@Line1#" keeps this replacement
                                        // from also matching "@Line10#".
                                        docDescription = ExactReplaceDollor(docDescription, "@" + description, actualDescriptionValue);
                                    }
                                }

                                // Prepare actual printer template
                                for (int i = 0; i < lstReportFormat.Count; i++)
                                {
                                    string reportFormat = string.Format("Line{0}#", (i + 1));

                                    if (dicreportFormat.ContainsKey(reportFormat))
                                    {
                                        string reportValue = dicreportFormat[reportFormat];
                                        List<string> lstReportValues = new List<string>();

                                        lstReportValues = reportValue.Trim().Split(' ').ToList();
                                        var actualReportFormatValue = reportValue;

                                        for (int j = 0; j < lstReportValues.Count(); j++)
                                        {
                                            // Splitting on the captured "(,)" keeps commas as
                                            // separate items. For example, "#A,#B" yields "#A",
                                            // ",", "#B", so tags packed between commas are still
                                            // resolved. The comma itself is not a tag and maps
                                            // back to ",".
                                            foreach (string word in Regex.Split(lstReportValues[j], "(,)"))
                                            {
                                                if (!string.IsNullOrWhiteSpace(word))
                                                {
                                                    var strValue = GetTagValue(word, lstItems);
                                                    if (strValue == null)
                                                    {
                                                        strValue = string.Empty;
                                                    }
                                                    actualReportFormatValue = ExactReplaceDollor(actualReportFormatValue, word, strValue);
                                                }
                                            }
                                        }
                                        // ExactReplaceDollor matches case-insensitively. Every
                                        // occurrence of the placeholder in the printer format is
                                        // replaced.
                                        docReportFormat = ExactReplaceDollor(docReportFormat, "@" + reportFormat, actualReportFormatValue);
                                    }
                                }
                                // To Remove empty lines
                                for (int ktag = 0; ktag < lstReportFormat.Count; ktag++)
                                {
                                    string reportFormat = string.Format("@Line{0}#", (ktag + 1));
                                    docReportFormat = docReportFormat.Replace(reportFormat, "");
                                }
                                // A quantity of 0 or less still prints one copy, the same as 1.
                                if (quantity > 1)
                                {
                                    for (int i = 1; i <= quantity; i++)
                                    {
                                        // Each copy repeats the description text followed by the
                                        // format text.
                                        sb.Append(docDescription);
                                        sb.Append(docReportFormat);
                                    }
                                }
                                else
                                {
                                    sb.Append(docDescription);
                                    sb.Append(docReportFormat);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so callers still see the original exception.
                BVLogger.LogException(@"Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached on success or when nothing matched; in the latter case the result is an
            // empty string, not null.
            return sb.ToString();
        }

        /// <summary>
        /// Looks up s as "#" plus a tag name, compared case-insensitively. For example, s
        /// "#sampleno" matches Tag "SampleNo" and returns its Value. When nothing matches, s itself
        /// is returned, which lets callers replace every word without first checking it is a tag.
        /// With several rows sharing a tag for the same record, the first one found wins.
        /// </summary>
        private string GetTagValue(string s, IEnumerable<ObjectTagValue> tagReplacements)
        {
            var tag = tagReplacements.FirstOrDefault(obj => "#" + obj.Tag.ToUpper() == s.ToUpper());
            if (tag != null)
            {
                return tag.Value;
            }
            return s;
        }

        /// <summary>
        /// Replaces all old values with new values, in advanced manner
        /// </summary>
        /// <param name="input">The input string on which replace function to apply.</param>
        /// <param name="match">The value, which to be replaced with new value.</param>
        /// <param name="ReplaceWith">The value with which we will replace old value.</param>
        public static string ExactReplaceDollor(string input, string match, string ReplaceWith)
        {
            // With every option false, match is escaped and treated as literal text,
            // case-insensitively. ReplaceWith still goes through Regex.Replace, so "$" sequences
            // in it are read as substitution tokens.
            return GetRegExpression(false, false, false, false, match).Replace(input, ReplaceWith);
        }

        /// <summary>
        /// Prepare Regular Expression for Desired text
        /// </summary>
        /// <param name="useRegulatExpression">mention condition for using regular expression</param>
        /// <param name="useWildcards">mention condition for using wildcard characters</param>
        /// <param name="matchWholeWord">mention condition for using whole words or subword</param>
        /// <param name="matchCase">mention condition for Matching Cases</param>
        /// <param name="searchText">Text to be searched in Regular Expression</param>
        /// <returns>Returns a complete Regular Expression Object</returns>
        private static Regex GetRegExpression(bool useRegulatExpression, bool useWildcards, bool matchWholeWord, bool matchCase, string searchText)
        {
            // A new Regex is constructed on every call, because each call may use a different
            // search text.
            Regex expression;
            string pattern = searchText;

            if (!useRegulatExpression)
            {
                // In wildcard mode, "*" becomes any run of word characters and "?" becomes one
                // word character. The result is wrapped in word boundaries. For example, "ab*"
                // becomes "\bab\w*\b".
                if (useWildcards)
                {
                    pattern = pattern.Replace("*", @"\w*");
                    pattern = pattern.Replace("?", @"\w");
                    pattern = string.Format(@"{0}{1}{0}", @"\b", pattern);
                }
                else
                {
                    // Without wildcards the text is escaped, so characters such as '#', '$' or '.'
                    // match literally.
                    pattern = Regex.Escape(pattern);
                }
            }
            // Applied after the wildcard wrapping, so wildcard mode with matchWholeWord adds a
            // second pair of "\b" anchors.
            if (matchWholeWord)
            {
                pattern = string.Format(@"{0}{1}{0}", @"\b", pattern);
            }

            if (matchCase)
            {
                expression = new Regex(pattern);
            }
            else
            {
                expression = new Regex(pattern, RegexOptions.IgnoreCase);
            }
            return expression;
        }

        /// <summary>
        /// Get Label Setting based on LocationID and WorkTypeID OR ReportTemplateID OR LabelTypeID
        /// Changes: In this method first of all we narrow down list of LabelSetting based on ReportTemplateID and LabelTypeID. now in this narrowed down list we start search to desired label object
        /// </summary>
        /// <param name="locationID">The location ID to be considered to retivei desired label object</param>
        /// <param name="workTypeID">The work type ID to be considered to retivei desired label object</param>
        /// <param name="labelTypeID">The label type ID to be considered to retivei desired label object</param>
        /// <param name="reportTemplateID">The report template ID to be considered to retivei desired label object</param>
        /// <returns>Returns the desired label setting, or null if none is found</returns>
        private LabelSetting GetLabelSettingToUse(int locationID, int workTypeID, int labelTypeID, int reportTemplateID)
        {
            var lstLabelSetting = new LabelSettingDataController().GetLabelSettingsByReportTemplateID(labelTypeID, reportTemplateID);
            var labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == locationID && l.WorkTypeID == workTypeID);
            if (labelSetting == null)
            {
                // 99999 is compared as a literal LocationID value in this tier and in the later
                // one.
                labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == 99999 && l.WorkTypeID == workTypeID);
            }
            if (labelSetting == null)
            {
                labelSetting = lstLabelSetting.FirstOrDefault(l => l.WorkTypeID == workTypeID);
            }
            if (labelSetting == null)
            {
                labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == locationID);
            }
            if (labelSetting == null)
            {
                labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == 99999);
            }
            if (labelSetting == null)
            {
                labelSetting = lstLabelSetting.FirstOrDefault();
            }
            return labelSetting;
        }

        public byte[] GetPdfLabel(int locationID, int worktypeID, int labelTypeID, int reportTemplateID, int quantity, string labelFor, List<string> paramValues)
        {
            try
            {
                // Same six-tier fallback as GetLabelSettingToUse, written inline here.
                var lstLabelSetting = new LabelSettingDataController().GetLabelSettingsByReportTemplateID(labelTypeID, reportTemplateID);
                var labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == locationID && l.WorkTypeID == worktypeID);
                if (labelSetting == null)
                {
                    labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == 99999 && l.WorkTypeID == worktypeID);
                }
                if (labelSetting == null)
                {
                    labelSetting = lstLabelSetting.FirstOrDefault(l => l.WorkTypeID == worktypeID);
                }
                if (labelSetting == null)
                {
                    labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == locationID);
                }
                if (labelSetting == null)
                {
                    labelSetting = lstLabelSetting.FirstOrDefault(l => l.LocationID == 99999);
                }
                if (labelSetting == null)
                {
                    labelSetting = lstLabelSetting.FirstOrDefault();
                }
                if (labelSetting == null)
                {
                    return null;
                }
                var reportTemplate = new ReportTemplateDataController().GetOne(reportTemplateID);
                if (reportTemplate == null || string.IsNullOrEmpty(reportTemplate.HtmlTemplate))
                {
                    return null;
                }
                string belongsTo = "LabelPrinting.HtmlTemplatePrinting";
                // Quote-escaped, comma-joined IDs replace "@ParamValue", as on the text path.
                string rawSQL = reportTemplate.SqlQuery.Replace("@ParamValue", string.Join(",", paramValues.Select(v => EscapeSqlLiteral(v))));
                if (!string.IsNullOrEmpty(rawSQL) && rawSQL.Contains("@LocationID"))
                {
                    rawSQL = rawSQL.Replace("@LocationID", locationID.ToString());
                }
                var genericService = new GenericJsonDataController();
                var res = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(genericService.ExecuteQueryByJson(belongsTo, rawSQL));
                if (res != null && res.Count > 0)
                {
                    // Prepare OBJ Tag values from above query
                    List<ObjectTagValue> objectTagValues = new List<ObjectTagValue>();
                    List<string> lstRecordIDs = new List<string>();
                    foreach (var item in res)
                    {
                        foreach (var key in item.Keys)
                        {
                            if (key != "BelongsTo" && key != "RecordID")
                            {
                                var obj = new ObjectTagValue();
                                obj.BelongsTo = item["BelongsTo"];
                                obj.RecordID = item["RecordID"];
                                obj.Tag = key;
                                obj.Value = item[key];
                                objectTagValues.Add(obj);
                                if (!lstRecordIDs.Contains(obj.RecordID))
                                {
                                    lstRecordIDs.Add(obj.RecordID);
                                }
                            }
                        }
                    }
                    if (objectTagValues != null && objectTagValues.Count > 0)
                    {
                        // Get product hazard graphic information from table values
                        ILSqlDataController ILSqlData = new ILSqlDataController();
                        // Both arguments are placed inside single-quoted literals, which is why
                        // their quotes are doubled. The record IDs are passed as one comma-joined
                        // string.
                        string spQuery = string.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'", EscapeSqlLiteral(labelFor), EscapeSqlLiteral(string.Join(",", lstRecordIDs)));
                        // Column names in the order the stored procedure's result is read.
                        // Positions 0 to 9 of each Results array below follow this order.
                        string[] strILSql = { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };
                        List<ILSql> lstILSql = ILSqlData.ExecuteQuery(spQuery, strILSql);
                        List<SampleProductHazard> lstSampleProductHazards = null;

                        List<Hazard> lstHazards = null;
                        if (lstILSql != null && lstILSql.Count > 0)
                        {
                            lstSampleProductHazards = new List<SampleProductHazard>();
                            foreach (var item in lstILSql)
                            {
                                SampleProductHazard sampleProductHazard = new SampleProductHazard();
                                // Results is cast to an object array on each access. Null columns
                                // leave the matching property at its default. HZ1 to HZ6 must
                                // convert to Int32, or Convert.ToInt32 throws.
                                if (((object[])item.Results)[0] != null)
                                {
                                    sampleProductHazard.BelongsTo = Convert.ToString(((object[])item.Results)[0]);
                                }
                                if (((object[])item.Results)[1] != null)
                                {
                                    sampleProductHazard.RecordID = Convert.ToString(((object[])item.Results)[1]);
                                }
                                if (((object[])item.Results)[2] != null)
                                {
                                    sampleProductHazard.UNNumber = Convert.ToString(((object[])item.Results)[2]);
                                }
                                if (((object[])item.Results)[3] != null)
                                {
                                    sampleProductHazard.Severity = Convert.ToString(((object[])item.Results)[3]);
                                }
                                if (((object[])item.Results)[4] != null)
                                {
                                    sampleProductHazard.HZ1 = Convert.ToInt32(((object[])item.Results)[4]);
                                }
                                if (((object[])item.Results)[5] != null)
                                {
                                    sampleProductHazard.HZ2 = Convert.ToInt32(((object[])item.Results)[5]);
                                }
                                if (((object[])item.Results)[6] != null)
                                {
                                    sampleProductHazard.HZ3 = Convert.ToInt32(((object[])item.Results)[6]);
                                }
                                if (((object[])item.Results)[7] != null)
                                {
                                    sampleProductHazard.HZ4 = Convert.ToInt32(((object[])item.Results)[7]);
                                }
                                if (((object[])item.Results)[8] != null)
                                {
                                    sampleProductHazard.HZ5 = Convert.ToInt32(((object[])item.Results)[8]);
                                }
                                if (((object[])item.Results)[9] != null)
                                {
                                    sampleProductHazard.HZ6 = Convert.ToInt32(((object[])item.Results)[9]);
                                }
                                lstSampleProductHazards.Add(sampleProductHazard);
                            }
                            if (lstSampleProductHazards != null && lstSampleProductHazards.Count > 0)
                            {
                                List<int> lstHazardID = new List<int>();
                                // Gathers each HZ column's distinct values across all rows.
                                // Duplicates across columns are removed below, along with values
                                // that are zero or less.
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ1).Distinct().ToList());
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ2).Distinct().ToList());
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ3).Distinct().ToList());
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ4).Distinct().ToList());
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ5).Distinct().ToList());
                                lstHazardID.AddRange(lstSampleProductHazards.Select(s => s.HZ6).Distinct().ToList());

                                // Count is at least one per HZ column once any row exists, so this
                                // always calls GetMany. The filter inside can still hand it an
                                // empty list.
                                if (lstHazardID.Count > 0)
                                {
                                    lstHazards = new HazardDataController().GetMany(lstHazardID.Where(w => w > 0).Select(s => s).Distinct().ToList());
                                }
                            }
                        }
                        // Defaults used when the setting has no width or height.
                        float labelWidth = 2.95f;
                        float labelHeight = 3.97f;

                        if (labelSetting.Width.HasValue)
                        {
                            // Formatting and parsing both use the current culture, so the value
                            // round-trips. A failed parse sets the out value to 0, replacing the
                            // default.
                            float.TryParse(Convert.ToString(labelSetting.Width), out labelWidth);
                        }
                        if (labelSetting.Height.HasValue)
                        {
                            float.TryParse(Convert.ToString(labelSetting.Height), out labelHeight);
                        }
                        // The generator takes height before width, along with the HTML template
                        // and copy count.
                        var pdfLabel = new BVPdfLabelGenerator(labelHeight, labelWidth, reportTemplate.HtmlTemplate, quantity);
                        if (lstHazards != null && lstHazards.Count > 0)
                        {
                            foreach (var item in lstHazards)
                            {
                                if (item != null)
                                {
                                    // Registers each hazard image under "GHS0" followed by its ID,
                                    // for example ID 2 gives "GHS02" and ID 12 gives "GHS012".
                                    // Null entries returned by GetMany are skipped.
                                    pdfLabel.GenerateHazardImagesForLabel(string.Format("GHS0{0}", item.HazardID), item.HazardImage);
                                }
                            }
                        }
                        // Hazard rows may be null here when the procedure returned nothing.
                        return pdfLabel.GetPdfLabelByHTMLTemplate(objectTagValues, labelFor, lstRecordIDs, lstSampleProductHazards, false);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when the query produced no rows with tag columns.
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// "A'B" becomes "A''B". Null is passed through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
