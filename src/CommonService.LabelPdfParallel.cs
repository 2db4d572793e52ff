/*
 * Builds a label PDF for one report template by filling its SQL with the caller's parameters and
 * location, running it to get rows as JSON, and turning each row's columns into tag/value pairs
 * for the PDF label generator. If the HTML template contains "#HZ", hazard data for the collected
 * record IDs is read from a stored procedure and its images are registered on the generator before
 * rendering. Timings of each stage are collected in one buffer and written as a single log entry
 * after a normal finish. The escaping helper formats every substituted value.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BraveNor.LIMS.DAL.BusinessLogic;
using System.Collections;
using System.Collections.Concurrent;
using System.Text;
using System.Threading.Tasks;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        #region "Printing"

        // Create method to generate PDf - Parllel processing
        private byte[] GetPDFWithMultipleParamsParallel(int locationID, ServiceObjects.LabelSettingSO labelSetting, ServiceObjects.ReportTemplateSO reportTemplate, int quantity, string labelFor, Dictionary<string, object> paramValues)
        {
            // Stays null when the query returns no rows or no row yields a tag, so callers must
            // handle a null PDF as well as the early returns.
            byte[] myPDF = null;
            // Collects one line per timed stage. It is logged only when the method ends normally;
            // the early returns and the exception path write nothing from it.
            StringBuilder functionalSB = new StringBuilder();

            try
            {
                if (labelSetting == null)
                {
                    return null;
                }

                if (reportTemplate == null || string.IsNullOrEmpty(reportTemplate.HtmlTemplate))
                {
                    return null;
                }


                DateTime functionalStartTime = DateTime.Now;


                string jsonEntityName = "LabelPrinting.HtmlTemplatePrinting";

                // Get the SQL Query of the report template
                string sqlQuery = reportTemplate.SqlQuery;

                // Search and replace all paramValues placeholders with their actual values in the SQL Query
                foreach (var entry in paramValues)
                {
                    // Replacement is plain text and hits every occurrence, so a key that is a
                    // prefix of another key (for example "@ID" and "@IDs") also matches inside the
                    // longer one; the dictionary's enumeration order decides which runs first.
                    if (sqlQuery.Contains(entry.Key))
                    {
                        // List values are joined with commas and each element is escaped on its
                        // own, with no quotes added, so the template must supply any quoting: [1,
                        // "O'B"] becomes 1,O''B.
                        if (entry.Value is System.Collections.IList)
                        {
                            object[] objectArray = ((IList)entry.Value).Cast<object>().ToArray();
                            sqlQuery = sqlQuery.Replace(entry.Key, string.Join(",", objectArray.Select(EscapeLabelQueryValue)));
                        }
                        else
                        {
                            sqlQuery = sqlQuery.Replace(entry.Key, EscapeLabelQueryValue(entry.Value));
                        }
                    }
                }

                // Replace @LocationID in SQL Query with given locationID
                if (!string.IsNullOrEmpty(sqlQuery) && sqlQuery.Contains("@LocationID"))
                {
                    // This runs after the paramValues loop, so a paramValues entry keyed
                    // "@LocationID" is replaced first and this step then finds nothing.
                    sqlQuery = sqlQuery.Replace("@LocationID", Convert.ToString(locationID));
                }

                // Execute the SQL Query and get the results in JSON Format
                var json = new GenericJsonDataController().ExecuteQueryByJson(jsonEntityName, sqlQuery);

                var functionalEndTime = DateTime.Now;
                var functionalTime = functionalEndTime.Subtract(functionalStartTime);
                // Only the minute, second and millisecond components are shown, so hours are
                // dropped: 65.2 seconds prints as "1 Min 5 Sec 200 MS".
                var functionalTimeMessage = $"ExecuteQueryByJson takes {functionalTime.Minutes} Min {functionalTime.Seconds} Sec {functionalTime.Milliseconds} MS";
                functionalSB.AppendLine(functionalTimeMessage);

                // Deserialize the JSON string into List of Dictionary
                var tagValues = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(json);

                if (tagValues != null && tagValues.Count > 0)
                {
                    // Get the dynamic paper size of the label and pass it to the BVPdfLabelGenerator class for generating PDF
                    float paperSizeWidth = 2.95f;
                    float paperSizeHeight = 3.97f;

                    if (labelSetting.Width.HasValue)
                    {
                        // TryParse writes 0 to the out variable when parsing fails, so the 2.95
                        // default survives only when Width has no value.
                        float.TryParse(Convert.ToString(labelSetting.Width), out paperSizeWidth);
                    }

                    if (labelSetting.Height.HasValue)
                    {
                        float.TryParse(Convert.ToString(labelSetting.Height), out paperSizeHeight);
                    }

                    // The constructor takes height before width, the reverse of the order in which
                    // they are read above.
                    var bvLabelGenerator = new Utilities.BVPdfLabelGenerator(paperSizeHeight, paperSizeWidth, reportTemplate.HtmlTemplate, quantity);

                    List<BVUtilities.Helpers.ObjectTagValue> objectTagValueList = new List<BVUtilities.Helpers.ObjectTagValue>();
                    List<string> lstRecordIds = new List<string>();
                    // Holds UniqueRecordID when a row has that column and RecordID otherwise, in
                    // order of first appearance, and is the key list handed to the generator; the
                    // Contains checks keep each ID once.
                    List<string> lstUniqueRecordIds = new List<string>();

                    functionalStartTime = DateTime.Now;

                    // Load the JSON Result into List of ObjectTagValue Data Models for LabelGenerator [PDF Generator]
                    foreach (var tagValue in tagValues)
                    {
                        foreach (var tag in tagValue.Keys)
                        {
                            // Every other column becomes a tag, including UniqueRecordID when
                            // present. A row {BelongsTo:"S", RecordID:"5", Name:"X"} gives one
                            // entry with Tag "Name" and Value "X"; a row with only these two
                            // columns adds nothing, not even its IDs.
                            if (tag != "BelongsTo" && tag != "RecordID")
                            {
                                BVUtilities.Helpers.ObjectTagValue objectTagValue = new BVUtilities.Helpers.ObjectTagValue();
                                // Every row must carry BelongsTo and RecordID columns, or the
                                // indexer throws KeyNotFoundException and the error path rethrows
                                // it.
                                objectTagValue.BelongsTo = tagValue["BelongsTo"];
                                objectTagValue.RecordID = tagValue["RecordID"];
                                objectTagValue.Tag = tag;
                                objectTagValue.Value = tagValue[tag];

                                if (tagValue.ContainsKey("UniqueRecordID"))
                                {
                                    objectTagValue.UniqueRecordID = tagValue["UniqueRecordID"];
                                    if (!lstUniqueRecordIds.Contains(objectTagValue.UniqueRecordID))
                                    {
                                        lstUniqueRecordIds.Add(objectTagValue.UniqueRecordID);
                                    }
                                }
                                else
                                {
                                    if (!lstUniqueRecordIds.Contains(objectTagValue.RecordID))
                                    {
                                        lstUniqueRecordIds.Add(objectTagValue.RecordID);
                                    }
                                }

                                objectTagValueList.Add(objectTagValue);

                                if (!lstRecordIds.Contains(objectTagValue.RecordID))
                                {
                                    lstRecordIds.Add(objectTagValue.RecordID);
                                }
                            }
                        }
                    }


                    functionalEndTime = DateTime.Now;
                    functionalTime = functionalEndTime.Subtract(functionalStartTime);
                    functionalTimeMessage = $"Prepare objectTagValueList takes {functionalTime.Minutes} Min {functionalTime.Seconds} Sec {functionalTime.Milliseconds} MS";
                    functionalSB.AppendLine(functionalTimeMessage);


                    // The list is never null here; it is empty only when every row had just the
                    // BelongsTo and RecordID columns, in which case no PDF is built.
                    if (objectTagValueList != null && objectTagValueList.Count > 0)
                    {
                        // GHS Images (Product Hazard & Grade Hazard)

                        bool ifProductGradeHazardImagesExists = reportTemplate.HtmlTemplate.Contains("#HZ");
                        // Remains null when the template has no "#HZ" or the procedure returns no
                        // rows, and is passed to the generator either way.
                        List<BVUtilities.Helpers.SampleProductHazard> sampleProductHazards = null;

                        if (ifProductGradeHazardImagesExists)
                        {
                            functionalStartTime = DateTime.Now;

                            ILSqlDataController ilSqlDataCtrl = new ILSqlDataController();
                            // Record IDs go as one comma-separated string, e.g. "12,15", with
                            // single quotes doubled; a null labelFor becomes an empty quoted
                            // argument.
                            string query = $@"EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{labelFor?.Replace("'", "''")}','{string.Join(",", lstRecordIds).Replace("'", "''")}'";
                            // The column names are listed in the same order as the positional
                            // indexes 0 to 9 read from each result row below.
                            var responseData = ilSqlDataCtrl.ExecuteQuery(query, new string[] { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" });

                            List<BraveNor.LIMS.DAL.BusinessEntities.Hazard> hazardList = null;
                            if (responseData != null && responseData.Count > 0)
                            {
                                sampleProductHazards = new List<BVUtilities.Helpers.SampleProductHazard>();

                                foreach (var item in responseData)
                                {
                                    BVUtilities.Helpers.SampleProductHazard sampleProductHazard = new BVUtilities.Helpers.SampleProductHazard();

                                    // A null column leaves the matching property at its default,
                                    // so an empty HZ column stays 0 and is filtered out when
                                    // hazard IDs are collected.
                                    if ((item.Results as object[])[0] != null)
                                    {
                                        sampleProductHazard.BelongsTo = Convert.ToString((item.Results as object[])[0]);
                                    }

                                    if ((item.Results as object[])[1] != null)
                                    {
                                        sampleProductHazard.RecordID = Convert.ToString((item.Results as object[])[1]);
                                    }

                                    if ((item.Results as object[])[2] != null)
                                    {
                                        sampleProductHazard.UNNumber = Convert.ToString((item.Results as object[])[2]);
                                    }

                                    if ((item.Results as object[])[3] != null)
                                    {
                                        sampleProductHazard.Severity = Convert.ToString((item.Results as object[])[3]);
                                    }

                                    if ((item.Results as object[])[4] != null)
                                    {
                                        sampleProductHazard.HZ1 = Convert.ToInt32((item.Results as object[])[4]);
                                    }

                                    if ((item.Results as object[])[5] != null)
                                    {
                                        sampleProductHazard.HZ2 = Convert.ToInt32((item.Results as object[])[5]);
                                    }

                                    if ((item.Results as object[])[6] != null)
                                    {
                                        sampleProductHazard.HZ3 = Convert.ToInt32((item.Results as object[])[6]);
                                    }

                                    if ((item.Results as object[])[7] != null)
                                    {
                                        sampleProductHazard.HZ4 = Convert.ToInt32((item.Results as object[])[7]);
                                    }

                                    if ((item.Results as object[])[8] != null)
                                    {
                                        sampleProductHazard.HZ5 = Convert.ToInt32((item.Results as object[])[8]);
                                    }

                                    if ((item.Results as object[])[9] != null)
                                    {
                                        sampleProductHazard.HZ6 = Convert.ToInt32((item.Results as object[])[9]);
                                    }

                                    sampleProductHazards.Add(sampleProductHazard);
                                }

                                if (sampleProductHazards != null && sampleProductHazards.Count > 0)
                                {
                                    List<int> hazardIds = new List<int>();
                                    // Each column is made distinct on its own, then zeros are
                                    // dropped and the whole set made distinct again: HZ1 [3,3,0]
                                    // and HZ2 [5,0,0] give [3,0,5,0], which becomes [3,5].
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ1).Distinct().ToList());
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ2).Distinct().ToList());
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ3).Distinct().ToList());
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ4).Distinct().ToList());
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ5).Distinct().ToList());
                                    hazardIds.AddRange(sampleProductHazards.Select(s => s.HZ6).Distinct().ToList());

                                    if (hazardIds.Count > 0)
                                    {
                                        // The filtered list can be empty when every HZ value is 0;
                                        // it is still passed to GetMany.
                                        hazardList = new HazardDataController().GetMany(hazardIds.Where(w => w > 0).Select(s => s).Distinct().ToList());
                                    }
                                }
                            }

                            if (hazardList != null && hazardList.Count > 0)
                            {
                                foreach (var item in hazardList)
                                {
                                    if (item != null)
                                    {
                                        // The image key is "GHS0" followed by the ID with no
                                        // padding, so ID 2 gives "GHS02" and ID 10 gives "GHS010".
                                        bvLabelGenerator.GenerateHazardImagesForLabel($"GHS0{item.HazardID}", item.HazardImage);
                                    }
                                }
                            }

                            functionalEndTime = DateTime.Now;
                            functionalTime = functionalEndTime.Subtract(functionalStartTime);
                            functionalTimeMessage = $"Hazard preparation takes {functionalTime.Minutes} Min {functionalTime.Seconds} Sec {functionalTime.Milliseconds} MS";
                            functionalSB.AppendLine(functionalTimeMessage);
                        }

                        functionalStartTime = DateTime.Now;

                        // Generate Labels to memory in Parallel
                        myPDF = bvLabelGenerator.GetPdfLabelByHTMLTemplateMemoryParallel(objectTagValueList, labelFor, lstUniqueRecordIds, sampleProductHazards, false);

                        functionalEndTime = DateTime.Now;
                        functionalTime = functionalEndTime.Subtract(functionalStartTime);
                        functionalTimeMessage = $"GetPdfLabelByHTMLTemplateMemoryParallel takes {functionalTime.Minutes} Min {functionalTime.Seconds} Sec {functionalTime.Milliseconds} MS";
                        functionalSB.AppendLine(functionalTimeMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged here and rethrown with its original stack; the timing
                // log below is skipped on this path.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Write functional logs
            Utilities.BVLogger.LogInformation(functionalSB.ToString(), "Storage Label Printing", 1);

            // Returns null when the query gives no rows or no tags, and otherwise the bytes
            // produced by the generator.
            return myPDF;
        }

        // Formats a parameter value for the label SQL query, doubling single quotes
        private static string EscapeLabelQueryValue(object value)
        {
            // A null value gives null; String.Replace with a null new value removes the
            // placeholder, and string.Join treats a null element as an empty string.
            return value?.ToString()?.Replace("'", "''");
        }

        #endregion
    }
}
