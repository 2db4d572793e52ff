/*
 * Provides create, read, update and delete operations for result-reporting records. It converts
 * between service objects (ResultReportingSO) and data-layer entities (ResultReporting), and hands
 * storage to a ResultReportingDataController created fresh inside each call. Reads go from the
 * controller through TranslateBusinessEntityToServiceObject into new service objects. Writes go
 * the other way through TranslateServiceObjectToBusinessEntity before they reach the controller.
 * The class has no fields, so its methods share no state and can be called in any order. Every
 * public method logs any exception through BVLogger with the same fixed message and rethrows it
 * with a bare throw, so callers still get the original exception and stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class ResultReportingService
    {
        /// <summary>
        /// Search ResultReporting by Id from SQL database
        /// </summary>
        /// <returns>An ResultReportingSO</returns>
        public ResultReportingSO GetResultReportingByResultReportingID(int id)
        {
            // The service object is created before the try block so that the translation below can
            // fill it in place and the method can return it.
            ResultReportingSO objSO = new ResultReportingSO();
            try
            {
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                // If GetOne returns null, the translation on the next line throws
                // NullReferenceException when it reads the first property. That exception is
                // logged and rethrown like any other.
                ResultReporting objBE = ResultReportingDAL.GetOne(id);
                TranslateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace; throw ex would reset it to this
                // line.
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Search All ResultReportings in SQL database
        /// </summary>
        /// <returns>An ResultReportingSO List</returns>
        public List<ResultReportingSO> GetAllResultReportings()
        {

            // When the controller returns an empty list, the loop does nothing and this empty list
            // is returned, never null.
            List<ResultReportingSO> listSO = new List<ResultReportingSO>();

            try
            {
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                List<ResultReporting> listBE = ResultReportingDAL.GetAll();
                // Each entity gets its own new service object, so the returned items share no
                // references with each other.
                foreach (ResultReporting objBE in listBE)
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSO;
        }

        /// <summary>
        /// Insert an ResultReportingSO in to Database
        /// </summary>
        /// <returns>An populated ResultReportingSO with the SQL identity fields updated</returns>
        public ResultReportingSO InsertResultReporting(ResultReportingSO result)
        {
            try
            {
                ResultReporting objBE = new ResultReporting();
                TranslateServiceObjectToBusinessEntity(result, ref objBE);
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                // The controller's returned entity replaces the local one, so the fields copied
                // back below come from what InsertOne produced.
                objBE = ResultReportingDAL.InsertOne(objBE);
                // Only CreatedBy, CreatedOn and ResultReportingID are copied back. The caller's
                // own object is changed in place and returned, so its other fields keep the values
                // the caller supplied.
                result.CreatedBy = objBE.CreatedBy;
                result.CreatedOn = objBE.CreatedOn;
                result.ResultReportingID = objBE.ResultReportingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;

        }
        /// <summary>
        /// Unlike InsertResultReporting, this returns new service objects built from the
        /// controller's result rather than updating the caller's objects. The input list is left
        /// untouched and the output has one item per entity that InsertMany returns. A null input
        /// list throws NullReferenceException in the first loop, which is logged and rethrown
        /// before the controller is called.
        /// </summary>
        public List<ResultReportingSO> InsertManyResultReportings(List<ResultReportingSO> results)
        {
            List<ResultReportingSO> listSO = new List<ResultReportingSO>();
            try
            {
                List<ResultReporting> listBE = new List<ResultReporting>();
                // All items are translated before the controller is called, so a failure while
                // translating stops the call before anything reaches storage.
                foreach (ResultReportingSO result in results)
                {
                    ResultReporting objBE = new ResultReporting();
                    TranslateServiceObjectToBusinessEntity(result, ref objBE);
                    listBE.Add(objBE);
                }
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                foreach (ResultReporting objBE in ResultReportingDAL.InsertMany(listBE))
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// Passes the raw XML string and job number straight to the controller. Nothing here parses
        /// or checks the XML.
        /// </summary>
        public void InsertResultReportingXML(string xml, long jobID)
        {
            try
            {
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                ResultReportingDAL.InsertResultReportingXML(xml, jobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// Update and ResultReporting in the SQL database
        /// </summary>
        /// <returns>void</returns>
        public void UpdateResultReporting(ResultReportingSO result)
        {
            try
            {
                // A fresh entity is filled from every field of the service object, including audit
                // fields and the identity, so what UpdateOne receives is exactly what the caller
                // sent.
                ResultReporting objBE = new ResultReporting();
                TranslateServiceObjectToBusinessEntity(result, ref objBE);
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                ResultReportingDAL.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// Translates the whole list first and then makes one UpdateMany call. Nothing comes back
        /// to the caller, so any values the controller sets are not visible here.
        /// </summary>
        public void UpdateManyResultReportings(List<ResultReportingSO> results)
        {
            try
            {
                List<ResultReporting> listBE = new List<ResultReporting>();
                foreach (ResultReportingSO result in results)
                {
                    ResultReporting objBE = new ResultReporting();
                    TranslateServiceObjectToBusinessEntity(result, ref objBE);
                    listBE.Add(objBE);
                }
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                ResultReportingDAL.UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// The full service object is translated, not just its identity. Which fields DeleteOne
        /// actually uses is decided by the controller.
        /// </summary>
        public void DeleteResultReporting(ResultReportingSO result)
        {
            try
            {
                ResultReporting objBE = new ResultReporting();
                TranslateServiceObjectToBusinessEntity(result, ref objBE);
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                ResultReportingDAL.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Works the same way as UpdateManyResultReportings: it translates every item and then
        /// makes one DeleteMany call with the whole list.
        /// </summary>
        public void DeleteManyResultReportings(List<ResultReportingSO> results)
        {
            try
            {
                List<ResultReporting> listBE = new List<ResultReporting>();
                foreach (ResultReportingSO result in results)
                {
                    ResultReporting objBE = new ResultReporting();
                    TranslateServiceObjectToBusinessEntity(result, ref objBE);
                    listBE.Add(objBE);
                }
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                ResultReportingDAL.DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Splits the input into new and existing records, inserts the new ones and updates the
        /// existing ones. It returns service objects with inserted records first and updated
        /// records after. For example, input [A id 0, B id 7, C id 0] gives output [A, C, B], so
        /// the output order can differ from the input order.
        /// </summary>
        public List<ResultReportingSO> SaveManyResultReportings(List<ResultReportingSO> results)
        {
            List<ResultReportingSO> listSO = new List<ResultReportingSO>();
            try
            {
                List<ResultReporting> listInsertBE = new List<ResultReporting>();
                List<ResultReporting> listUpdateBE = new List<ResultReporting>();
                foreach (ResultReportingSO result in results)
                {
                    ResultReporting objBE = new ResultReporting();
                    TranslateServiceObjectToBusinessEntity(result, ref objBE);
                    // An ID above zero means an existing row to update. Zero or a negative ID
                    // means a new row to insert.
                    if(objBE.ResultReportingID > 0)
                    {
                        listUpdateBE.Add(objBE);
                    }
                    else
                    {
                        listInsertBE.Add(objBE);
                    }
                }
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                // InsertMany runs before UpdateMany. If InsertMany throws, the updates are never
                // sent. If UpdateMany then throws, the inserts made here have already been sent.
                List<ResultReporting> arrSave = ResultReportingDAL.InsertMany(listInsertBE);
                ResultReportingDAL.UpdateMany(listUpdateBE);
                // Inserted records are built from the entities InsertMany returns, so they reflect
                // whatever it produced, such as generated IDs.
                foreach (ResultReporting objBE in arrSave)
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                // Updated records are built from the same entity objects passed to UpdateMany, so
                // they carry the caller's values plus any changes UpdateMany made to those
                // objects.
                foreach (ResultReporting objBE in listUpdateBE)
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// The job number is a long here, while GetResultReportingByResultReportingID takes an int
        /// ID. When no rows match, an empty list is returned.
        /// </summary>
        public List<ResultReportingSO> GetResultReportingByJobID(long jobID)
        {
            List<ResultReportingSO> listSO = new List<ResultReportingSO>();

            try
            {
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                List<ResultReporting> listBE = ResultReportingDAL.GetResultReportingsByJobID(jobID);
                foreach (ResultReporting objBE in listBE)
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSO;
        }
        /// <summary>
        /// Works like GetResultReportingByJobID but filters by sample number through the
        /// controller.
        /// </summary>
        public List<ResultReportingSO> GetResultReportingBySampleID(long sampleID)
        {
            List<ResultReportingSO> listSO = new List<ResultReportingSO>();

            try
            {
                ResultReportingDataController ResultReportingDAL = new ResultReportingDataController();
                List<ResultReporting> listBE = ResultReportingDAL.GetResultReportingsBySampleID(sampleID);
                foreach (ResultReporting objBE in listBE)
                {
                    ResultReportingSO objSO = new ResultReportingSO();
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ResultReportingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSO;
        }
        /// <summary>
        /// Copies each field from the entity onto the supplied service object and overwrites its
        /// values. Callers always pass a freshly constructed target. A null entity throws
        /// NullReferenceException on the first read.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(ResultReporting _objBE, ref ResultReportingSO _objSO)
        {
            _objSO.ResultReportingID = _objBE.ResultReportingID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.JobID = _objBE.JobID;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.ElementID = _objBE.ElementID;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.AnalysisCode = _objBE.AnalysisCode;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
            _objSO.Entry = _objBE.Entry;
            _objSO.OriginalUnitID = _objBE.OriginalUnitID;
            _objSO.ReportedUnitID = _objBE.ReportedUnitID;
            _objSO.FormatedEntry = _objBE.FormatedEntry;
            _objSO.EquationID = _objBE.EquationID;
            _objSO.ElementName = _objBE.ElementName;
            _objSO.ReportedName = _objBE.ReportedName;
            _objSO.Reportable = _objBE.Reportable;
            _objSO.DetectionLimit = _objBE.DetectionLimit;
            _objSO.ResultIncrement = _objBE.ResultIncrement;
            _objSO.SignificantFigure = _objBE.SignificantFigure;
            _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
            _objSO.WeightColumn = _objBE.WeightColumn;
            _objSO.AllowNegatives = _objBE.AllowNegatives;
            _objSO.ReportOrder = _objBE.ReportOrder;
            _objSO.Flags = _objBE.Flags;
            _objSO.AppliedEquation = _objBE.AppliedEquation;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ClientSampleNo = _objBE.ClientSampleNo;
            _objSO.OldResultID = _objBE.OldResultID;
            _objSO.SampleCategoryID = _objBE.SampleCategoryID;
            _objSO.SampleFlags = _objBE.SampleFlags;
            _objSO.SampleSequence = _objBE.SampleSequence;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.FormatedEntry2 = _objBE.FormatedEntry2;
        }
        /// <summary>
        /// This mirrors TranslateBusinessEntityToServiceObject field for field in the opposite
        /// direction. A field added to either type has to be added to both methods, or it will be
        /// silently dropped on that path.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(ResultReportingSO _objSO, ref ResultReporting _objBE)
        {
            _objBE.ResultReportingID = _objSO.ResultReportingID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.ElementID = _objSO.ElementID;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.AnalysisCode = _objSO.AnalysisCode;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
            _objBE.Entry = _objSO.Entry;
            _objBE.OriginalUnitID = _objSO.OriginalUnitID;
            _objBE.ReportedUnitID = _objSO.ReportedUnitID;
            _objBE.FormatedEntry = _objSO.FormatedEntry;
            _objBE.EquationID = _objSO.EquationID;
            _objBE.ElementName = _objSO.ElementName;
            _objBE.ReportedName = _objSO.ReportedName;
            _objBE.Reportable = _objSO.Reportable;
            _objBE.DetectionLimit = _objSO.DetectionLimit;
            _objBE.ResultIncrement = _objSO.ResultIncrement;
            _objBE.SignificantFigure = _objSO.SignificantFigure;
            _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
            _objBE.WeightColumn = _objSO.WeightColumn;
            _objBE.AllowNegatives = _objSO.AllowNegatives;
            _objBE.ReportOrder = _objSO.ReportOrder;
            _objBE.Flags = _objSO.Flags;
            _objBE.AppliedEquation = _objSO.AppliedEquation;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ClientSampleNo = _objSO.ClientSampleNo;
            _objBE.OldResultID = _objSO.OldResultID;
            _objBE.SampleCategoryID = _objSO.SampleCategoryID;
            _objBE.SampleFlags = _objSO.SampleFlags;
            _objBE.SampleSequence = _objSO.SampleSequence;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.FormatedEntry2 = _objSO.FormatedEntry2;
        }
    }
}
