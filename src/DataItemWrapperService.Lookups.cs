/*
 * Loads lookup data and turns it into service objects for the rest of this partial class.
 * Name-value sets are fetched from NameValueSetService by location and type, either with one
 * detail search per set or with one batched detail fetch that is then split and sorted per set.
 * Units, sample containers, job storage regimes and subset samples are read by building EXEC text
 * for a stored procedure, passing it with the expected column names to
 * CommonService.GenericSearchILSQL, and copying each row's Results array into an object by
 * position. Notes, subcontracts and free-type settings are thin pass-throughs to their own
 * services. The name-value-set, subcontract and settings methods let exceptions reach the caller,
 * while the stored-procedure mappers and the notes lookup catch everything and return whatever
 * list they hold.
 */
#pragma warning disable 0168
#pragma warning disable 0219
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using System;
using BraveNor.LIMS.BusinessEntitiesLibrary;
using BraveNor.LIMS.BusinessLogicLibrary;
using BraveNor.LIMS.DralaNo;
using BraveNor.LIMS.Exceptions;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Net.Sockets;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ComponentModel;
using S2ReportsWCF;

namespace BraveNor.LIMS.ServicesLibrary
{
	public partial class DataItemWrapperService
   {
    
    #region Get Name Value Set


       /// <summary>
       /// Batch object type that IsStandardBatchObject matches against.
       /// </summary>
       readonly string BatchObjectType_Standard = "Standard";

       private readonly int GLOBAL_LOCATION_ID = 99999;

       /// <summary>
       /// True only when ObjectType equals "Standard" exactly. The string == operator is ordinal
       /// and case-sensitive, so "standard" or "Standard " gives false, and a null ObjectType gives
       /// false. A null batchObject throws NullReferenceException, because there is no guard.
       /// </summary>
       private bool IsStandardBatchObject(BatchObjectsSO batchObject)
       {
           return batchObject.ObjectType == BatchObjectType_Standard;
       }

       /// <summary>
       /// Returns one flat list of detail rows across every name-value set that matches the type
       /// and location. A null location returns an empty list without calling the service. This
       /// costs one set search plus one detail search per matching set, so three sets mean four
       /// service calls. Details keep set order and then service order, and are not sorted by
       /// Sequance. Any failure is rethrown.
       /// </summary>
       private List<NameValueSetDetailSO> GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID(int nameValueSetTypeID, int? selectedLocationID)
       {
           List<NameValueSetDetailSO> allNameValueSetDetail = new List<NameValueSetDetailSO>();
           try
           {
               // One service instance serves both the set search and every detail search in the
               // loop.
               NameValueSetService nameValueSetService = new NameValueSetService();
             
               if (selectedLocationID != null)
               {
                   // The service reads these arrays by position: location goes at index 2 and type
                   // at index 3 of SearchInts, with a single true in SearchObjects.
                   // GetNameValueSetsByNameValueSetTypeIDAndLocationID builds the identical
                   // layout, so a change to one should be matched in the other.
                   WCFSearchParameter search = new WCFSearchParameter
                   {
                       SearchInts = new int?[]
                                        {
                                            null, null, selectedLocationID, nameValueSetTypeID, null, null, null, null, null
                                        },
                       SearchStrings = new string[]
                                           {
                                               null, null, null
                                               
                                           },
                       SearchObjects = new object[]
                                           {
                                                                  true
                                                               }
                   };
                   List<NameValueSetSO> nameValueSetList = nameValueSetService.NameValueSetSearch(search);
                   // A null or empty result skips the loop, so the method returns the empty list
                   // created above.
                   if (nameValueSetList != null && nameValueSetList.Count() > 0)
                   {
                       foreach (var nvs in nameValueSetList)
                       {
                           

                           // Only index 0 is set, so details are filtered by this set's
                           // NameValueSetID alone, and every other criterion is left null.
                           WCFSearchParameter search1 = new WCFSearchParameter
                           {
                               SearchInts = new int?[]
                                        {
                                            nvs.NameValueSetID,
                                            null, null, null, null, null, null, null, null, null, null
                                        },
                               SearchStrings = new string[]
                                           {
                                               null, null, null, null, null, null, null
                                           }
                           };
                           List<NameValueSetDetailSO> NameValueSetDetailList = nameValueSetService.NameValueSetDetailSearch(search1);
                           if (NameValueSetDetailList != null && NameValueSetDetailList.Count() > 0)
                           {
                               // Rows from each set are appended behind those of earlier sets.
                               // Nothing removes duplicates, so a detail returned for two sets
                               // would appear twice.
                               allNameValueSetDetail.AddRange(NameValueSetDetailList.ToList());

                           }

                       }
                   }
               }

               return allNameValueSetDetail;
           }
           catch
           {
               // A bare throw rethrows the original exception with its stack trace, so a service
               // failure reaches the caller just as if there were no try block.
               throw;
           }
       }



       /// <summary>
       /// Returns the matching sets themselves, each carrying its details in NameValueSetDetailSOs.
       /// Unlike the detail-only lookup, this makes exactly two service calls however many sets
       /// match: the search, then one batched detail fetch. A null location returns an empty list.
       /// Every matched set is returned, including those with no details.
       /// </summary>
       private List<NameValueSetSO> GetNameValueSetsByNameValueSetTypeIDAndLocationID(int nameValueSetTypeID, int? selectedLocationID)
       {
           List<NameValueSetSO> allNameValueSet = new List<NameValueSetSO>();
           try
           {
               NameValueSetService nameValueSetService = new NameValueSetService();

               if (selectedLocationID != null)
               {
                   WCFSearchParameter search = new WCFSearchParameter
                   {
                       SearchInts = new int?[]
                                        {
                                            null, null, selectedLocationID, nameValueSetTypeID, null, null, null, null, null
                                        },
                       SearchStrings = new string[]
                                           {
                                               null, null, null
                                               
                                           },
                       SearchObjects = new object[]
                                           {
                                                                  true
                                                               }
                   };
                   List<NameValueSetSO> nameValueSetList = nameValueSetService.NameValueSetSearch(search);
                   if (nameValueSetList != null && nameValueSetList.Count() > 0)
                   {
                       // Set IDs are sent as strings in one request, so sets 5 and 7 become ["5",
                       // "7"] and their details come back together in a single collection.
                       var AllnameValueSetDetailList = nameValueSetService.GetManyNameValueSetDetailByNameValueSetID(nameValueSetList.Select(n => n.NameValueSetID.ToString()).ToList());
                       foreach (var nvs in nameValueSetList)
                       {
                           // Each set filters the whole batch by its own ID, which costs sets
                           // times details comparisons. If the batch is null, the filter result is
                           // null and no details are attached.
                           var nameValueSetDetailList = (AllnameValueSetDetailList != null) ? AllnameValueSetDetailList.Where(n => n.NameValueSetID == nvs.NameValueSetID) : null;

                           if (nameValueSetDetailList != null && nameValueSetDetailList.Count() > 0)
                           {
                               // A fresh list replaces whatever NameValueSetDetailSOs the set
                               // already held, but only when at least one detail matched. A set
                               // with no matches keeps its original value.
                               nvs.NameValueSetDetailSOs = new List<NameValueSetDetailSO>();
                               // Details are attached in ascending Sequance order, so details with
                               // Sequance 3, 1 and 2 end up in the order 1, 2, 3.
                               foreach (var nvsd in nameValueSetDetailList.OrderBy(n => n.Sequance))
                               {

                                   nvs.NameValueSetDetailSOs.Add(nvsd);
                               }

                           }

                           // The set is added whether or not any details were attached.
                           allNameValueSet.Add(nvs);
                       }

                   }
               }

               return allNameValueSet;
           }
           catch
           {
               throw;
           }
       }
       #endregion


       /// <summary>
       /// Maps each row of GetUnitByCategoryName into a UnitSO. The Results array is read by index
       /// in the same order as the field names, so the two must change together.
       /// </summary>
       private List<UnitSO> GetUnitByCategoryName(string categoryName)
       {
           List<UnitSO> getManyUnits = new List<UnitSO>();
           
                   try
           {
               CommonService commonService = new CommonService();

               // Both ordering values stay empty and go first and second in SearchObjects, ahead
               // of the query text that goes third.
               String OrderByField = string.Empty;
               String OrderByDirection = string.Empty;

                   string[] field = {"UnitID",
                        "LocationID",
                       "UnitAbbrevation",
                       "UnitName",
                       "UnitTypeID" };


               // The category name goes through EscapeSqlLiteral and is then placed inside single
               // quotes in the EXEC text, so the procedure receives it as a string literal.
               string query = string.Format("exec GetUnitByCategoryName @categoryName = '{0}'", EscapeSqlLiteral(categoryName));

               WCFSearchParameter searchItem = new WCFSearchParameter()
               {
                   SearchStrings = field,
                   SearchObjects = new object[]
                                           {
                                               OrderByField,
                                               OrderByDirection,
                                               query
                                           }
               };

               // Each ILSQLSO is one result row, and its Results array follows the order of the
               // field names passed in SearchStrings.
               List<ILSQLSO> searchResults = commonService.GenericSearchILSQL(searchItem, null);

               foreach (ILSQLSO aItem in searchResults)
               {
                   UnitSO _UnitSO = new UnitSO();
                   // These are unboxing casts, not conversions. A column boxed as long, short or
                   // decimal, or a null in an int column, throws and ends the loop. The catch
                   // below then hides the error, and only units mapped before that row are
                   // returned. The nullable cast on UnitTypeID does accept null.
                   _UnitSO.UnitID = (int)aItem.Results[0];
                       _UnitSO.LocationID = (int)aItem.Results[1];
                          _UnitSO.UnitAbbreviation = (string)aItem.Results[2];
                          _UnitSO.UnitName = (string)aItem.Results[3];
                          _UnitSO.UnitTypeID =(int?) aItem.Results[4];
                          getManyUnits.Add(_UnitSO);
               }

           }
           catch
           {

           }

           // Because the catch is empty, callers get an empty or partial list and cannot tell a
           // failure from having no units in the category.
           return getManyUnits;
       }

        /// <summary>
        /// Runs GetSampleContainerBySampleIDs with a column name and an ID string, both escaped and
        /// quoted, and maps columns 0 to 12 into SampleContainerSO in the order of the field array.
        /// Each column is checked for null before conversion, so a null leaves that property at its
        /// default. An exception in the search or in any conversion is swallowed, and the
        /// containers mapped so far are returned.
        /// </summary>
        public List<SampleContainerSO> GetSampleContainersByFields(string fieldName, string iDs)
        {
            List<SampleContainerSO> sampleContainers = new List<SampleContainerSO>();
            try
            {
                CommonService commonService = new CommonService();
                var OrderByField = string.Empty;
                var OrderByDirection = string.Empty;

                var field = new string[] {
                    "SampleContainerID",
                    "SampleID",
                    "ContainerTypeID",
                    "ContainerTypeDescription",
                    "Description",
                    "StorageItemID",
                    "StorageItemName",
                    "Capacity",
                    "CapacityUnit",
                    "StatusID",
                    "DeliverTo",
                    "SealNumber",
                    "IsAllowEarlyDisposal"
                };
                // This procedure takes its parameters as @field and @iDs, whereas the job storage
                // regime procedure uses @fieldName and @itemIDs.
                var query = string.Format("EXEC [dbo].[GetSampleContainerBySampleIDs] @field = '{0}' , @iDs = '{1}'", EscapeSqlLiteral(fieldName), EscapeSqlLiteral(iDs));
                WCFSearchParameter searchItem = new WCFSearchParameter()
                {
                    SearchStrings = field,
                    SearchObjects = new object[]
                        {
                            OrderByField,
                            OrderByDirection,
                            query
                        }
                };

                List<ILSQLSO> searchResults = commonService.GenericSearchILSQL(searchItem, null);

                // Convert methods accept any IConvertible numeric type, so an int column read into
                // SampleContainerID as Int64 works here, whereas the unit lookup's unboxing cast
                // would fail.
                foreach (var aItem in searchResults)
                {
                    SampleContainerSO sampleContainerSO = new SampleContainerSO();
                    if (aItem.Results[0] != null)
                    {
                        sampleContainerSO.SampleContainerID = Convert.ToInt64(aItem.Results[0]);
                    }
                    if (aItem.Results[1] != null)
                    {
                        sampleContainerSO.SampleID = Convert.ToInt64(aItem.Results[1]);
                    }
                    if (aItem.Results[2] != null)
                    {
                        sampleContainerSO.ContainerTypeID = Convert.ToInt32(aItem.Results[2]);
                    }
                    if (aItem.Results[3] != null)
                    {
                        sampleContainerSO.ContainerType = Convert.ToString(aItem.Results[3]);
                    }
                    if (aItem.Results[4] != null)
                    {
                        sampleContainerSO.Description = Convert.ToString(aItem.Results[4]);
                    }
                    if (aItem.Results[5] != null)
                    {
                        sampleContainerSO.StorageItemID = Convert.ToInt32(aItem.Results[5]);
                    }
                    if (aItem.Results[6] != null)
                    {
                        sampleContainerSO.StorageItemName = Convert.ToString(aItem.Results[6]);
                    }
                    if (aItem.Results[7] != null)
                    {
                        // Convert.ToDecimal turns a boxed double 2.5 into 2.5m. A numeric string
                        // is parsed with the current culture.
                        sampleContainerSO.Capacity = Convert.ToDecimal(aItem.Results[7]);
                    }
                    if (aItem.Results[8] != null)
                    {
                        sampleContainerSO.CapacityUnit = Convert.ToInt32(aItem.Results[8]);
                    }
                    if (aItem.Results[9] != null)
                    {
                        sampleContainerSO.StatusID = Convert.ToInt32(aItem.Results[9]);
                    }
                    if (aItem.Results[10] != null)
                    {
                        sampleContainerSO.DeliverTo = Convert.ToString(aItem.Results[10]);
                    }
                    if (aItem.Results[11] != null)
                    {
                        sampleContainerSO.SealNumber = Convert.ToString(aItem.Results[11]);
                    }
                    if (aItem.Results[12] != null)
                    {
                        // Convert.ToBoolean maps a boxed 1 to true and 0 to false, and parses the
                        // strings "True" or "False" without regard to case.
                        sampleContainerSO.IsAllowEarlyDisposal = Convert.ToBoolean(aItem.Results[12]);
                    }
                    sampleContainers.Add(sampleContainerSO);
                }
                
            }
            catch
            {
            }
            return sampleContainers;
        }

       /// <summary>
       /// Runs GetManyJobStorageRegimeByFieldIDs and maps 21 columns, indices 0 to 20, into
       /// JobStorageRegimeSO in the order of the field array. JobID and SampleID are read as Int64,
       /// the other IDs and counters as Int32, and the four date columns as DateTime. Null columns
       /// leave the default value, and any exception stops the mapping and returns the rows built
       /// so far.
       /// </summary>
       public List<JobStorageRegimeSO> GetManyJobStorageRegimesByFieldIDs(string fieldName, string ids)
       {
           List<JobStorageRegimeSO> getManyJobStorageRegimes = new List<JobStorageRegimeSO>();
           try
           {
               CommonService commonService = new CommonService();

               String OrderByField = string.Empty;
               String OrderByDirection = string.Empty;

                   // Each name's position is the Results index read below; for example, FreeDays
                   // is index 7 and RecordID is index 20. New columns have to be appended at the
                   // end, together with a new index read.
                   string[] field = {"JobStorageRegimeID",
                        "JobID",
                       "ClientStorageConfigurationID",
                       "SampleTypeID",
                       "StorageActionID",
                       "StorageMaterialTypeID",
                       "Comments", "FreeDays", "HoldDays", "Flags", "LastUpdatedOn", "LastUpdatedBy", "CreatedOn", "CreatedBy",
                       "IntoStoreBy",
                       "IntoStoreOn",
                       "OutOfStoreBy",
                       "OutOfStoreOn", "SampleID", "BelonsTo", "RecordID"};


               string query = string.Format("EXEC [dbo].[GetManyJobStorageRegimeByFieldIDs] @fieldName = '{0}' , @itemIDs = '{1}'", EscapeSqlLiteral(fieldName), EscapeSqlLiteral(ids));
               WCFSearchParameter searchItem = new WCFSearchParameter()
               {
                   SearchStrings = field,
                   SearchObjects = new object[]
                                           {
                                                                  OrderByField,  OrderByDirection, query
                                               }
               };

               List<ILSQLSO> searchResults = commonService.GenericSearchILSQL(searchItem, null);

               foreach (ILSQLSO aItem in searchResults)
               {
                   JobStorageRegimeSO _JobStorageRegimeSO = new JobStorageRegimeSO();
                   if (aItem.Results[0] != null)
                   {
                       _JobStorageRegimeSO.JobStorageRegimeID = Convert.ToInt32(aItem.Results[0]);
                   }
                   if (aItem.Results[1] != null)
                   {
                       _JobStorageRegimeSO.JobID = Convert.ToInt64(aItem.Results[1]);
                   }
                   if (aItem.Results[2] != null)
                   {
                       _JobStorageRegimeSO.ClientStorageConfigurationID = Convert.ToInt32(aItem.Results[2]);
                   }
                   if (aItem.Results[3] != null)
                   {
                       _JobStorageRegimeSO.SampleTypeID = Convert.ToInt32(aItem.Results[3]);
                   }
                   if (aItem.Results[4] != null)
                   {
                       _JobStorageRegimeSO.StorageActionID = Convert.ToInt32(aItem.Results[4]);
                   }
                   if (aItem.Results[5] != null)
                   {
                       _JobStorageRegimeSO.StorageMaterialTypeID = Convert.ToInt32(aItem.Results[5]);
                   }
                   if (aItem.Results[6] != null)
                   {
                       _JobStorageRegimeSO.Comments = Convert.ToString(aItem.Results[6]);
                   }
                   if (aItem.Results[7] != null)
                   {
                       // Convert.ToInt32 rounds rather than truncates: a decimal 7.6 becomes 8,
                       // and a midpoint goes to the even neighbour, so 6.5 becomes 6 and 7.5
                       // becomes 8.
                       _JobStorageRegimeSO.FreeDays = Convert.ToInt32(aItem.Results[7]);
                   }
                   if (aItem.Results[8] != null)
                   {
                       _JobStorageRegimeSO.HoldDays = Convert.ToInt32(aItem.Results[8]);
                   }
                   if (aItem.Results[9] != null)
                   {
                       _JobStorageRegimeSO.Flags = Convert.ToInt32(aItem.Results[9]);
                   }
                   if (aItem.Results[10] != null)
                   {
                       // Convert.ToDateTime parses a string value with the current culture, so
                       // text dates depend on server settings. A boxed DateTime passes straight
                       // through.
                       _JobStorageRegimeSO.LastUpdatedOn = Convert.ToDateTime(aItem.Results[10]);
                   }
                   if (aItem.Results[11] != null)
                   {
                       _JobStorageRegimeSO.LastUpdatedBy = Convert.ToString(aItem.Results[11]);
                   }
                   if(aItem.Results[12] != null)
                   {
                       _JobStorageRegimeSO.CreatedOn = Convert.ToDateTime(aItem.Results[12]);
                   }
                   if (aItem.Results[13] != null)
                   {
                       _JobStorageRegimeSO.CreatedBy = Convert.ToString(aItem.Results[13]);
                   }
                   if(aItem.Results[14] != null)
                   {
                       _JobStorageRegimeSO.IntoStoreBy = Convert.ToString(aItem.Results[14]);
                   }
                   if(aItem.Results[15] != null)
                   {
                       _JobStorageRegimeSO.IntoStoreOn = Convert.ToDateTime(aItem.Results[15]);
                   }
                   if (aItem.Results[16] != null)
                   {
                       _JobStorageRegimeSO.OutOfStoreBy = Convert.ToString(aItem.Results[16]);
                   }
                   if (aItem.Results[17] != null)
                   {
                       _JobStorageRegimeSO.OutOfStoreOn = Convert.ToDateTime(aItem.Results[17]);
                   }
                   if (aItem.Results[18] != null)
                   {
                       _JobStorageRegimeSO.SampleID = Convert.ToInt64(aItem.Results[18]);
                   }
                   if (aItem.Results[19] != null)
                   {
                       _JobStorageRegimeSO.BelongsTo = Convert.ToString(aItem.Results[19]);
                   }
                   if (aItem.Results[20] != null)
                   {
                       _JobStorageRegimeSO.RecordID = Convert.ToString(aItem.Results[20]);
                   }

                   getManyJobStorageRegimes.Add(_JobStorageRegimeSO);
               }
           }
           catch
           {
           }
           return getManyJobStorageRegimes;
       }


       #region Notes

       /// <summary>
       /// Passes the search straight to NoteService with null as its last argument. The service's
       /// list replaces the empty one, so if the service returned null, null would come back from
       /// here. An exception leaves the empty list in place.
       /// </summary>
       private List<NoteSO> GetManyNotesByField(List<string> searchValues, string searchField, string extraParameter = "")
       {
           List<NoteSO> returnObjectCollection = new List<NoteSO>();

           try
           {
               NoteService noteService = new NoteService();
               returnObjectCollection = noteService.GetManyNotesByField(searchValues, searchField, extraParameter, null);

           }
           catch
           {

           }
           return returnObjectCollection;
       }

       #endregion



       #region SubContractDetail

       /// <summary>
       /// Runs a single SubContractSearch and asks for the SubContractSampleDetail children through
       /// the include list. There is no try block, so service exceptions reach the caller.
       /// </summary>
       private List<SubContractSO> GetSubContractsByJobName(short? divisionID, int? locationID,string jobName)
       {
           ReportService reportService = new ReportService();

           var includeSubs = new List<string>();
           includeSubs.Add("SubContractSampleDetail");
         // The arrays are read by position: division at SearchInts index 0, location at index 1, a
         // fixed 8 at index 12, and the job name at SearchStrings index 7. The short? division
         // widens implicitly to int? inside the array initializer.
         var subContractSOList =  new SubContractService().SubContractSearch(new WCFSearchParameter
                                  {
                                      SearchInts = new int?[]
                                                       {
                                                           divisionID, locationID, null, null, null, null, null, null, null, null, null , null , 8
                                                       },
                                      SearchBigInts = new long?[]
                                                          {
                                                              null, null
                                                          },
                                      SearchStrings = new string[]
                                                          {
                                                              null, null, null, null, null, null, null, jobName
                                                          },
                                      SearchDates = new DateTime?[]
                                                        {
                                                            
                                                            null, null, null, null, null
                                                        },
                                      SearchObjects = new object[]
                                                          {
                                                              null
                                                          }
                                  }, includeSubs);
         return subContractSOList;
       }

       #endregion

       /// <summary>
       /// The type ID 22 and the optional transaction are passed unchanged to ObjectXMLService,
       /// which does the lookup.
       /// </summary>
       public List<ObjectXMLSO> GetFreeTypeSettings(List<string> belongsToList, DbTransaction dbTransaction = null)
       {
           //This Method will return the settings

           if (belongsToList == null || belongsToList.Count <= 0)
           {
               // A null or empty list returns a new empty list before any service is created, so
               // no lookup is attempted.
               return new List<ObjectXMLSO>();
           }

           ObjectXMLService objectXMLService = new ObjectXMLService();

           return objectXMLService.GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(belongsToList, 22, dbTransaction);

       }

        /// <summary>
        /// Loads subset samples for a set of sample IDs through GetManySampleSubsetsBySampleIDs and
        /// maps 24 columns, indices 0 to 23, into SubsetSampleSO by position. Null columns leave
        /// defaults, and any exception, including one from building the query, returns the samples
        /// collected so far.
        /// </summary>
        private List<SubsetSampleSO> GetManySubsetSamplesBySampleIDs(List<long> sampleIDs)
        {
            List<SubsetSampleSO> subsetSamples = new List<SubsetSampleSO>();
            try
            {
                CommonService commonService = new CommonService();

                var OrderByField = string.Empty;
                var OrderByDirection = string.Empty;

                var field = new string[] { "SampleID",
                "ClientSampleNo",
                "StatusID",
                "StatusColorName",
                "ApprovedBy",
                "ApprovedOn",
                "AssetID",
                "AssetName",
                "AssetNameOther",
                "Description",
                "SampleTypeID",
                "SampleTypeName",
                "SampleTiming",
                "OperationType",
                "LockedProgramName",
                "IsLocked",
                "LockedBy",
                "LockedOn",
                "IsOutsourced",
                "JobID",
                "SourceSystemSampleID",
                "Flags",
                "LocationID", "DivisionID"
                };
                // The IDs are joined with commas, so [101, 205] becomes '101,205' inside the
                // quotes. A null list makes string.Join throw ArgumentNullException, which the
                // empty catch turns into an empty result.
                var query = string.Format("EXEC [dbo].[GetManySampleSubsetsBySampleIDs] @sampleIDs = '{0}'", string.Join<long>(",", sampleIDs));
                WCFSearchParameter searchItem = new WCFSearchParameter()
                {
                    SearchStrings = field,
                    SearchObjects = new object[]
                        {
                            OrderByField,
                            OrderByDirection,
                            query
                        }
                };

                List<ILSQLSO> searchResults = commonService.GenericSearchILSQL(searchItem, null);

                foreach (ILSQLSO aItem in searchResults)
                {
                    SubsetSampleSO _subsetSampleSO = new SubsetSampleSO();
                    if (aItem.Results[0] != null)
                    {
                        _subsetSampleSO.SampleID = Convert.ToInt64(aItem.Results[0]);
                    }
                    if (aItem.Results[1] != null)
                    {
                        _subsetSampleSO.ClientSampleNo = Convert.ToString(aItem.Results[1]);
                    }
                    if (aItem.Results[2] != null)
                    {
                        _subsetSampleSO.StatusID = Convert.ToInt32(aItem.Results[2]);
                    }
                    if (aItem.Results[3] != null)
                    {
                        _subsetSampleSO.StatusColorName = Convert.ToString(aItem.Results[3]);
                    }
                    if (aItem.Results[4] != null)
                    {
                        _subsetSampleSO.ApprovedBy = Convert.ToString(aItem.Results[4]);
                    }
                    if (aItem.Results[5] != null)
                    {
                        _subsetSampleSO.ApprovedOn = Convert.ToDateTime(aItem.Results[5]);
                    }
                    if (aItem.Results[6] != null)
                    {
                        _subsetSampleSO.AssetID = Convert.ToInt32(aItem.Results[6]);
                    }                 

                    if (aItem.Results[7] != null)
                    {
                        _subsetSampleSO.AssetName = Convert.ToString(aItem.Results[7]);
                    }
                    if (aItem.Results[8] != null)
                    {
                        _subsetSampleSO.AssetNameOther = Convert.ToString(aItem.Results[8]);
                    }
                    if (aItem.Results[9] != null)
                    {
                        _subsetSampleSO.Description = Convert.ToString(aItem.Results[9]);
                    }
                    if (aItem.Results[10] != null)
                    {
                        _subsetSampleSO.SampleTypeID = Convert.ToInt32(aItem.Results[10]);
                    }
                    if (aItem.Results[11] != null)
                    {
                        _subsetSampleSO.SampleTypeName = Convert.ToString(aItem.Results[11]);
                    }
                    if (aItem.Results[12] != null)
                    {
                        _subsetSampleSO.SampleTiming = Convert.ToString(aItem.Results[12]);
                    }
                    if (aItem.Results[13] != null)
                    {
                        _subsetSampleSO.OperationType= Convert.ToString(aItem.Results[13]);
                    }
                    if (aItem.Results[14] != null)
                    {
                        _subsetSampleSO.LockedProgramName = Convert.ToString(aItem.Results[14]);
                    }
                    if (aItem.Results[15] != null)
                    {
                        _subsetSampleSO.IsLocked = Convert.ToBoolean(aItem.Results[15]);
                    }
                    if (aItem.Results[16] != null)
                    {
                        _subsetSampleSO.LockedBy = Convert.ToString(aItem.Results[16]);
                    }
                    if (aItem.Results[17] != null)
                    {
                        _subsetSampleSO.LockedOn = Convert.ToDateTime(aItem.Results[17]);
                    }
                    if (aItem.Results[18] != null)
                    {
                        _subsetSampleSO.IsOutsourced = Convert.ToBoolean(aItem.Results[18]);
                    }
                    if (aItem.Results[19] != null)
                    {
                        _subsetSampleSO.JobID = Convert.ToInt64(aItem.Results[19]);
                    }
                    if (aItem.Results[20] != null)
                    {
                        _subsetSampleSO.SourceSystemSampleID = Convert.ToString(aItem.Results[20]);
                    }
                    if (aItem.Results[21] != null)
                    {
                        _subsetSampleSO.Flags = Convert.ToInt32(aItem.Results[21]);
                    }
                    if (aItem.Results[22] != null)
                    {
                        _subsetSampleSO.LocationID = Convert.ToInt32(aItem.Results[22]);
                    }
                    if (aItem.Results[23] != null)
                    {
                        // Convert.ToInt16 throws OverflowException for values above 32767. That
                        // ends the loop, and only the earlier rows are returned.
                        _subsetSampleSO.DivisionID = Convert.ToInt16(aItem.Results[23]);
                    }
                    subsetSamples.Add(_subsetSampleSO);
                }

            }
            catch
            {

            }
            // As in the other positional mappers, callers cannot tell an empty result from a
            // failed search.
            return subsetSamples;
        }        

   }
}
