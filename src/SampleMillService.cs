using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.ReferenceData;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using BraveNor.LIMS.DAL.BusinessLogic.Utilities;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Provides some basic service methods for Sample Mill Service Objects.
    /// </summary>
    public class SampleMillService
    {
        /// <summary>
        /// Gets a one Sample Mill.
        /// </summary>
        /// <param name="id">ID of Sample Mill</param>
        /// <returns>one Sample Mill</returns>
        public SampleMillSO GetSampleMillByID(int id)
        {
            // create objects
            SampleMillSO _objSO = new SampleMillSO();
            try
            {
                // instantiates SampleMillDataController class and calling a method to retrieve a one Sample Mill.
                DAL.BusinessEntities.SampleMill _objBE = new SampleMillDataController().GetOne(id);

                // Translate business entity to service objects.
                TranslateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // "throw;" keeps the original stack trace. Every method here logs and rethrows the
                // same way, so callers still see the failure.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return SampleMill object
            return _objSO;
        }

        /// <summary>
        /// Gets the Sample Mills of a Job.
        /// </summary>
        /// <param name="id">ID of the Job</param>
        /// <returns>List of Sample Mills</returns>
        public List<SampleMillSO> GetSampleMillByJobID(long id)
        {
            // create objects
            List<SampleMillSO> _objSOs = new List<SampleMillSO>();
            try
            {
                // instantiates SampleMillDataController class and calling a method to retrieve the Sample Mills of the Job.
                List<DAL.BusinessEntities.SampleMill> _objBE = new SampleMillDataController().GetSampleMillByJobID(id);

                foreach (var v in _objBE)
                {
                    // A fresh object per row is needed because the translator fills its target in
                    // place. Reusing one instance would make every list entry the same object.
                    SampleMillSO _objSO = new SampleMillSO();
                    // Translate business entity to service objects.
                    TranslateBusinessEntityToServiceObject(v, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return List of Sample Mill objects
            return _objSOs;
        }

        /// <summary>
        /// Gets Many Sample Mills.
        /// </summary>
        /// <param name="id">ID of Sample Mill(s)</param>
        /// <returns>List of Sample Mills</returns>
        public List<SampleMillSO> GetManySampleMills(List<int> id)
        {
            // create objects
            List<SampleMillSO> _objSOs = new List<SampleMillSO>();
            try
            {
                // instantiates SampleMillDataController class and calling a method to retrieve List of Sample Mills.
                List<DAL.BusinessEntities.SampleMill> _objBEs = new SampleMillDataController().GetMany(id);
                foreach (var v in _objBEs)
                {
                    // A fresh object per row, for the same reason as in GetSampleMillByJobID.
                    SampleMillSO _objSO = new SampleMillSO();
                    // Translate business entity to service objects.
                    TranslateBusinessEntityToServiceObject(v, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return List of Sample Mill objects
            return _objSOs;
        }

        /// <summary>
        /// Gets all Sample Mills.
        /// </summary>
        /// <returns>List of Sample Mills</returns>
        public List<SampleMillSO> GetAllSampleMills()
        {
            // create objects
            List<SampleMillSO> _objSOs = new List<SampleMillSO>();
            try
            {
                // instantiates SampleMillDataController class and calling a method to retrieve all Sample Mills.
                List<DAL.BusinessEntities.SampleMill> _objBEs = new SampleMillDataController().GetAll();
                foreach (var v in _objBEs)
                {
                    // A fresh object per row, for the same reason as in GetSampleMillByJobID.
                    SampleMillSO _objSO = new SampleMillSO();
                    // Translate business entity to service objects.
                    TranslateBusinessEntityToServiceObject(v, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return List of Sample Mill objects
            return _objSOs;
        }

        /// <summary>
        /// Inserts a single Sample Mill into the Database
        /// </summary>
        /// <param name="stdSO">Sample Mill to be inserted</param>
        /// <returns>new Sample Mill (with new ID)</returns>
        public SampleMillSO InsertSampleMill(SampleMillSO stdSO)
        {
            try
            {
                // create business object
                DAL.BusinessEntities.SampleMill _objBE = new DAL.BusinessEntities.SampleMill();

                // Translate ServiceObj To Business Entity.
                TranslateServiceObjectToBusinessEntity(stdSO, ref _objBE);

                // instantiates SampleMillDataController class and calling a method to insert new Sample Mill returns new Sample Mill.
                _objBE = new SampleMillDataController().InsertOne(_objBE);

                // Translate business entity to service object.
                TranslateBusinessEntityToServiceObject(_objBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return Sample Mill object
            return stdSO;
        }

        /// <summary>
        /// Inserts List of Sample Mills into the Database
        /// </summary>
        /// <param name="samples">Sample Mills to be inserted</param>
        /// <returns>List of new Sample Mills (with new IDs)</returns>
        public List<SampleMillSO> InsertManySampleMills(List<SampleMillSO> samples)
        {
            var _objSOs = new List<SampleMillSO>();
            try
            {
                // create business object
                var _objBEs = new List<DAL.BusinessEntities.SampleMill>();
                // Entities are built in input order; InsertMany's return order decides what comes
                // back before the sort.
                foreach (var item in samples)
                {
                    // create business object
                    var objBE = new DAL.BusinessEntities.SampleMill();

                    // Translate ServiceObj To Business Entity.
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);

                    _objBEs.Add(objBE);
                }

                // instantiates SampleMillDataController class and calling a method to insert List of new Sample Mills returns List of new Sample Mills.
                foreach (var objBE in new SampleMillDataController().InsertMany(_objBEs))
                {
                    var objSO = new SampleMillSO();
                    // Translate business entity to service object.
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    _objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            //return the numerically orderd results
            return _objSOs.OrderBy(item => item.SampleID).ToList();
        }

        /// <summary>
        /// Performs and UPSERT code style into the Database
        /// </summary>
        /// <param name="samples">Sample Mills</param>
        /// <returns>List of Inserted or saved Sample Mills</returns>
        public List<SampleMillSO> SaveSampleMills(List<SampleMillSO> samples)
        {
            var _objSOs = new List<SampleMillSO>();
            try
            {
                var _objInsertBEs = new List<DAL.BusinessEntities.SampleMill>();
                var _objUpdateBEs = new List<DAL.BusinessEntities.SampleMill>();
                foreach (var item in samples)
                {
                    // create business object
                    var objBE = new DAL.BusinessEntities.SampleMill();

                    // Translate ServiceObj To Business Entity.
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    // An ID of 1 or more is treated as an existing row; 0 or below means insert.
                    // SaveManySampleMillXML splits on the same boundary, so keep the two tests in
                    // step.
                    if (objBE.SampleMillID >= 1) // Update
                        _objUpdateBEs.Add(objBE);
                    else // new 
                        _objInsertBEs.Add(objBE);
                }

                // One controller serves both the insert and the update call.
                var sampleDataController = new SampleMillDataController();

                // calling a method to insert List of new Sample Mills returns List of new Sample Mills.
                var inserts = sampleDataController.InsertMany(_objInsertBEs);
                //Update List of Sample Mills
                sampleDataController.UpdateMany(_objUpdateBEs);

                foreach (var objBE in inserts)
                {
                    var objSO = new SampleMillSO();
                    // Translate business entity to service object.
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    _objSOs.Add(objSO);
                }
                // Updated rows are translated from the entities that were sent, not reread. Their
                // audit fields are whatever the caller supplied.
                foreach (var objBE in _objUpdateBEs)
                {
                    var objSO = new SampleMillSO();
                    // Translate business entity to service object.
                    TranslateBusinessEntityToServiceObject(objBE, ref objSO);
                    _objSOs.Add(objSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The combined list is sorted by SampleID, so it doesn't match input order. OrderBy is
            // stable, so rows with the same SampleID keep inserts ahead of updates.
            return _objSOs.OrderBy(item => item.SampleID).ToList();
        }

        /// <summary>
        /// Performs and Many UPSERT code style into the Database
        /// </summary>
        /// <param name="results">Sample Mills</param>
        /// <remarks>This method will not return new IDs. If you need to get the new IDs you need to get the list from the table</remarks>
        public void SaveManySampleMillXML(List<SampleMillSO> results)
        {
            try
            {
                var samplesInsert = new List<DAL.BusinessEntities.SampleMill>();
                var samplesUpdate = new List<DAL.BusinessEntities.SampleMill>();
                foreach (var item in results)
                {
                    // create business object
                    DAL.BusinessEntities.SampleMill objBE = new DAL.BusinessEntities.SampleMill();

                    // Translate ServiceObj To Business Entity.
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    //inserts
                    if (objBE.SampleMillID <= 0) // Insert
                        samplesInsert.Add(objBE);
                    else // updates
                        samplesUpdate.Add(objBE);

                }
                var sampleDataController = new SampleMillDataController();
                // Both XML calls run even when a list is empty. No IDs come back, so new rows must
                // be read from the table afterwards.
                sampleDataController.InsertManyXML(samplesInsert);
                // Runs only if InsertManyXML returned without throwing.
                sampleDataController.UpdateManyXML(samplesUpdate);
            }//try
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a single Sample Mill
        /// </summary>
        /// <param name="stdSO">The Sample Mill to update</param>
        /// <remarks>This method will not return new/updated object you need to get the list from the table</remarks>
        public void UpdateSampleMill(SampleMillSO stdSO)
        {
            try
            {
                // create business object
                DAL.BusinessEntities.SampleMill objBE = new DAL.BusinessEntities.SampleMill();

                // Translate ServiceObj To Business Entity.
                TranslateServiceObjectToBusinessEntity(stdSO, ref objBE);

                // instantiates SampleMillDataController class and calling a method to update Sample Mill.
                new SampleMillDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a List of Sample Mill
        /// </summary>
        /// <param name="samples">Sample Mill List to update</param>
        /// <remarks>This method will not return new/updated object you need to get the list from the table</remarks>
        public void UpdateManySampleMills(List<SampleMillSO> samples)
        {
            try
            {
                var _objBEs = new List<DAL.BusinessEntities.SampleMill>();
                foreach (var item in samples)
                {
                    // create business object
                    var objBE = new DAL.BusinessEntities.SampleMill();

                    // Translate ServiceObj To Business Entity.
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);

                    // Entities keep input order when passed to UpdateMany.
                    _objBEs.Add(objBE);
                }

                // instantiates SampleMillDataController class and calling a method to Update list of Sample Mills.
                new SampleMillDataController().UpdateMany(_objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated and passed to DeleteOne, not just its ID.
        /// </summary>
        public void DeleteSampleMill(SampleMillSO sample)
        {
            try
            {
                // create business object
                DAL.BusinessEntities.SampleMill _objBE = new DAL.BusinessEntities.SampleMill();

                // Translate ServiceObj To Business Entity.
                TranslateServiceObjectToBusinessEntity(sample, ref _objBE);

                // instantiates SampleMillDataController class and calling a method to Delete Sample Mill.
                new SampleMillDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Each item is translated in full and the list is passed to DeleteMany in one call.
        /// </summary>
        public void DeleteManySampleMills(List<SampleMillSO> samples)
        {
            try
            {
                var _objBEs = new List<DAL.BusinessEntities.SampleMill>();
                foreach (var item in samples)
                {
                    // create business object
                    var objBE = new DAL.BusinessEntities.SampleMill();

                    // Translate ServiceObj To Business Entity.
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);

                    _objBEs.Add(objBE);
                }

                // instantiates SampleMillDataController class and calling a method to Delete Sample Mills.
                new SampleMillDataController().DeleteMany(_objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches Sample Mill based on the 
        /// search parameters.
        /// </summary>
        /// <param name="parameter">WCF Search Parameter</param>
        /// <returns>List of Sample Mill</returns>
        public List<SampleMillSO> SampleMillSearch(WCFSearchParameter parameter)
        {
            // create objects
            List<SampleMillSO> _objSOs = new List<SampleMillSO>();
            try
            {

                List<DAL.BusinessEntities.SampleMill> _objBEs = new SampleMillDataController().Search(parameter);
                foreach (var v in _objBEs)
                {
                    // A fresh object per row, for the same reason as in GetSampleMillByJobID.
                    SampleMillSO _objSO = new SampleMillSO();
                    // Translate business entity to service objects.
                    TranslateBusinessEntityToServiceObject(v, ref _objSO);
                    _objSOs.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return List of Sample Mills
            return _objSOs;
        }

        /// <summary>
        /// Searches Sample using the Barcode as 
        /// search parameter.
        /// </summary>
        /// <param name="barcodeJobNamePairs">barcodes and job names</param>
        /// <returns>List of Sample with primary keys filled</returns>
        public List<SampleSO> GetManySampleIDFromBarcodeXML(List<KeyValuePair<string, string>> barcodeJobNamePairs)
        {
            // create objects
            List<SampleSO> matchedSamples = new List<SampleSO>();
            try
            {
                //create XML string
                StringBuilder sb = new StringBuilder(
                    "<JOB>");
                foreach (var barcode in barcodeJobNamePairs)
                {
                    sb.AppendLine(
                 "<SampleBarcode>");
                    sb.AppendLine(
                  "<Barcode>");
                    // Key is the barcode and Value the job name. A null key or value throws
                    // NullReferenceException on ToString, before any SQL is sent.
                    sb.AppendLine(
                 SecurityElement.Escape(barcode.Key.ToString()));
                    sb.AppendLine(
                  "</Barcode>");

                    sb.AppendLine(
                    "<Job>");
                    sb.AppendLine(
                   SecurityElement.Escape(barcode.Value.ToString()));
                    sb.AppendLine(
                    "</Job>");
                    sb.AppendLine(
                 "</SampleBarcode>");
                }
                sb.AppendLine(
                "</JOB>");
                // The whole XML payload is logged, so the log entry grows with the number of
                // pairs.
                BVLogger.LogInformation("", sb.ToString());
                // store procedure call
                string sqlCommand = @"exec dbo.GetManySampleIDFromBarcodeXML @XML = '" + sb.ToString().Replace("'", "''") + "'";
                // instantiates WCF search paramet
                WCFSearchParameter parameter = new WCFSearchParameter();
                string[] searchString = new string[] { "SampleID", "Barcode" };
                parameter.SearchStrings = searchString;
                // The command travels in the third slot and the first two are left null;
                // GenericSearchILSQL is given only this parameter object.
                parameter.SearchObjects = new object[] { null, null, sqlCommand };


                CommonService commonService = new CommonService();
                List<ILSQLSO> matches = commonService.GenericSearchILSQL(parameter);
                // A null or empty result gives an empty list, not null.
                if (matches != null)
                    if (matches.Count > 0)
                    {
                        foreach (var match in matches)
                        {
                            // -1 stays in place when the column comes back null, so callers see -1
                            // rather than a missing entry.
                            long sampleID = -1;
                            long barcodeID = -1;
                            // Columns are read by position in the order named in SearchStrings:
                            // index 0 is SampleID and index 1 is the barcode ID.
                            List<object> results = (List<object>)match.Results;
                            if (results[0] != null)
                                sampleID = (long)(results[0]);
                            if (results[1] != null)
                                barcodeID = (long)(results[1]);

                            // SampleBarcode receives the barcode ID from the query, not the
                            // barcode text that was sent.
                            matchedSamples.Add(new SampleSO() { SampleID = sampleID, SampleBarcode = barcodeID });
                        }
                    }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleMillService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // return List of matched Samples
            return matchedSamples;
        }

        /// <summary>
        /// Translates Business Entity to Service Object
        /// </summary>
        /// <param name="_objBE">Business Entity</param>
        /// <param name="_objSO">Service Object</param>
        public void TranslateBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.SampleMill _objBE, ref SampleMillSO _objSO)
        {
            // Public, unlike the reverse translator, and fills the target field by field. Every
            // field the entity carries must be listed here, or it silently keeps the target's
            // default.
            _objSO.SampleMillID = _objBE.SampleMillID;
            _objSO.SampleID = _objBE.SampleID;
            // MillID is nullable on the entity, so a row with no mill makes .Value throw
            // InvalidOperationException; every caller logs it and rethrows, so one such row fails
            // the whole list read.
            _objSO.MillID = _objBE.MillID.Value;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Translates Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">Service Object</param>
        /// <param name="_objBE">Business Entity</param>
        private void TranslateServiceObjectToBusinessEntity(SampleMillSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.SampleMill _objBE)
        {
            // MillID is never null in this direction because the service object's value is always
            // assigned.
            _objBE.SampleMillID = _objSO.SampleMillID;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.MillID = _objSO.MillID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
    }
}
