/*
 * Builds PDF label documents by finding a report template and label setting, producing tag values
 * for each record, and passing them to a PDF renderer. GetVariousPDFLable does this itself for
 * several label types: it runs each template's query, groups the returned columns per record, then
 * adds hazard data and images before rendering through BVPdfLabelGenerator. The job, bundle and
 * storage-item methods resolve one template through GetReportTemplateByLabelTypeID and leave
 * rendering to GeneratePDF or GetPDFWithMultipleParams(Parallel). The bundle method calls the
 * per-job method once per bundle, and storage-item output is zipped before it is returned.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BVUtilities.Report;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BVUtilities.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BraveNor.LIMS.ServicesLibrary.ProductGroupHazardClassService;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class CommonService
    {
        /// <summary>
        /// Each paramValues tuple holds a label type ID, a report template ID and a parameter
        /// value. Records from all tuples are merged into one PDF, and quantity is passed to the
        /// generator unchanged.
        /// </summary>
        public byte[] GetVariousPDFLable(int locationID, int worktypeID, int quantity, 
			string labelFor, List<Tuple<int, int, string>> paramValues, string userTimezone)
        {
            try
            {
				List<Tuple<string, string, List<ObjectTagValue>>> htmlLabelDataList 
					= new List<Tuple<string, string, List<ObjectTagValue>>>();
				List<string> recordIDs = new List<string>();

				// labelSettings collects the settings matched for explicit template IDs.
				// labelSetting holds whatever the most recent GetReportTemplateByLabelTypeID call
				// returned, so a later tuple overwrites an earlier one.
				List<LabelSetting> labelSettings = new List<LabelSetting>();
				LabelSettingSO labelSetting = null;
				List<LabelSettingSO> labelSettingsList = null;

				foreach (Tuple<int, int, string> param in paramValues)
				{
					int labeltypeID = param.Item1;
					int reportTemplateID = param.Item2;
					string paramValue = param.Item3;

					// A template ID of zero or less means the template is looked up from the
					// location, work type and label type instead.
					if (reportTemplateID <= 0)
					{
						var reportSO = this.GetReportTemplateByLabelTypeID(locationID, worktypeID, labeltypeID, false, out labelSetting, out labelSettingsList);
						if (reportSO != null)
						{
							reportTemplateID = reportSO.ReportTemplateID;
						}
					}
					else
					{
						var labelSettingsByTemplateID = new LabelSettingDataController().GetLabelSettingsByReportTemplateID(labeltypeID, reportTemplateID);
						// The setting is searched in this order: same location and work type;
						// location 99999 with the work type; any entry with the work type; the
						// location alone; location 99999 alone; and finally the first setting. If
						// the list is empty, this tuple is skipped entirely.
						var foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(l => l.LocationID == locationID && l.WorkTypeID == worktypeID);

						if (foundLabelSetting == null) { foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(l => l.LocationID == 99999 && l.WorkTypeID == worktypeID); };
						if (foundLabelSetting == null) { foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(l => l.WorkTypeID == worktypeID); }
						if (foundLabelSetting == null) { foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(l => l.LocationID == locationID); };
						if (foundLabelSetting == null) { foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(l => l.LocationID == 99999); };
						if (foundLabelSetting == null) { foundLabelSetting = labelSettingsByTemplateID.FirstOrDefault(); };

						if (foundLabelSetting == null) { continue; }
						else { labelSettings.Add(foundLabelSetting); }
					}

					var _reportTemplate = new ReportTemplateDataController().GetOne(reportTemplateID);
					if (_reportTemplate != null && !string.IsNullOrEmpty(_reportTemplate.HtmlTemplate))
					{
						string spName = "LabelPrinting.HtmlTemplatePrinting";
						// The template's SqlQuery is a parameter string whose placeholders are
						// replaced as text, with single quotes doubled. Joining a one-element
						// array just yields paramValue, or an empty string when it is null.
						string spParameters = _reportTemplate.SqlQuery.Replace("@ParamValue", string.Join(",", new string[] { paramValue?.Replace("'", "''") }));

						if (!string.IsNullOrEmpty(spParameters))
						{
							if (spParameters.Contains("@LocationID"))
							{
								spParameters = spParameters.Replace("@LocationID", locationID.ToString());
							}

							if (spParameters.Contains("@TargetTimeZone"))
							{
								spParameters = spParameters.Replace("@TargetTimeZone", userTimezone?.Replace("'", "''"));
							}
						}

						var jsonResults = new GenericJsonDataController()
							.ExecuteQueryByJson(spName, spParameters, null);
						// The JSON result must be an array of flat objects. Any object with
						// another column but no BelongsTo or RecordID key makes the indexers below
						// throw.
						var tagValueDataList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonResults);

						if (tagValueDataList != null && tagValueDataList.Count > 0)
						{
							List<ObjectTagValue> allTagValueDatas = new List<ObjectTagValue>();
							List<string> _recordIDs = new List<string>();
							// Every column other than BelongsTo and RecordID becomes one
							// ObjectTagValue. For example, {BelongsTo:"Sample", RecordID:"12",
							// Name:"A", Date:"B"} yields two tag values, both with RecordID 12.
							foreach (Dictionary<string, string> valuePair in tagValueDataList)
							{
								foreach (string key in valuePair.Keys)
								{
									if (key != "BelongsTo" && key != "RecordID")
									{
										var tagValueData = new ObjectTagValue();
										tagValueData.BelongsTo = valuePair["BelongsTo"];
										tagValueData.RecordID = valuePair["RecordID"];
										tagValueData.Tag = key;
										tagValueData.Value = valuePair[key];
										allTagValueDatas.Add(tagValueData);

										// Record IDs are kept in order of first appearance without
										// duplicates. A row with only BelongsTo and RecordID adds
										// no tags, so its record is not listed.
										if (!_recordIDs.Contains(tagValueData.RecordID))
										{
											_recordIDs.Add(tagValueData.RecordID);
										}
									}
								}
							}

							// One label entry is added per record for this template. recordIDs is
							// deduplicated across all tuples for the hazard query, but a record
							// returned by two tuples still gets two label entries.
							foreach (string recordID in _recordIDs)
							{
								if (!recordIDs.Contains(recordID))
								{
									recordIDs.Add(recordID);
								}

								var dataValues = allTagValueDatas.Where(r => r.RecordID == recordID);
								Tuple<string, string, List<ObjectTagValue>> item = Tuple.Create(recordID, _reportTemplate.HtmlTemplate, dataValues != null ? dataValues.ToList() : null);
								htmlLabelDataList.Add(item);
							}
						}
					}
				}

				// When no tuple produced any record, control falls through to the exception at the
				// end.
				if (htmlLabelDataList != null && htmlLabelDataList.Count > 0)
				{
					var data = new ILSqlDataController();
					// Builds an EXEC string from labelFor and the comma-joined record IDs, with
					// quotes doubled. The column names listed next are read back by position in
					// row.Results, indexes 0 to 9, in the same order.
					string spToCall = string.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'",
						labelFor?.Replace("'", "''"), string.Join(",", recordIDs).Replace("'", "''"));

					var result = data.ExecuteQuery(spToCall, new string[]{
						"BelongsTo","RecordID","UNNumber","Severity","HZ1","HZ2","HZ3","HZ4","HZ5","HZ6"
						});

					List<SampleProductHazard> SPP = null;
					List<Hazard> Images = null;
					if (result != null && result.Count > 0)
					{
						SPP = new List<SampleProductHazard>();
						foreach (var row in result)
						{
							SampleProductHazard s = new SampleProductHazard();

							// Null columns leave the property at its default. The HZ columns are
							// converted with Convert.ToInt32, so each must hold something
							// convertible to an int.
							if (row.Results[0] != null) { s.BelongsTo = Convert.ToString(row.Results[0]); }
							if (row.Results[1] != null) { s.RecordID = Convert.ToString(row.Results[1]); }
							if (row.Results[2] != null) { s.UNNumber = Convert.ToString(row.Results[2]); }
							if (row.Results[3] != null) { s.Severity = Convert.ToString(row.Results[3]); }
							if (row.Results[4] != null) { s.HZ1 = Convert.ToInt32(row.Results[4]); }
							if (row.Results[5] != null) { s.HZ2 = Convert.ToInt32(row.Results[5]); }
							if (row.Results[6] != null) { s.HZ3 = Convert.ToInt32(row.Results[6]); }
							if (row.Results[7] != null) { s.HZ4 = Convert.ToInt32(row.Results[7]); }
							if (row.Results[8] != null) { s.HZ5 = Convert.ToInt32(row.Results[8]); }
							if (row.Results[9] != null) { s.HZ6 = Convert.ToInt32(row.Results[9]); }


							SPP.Add(s);
						}

						if (SPP != null && SPP.Count > 0)
						{
							// Collects the hazard IDs from all six columns. Values of zero or less
							// are dropped before the lookup and duplicates are removed. For
							// example, HZ1 {2,0} and HZ2 {2,5} give [2,0,2,5] and the query uses
							// [2,5].
							List<int> HaxardIDs = new List<int>();
							HaxardIDs.AddRange(SPP.Select(s => s.HZ1).Distinct().ToList());
							HaxardIDs.AddRange(SPP.Select(s => s.HZ2).Distinct().ToList());
							HaxardIDs.AddRange(SPP.Select(s => s.HZ3).Distinct().ToList());
							HaxardIDs.AddRange(SPP.Select(s => s.HZ4).Distinct().ToList());
							HaxardIDs.AddRange(SPP.Select(s => s.HZ5).Distinct().ToList());
							HaxardIDs.AddRange(SPP.Select(s => s.HZ6).Distinct().ToList());

							if (HaxardIDs.Count > 0)
							{
								Images = new HazardDataController().GetMany(HaxardIDs.Where(w => w > 0).Select(s => s).Distinct().ToList()); ;
							}
						}
					}

					// These defaults stay only when no setting supplies a value. float.TryParse
					// writes 0 into its out variable when parsing fails.
					float height = 2.95f;
					float width = 3.97f;
					// Prefers the setting from the last template lookup; otherwise it uses the
					// first setting matched by template ID.
					if (labelSetting == null)
					{
						var labelSettinDAL = labelSettings.FirstOrDefault();
						if (labelSettinDAL != null)
						{
							if (labelSettinDAL.Width.HasValue) { float.TryParse(Convert.ToString(labelSettinDAL.Width), out height); }
							if (labelSettinDAL.Height.HasValue) { float.TryParse(Convert.ToString(labelSettinDAL.Height), out width); }
						}
					}
					else
					{
						if (labelSetting.Width.HasValue) { float.TryParse(Convert.ToString(labelSetting.Width), out height); }
						if (labelSetting.Height.HasValue) { float.TryParse(Convert.ToString(labelSetting.Height), out width); }
					}

					// The generator gets the label size, an empty string and the requested
					// quantity. Hazard images must be registered on it before rendering.
					var labelGenerator = new BVPdfLabelGenerator(width, height, string.Empty, quantity);

					if (Images != null && Images.Count > 0)
					{
						foreach (var Haxard in Images)
						{
							if (Haxard != null)
							{
								// Each image is registered under "GHS0" followed by the hazard ID.
								// For example, ID 5 gives GHS05 and ID 12 gives GHS012.
								labelGenerator.GenerateHazardImagesForLabel(string.Format("GHS0{0}", Haxard.HazardID), Haxard.HazardImage);
							}
						}
					}

					// SPP is null when the hazard query returns no rows, and Images is null when
					// no positive hazard ID exists.
					return labelGenerator.GetPDFLabelByVariousHTMLTemplate(htmlLabelDataList, labelFor, SPP);
				}

				// Because this throw sits inside the try, it is also logged by the catch below and
				// then rethrown.
				throw new Exception("Missing Label Template or there is an error in Label Template.");
			}
			catch (Exception ex)
			{
				// Logs the failure and rethrows with a bare throw, so callers see the original
				// exception and stack trace.
				BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> " +
					 "BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		/// <summary>
		/// Each bundle tuple holds a job ID, a second parameter value, sample IDs and selected
		/// container IDs. A null labelTypeID is passed as 0. Output order matches input order, and
		/// an exception for one job stops the whole batch.
		/// </summary>
		public List<byte[]> GeneratePDFLabelForJobBundle(
			List<Tuple<long, string, List<long>, List<string>>> bundleDataItems,
			int? labelTypeID, bool isAveryLabel, 
			string labelFor, string targetTimeZone)
		{
			List<byte[]> bundles = new List<byte[]>();
			
			foreach (var bundle in bundleDataItems)
			{
				long jobID = bundle.Item1;
				var sampleIDs = bundle.Item3;
				string paramValue2 = bundle.Item2;
				List<string> selectedSampleContainerIds = bundle.Item4;

				var pdflabel = GeneratePDFLabelForJob(jobID, sampleIDs, 
					labelTypeID.GetValueOrDefault(0), isAveryLabel, labelFor, targetTimeZone, selectedSampleContainerIds, paramValue2);
				bundles.Add(pdflabel);
			}

			return bundles;
		}

		/// <summary>
		/// A null selectedSampleContainerIds and an empty paramValue2 are the defaults used when
		/// the caller passes neither.
		/// </summary>
		public byte[] GeneratePDFLabelForJob(long jobID, List<long> sampleIDs, int labelTypeID, bool isAveryLabel, 
			string labelFor, string targetTimeZone, List<string> selectedSampleContainerIds = null, string paramValue2 = "")
		{
			var labelType = new LabelTypeService().GetLabelTypeByID(labelTypeID);
			// The job supplies the location and work type used for the template lookup. A job
			// without a work type is looked up with -1.
			var job = (new JobService()).GetJobByID(jobID);
			var locationID = job.LocationID;
			var workTypeID = job.WorkTypeID;
			ReportTemplateSO reportTemplate = null;
			LabelSettingSO labelSetting;
			List<LabelSettingSO> labelSettingsList = null;

			reportTemplate = GetReportTemplateByLabelTypeID(locationID, workTypeID.GetValueOrDefault(-1), labelTypeID, isAveryLabel, out labelSetting, out labelSettingsList);

			if (reportTemplate != null)
			{
				var LabelType = reportTemplate.ReportFormat.Contains("#Analysis") ? "#Analysis" : "";
				// When the lookup returned no setting directly, the first listed setting for the
				// same template is used.
				if (labelSetting == null)
				{
					labelSetting = labelSettingsList?.FirstOrDefault(l => l.ReportTemplateID == reportTemplate.ReportTemplateID);
				}
			}
			List<SampleSO> samples = null;
			// A null sampleIDs list means every sample of the job. Discarded samples are excluded
			// either way.
			if (sampleIDs == null)
			{
				samples = (new SampleService()).GetSamplesByJobID(jobID)?.Where(s => s.StatusID != ((int)SampleState.Discarded))?.ToList();
			}
			else
			{
				samples = (new SampleService()).GetManySamples(sampleIDs)?.Where(s => s.StatusID != ((int)SampleState.Discarded))?.ToList();
			}
			List<string> recordIDs = new List<string>();

			// An empty labelFor or "Sample" labels samples. "SampleContainer" uses the caller's
			// container IDs when any are given, otherwise the containers of the remaining samples.
			// Any other labelFor leaves recordIDs as an empty list.
			if (string.IsNullOrEmpty(labelFor) || labelFor.Equals("Sample", StringComparison.OrdinalIgnoreCase))
			{
				recordIDs = samples?.Select(s => s.SampleID.ToString())?.ToList();
			}
			else if (labelFor.Equals("SampleContainer", StringComparison.OrdinalIgnoreCase))
			{
				if (selectedSampleContainerIds != null && selectedSampleContainerIds.Count > 0)
				{
					recordIDs = selectedSampleContainerIds;
				}
				else
				{
					SampleContainerService sampleContainerService = new SampleContainerService();
					var sampleContainers = sampleContainerService.GetManySampleContainerByIDs(samples?.Select(s => s.SampleID.ToString())?.ToList(), "SampleID");
					recordIDs = sampleContainers?.Select(s => s.SampleContainerID.ToString())?.ToList();
				}
			}
			byte[] pdfLabel = null;
			// With a time zone, the named-parameter renderer receives @ParamValue2,
			// @TargetTimeZone and the comma-joined record IDs. Without one, GeneratePDF gets the
			// record list and paramValue2 is not passed.
			if (!string.IsNullOrEmpty(targetTimeZone))
			{
				Dictionary<string, object> paramValues = new Dictionary<string, object>();
				paramValues.Add("@ParamValue2", paramValue2);
				paramValues.Add("@TargetTimeZone", targetTimeZone);
				paramValues.Add("@ParamValue", string.Join(",", recordIDs));
				pdfLabel = GetPDFWithMultipleParams(locationID, labelSetting, reportTemplate, 1, labelFor, paramValues);
			}
			else
			{
				pdfLabel = GeneratePDF(locationID, labelSetting, reportTemplate, 1, labelFor, recordIDs);
			}
			return pdfLabel;
		}

        public byte[] GeneratePDFSampleLabelsByStorageItemIDs(long jobID, int locationID, int workTypeID, 
            List<string> storageItemIDs, int labelTypeID, bool isAveryLabel, string targetTimeZone)
        {
			byte[] pdfLabel = null;
			// A null or empty storageItemIDs list returns null without any template lookup.
			if (storageItemIDs != null && storageItemIDs.Count > 0)
            {
				ReportTemplateSO reportTemplate = null;
				LabelSettingSO labelSetting;
				List<LabelSettingSO> labelSettingsList = null;

				reportTemplate = GetReportTemplateByLabelTypeID(locationID, workTypeID, labelTypeID, isAveryLabel, out labelSetting, out labelSettingsList);

				if (reportTemplate != null)
				{
					var LabelType = reportTemplate.ReportFormat.Contains("#Analysis") ? "#Analysis" : "";
					if (labelSetting == null)
					{
						labelSetting = labelSettingsList?.FirstOrDefault(l => l.ReportTemplateID == reportTemplate.ReportTemplateID);
					}
				}
								
				Dictionary<string, object> paramValues = new Dictionary<string, object>();
                // Storage item IDs go into @ParamValue2 while @ParamValue stays empty. labelFor is
                // fixed to "Sample" and the quantity to 1.
                paramValues.Add("@ParamValue2", string.Join(",", storageItemIDs));
                paramValues.Add("@TargetTimeZone", targetTimeZone);
                paramValues.Add("@ParamValue", "");
                pdfLabel = GetPDFWithMultipleParams(locationID, labelSetting, reportTemplate, 1, "Sample", paramValues);

				if (pdfLabel != null)
				{
					// A non-null PDF is compressed with CompressionHelper.ZipFromByte, so callers
					// receive zipped bytes rather than a raw PDF.
					pdfLabel = BVUtilities.Helpers.CompressionHelper.ZipFromByte(pdfLabel);
				}
			}

			return pdfLabel;
        }

		/// <summary>
		/// Matches GeneratePDFSampleLabelsByStorageItemIDs step for step, except that rendering
		/// goes through GetPDFWithMultipleParamsParallel.
		/// </summary>
		public byte[] GeneratePDFSampleLabelsByStorageItemIDsParallel(long jobID, int locationID, int workTypeID,
			List<string> storageItemIDs, int labelTypeID, bool isAveryLabel, string targetTimeZone)
		{
			byte[] pdfLabel = null;
			if (storageItemIDs != null && storageItemIDs.Count > 0)
			{
				ReportTemplateSO reportTemplate = null;
				LabelSettingSO labelSetting;
				List<LabelSettingSO> labelSettingsList = null;

				reportTemplate = GetReportTemplateByLabelTypeID(locationID, workTypeID, labelTypeID, isAveryLabel, out labelSetting, out labelSettingsList);

				if (reportTemplate != null)
				{
					var LabelType = reportTemplate.ReportFormat.Contains("#Analysis") ? "#Analysis" : "";
					if (labelSetting == null)
					{
						labelSetting = labelSettingsList?.FirstOrDefault(l => l.ReportTemplateID == reportTemplate.ReportTemplateID);
					}
				}

				Dictionary<string, object> paramValues = new Dictionary<string, object>();
				paramValues.Add("@ParamValue2", string.Join(",", storageItemIDs));
				paramValues.Add("@TargetTimeZone", targetTimeZone);
				paramValues.Add("@ParamValue", "");
				pdfLabel = GetPDFWithMultipleParamsParallel(locationID, labelSetting, reportTemplate, 1, "Sample", paramValues);

				if (pdfLabel != null)
				{
					pdfLabel = BVUtilities.Helpers.CompressionHelper.ZipFromByte(pdfLabel);
				}
			}

			return pdfLabel;
		}
	}
}
