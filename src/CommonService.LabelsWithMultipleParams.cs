/*
 * Resolves label settings and report templates and renders label PDFs for the common service. The
 * private helper picks a label setting for a location, work type and label type, falling back to
 * location 99999 when none match, and returns the active report template tied to it or another
 * active template. The public method picks a setting through a chain of looser matches and fills
 * the template's SQL query with the caller's parameters. It runs the query, turns each returned
 * row into tag/value records, and loads product hazards and hazard images for those records. It
 * then hands everything to a PDF label generator sized by the setting. Both methods log any
 * exception and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BVUtilities.Helpers;

namespace BraveNor.LIMS.ServicesLibrary {
    public partial class CommonService {
        #region Private methods

        #region Get Reports

        /// <summary>
        /// Returns the chosen template, or null when no settings or no active template are found.
        /// The chosen setting and the filtered list come back through the out parameters, so
        /// callers see the same list that was used for the choice.
        /// </summary>
        private ReportTemplateSO GetReportTemplateByLabelTypeID(int locationID, int workTypeID, int labelTypeID, bool isAveryLabel, out LabelSettingSO labelSetting, out List<LabelSettingSO> labelSettings) {
            ReportTemplateSO reportTemplateObj = null;
            labelSetting = null;
            labelSettings = null;
            try {
                labelSettings = new LabelSettingService().GetLabelSettingsByLocationID(locationID);
                if (labelSettings != null) {
                    // The location's settings are narrowed first by work type, then by label type.
                    // The null-conditional keeps a null service result null instead of throwing.
                    labelSettings = labelSettings.Where(l => l.WorkTypeID == workTypeID).ToList();
                }

                labelSettings = labelSettings?.Where(l => l.LabelTypeID == labelTypeID).ToList();

                // Only when the list ends up null or empty, and the location is not already 99999,
                // is the same two-step filter repeated on location 99999's settings. A failed
                // fallback leaves the list null or empty.
                if (labelSettings == null || labelSettings.Count() == 0) {
                    if (locationID != 99999) {
                        // try to get settings for DEFAULT location
                        labelSettings = new LabelSettingService().GetLabelSettingsByLocationID(99999);
                        if (labelSettings != null) {
                            labelSettings = labelSettings.Where(l => l.WorkTypeID == workTypeID).ToList();
                        }

                        labelSettings = labelSettings?.Where(l => l.LabelTypeID == labelTypeID).ToList();
                    }
                }

                // Templates for every remaining setting are requested in a single call, so both
                // template choices below pick from the same batch.
                var relatedReportTemplates = new CommonService().GetManyReportTemplatesByReportTemplateIDs(labelSettings?.Select(l => l.ReportTemplateID).ToList());

                // Label for Avery
                if (labelSettings != null) {
                    // For Avery labels the first setting whose Flags is 1 is preferred, with a
                    // null Flags counting as 0. Otherwise the first setting wins.
                    if (isAveryLabel) {
                        labelSetting = labelSettings?.FirstOrDefault(t => t.Flags.GetValueOrDefault(0) == 1);
                    }
                    else {
                        labelSetting = labelSettings?.FirstOrDefault();
                    }
                }

                // If no setting has Flags 1, the first setting is used anyway, so an Avery request
                // still gets a setting whenever the list has entries.
                if (labelSetting == null) {
                    labelSetting = labelSettings?.FirstOrDefault();
                }

                // label reporttemplate
                if (labelSetting != null) {
                    var reportTemplateID = labelSetting.ReportTemplateID;
                    // The setting's own template is used only if it is in the loaded batch and
                    // marked active.
                    reportTemplateObj = relatedReportTemplates?.Find(r => r.ReportTemplateID == reportTemplateID && r.Active == true);
                }

                // Other reporttemplate
                if (reportTemplateObj == null) {
                    // Otherwise any other active template from the batch is taken. When
                    // labelSetting is null the ID is null, so the inequality holds for every
                    // template. Example: settings point to templates 5 and 7, template 5 is
                    // inactive and the setting chose 5, so template 7 is returned.
                    var reportTemplateID = labelSetting?.ReportTemplateID;
                    reportTemplateObj = relatedReportTemplates?.FirstOrDefault(r => r.Active == true && r.ReportTemplateID != reportTemplateID);
                }
            }
            catch (Exception err) {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class. -> BraveNor.LIMS.ServicesLibrary", err);
                // The bare throw rethrows the original exception with its stack trace after
                // logging.
                throw;
            }

            return reportTemplateObj;
        }

        #endregion

        #region LabelPrinting

        /// <summary>
        /// Returns PDF bytes, or null when there is no label setting, no template with an HTML
        /// body, or no usable data rows. paramValues keys are literal text tokens replaced in the
        /// template's SQL, so each key must appear in the query exactly as written.
        /// </summary>
        public byte[] GetPdfLabelWithMultipleParams(int locationID, int worktypeID, int labelTypeID, int reportTemplateID, 
            int quantity, string labelFor, Dictionary<string, object> paramValues) {
            try {
                // The checks below relax the match step by step. The order is exact location and
                // work type, location 99999 with the work type, any location with the work type,
                // the location alone, location 99999 alone, and finally the first setting of all.
                var labelsettings = new LabelSettingDataController().GetLabelSettingsByReportTemplateID(labelTypeID, reportTemplateID);
                var labelsetting = labelsettings.FirstOrDefault(l => l.LocationID == locationID && l.WorkTypeID == worktypeID);

                if (labelsetting == null) {
                    labelsetting = labelsettings.FirstOrDefault(l => l.LocationID == 99999 && l.WorkTypeID == worktypeID);
                }
                if (labelsetting == null) {
                    labelsetting = labelsettings.FirstOrDefault(l => l.WorkTypeID == worktypeID);
                }
                if (labelsetting == null) {
                    labelsetting = labelsettings.FirstOrDefault(l => l.LocationID == locationID);
                }
                if (labelsetting == null) {
                    labelsetting = labelsettings.FirstOrDefault(l => l.LocationID == 99999);
                }

                if (labelsetting == null) {
                    labelsetting = labelsettings.FirstOrDefault();
                }

                if (labelsetting == null) {
                    return null;
                }

                var reporttemplate = new ReportTemplateDataController().GetOne(reportTemplateID);
                // Without an HTML body there is nothing to render, so the method stops before
                // running any query.
                if (reporttemplate == null || string.IsNullOrEmpty(reporttemplate.HtmlTemplate)) {
                    return null;
                }

                var objectName = "LabelPrinting.HtmlTemplatePrinting";

                var query = reporttemplate.SqlQuery;
                // Each key found in the query is replaced by its value with single quotes doubled.
                // A list value is joined with commas first, so a list of 3, 4, 5 becomes 3,4,5. A
                // null non-list value throws at ToString, and that exception is logged and
                // rethrown.
                foreach (var kp in paramValues) {
                    if (query.Contains(kp.Key)) {
                        if (kp.Value is System.Collections.IList) {
                            query = query.Replace(kp.Key, string.Join(",", ((System.Collections.IList)kp.Value).Cast<object>().ToArray()).Replace("'", "''"));
                        }
                        else {
                            query = query.Replace(kp.Key, kp.Value.ToString().Replace("'", "''"));
                        }
                    }
                }

                // @LocationID is filled from the locationID argument after the caller's
                // parameters. If the caller already supplied an @LocationID key, the token is gone
                // by this point and is not replaced again.
                if (!string.IsNullOrEmpty(query) && query.Contains("@LocationID")) {
                    query = query.Replace("@LocationID", locationID.ToString());
                }

                // The query result arrives as JSON text and is read as a list of rows, each a map
                // from column name to string.
                var dataString = new GenericJsonDataController().ExecuteQueryByJson(objectName, query);
                var collection = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(dataString);

                if (collection != null && collection.Count > 0) {
                    List<ObjectTagValue> objectTagValues = new List<ObjectTagValue>();

                    List<string> recordIDs = new List<string>();

                    // Every column other than BelongsTo and RecordID becomes one tag record that
                    // carries its row's BelongsTo and RecordID. A row lacking either of those
                    // columns throws KeyNotFoundException. Record IDs are collected once each, in
                    // first-seen order.
                    foreach (var rowValue in collection) {
                        foreach (var key in rowValue.Keys) {
                            if (key == "BelongsTo" || key == "RecordID")
                                continue;
                            //Add row value in the list of objects
                            var objectTagValue = new ObjectTagValue();
                            objectTagValue.BelongsTo = rowValue["BelongsTo"];
                            objectTagValue.RecordID = rowValue["RecordID"];
                            objectTagValue.Tag = key;
                            objectTagValue.Value = rowValue[key];

                            objectTagValues.Add(objectTagValue);

                            if (!recordIDs.Contains(objectTagValue.RecordID)) {
                                recordIDs.Add(objectTagValue.RecordID);
                            }
                        }
                    }

                    // Only when rows produce at least one tag does the method go on to rendering;
                    // otherwise it falls through to return null.
                    if (objectTagValues != null && objectTagValues.Count > 0) {
                        #region LABEL DATA

                        // additional data to be embedded in Product component - product hazards
                        var ilSQLDataController = new ILSqlDataController();

                        // The stored procedure receives labelFor and the comma-joined record IDs
                        // as two quoted strings, with single quotes doubled.
                        var SQL = string.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'",
                            labelFor?.Replace("'", "''"), string.Join(",", recordIDs).Replace("'", "''"));

                        // These column names fix the positions read below: indices 0 to 3 are
                        // text, and 4 to 9 are the six hazard IDs.
                        var columns = new string[] { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };

                        var rowResults = ilSQLDataController.ExecuteQuery(SQL, columns);

                        List<SampleProductHazard> productHazards = null;
                        List<Hazard> hazards = null;

                        if (rowResults != null && rowResults.Count > 0) {
                            productHazards = new List<SampleProductHazard>();
                            foreach (var row in rowResults) {
                                var productHazard = new SampleProductHazard();

                                //"BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6"
                                if (row.Results[0] != null)
                                    productHazard.BelongsTo = Convert.ToString(row.Results[0]);

                                if (row.Results[1] != null)
                                    productHazard.RecordID = Convert.ToString(row.Results[1]);

                                if (row.Results[2] != null)
                                    productHazard.UNNumber = Convert.ToString(row.Results[2]);

                                if (row.Results[3] != null)
                                    productHazard.Severity = Convert.ToString(row.Results[3]);

                                if (row.Results[4] != null)
                                    productHazard.HZ1 = Convert.ToInt32(row.Results[4]);

                                if (row.Results[5] != null)
                                    productHazard.HZ2 = Convert.ToInt32(row.Results[5]);

                                if (row.Results[6] != null)
                                    productHazard.HZ3 = Convert.ToInt32(row.Results[6]);

                                if (row.Results[7] != null)
                                    productHazard.HZ4 = Convert.ToInt32(row.Results[7]);

                                if (row.Results[8] != null)
                                    productHazard.HZ5 = Convert.ToInt32(row.Results[8]);

                                if (row.Results[9] != null)
                                    productHazard.HZ6 = Convert.ToInt32(row.Results[9]);

                                productHazards.Add(productHazard);
                            }

                            if (productHazards != null && productHazards.Count > 0) {
                                List<int> hazardIDS = new List<int>();

                                // The six hazard columns are pooled, then zero is dropped and
                                // duplicates are removed before loading. For example, HZ1=2 and
                                // HZ2=0 on one row plus HZ1=2 on another row yield a single lookup
                                // of ID 2.
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ1).Distinct().ToList());
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ2).Distinct().ToList());
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ3).Distinct().ToList());
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ4).Distinct().ToList());
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ5).Distinct().ToList());
                                hazardIDS.AddRange(productHazards.Select(s => s.HZ6).Distinct().ToList());

                                if (hazardIDS.Count > 0) {
                                    hazards = new HazardDataController().GetMany(hazardIDS.Where(w => w > 0).Select(s => s).Distinct().ToList());
                                }
                            }
                        }
                        #endregion

                        // Defaults of 2.95 wide by 3.97 high apply unless the setting has a value.
                        // A failed parse sets the size to 0, because TryParse writes its out
                        // argument either way.
                        float width = 2.95f;
                        float height = 3.97f;

                        if (labelsetting.Width.HasValue) {
                            float.TryParse(Convert.ToString(labelsetting.Width), out width);
                        }

                        if (labelsetting.Height.HasValue) {
                            float.TryParse(Convert.ToString(labelsetting.Height), out height);
                        }

                        // Height is passed before width, following the generator's constructor
                        // order.
                        var pdfLabelGenenerator = new BVPdfLabelGenerator(height, width, reporttemplate.HtmlTemplate, quantity);

                        #region Generating hazard images
                        if (hazards != null && hazards.Count > 0) {
                            foreach (var hazard in hazards) {
                                if (hazard != null) {
                                    // Each hazard image is registered under the key GHS0 followed
                                    // by the hazard ID, so ID 2 gives GHS02.
                                    pdfLabelGenenerator.GenerateHazardImagesForLabel(string.Format("GHS0{0}", hazard.HazardID), hazard.HazardImage);
                                }
                            }
                        }
                        #endregion

                        // The tag records, record IDs and product hazards go to the generator
                        // together with labelFor, and its output is returned as the PDF.
                        return pdfLabelGenenerator.GetPdfLabelByHTMLTemplate(objectTagValues, labelFor, recordIDs, 
                            productHazards, false);
                    }
                }                
            }
            catch (Exception err) {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", err);
                throw;
            }

            // Reached when the query returns no rows or the rows produce no tags.
            return null;
        }

        #endregion

        #endregion
    }
}
