/*
 * Builds one page of weighing rows for a job from its job elements, the samples on the requested
 * page, result rows, standards and job digests. GetWeighingData first reads the weigh element and
 * its mapped element from the first entry of ElementStandard to choose the digest codes. It then
 * fetches the page of samples, packs sample IDs and element symbols into two XML strings, and
 * fetches the matching results. Each result for an element with bit 1 set in Flags becomes one
 * WeighingSO, filled with standard, sample and catch-weight data. The list is then sorted by
 * sample sequence, and any exception is logged and rethrown.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state; each call creates its own helper services, so nothing carries over between
    /// calls.
    /// </summary>
    public class WeighingService
    {
        /// <summary>
        /// Gets the weighing data.
        /// </summary>
        /// <param name="jobID">The job identifier.</param>
        /// <param name="pageNO">The page no.</param>
        public List<WeighingSO> GetWeighingData(long jobID, List<JobElementSO> jobElementSOs, int pageNO, Dictionary<string, string> ElementStandard, bool isElementHasStd,int locationID, bool issingle, string checkSampleSymbol, int? checkSampleCategoryID, string checkElementMapped)
        {
            // Mirrors issingle; when true, results whose FormatedEntry is "NR" in any letter case
            // come back blank.
            bool bIsSingleElement = false;
            // Filled through ref by GetSamplesToWeigh and copied onto every returned row.
            int iPageCount = 0;
            // Collects a comma-separated, single-quoted list of element symbols that have no
            // standard mapping; it stays "" when every element has one.
            string strElements = "";
            // Becomes false only when ElementStandard is empty, and is passed on to the sample
            // query.
            bool canFetchAllStdData = true;
            List<WeighingSO> lstWeighingSO = new List<WeighingSO>();
            try
            {
                SampleService sampleService = new SampleService();
                ResultService resultService = new ResultService();
                DigestService DigestService = new DigestService();
                StandardService standardService = new StandardService();
                JobDigestService jobDigestService = new JobDigestService();

                List<ResultSO> lstResults = new List<ResultSO>();
                List<SampleSO> lstSampleSO = new List<SampleSO>();
                List<DigestSO> digestSOs = new List<DigestSO>();
                List<JobDigestSO> jobDigestSOs = new List<JobDigestSO>();
                List<string> elementSymbols = new List<string>();

                List<StandardSO> standardSOs = new List<StandardSO>();

                List<JobElementSO> selectedElements = new List<JobElementSO>();
                List<string> elementSymbolList = new List<string>();
                // Both builders open a <JOB> root here; the closing tags are appended only after
                // all children are written and before the result query.
                StringBuilder sbSampleID = new StringBuilder("<JOB>");
                StringBuilder sbElementSymbol = new StringBuilder("<JOB>");
                // These stay empty unless ElementStandard has an entry, and digestCode is set only
                // when a mapping element is given and found among the job elements.
                string selectedWeightElementSymbol = string.Empty;
                string mappingElementSymbol = string.Empty;
                string digestCode = string.Empty;
                string digestCodeForStandard = string.Empty;//Used to get the standard details for weights

                #region get selected weigh element symbol and mapping element symbol
                // Only the first pair in ElementStandard is read; with more than one pair, which
                // one comes first depends on Dictionary enumeration order.
                if (ElementStandard.Count() == 0)
                    canFetchAllStdData = false;
                else
                {
                    selectedWeightElementSymbol = ElementStandard.Keys.FirstOrDefault();
                    mappingElementSymbol = ElementStandard.Values.FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(mappingElementSymbol))
                    {
                        if (jobElementSOs.Count > 0)
                        {
                            // Symbols are compared after upper-casing and trimming both sides, so
                            // " au" matches "AU". With a mapping, both digest codes come from the
                            // mapped element; without one, digestCode stays empty and only the
                            // standard digest code comes from the weigh element.
                            JobElementSO objSelectedElement = jobElementSOs.Where(p => p.ElementSymbol.ToUpper().Trim() == mappingElementSymbol.ToUpper().Trim()).FirstOrDefault();
                            if (objSelectedElement != null)
                            {
                                digestCode = objSelectedElement.DigestCode;
                                digestCodeForStandard = digestCode;
                            }
                        }
                    }
                    else
                    {
                        //When do not have standard element mapping
                        JobElementSO objSelectedElement = jobElementSOs.Where(p => p.ElementSymbol.ToUpper().Trim() == selectedWeightElementSymbol.ToUpper().Trim()).FirstOrDefault();
                        if (objSelectedElement != null)
                        {
                            digestCodeForStandard = objSelectedElement.DigestCode;
                        }
                    }
                }
                #endregion

                // Standards for the whole job are loaded once and searched later for each row by
                // StandardID.
                standardSOs = standardService.GetStandardByJobID(jobID);

                if (jobElementSOs.Count > 0)
                {
                    foreach (JobElementSO jeso in jobElementSOs)
                    {
                        //To populate the elements
                        if (((jeso.Flags ?? 0) & 1) == 1)
                        {
                            if (!elementSymbols.Contains(jeso.ElementSymbol))
                            {
                                elementSymbols.Add(jeso.ElementSymbol);
                            }

                            if (!selectedElements.Contains(jeso))
                            {
                                selectedElements.Add(jeso);
                            }
                        }

                        // An element goes into strElements when it has no ElementStandard key or
                        // its mapped value is blank. Example: elements Au and Cu with
                        // ElementStandard {Au: ""} give "'Au','Cu'", while {Au: "Cu"} gives only
                        // "'Cu'".
                        if (!ElementStandard.ContainsKey(jeso.ElementSymbol))
                        {
                            if (string.IsNullOrWhiteSpace(strElements))
                            {
                                strElements = strElements + "'" + jeso.ElementSymbol + "'";
                            }
                            else
                            {
                                strElements = strElements + "," + "'" + jeso.ElementSymbol + "'";
                            }
                        }
                        else if (string.IsNullOrWhiteSpace(ElementStandard[jeso.ElementSymbol]))
                        {
                            if (string.IsNullOrWhiteSpace(strElements))
                            {
                                strElements = strElements + "'" + jeso.ElementSymbol + "'";
                            }
                            else
                            {
                                strElements = strElements + "," + "'" + jeso.ElementSymbol + "'";
                            }
                        }
                        // Every job element, flagged or not, is written into the element XML, with
                        // special characters passed through Global.ReplaceSepciaCharacterXML.
                        sbElementSymbol.AppendLine("<Element>");
                        sbElementSymbol.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(jeso.ElementSymbol.ToString()) + "</ElementSymbol>");
                        sbElementSymbol.AppendLine("</Element>");
                    }
                }

                if (issingle)
                {
                    bIsSingleElement = true;
                }
                // Returns only the samples of page pageNO and sets iPageCount through ref.
                List<SampleSO> _tempBList = sampleService.GetSamplesToWeigh(jobID, digestCode, pageNO, digestCodeForStandard, ref iPageCount, isElementHasStd,locationID, strElements, canFetchAllStdData, checkSampleSymbol, checkSampleCategoryID, checkElementMapped);
                if (_tempBList.Count > 0)
                {
                    // Each sample is kept for later lookup and its ID is added to the sample XML;
                    // with no samples the XML holds only the root element.
                    foreach (var sample in _tempBList)
                    {
                        //Push samples into the sample list.
                        lstSampleSO.Add(sample);
                        sbSampleID.AppendLine("<Sample>");
                        sbSampleID.AppendLine("<SampleID>" + Global.ReplaceSepciaCharacterXML(sample.SampleID.ToString()) + "</SampleID>");
                        sbSampleID.AppendLine("</Sample>");
                    }
                }
                jobDigestSOs = jobDigestService.GetJobDigestByJobID(jobID);
                sbSampleID.AppendLine("</JOB>");
                sbElementSymbol.AppendLine("</JOB>");
                // Results are fetched for the paged samples across all job elements. Results of
                // mapped elements are needed too, because StandardID and DigestCode are borrowed
                // from them below.
                lstResults = resultService.GetResultForWeighing(sbSampleID.ToString(), sbElementSymbol.ToString());

                #region Set the get the required data for weigh list
                // Rows are built only for results of flagged elements; results of other elements,
                // such as an unflagged mapping element, serve only as lookups.
                foreach (ResultSO result in lstResults.Where(x => elementSymbols.Contains(x.ElementSymbol)).ToList())
                {
                    WeighingSO weighingSO = new WeighingSO();

                    weighingSO.JobID = result.JobID;
                    weighingSO.PageNO = (int)pageNO;
                    weighingSO.SampleID = result.SampleID;
                    weighingSO.ResultID = result.ResultID;
                    weighingSO.Entry = result.Entry;
                    weighingSO.ElementSymbol = result.ElementSymbol;
                    weighingSO.DigestCode = result.DigestCode;
                    //Blank NR entries if single element selection is done
                    if (bIsSingleElement)
                    {
                        // A null FormatedEntry is not NR and is copied through. Any exception is
                        // logged and rethrown to the caller.
                        if (string.Equals(result.FormatedEntry, "NR", StringComparison.OrdinalIgnoreCase))
                        {
                            weighingSO.FormatedEntry = string.Empty;
                        }
                        else
                        {
                            weighingSO.FormatedEntry = result.FormatedEntry;
                        }
                    }
                    else
                    {
                        weighingSO.FormatedEntry = result.FormatedEntry;
                    }
                    weighingSO.Entry = result.Entry;
                    weighingSO.PageCount = iPageCount;

                    //Automatically map standards during Weigh to Standards
                    #region StandardID

                    if (ElementStandard.ContainsKey(selectedWeightElementSymbol))
                    {
                        // When the mapped element has a result for the same sample, its StandardID
                        // is used and its DigestCode is written back onto this result, which
                        // changes the job digest picked for catch weight below. Otherwise the row
                        // keeps its own StandardID.
                        ResultSO objResult = lstResults.Where(x => x.ElementSymbol.ToUpper().Trim() == mappingElementSymbol.ToUpper().Trim() && x.SampleID == result.SampleID).FirstOrDefault();
                        if (objResult != null)
                        {
                            weighingSO.StandardID = objResult.StandardID;
                            result.DigestCode = objResult.DigestCode;
                        }
                        else
                        {
                            weighingSO.StandardID = result.StandardID;
                        }
                    }
                    else
                    {
                        weighingSO.StandardID = result.StandardID;
                    }
                    #endregion
                    #region StandardName

                    // Sample fields are filled only when the result's sample is in this page's
                    // list; otherwise the row keeps default barcode, client number, category,
                    // sequence and flags.
                    SampleSO objSample = lstSampleSO.Where(s => s.SampleID == result.SampleID).FirstOrDefault();
                    if (objSample != null)
                    {
                        // With a positive StandardID the row shows the standard: SampleBarcode
                        // gets the StandardID and StandardName reads "ID-Name", so 12 and "Alpha"
                        // give "12-Alpha". If no loaded standard has that ID, both stay unset.
                        if (weighingSO.StandardID != null && weighingSO.StandardID > 0)
                        {
                            StandardSO objStandard = standardSOs.Where(x => x.StandardID == weighingSO.StandardID).FirstOrDefault();
                            if (objStandard != null)
                            {
                                weighingSO.SampleBarcode = objStandard.StandardID;
                                weighingSO.StandardName = objStandard.StandardID + "-" + objStandard.StandardName;
                            }
                        }
                        else
                        {
                            weighingSO.SampleBarcode = objSample.SampleBarcode;
                        }

                        weighingSO.ClientSampleNo = objSample.ClientSampleNo;
                        weighingSO.SampleCategoryID = objSample.SampleCategoryID;
                        weighingSO.SampleSequence = objSample.SampleSequence;
                        weighingSO.SampleFlags = objSample.Flags == null ? (int?)null : (int)objSample.Flags;
                    }
                    #endregion

                    #region Catchweight

                    decimal? elementCW = null;

                    //Fix - CW takes different values
                    JobElementSO objSampleElement = null;

                    // Catch weight comes first from the mapped element when it has a non-zero
                    // value; a weight of exactly 0.00 counts as not set.
                    if (!string.IsNullOrWhiteSpace(mappingElementSymbol))
                    {
                        objSampleElement = jobElementSOs.Find(j => j.ElementSymbol.Trim().ToUpper() == mappingElementSymbol.ToUpper().Trim());
                    }

                    //Fix - CW takes different values.
                    if (objSampleElement != null)
                    {
                        if (objSampleElement.CatchWeight != null)
                        {
                            if (objSampleElement.CatchWeight.Value != 0.00M)
                            {
                                elementCW = objSampleElement.CatchWeight;
                            }
                        }
                    }

                    //Fix need to check with null condition
                    if (elementCW == null)
                    {
                        // Otherwise the job digest matching the result's digest code supplies it,
                        // and a null digest weight becomes 0.00; if no digest matches, CatchWeight
                        // stays null. Example: a mapped weight of 0.00 and a digest weight of null
                        // give 0.00.
                        JobDigestSO objJobDigestSO = jobDigestSOs.Find(x => x.DigestCode.Trim().ToUpper() == result.DigestCode.Trim().ToUpper());
                        if (objJobDigestSO != null)
                        {
                            elementCW = objJobDigestSO.CatchWeight ?? 0.00M;
                        }
                    }

                    weighingSO.CatchWeight = elementCW;

                    #endregion

                    lstWeighingSO.Add(weighingSO);
                }
                #endregion


                //Result ordering
                if (lstWeighingSO.Count > 0)
                {
                    // Sorting runs after all rows are built, and because OrderBy is stable, rows
                    // of the same sample keep the result order.
                    lstWeighingSO = lstWeighingSO.OrderBy(p => p.SampleSequence).ToList();
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary Weighing Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Rethrows the same exception with its stack trace after logging, so callers never
                // receive a partial list.
                throw;
            }
            return lstWeighingSO;
        }
    }
}
