/*
 * Builds printable PDF label bytes from an HTML label template whose SQL query is filled in with
 * caller values. Both methods follow the same path. They splice the values into the template query
 * and run it as JSON, then turn each row into tag/value entries keyed by BelongsTo and RecordID.
 * Next they look up the hazard codes and images for those records and hand everything to
 * BVPdfLabelGenerator at the size given by the label setting. GeneratePDF takes a flat list for a
 * single @ParamValue token and always loads hazards. GetPDFWithMultipleParams takes any number of
 * named tokens, loads hazards only when the template uses them, and logs step timings.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BVUtilities.Helpers;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;
using Oblavan.Reports.S2ReportsService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        /// <summary>
        /// Doubles each apostrophe so a value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null passes through as null.
        /// </summary>
        private static string EscapeLabelSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns null when there is no label setting, no HTML template, no query rows or no tag
        /// values. Any exception is logged and rethrown, so callers see either bytes, null or the
        /// original exception.
        /// </summary>
        private byte[] GeneratePDF(int locationID, LabelSettingSO labelSetting, ReportTemplateSO reportTemplate, int quantity, string labelFor, List<string> paramValues)
        {
            try
            {
                if (labelSetting == null)
                {
                    return null;
                }
                if (reportTemplate == null || String.IsNullOrEmpty(reportTemplate.HtmlTemplate))
                {
                    return null;
                }
                string objectType = "LabelPrinting.HtmlTemplatePrinting";
                // Every list value is escaped and joined with commas into the single @ParamValue
                // token, e.g. ["A1", "B'2"] gives A1,B''2, so the template must supply any quotes
                // around the token itself.
                string sqlQuery = reportTemplate.SqlQuery.Replace("@ParamValue", string.Join(",", paramValues.Select(EscapeLabelSqlValue)));
                if (!String.IsNullOrEmpty(sqlQuery))
                {
                    if (sqlQuery.Contains("@LocationID"))
                    {
                        // The location is an int, so it is inserted without escaping or quotes.
                        sqlQuery = sqlQuery.Replace("@LocationID", locationID.ToString());
                    }
                    if (sqlQuery.Contains("AT TIME ZONE '@TargetTimeZone'"))
                    {
                        // The whole time-zone conversion clause is removed, quotes included, so
                        // date columns come back without that conversion.
                        sqlQuery = sqlQuery.Replace("AT TIME ZONE '@TargetTimeZone'", String.Empty);
                    }
                }

                string jsonData = new DAL.BusinessLogic.GenericJsonDataController().ExecuteQueryByJson(objectType, sqlQuery);

                // The query result is expected as a JSON array of flat objects whose values all
                // deserialize as strings.
                var jsonDataList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonData);

                if (jsonDataList != null && jsonDataList.Count > 0)
                {
                    List<ObjectTagValue> resultValues = new List<ObjectTagValue>();

                    List<string> recordIDs = new List<string>();

                    // Each row becomes one tag/value entry per column other than BelongsTo and
                    // RecordID. For example, {BelongsTo:"Sample", RecordID:"15", Name:"X",
                    // Lot:"7"} yields entries Name and Lot, both tied to Sample/15. Every row must
                    // carry both key columns, or the indexer throws and the exception reaches the
                    // catch block.
                    foreach (Dictionary<string, string> item in jsonDataList)
                    {
                        foreach (string s in item.Keys)
                        {
                            if (s == "BelongsTo" || s == "RecordID")
                            {
                                continue;
                            }
                            ObjectTagValue objTagValue = new ObjectTagValue();
                            objTagValue.BelongsTo = item["BelongsTo"];
                            objTagValue.RecordID = item["RecordID"];
                            objTagValue.Tag = s;
                            objTagValue.Value = item[s];
                            resultValues.Add(objTagValue);
                            // recordIDs keeps first-seen order without duplicates. A row with no
                            // columns beyond the two keys adds no entry and no ID.
                            if (!recordIDs.Contains(objTagValue.RecordID))
                            {
                                recordIDs.Add(objTagValue.RecordID);
                            }
                        }
                    }

                    if (resultValues != null && resultValues.Count > 0)
                    {
                        List<SampleProductHazard> objSampleProdHazard = null;

                        ILSqlDataController objILSqlDataController = new ILSqlDataController();

                        // The stored procedure receives the label type and all record IDs as one
                        // comma-joined string, e.g. '15,16', each escaped for its quoted argument.
                        string hazardSqlQuery = String.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'", EscapeLabelSqlValue(labelFor), EscapeLabelSqlValue(string.Join(",", recordIDs)));

                        // The order of this array fixes the Results indexes read below: 0
                        // BelongsTo, 1 RecordID, 2 UNNumber, 3 Severity, 4 to 9 HZ1 to HZ6.
                        string[] ilSqlColumns = new string[] { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };

                        List<ILSql> objILSql = objILSqlDataController.ExecuteQuery(hazardSqlQuery, ilSqlColumns);

                        List<Hazard> objHazard = null;
                        if (objILSql != null && objILSql.Count > 0)
                        {
                            objSampleProdHazard = new List<SampleProductHazard>();
                            foreach (ILSql item in objILSql)
                            {
                                SampleProductHazard obj = new SampleProductHazard();

                                // A null column leaves the property at its default, so a missing
                                // hazard slot stays 0 and is dropped when IDs are filtered below.
                                if (item.Results[0] != null)
                                {
                                    obj.BelongsTo = Convert.ToString(item.Results[0]);
                                }

                                if (item.Results[1] != null)
                                {
                                    obj.RecordID = Convert.ToString(item.Results[1]);
                                }

                                if (item.Results[2] != null)
                                {
                                    obj.UNNumber = Convert.ToString(item.Results[2]);
                                }

                                if (item.Results[3] != null)
                                {
                                    obj.Severity = Convert.ToString(item.Results[3]);
                                }

                                if (item.Results[4] != null)
                                {
                                    obj.HZ1 = Convert.ToInt32(item.Results[4]);
                                }
                                if (item.Results[5] != null)
                                {
                                    obj.HZ2 = Convert.ToInt32(item.Results[5]);
                                }

                                if (item.Results[6] != null)
                                {
                                    obj.HZ3 = Convert.ToInt32(item.Results[6]);
                                }
                                if (item.Results[7] != null)
                                {
                                    obj.HZ4 = Convert.ToInt32(item.Results[7]);
                                }

                                if (item.Results[8] != null)
                                {
                                    obj.HZ5 = Convert.ToInt32(item.Results[8]);
                                }
                                if (item.Results[9] != null)
                                {
                                    obj.HZ6 = Convert.ToInt32(item.Results[9]);
                                }

                                objSampleProdHazard.Add(obj);
                            }
                            if (objSampleProdHazard != null && objSampleProdHazard.Count > 0)
                            {
                                // Each slot's IDs are made distinct per column and then pooled.
                                // For example, rows (HZ1=2, HZ2=0) and (HZ1=2, HZ2=7) give [2, 0,
                                // 7, …]. The later filter removes 0 and repeats, so only [2, 7]
                                // are fetched.
                                List<int> hazardIDs = new List<int>();
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ1).Distinct().ToList());
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ2).Distinct().ToList());
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ3).Distinct().ToList());
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ4).Distinct().ToList());
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ5).Distinct().ToList());
                                hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ6).Distinct().ToList());
                                // This count includes zeros, so the lookup can run with an empty
                                // ID list when every slot is 0.
                                if (hazardIDs.Count > 0)
                                {
                                    objHazard = new HazardDataController().GetMany(hazardIDs.Where(w => w > 0).Select(s => s).Distinct().ToList());
                                }

                            }
                        }
                        // These are the default label dimensions, used when the setting has no
                        // width or height. Note that the generator constructor takes height before
                        // width.
                        float newWidth = 2.95f;
                        float newHeight = 3.97f;
                        if (labelSetting.Width.HasValue)
                        {
                            float.TryParse(Convert.ToString(labelSetting.Width), out newWidth);
                        }
                        if (labelSetting.Height.HasValue)
                        {
                            float.TryParse(Convert.ToString(labelSetting.Height), out newHeight);
                        }
                        BVPdfLabelGenerator pdfLabel = new BVPdfLabelGenerator(newHeight, newWidth, reportTemplate.HtmlTemplate, quantity);
                        if (objHazard != null && objHazard.Count > 0)
                        {
                            foreach (var item in objHazard)
                            {
                                if (item != null)
                                {
                                    // Each hazard image is registered under GHS0 followed by its
                                    // ID, e.g. ID 2 gives GHS02, which the template can reference.
                                    pdfLabel.GenerateHazardImagesForLabel(String.Format("GHS0{0}", item.HazardID), item.HazardImage);
                                }
                            }
                        }
                        // The generator receives the flat tag list plus the ordered record IDs and
                        // the per-record hazard rows. objSampleProdHazard stays null when the
                        // procedure returned nothing.
                        byte[] fileBytes = pdfLabel.GetPdfLabelByHTMLTemplate(resultValues, labelFor, recordIDs, objSampleProdHazard, false);
                        return fileBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return null;
        }

        /// <summary>
        /// Works like GeneratePDF, but the query placeholders come from a dictionary, hazards are
        /// loaded only when needed, and timings are logged. The timing log is written only when the
        /// method reaches its end. Early null returns and exceptions skip it, and exceptions are
        /// logged as errors and rethrown.
        /// </summary>
        private byte[] GetPDFWithMultipleParams(int locationID, LabelSettingSO labelSetting, ReportTemplateSO reportTemplate, int quantity, string labelFor, Dictionary<string, Object> paramValues)
        {
            byte[] fileBytes = null;
            // Collects one timing line per stage, written as a single information entry at the
            // end.
            StringBuilder builder = new StringBuilder();
            try
            {
                if (labelSetting == null)
                {
                    return null;
                }
                if (reportTemplate == null || String.IsNullOrEmpty(reportTemplate.HtmlTemplate))
                {
                    return null;
                }
                var startTime = DateTime.Now;
                string objectType = "LabelPrinting.HtmlTemplatePrinting";
                string sqlQuery = reportTemplate.SqlQuery;
                // Each key is treated as the literal text to replace in the query. List values are
                // escaped and comma-joined, e.g. "@IDs" → [3, 4] gives 3,4. Any other value is
                // converted to a string and escaped. Keys not found in the query are ignored.
                foreach (KeyValuePair<string, object> item in paramValues)
                {
                    if (sqlQuery.Contains(item.Key))
                    {
                        if (item.Value is IList)
                        {
                            object[] objValues = ((IList)item.Value).Cast<object>().ToArray();
                            sqlQuery = sqlQuery.Replace(item.Key, string.Join(",", objValues.Select(v => EscapeLabelSqlValue(Convert.ToString(v)))));
                        }
                        else
                        {
                            sqlQuery = sqlQuery.Replace(item.Key, EscapeLabelSqlValue(Convert.ToString(item.Value)));
                        }
                    }
                }

                if (!String.IsNullOrEmpty(sqlQuery))
                {
                    // Only @LocationID is substituted here. Unlike GeneratePDF, the time-zone
                    // clause is left in the query as written.
                    if (sqlQuery.Contains("@LocationID"))
                    {
                        sqlQuery = sqlQuery.Replace("@LocationID", locationID.ToString());
                    }
                }

                string jsonData = new DAL.BusinessLogic.GenericJsonDataController().ExecuteQueryByJson(objectType, sqlQuery);
                var endTime = DateTime.Now;
                TimeSpan executionTime = endTime.Subtract(startTime);
                // TimeSpan.Minutes, Seconds and Milliseconds are components rather than totals, so
                // hours or longer are not shown; 1 h 2 min prints as 2 Min.
                var message = String.Format("ExecuteQueryByJson takes {0} Min {1} Sec {2} MS", executionTime.Minutes, executionTime.Seconds, executionTime.Milliseconds);
                builder.AppendLine(message);

                var jsonDataList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonData);

                if (jsonDataList != null && jsonDataList.Count > 0)
                {
                    float newWidth = 2.95f;
                    float newHeight = 3.97f;

                    if (labelSetting.Width.HasValue)
                    {
                        float.TryParse(Convert.ToString(labelSetting.Width), out newWidth);
                    }
                    if (labelSetting.Height.HasValue)
                    {
                        float.TryParse(Convert.ToString(labelSetting.Height), out newHeight);
                    }
                    // The generator is created before rows are processed because hazard images may
                    // be registered on it in the branch below.
                    BVPdfLabelGenerator pdfLabel = new BVPdfLabelGenerator(newHeight, newWidth, reportTemplate.HtmlTemplate, quantity);
                    List<ObjectTagValue> resultValues = new List<ObjectTagValue>();

                    List<string> recordIDs = new List<string>();


                    startTime = DateTime.Now;
                    // The tag/value flattening here matches GeneratePDF, so each row still needs
                    // BelongsTo and RecordID columns.
                    foreach (Dictionary<string, string> item in jsonDataList)
                    {
                        foreach (string s in item.Keys)
                        {
                            if (s == "BelongsTo" || s == "RecordID")
                            {
                                continue;
                            }
                            ObjectTagValue objTagValue = new ObjectTagValue();
                            objTagValue.BelongsTo = item["BelongsTo"];
                            objTagValue.RecordID = item["RecordID"];
                            objTagValue.Tag = s;
                            objTagValue.Value = item[s];
                            resultValues.Add(objTagValue);
                            if (!recordIDs.Contains(objTagValue.RecordID))
                            {
                                recordIDs.Add(objTagValue.RecordID);
                            }
                        }
                    }
                    endTime = DateTime.Now;
                    executionTime = endTime.Subtract(startTime);
                    message = String.Format("Prepare objectTagValueList takes {0} Min {1} Sec {2} MS", executionTime.Minutes, executionTime.Seconds, executionTime.Milliseconds);
                    builder.AppendLine(message);

                    if (resultValues != null && resultValues.Count > 0)
                    {
                        // Hazard data is fetched only when the template text contains #HZ.
                        // Otherwise objSampleProdHazard stays null, no hazard images are
                        // registered, and the procedure call is skipped entirely.
                        bool generateHazardsData = reportTemplate.HtmlTemplate.Contains("#HZ");

                        List<SampleProductHazard> objSampleProdHazard = null;

                        if (generateHazardsData)
                        {
                            startTime = DateTime.Now;
                            ILSqlDataController objILSqlDataController = new ILSqlDataController();

                            // The label type and the comma-joined record IDs are passed as two
                            // escaped quoted arguments, the same as in GeneratePDF.
                            string hazardSqlQuery = String.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'", EscapeLabelSqlValue(labelFor), EscapeLabelSqlValue(string.Join(",", recordIDs)));

                            string[] ilSqlColumns = new string[] { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };

                            List<ILSql> objILSql = objILSqlDataController.ExecuteQuery(hazardSqlQuery, ilSqlColumns);

                            List<Hazard> objHazard = null;
                            if (objILSql != null && objILSql.Count > 0)
                            {
                                objSampleProdHazard = new List<SampleProductHazard>();
                                foreach (ILSql item in objILSql)
                                {
                                    SampleProductHazard obj = new SampleProductHazard();

                                    // The Results indexes follow the order of ilSqlColumns. A null
                                    // column leaves its property at the default, and hazard slots
                                    // left at 0 are later filtered out.
                                    if (item.Results[0] != null)
                                    {
                                        obj.BelongsTo = Convert.ToString(item.Results[0]);
                                    }

                                    if (item.Results[1] != null)
                                    {
                                        obj.RecordID = Convert.ToString(item.Results[1]);
                                    }

                                    if (item.Results[2] != null)
                                    {
                                        obj.UNNumber = Convert.ToString(item.Results[2]);
                                    }

                                    if (item.Results[3] != null)
                                    {
                                        obj.Severity = Convert.ToString(item.Results[3]);
                                    }

                                    if (item.Results[4] != null)
                                    {
                                        obj.HZ1 = Convert.ToInt32(item.Results[4]);
                                    }
                                    if (item.Results[5] != null)
                                    {
                                        obj.HZ2 = Convert.ToInt32(item.Results[5]);
                                    }

                                    if (item.Results[6] != null)
                                    {
                                        obj.HZ3 = Convert.ToInt32(item.Results[6]);
                                    }
                                    if (item.Results[7] != null)
                                    {
                                        obj.HZ4 = Convert.ToInt32(item.Results[7]);
                                    }

                                    if (item.Results[8] != null)
                                    {
                                        obj.HZ5 = Convert.ToInt32(item.Results[8]);
                                    }
                                    if (item.Results[9] != null)
                                    {
                                        obj.HZ6 = Convert.ToInt32(item.Results[9]);
                                    }

                                    objSampleProdHazard.Add(obj);
                                }
                                if (objSampleProdHazard != null && objSampleProdHazard.Count > 0)
                                {
                                    // IDs from all six hazard slots are pooled, then zeros and
                                    // duplicates are removed before the lookup, as in GeneratePDF.
                                    List<int> hazardIDs = new List<int>();
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ1).Distinct().ToList());
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ2).Distinct().ToList());
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ3).Distinct().ToList());
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ4).Distinct().ToList());
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ5).Distinct().ToList());
                                    hazardIDs.AddRange(objSampleProdHazard.Select(s => s.HZ6).Distinct().ToList());
                                    if (hazardIDs.Count > 0)
                                    {
                                        objHazard = new HazardDataController().GetMany(hazardIDs.Where(w => w > 0).Select(s => s).Distinct().ToList());
                                    }

                                }
                            }
                            if (objHazard != null && objHazard.Count > 0)
                            {
                                foreach (var item in objHazard)
                                {
                                    if (item != null)
                                    {
                                        // Images are keyed as GHS0 plus the hazard ID, e.g. ID 9
                                        // gives GHS09, matching the names the template is expected
                                        // to use.
                                        pdfLabel.GenerateHazardImagesForLabel(String.Format("GHS0{0}", item.HazardID), item.HazardImage);
                                    }
                                }
                            }
                            endTime = DateTime.Now;
                            executionTime = endTime.Subtract(startTime);
                            message = String.Format("Hazard preparation takes {0} Min {1} Sec {2} MS", executionTime.Minutes, executionTime.Seconds, executionTime.Milliseconds);
                            builder.AppendLine(message);
                        }
                        startTime = DateTime.Now;
                        // This uses the in-memory generator method. fileBytes stays null if no
                        // rows or tag values were found, and that null is what is returned.
                        fileBytes = pdfLabel.GetPdfLabelByHTMLTemplateMemory(resultValues, labelFor, recordIDs, objSampleProdHazard, false);
                        endTime = DateTime.Now;
                        executionTime = endTime.Subtract(startTime);
                        message = String.Format("GetPdfLabelByHTMLTemplateMemory takes {0} Min {1} Sec {2} MS", executionTime.Minutes, executionTime.Seconds, executionTime.Milliseconds);
                        builder.AppendLine(message);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The timing summary is logged even when fileBytes is null, because every
            // non-exception path after the query reaches this line.
            BVLogger.LogInformation(builder.ToString(), "Storage Label Printing");
            return fileBytes;
        }

    }
}
