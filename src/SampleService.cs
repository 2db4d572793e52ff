/*
 * Read operations for samples. Most public methods create a new SampleDataController, fetch Sample
 * entities, and map them to SampleSO objects, either one at a time through
 * TranslateBusinessEntityToServiceObject or in bulk through ConvertToSOs. Any exception is logged
 * with BVLogger and rethrown. GetSamplesToWeigh is the most involved method: it builds a SQL
 * condition on result flags, picks one of the no-flags queries depending on standards and a prep
 * admin setting, filters check samples, and then cuts out one page using the digest's
 * samples-per-page value. FilterSampleWithResultNRs is a private helper that drops samples whose
 * results already cover every worksheet element of a digest.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class SampleService
    {
        #region "- Select One-"
        /// <summary>
        /// Returns a new SampleSO filled from the entity that GetOne loads. The controller is
        /// created per call, so no state is shared between calls.
        /// </summary>
        public SampleSO GetSampleByID(long id)
        {
            SampleSO sampleSO = new SampleSO();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                Sample l = _ctrl.GetOne(id);
                TranslateBusinessEntityToServiceObject(l, ref sampleSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so logging is
                // the only extra effect. Every catch block in this class follows the same
                // log-then-rethrow pattern.
                throw;
            }
            return sampleSO;
        }
        /// <summary>
        /// Get sample using JobID,SampleTypeID,LocationID,StatusID
        /// </summary>
        /// <param name="jobID">jobID</param>
        /// <param name="sampleTypeID">sampleTypeID</param>
        /// <param name="locationID">locationID</param>
        /// <param name="statusID">statusID</param>
        /// <returns></returns>
        public SampleSO GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(int jobID, int sampleTypeID, int locationID, int statusID)
        {
            SampleSO sampleSO = new SampleSO();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The four integer arguments are forwarded in the same order they are received.
                // Mapping then fills the SampleSO created above in place through the ref
                // parameter.
                Sample l = _ctrl.GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(jobID, sampleTypeID, locationID, statusID);
                TranslateBusinessEntityToServiceObject(l, ref sampleSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sampleSO;
        }

        /// <summary>
        /// Select Samples By JobID
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public List<SampleSO> GetSamplesByJobID(long jobID)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // Passes null as the controller's second argument. GetSamplesByJobIDExtended makes
                // the same call and differs only in the conversion it uses.
                List<Sample> list = _ctrl.GetSamplesByJobID(jobID, null);
                listSO = ConvertToSOs(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        public List<SampleSO> GetSampleWithNoFlagsForPrinting(long jobID, string digestcode)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                List<Sample> list = _ctrl.GetSampleWithNoFlagsForPrinting(jobID, digestcode);
                // Builds each SampleSO directly with a fresh object per entity instead of calling
                // ConvertToSOs, so the result list keeps the controller's order.
                foreach (Sample sample in list)
                {
                    SampleSO so = new SampleSO();
                    TranslateBusinessEntityToServiceObject(sample, ref so);
                    listSO.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// Get the sample with no flags
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public List<SampleSO> GetSampleByJobIDWithNoFlags(long jobID, string digestcode, string elemenSymbols, string resultflags)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // resultflags is forwarded unchanged. GetSamplesToWeigh passes SQL condition text
                // here, either an empty string or a clause starting with " AND ".
                List<Sample> list = _ctrl.GetSampleByJobIDWithNoFlags(jobID, digestcode, elemenSymbols, resultflags);
                foreach (Sample sample in list)
                {
                    SampleSO so = new SampleSO();
                    TranslateBusinessEntityToServiceObject(sample, ref so);
                    listSO.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Get the sample with no flags that will exclude std if prep LOV has prep type std
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="digestcode"></param>
        /// <param name="prepValue"></param>
        /// <param name="elementSymbols"></param>
        /// <param name="resultflags"></param>
        /// <returns></returns>
        public List<SampleSO> GetSampleWithNoFlagsAndExcludeStd(long jobID, string digestcode, string prepValue, string elementSymbols, string resultflags)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // GetSamplesToWeigh reaches this query only when elements have no standards and a
                // prep admin row exists. It then passes that row's PrepValue, or "0" when the
                // value is blank.
                List<Sample> list = _ctrl.GetSampleWithNoFlagsAndExcludeStd(jobID, digestcode, prepValue, elementSymbols, resultflags);
                listSO = ConvertToSOs(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        public List<SampleSO> GetManySamples(List<long> id)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The ID list is serialized to an indented JSON array before it reaches the
                // controller. For example, 1 and 2 become "[", "  1,", "  2", "]" on separate
                // lines.
                string jsonSampleIDs = JsonConvert.SerializeObject(id, Formatting.Indented);
                List<Sample> list = _ctrl.GetManySamplesByJsonSampleIDs(jsonSampleIDs);
                listSO = ConvertToSOs(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        public List<SampleSO> GetManySamplesByJobID(List<long> id)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The list of job IDs is handed to the controller as is, with no serialization,
                // unlike GetManySamples.
                List<Sample> list = _ctrl.GetManyByJobID(id);
                listSO = ConvertToSOs(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        public List<SampleSO> GetAllSamples()
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // Loads every sample with no filter, so the cost grows with the whole table.
                List<Sample> list = _ctrl.GetAll();
                foreach (Sample sample in list)
                {
                    SampleSO so = new SampleSO();
                    TranslateBusinessEntityToServiceObject(sample, ref so);
                    listSO.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// Returns one page of samples that are ready to weigh. pageNo is 1-based, and pageCount is
        /// updated through ref as described at the paging step. locationID scopes both the prep
        /// admin lookup and the digest lookup.
        /// </summary>
        public List<SampleSO> GetSamplesToWeigh(long jobID, string mappingElementDigestCode, int pageNo, string digestCodePage,
            ref int pageCount, bool isElementHasStd, int locationID, string elementSymbol, bool resultflags, string checkSampleSymbol
            , int? checkSampleCategoryID, string checkElementMapped)
        {
            List<SampleSO> listSampleSO = new List<SampleSO>();
            try
            {
                // An empty string means the data queries below get no extra result-flag condition.
                string elementDiventFlagSearch = "";
                CommonService _CommonService = new CommonService();
                List<PrepAdminSO> listPrepSO = new List<PrepAdminSO>();
                WCFSearchParameter searchParameter = new WCFSearchParameter();
                // This parameter is used only in the branch without standards. It looks up the
                // active "PREP_WEIGHING_NOSTDS" prep admin setting for this location, and
                // PrepAdminSearch interprets each array position.
                searchParameter.SearchInts = new int?[] { locationID, (int)State.Active, null, null };
                searchParameter.SearchStrings = new string[] { "PREP_WEIGHING_NOSTDS", null };
                searchParameter.SearchObjects = new object[] { true };
                // The flag condition is built only when a mapping digest code is given. It
                // excludes results with bit 2 set in Flags, treating NULL as 0, and restricts by
                // element symbol when checkElementMapped is set, or by digest code otherwise.
                // Single quotes are doubled to keep the SQL literal closed; for example, O'B
                // becomes O''B.
                if (!String.IsNullOrWhiteSpace(mappingElementDigestCode))
                {
                    if (!string.IsNullOrWhiteSpace(checkElementMapped))
                    {
                        elementDiventFlagSearch = string.Format(" AND ISNULL(Result.Flags,0) & 2!=2 AND Result.ElementSymbol = '{0}' ", checkElementMapped.Replace("'", "''"));
                    }
                    else
                    {
                        elementDiventFlagSearch = string.Format(" AND ISNULL(Result.Flags,0) & 2!=2 AND Result.DigestCode = '{0}' ", mappingElementDigestCode.Replace("'", "''"));
                    }
                }
                // When the element has standards, the prep admin setting is not consulted and the
                // plain no-flags query is used.
                if (isElementHasStd == true)
                {
                    listSampleSO = GetSampleByJobIDWithNoFlags(jobID, mappingElementDigestCode, elementSymbol, elementDiventFlagSearch);
                }
                else
                {
                    // Only the first prep admin row is read. If there are no rows, the code falls
                    // back to the same no-flags query used for elements with standards.
                    listPrepSO = _CommonService.PrepAdminSearch(searchParameter);
                    if (listPrepSO.Count > 0)
                    {
                        if (!String.IsNullOrWhiteSpace(listPrepSO[0].PrepValue))
                        {
                            listSampleSO = GetSampleWithNoFlagsAndExcludeStd(jobID, mappingElementDigestCode, listPrepSO[0].PrepValue, elementSymbol, elementDiventFlagSearch);
                        }
                        else
                        {
                            listSampleSO = GetSampleWithNoFlagsAndExcludeStd(jobID, mappingElementDigestCode, "0", elementSymbol, elementDiventFlagSearch);
                        }

                    }
                    else
                    {
                        listSampleSO = GetSampleByJobIDWithNoFlags(jobID, mappingElementDigestCode, elementSymbol, elementDiventFlagSearch);
                    }
                }
                // checkSampleCategoryID falls back to 5 when null. With a symbol, only samples in
                // that category whose ClientSampleNo starts with the symbol are kept; without one,
                // every sample in that category is dropped. The culture-sensitive StartsWith needs
                // a non-null ClientSampleNo on every sample the filter reaches.
                if (!string.IsNullOrWhiteSpace(checkSampleSymbol))
                {
                    listSampleSO = listSampleSO.Where(s => s.SampleCategoryID == checkSampleCategoryID.GetValueOrDefault(5) && s.ClientSampleNo.StartsWith(checkSampleSymbol)).ToList();
                }
                else
                {
                    listSampleSO = listSampleSO.Where(s => !(s.SampleCategoryID == checkSampleCategoryID.GetValueOrDefault(5))).ToList();
                }
                // When nothing remains after filtering, paging is skipped entirely: the empty list
                // is returned and pageCount is left unchanged.
                if (listSampleSO.Count > 0)
                {
                    // The digest used for paging is digestCodePage when it is non-blank; otherwise
                    // it is the mapping element digest code.
                    string digestCodePageSearch = digestCodePage;
                    if (string.IsNullOrWhiteSpace(digestCodePage))
                    {
                        digestCodePageSearch = mappingElementDigestCode;
                    }
                    else
                    {
                        digestCodePageSearch = digestCodePage;
                    }
                    // Reusing the variable with a new instance means none of the prep admin search
                    // values carry over into the digest search.
                    searchParameter = new WCFSearchParameter();
                    searchParameter.SearchInts = new int?[] { locationID, null, null, null, null, null };
                    searchParameter.SearchStrings = new string[] { null, digestCodePageSearch, null };
                    searchParameter.SearchObjects = new object[] { true };
                    List<DigestSO> digestCodes = new DigestService().DigestSearch(searchParameter);
                    // If no digest matches, no paging happens and the whole filtered list is
                    // returned.
                    if (digestCodes.Count > 0)
                    {
                        // Samples per page fall back to 30 when the digest has no value. The page
                        // count is a ceiling division: 65 samples at 30 per page gives 65/30 = 2,
                        // and the remainder of 5 adds a page, making 3.
                        int numberOfData = digestCodes[0].SamplePerPage ?? 30;//get from digest
                        int actualPage = listSampleSO.Count / numberOfData;
                        actualPage = (listSampleSO.Count % numberOfData) == 0 ? actualPage : actualPage + 1;
                        if (actualPage == 0 && listSampleSO.Count > 0)
                        {
                            actualPage = 1;
                        }
                        // Asking for a page past the last one returns an empty list without
                        // touching pageCount.
                        if (pageNo > actualPage)
                        {
                            listSampleSO.Clear();
                            return listSampleSO;
                        }
                        // pageCount is only lowered to actualPage or set when it is 0; a larger
                        // actualPage never raises a non-zero pageCount. For example, pageCount 2
                        // with actualPage 3 stays 2.
                        if (actualPage < pageCount)
                        {
                            //if the count of samples are decreasing then the paging should be decreased
                            pageCount = actualPage;
                        }
                        else if (pageCount == 0)
                        {
                            //if the count of samples are 0 then the sampling should be on first place so give it the default
                            pageCount = actualPage;
                        }
                        // Only the iteration with i equal to pageNo - 1 slices the list. With 65
                        // samples and pageNo 3, it skips 60 and takes 30, leaving 5. A pageNo of 0
                        // or less matches no iteration, so the full list is returned.
                        for (int i = 0; i < actualPage; i++)
                        {
                            if (i == (pageNo - 1))
                            {
                                listSampleSO = listSampleSO.Skip(i * numberOfData).Take(numberOfData).ToList();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSampleSO;
        }


        /// <summary>
        /// Removes the samples whose results cover all worksheet elements of the digest
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="samples"></param>
        /// <param name="results"></param>
        /// <param name="digestCode"></param>
        /// <returns></returns>
        private List<SampleSO> FilterSampleWithResultNRs(long jobID, List<SampleSO> samples, List<ResultSO> results, string digestCode)
        {
            // With no results, the caller's own list instance is returned, not a copy.
            if (results.Count() == 0)
            {
                return samples;
            }
            else
            {
                List<JobElementSO> jobElements = new List<JobElementSO>();
                // Job elements are narrowed to this digest and to those printed on the worksheet.
                // The ReportOrder sort does not affect the count check below.
                jobElements = new JobElementService().GetJobElementsByJobID(jobID);
                if (jobElements.Count > 0)
                {
                    jobElements = jobElements.Where(param => param.DigestCode == digestCode && param.PrintWorkSheet == true).OrderBy(x => x.ReportOrder).ToList();
                }
                // Removals go to a copy, so the foreach over samples is not modifying the
                // collection it enumerates.
                var filteredSamples = samples.ToList();
                foreach (SampleSO sample in samples)
                {
                    //Check if all or has nr for elements, if yes remove it to the list
                    if (results.Where(x => x.SampleID == sample.SampleID && jobElements.Select(p => p.ElementSymbol).Contains(x.ElementSymbol)).Count() >= jobElements.Count())
                    {
                        filteredSamples.Remove(sample);
                    }
                }
                return filteredSamples;
            }

        }

        public List<SampleSO> GetSamplesByJobIDExtended(long jobID, IEnumerable<string> extendedItems)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                List<Sample> list = _ctrl.GetSamplesByJobID(jobID, null);
                // This uses the ConvertToSOs overload that takes extendedItems; otherwise it makes
                // the same data call as GetSamplesByJobID.
                listSO = ConvertToSOs(list, extendedItems);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;

        }

        public List<SampleSO> GetPrepLOVAndWeighingSamplesByJobID(long jobID)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // A single controller query; the result is converted without any further
                // filtering.
                List<Sample> list = _ctrl.GetPrepLOVAndWeighingSamplesByJobID(jobID);
                listSO = ConvertToSOs(list);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;

        }


        #endregion

        #region "-Extended-"
        /// <summary>
        /// GetSampleByIDExtended
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="extendedItems"></param>
        /// <returns></returns>
        public SampleSO GetSampleByIDExtended(long sampleID, IEnumerable<string> extendedItems)
        {
            // Unlike the other methods, there is no try/catch here, so exceptions reach the caller
            // without being logged.
            SampleSO sampleSO = new SampleSO();
            SampleDataController sampleDataController = new SampleDataController();
            Sample sample = sampleDataController.GetOne(sampleID);
            // When GetOne returns null, the caller gets the blank SampleSO created above rather
            // than null.
            if (sample!=null)
            {
                sampleSO = ConvertToSOs(new List<Sample>() { sample }, extendedItems).FirstOrDefault();
            }          
            return sampleSO;
        }

        /// <summary>
        /// GetManySamples Extended
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="extendedItems"></param>
        /// <returns></returns>
        public List<SampleSO> GetManySamplesBySampleIDExtended(string ids, IEnumerable<string> extendedItems)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The ID string is passed to the controller unchanged. A null or empty result
                // leaves the empty list created above.
                List<Sample> list = _ctrl.GetSamplesBySampleIds(ids);
                if (list != null && list.Count > 0)
                {
                    listSO = ConvertToSOs(list, extendedItems);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        #endregion

        #region "-Seal Number-"
        /// <summary>
        /// Get All Samples by Search Input Seal Numbers
        /// </summary>
        /// <param name="sealNumbers"></param>
        /// <returns></returns>
        public List<SampleSO> GetManySamplesBySealNumber(List<string> sealNumbers)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // Seal numbers are joined with commas, so "A1" and "B2" become "A1,B2". A null
                // list makes String.Join throw an ArgumentNullException, which is logged and
                // rethrown.
                List<Sample> list = _ctrl.GetManySamplesBySealNumber(String.Join(",", sealNumbers));

                if (list != null && list.Count > 0)
                {
                    listSO = ConvertToSOs(list);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        #endregion

        /// <summary>
        /// Get Sample List by Sample Ids
        /// </summary>
        /// <param name="sampleIDs"></param>
        /// <returns></returns>
        public List<SampleSO> GetSamplesBySampleIds(string sampleIDs, bool shouldCalculateRootClientSampleNum = false, System.Data.Common.DbTransaction dbTransaction = null)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The root-client-sample-number flag and the optional transaction are passed to
                // the controller as received; their defaults are false and null.
                List<Sample> list = _ctrl.GetSamplesBySampleIds(sampleIDs, shouldCalculateRootClientSampleNum, dbTransaction);

                if (list != null && list.Count > 0)
                {
                    listSO = ConvertToSOs(list);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Get Sample List by Client Sample Nos
        /// </summary>
        /// <param name="clientSampleNos"></param>
        /// <returns></returns>
        public List<SampleSO> GetSamplesByClientSampleNos(string clientSampleNos, bool shouldCalculateRootClientSampleNum = false)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The client sample numbers string and the flag go to the controller unchanged. An
                // empty or null result returns an empty list, never null.
                List<Sample> list = _ctrl.GetSamplesByClientSampleNos(clientSampleNos, shouldCalculateRootClientSampleNum);

                if (list != null && list.Count > 0)
                {
                    listSO = ConvertToSOs(list);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        #region "-Search-"
        /// <summary>
        /// StandardSearch with Parameter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SampleSO> SampleSearch(WCFSearchParameter parameter)
        {
            List<SampleSO> listSO = new List<SampleSO>();
            try
            {
                SampleDataController _ctrl = new SampleDataController();
                // The search parameter is passed straight to the controller. A null or empty
                // result yields an empty list, never null.
                List<Sample> list = _ctrl.Search(parameter);

                if (list != null && list.Count > 0)
                {
                    listSO = ConvertToSOs(list);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        #endregion

    }
}
