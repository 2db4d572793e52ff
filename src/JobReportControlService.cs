using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service facade over JobReportControlDataController: every public method builds a new
    /// controller, maps between JobReportControlSO and the data-layer entity, and on any exception
    /// logs through BVLogger.LogException and rethrows with "throw;" so callers still see the
    /// original exception and stack trace.
    /// </summary>
    public class JobReportControlService
    {
        /// <summary>
        /// To get a single JobReportControl details by input JobReportControlID.
        /// </summary>
        /// <param name="id">Input parameter is type of integer</param>
        /// <returns>Returns a single JobReportControlServiceObject</returns>
        public JobReportControlSO GetJobReportControlByJobReportControlID(int id)
        {
            // The SO is created before the fetch so that, if GetOne returns null, the caller gets
            // an empty SO with default values instead of null.
            JobReportControlSO _objSO = new JobReportControlSO();
            try
            {
                DAL.BusinessEntities.JobReportControl _objBE =new DAL.BusinessLogic.JobReportControlDataController().GetOne(id);  /* Fetch single JobReportControl BE object using input parameter */

                // Passing _objSO by ref does not replace it here; the method only sets fields on
                // the existing instance.
                TranslateJobReportControlBusinessEntityToServiceObject(_objBE, ref _objSO);    /* Translate JobReportControl BE to SO object */

            }
            catch (Exception ex)
            {
                // Rethrowing with "throw;" keeps the original stack trace; the log call runs first
                // so the failure is recorded even if the caller swallows it.
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSO;    /* Finally return SO */


        }

        /// <summary>
        /// To get multiple JobReportControl details by its JobID.
        /// </summary>
        /// <param name="iJobID">Input parameter is type of long</param>
        /// <param name="dbTransaction">Optional database transaction</param>
        /// <returns>Returns a List of JobReportControlServiceObject</returns>
        public List<JobReportControlSO> GetJobReportControlByJobID(long iJobID, System.Data.Common.DbTransaction dbTransaction = null)
        {
            // Returned as-is when the job has no report controls, so callers receive an empty
            // list, never null, unless an exception is thrown.
            List<JobReportControlSO> _listJobReportControlSO = new List<JobReportControlSO>();
            try
            {
                // The optional dbTransaction is passed straight through, letting this read take
                // part in a caller's open transaction; when it is null the controller decides how
                // to run the query.
                List<DAL.BusinessEntities.JobReportControl> _listJobReportControlBE = new DAL.BusinessLogic.JobReportControlDataController().GetJobReportControlJobID(iJobID, dbTransaction);  /* Fetch JobReportControl BE List object using input parameters */

                foreach (var _itemJobReportControl in _listJobReportControlBE)
                {
                    JobReportControlSO _objSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControl, ref _objSO);    /* Translate JobReportControl BE to SO object */

                    _listJobReportControlSO.Add(_objSO);        /* Add JobReportControl SO to JobReportControl SO list */
                }



            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobReportControlSO;      /* Finally return SO list */

        }

        /// <summary>
        /// To get multiple JobReportControl details using list JobReportControlID.
        /// </summary>
        /// <param name="id">Input parameter is type of List</param>
        /// <returns>Returns a List of JobReportControlServiceObject</returns>
        public List<JobReportControlSO> GetManyJobReportControl(List<int> id)
        {
            // An empty id list or no matches both yield an empty result list.
            List<JobReportControlSO> _listJobReportControlSO = new List<JobReportControlSO>();
            try
            {
                List<DAL.BusinessEntities.JobReportControl> _listJobReportControlBE = new DAL.BusinessLogic.JobReportControlDataController().GetMany(id);  /* Fetch multiple JobReportControl BE List object using list JobReportControlIDs */

                foreach (var _itemJobReportControl in _listJobReportControlBE)
                {
                    JobReportControlSO _objSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControl, ref _objSO);    /* Translate JobReportControl BE to SO object */

                    _listJobReportControlSO.Add(_objSO);        /* Add JobReportControl SO to JobReportControl SO list */
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobReportControlSO;      /* Finally return SO list */
        }

        /// <summary>
        /// To get multiple JobReportControl details.
        /// </summary>
        /// <returns>Returns a List of JobReportControlServiceObject</returns>
        public List<JobReportControlSO> GetAllJobReportControl()
        {
            // Loads every JobReportControl row and maps each one, so the cost grows with the whole
            // table.
            List<JobReportControlSO> _listJobReportControlSO = new List<JobReportControlSO>();
            try
            {
                List<DAL.BusinessEntities.JobReportControl> _listJobReportControlBE = new DAL.BusinessLogic.JobReportControlDataController().GetAll();  /* Fetch all JobReportControl BE list collection */

                foreach (var _itemJobReportControl in _listJobReportControlBE)
                {
                    JobReportControlSO _objSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControl, ref _objSO); /* Translate JobReportControl BE to SO object */

                    _listJobReportControlSO.Add(_objSO);    /* Add JobReportControl SO to JobReportControl SO list */
                }



            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobReportControlSO;       /* Finally return a SO list */


        }

        /// <summary>
        /// To insert a single JobReportControl detail.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is single JobReportControlServiceObject </param>
        /// <returns>Returns JobReportControlServiceObject</returns>
        public JobReportControlSO InsertJobReportControl(JobReportControlSO JobReportControl)
        {
            try
            {
                // A fresh entity is filled from the SO; any field the SO leaves unset goes to the
                // data layer with its default value.
                DAL.BusinessEntities.JobReportControl _objBE = new DAL.BusinessEntities.JobReportControl(); /* Create JobReportControl BE object */

                TranslateJobReportControlServiceObjectToBusinessEntity(JobReportControl, ref _objBE);       /* Translate JobReportControl SO to BE object */

                _objBE = new DAL.BusinessLogic.JobReportControlDataController().InsertOne(_objBE);        /* Insert a single JobReportControl BE object using JobReportControl data controller */

                // Only the generated JobReportControlID is copied back onto the caller's SO; any
                // other values the insert may set on the entity are not reflected in the returned
                // object.
                JobReportControl.JobReportControlID = _objBE.JobReportControlID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The same SO instance the caller passed in is returned, now carrying the new ID.
            return JobReportControl;    /* Finaly return a SO */
        }

        /// <summary>
        /// To insert multiple JobReportControl details.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is list of JobReportControlServiceObject </param>
        /// <returns>Returns list of JobReportControlServiceObject</returns>
        public List<JobReportControlSO> InsertManyJobReportControl(List<JobReportControlSO> JobReportControl)
        {
            // Unlike the single insert, this method returns new SO instances built from the
            // entities InsertMany returns; the caller's input objects are not updated with new
            // IDs.
            List<JobReportControlSO> _listJobReportControlSO = new List<JobReportControlSO>();

            try
            {
                List<DAL.BusinessEntities.JobReportControl> _objBE = new List<DAL.BusinessEntities.JobReportControl>(); /* Create list JobReportControl BE object */

                // A null input list throws here, and the exception is logged and rethrown like any
                // data-layer failure.
                foreach (var _itemJobReportControl in JobReportControl)
                {
                    DAL.BusinessEntities.JobReportControl _objBEJobReportControl = new DAL.BusinessEntities.JobReportControl();

                    TranslateJobReportControlServiceObjectToBusinessEntity(_itemJobReportControl, ref _objBEJobReportControl); /* Translate JobReportControl SO to BE object */
                    _objBE.Add(_objBEJobReportControl);  /* Add JobReportControl BE to JobReportControl BE list */
                }

                // The result list replaces the input list, so the returned SOs reflect whatever
                // the controller returns.
                _objBE = new DAL.BusinessLogic.JobReportControlDataController().InsertMany(_objBE);        /* Insert a list JobReportControl BE object using JobReportControl data controller */


                foreach (var _itemJobReportControlBE in _objBE)
                {
                    JobReportControlSO _objJobReportControlSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControlBE, ref _objJobReportControlSO);  /* Translate JobReportControl BE to SO object */
                    _listJobReportControlSO.Add(_objJobReportControlSO);    /* Add JobReportControl SO to JobReportControl SO list */

                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _listJobReportControlSO;       /* Finaly return a SO list */
        }

        /// <summary>
        /// To update a single JobReportControl detail.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is single JobReportControlServiceObject. </param>
        public void UpdateJobReportControl(JobReportControlSO JobReportControl)
        {
            try
            {
                DAL.BusinessEntities.JobReportControl _objBE = new DAL.BusinessEntities.JobReportControl(); /* Create JobReportControl BE object */

                TranslateJobReportControlServiceObjectToBusinessEntity(JobReportControl, ref _objBE); /* Translate JobReportControl SO to BE object */

                // The whole entity is built from the SO, so every mapped field, not just the
                // changed ones, is sent to UpdateOne.
                new DAL.BusinessLogic.JobReportControlDataController().UpdateOne(_objBE); /* Update a single JobReportControl BE object using JobReportControl data controller */

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To update multiple JobReportControl details.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is list of JobReportControlServiceObject. </param>
        public void UpdateManyJobReportControl(List<JobReportControlSO> JobReportControl)
        {
            try
            {
                // All items are translated before any update is sent; a failure during translation
                // means UpdateMany is never called.
                List<DAL.BusinessEntities.JobReportControl> _objBE = new List<DAL.BusinessEntities.JobReportControl>(); /* Create list JobReportControl BE object */

                foreach (var _itemJobReportControl in JobReportControl)
                {
                    DAL.BusinessEntities.JobReportControl _objBEJobReportControl = new DAL.BusinessEntities.JobReportControl();

                    TranslateJobReportControlServiceObjectToBusinessEntity(_itemJobReportControl, ref _objBEJobReportControl);   /* Translate JobReportControl SO to BE object */
                    _objBE.Add(_objBEJobReportControl); /* Add JobReportControl BE to JobReportControl BE list */
                }

                new DAL.BusinessLogic.JobReportControlDataController().UpdateMany(_objBE);  /* Update a list JobReportControl BE object using JobReportControl data controller */

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To delete a single JobReportControl detail.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is single JobReportControlServiceObject</param>
        public void DeleteJobReportControl(JobReportControlSO JobReportControl)
        {
            try
            {
                DAL.BusinessEntities.JobReportControl _objBE = new DAL.BusinessEntities.JobReportControl(); /* Create JobReportControl BE object */

                // The delete receives a full entity mapped from the SO; which fields the
                // controller uses to find the row is decided there.
                TranslateJobReportControlServiceObjectToBusinessEntity(JobReportControl, ref _objBE); /* Translate JobReportControl SO to BE object */

                new DAL.BusinessLogic.JobReportControlDataController().DeleteOne(_objBE); /* Delete a single JobReportControl BE object using JobReportControl data controller */

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// To delete multiple JobReportControl details.
        /// </summary>
        /// <param name="JobReportControl">Input parameter is list of JobReportControlServiceObject</param>
        /// <param name="dbTransaction">Optional database transaction</param>
        public void DeleteManyJobReportControl(List<JobReportControlSO> JobReportControl, System.Data.Common.DbTransaction dbTransaction = null)
        {
            try
            {
                List<DAL.BusinessEntities.JobReportControl> _objBE = new List<DAL.BusinessEntities.JobReportControl>(); /* Create list JobReportControl BE object */

                foreach (var _itemJobReportControl in JobReportControl)
                {
                    DAL.BusinessEntities.JobReportControl _objBEJobReportControl = new DAL.BusinessEntities.JobReportControl();

                    TranslateJobReportControlServiceObjectToBusinessEntity(_itemJobReportControl, ref _objBEJobReportControl);   /* Translate JobReportControl SO to BE object */
                    _objBE.Add(_objBEJobReportControl); /* Add JobReportControl BE to JobReportControl BE list */
                }

                // Takes the optional transaction so a batch delete can be committed or rolled back
                // together with the caller's other work.
                new DAL.BusinessLogic.JobReportControlDataController().DeleteMany(_objBE, dbTransaction);  /* Delete a list JobReportControl BE object using JobReportControl data controller */

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To search multiple JobReportControl details by its columns.
        /// </summary>
        /// <param name="parameter">Input parameter is type of WCFSearchParameter</param>
        /// <returns>Returns a List of JobReportControlServiceObject</returns>
        public List<JobReportControlSO> JobReportControlSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try block, so a failure while mapping
                // is logged in the same way as a failure in Search.
                List<JobReportControlSO> _returnList= new List<JobReportControlSO>();
                // The WCFSearchParameter is passed to the controller as-is; the column filtering
                // it describes is applied in the data layer.
                List<DAL.BusinessEntities.JobReportControl> _listJobReportControlBE = new DAL.BusinessLogic.JobReportControlDataController().Search(parameter);

                foreach (var _itemJobReportControl in _listJobReportControlBE)
                {
                    JobReportControlSO _objSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControl, ref _objSO); 

                    _returnList.Add(_objSO); 
                }
                return _returnList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobReportControlService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To process multiple JobReportControl XML details.
        /// </summary>
        /// <param name="items">Input parameter is take as SO list.</param>
        /// <returns>To return SO list.</returns>
        public List<JobReportControlSO> ProcessManyJobReportControlXML(List<JobReportControlSO> items)
        {
            List<JobReportControlSO> _listJobReportControlSO = new List<JobReportControlSO>();
            try
            {
                // Items go to the controller as a single batch, and the returned list of entities
                // drives the result rather than the input list.
                List<DAL.BusinessEntities.JobReportControl> _objBE = new List<DAL.BusinessEntities.JobReportControl>();

                foreach (var _itemJobReportControl in items)
                {
                    DAL.BusinessEntities.JobReportControl _objBEJobReportControl = new DAL.BusinessEntities.JobReportControl();

                    TranslateJobReportControlServiceObjectToBusinessEntity(_itemJobReportControl, ref _objBEJobReportControl);
                    _objBE.Add(_objBEJobReportControl);
                }

                // The controller's returned list replaces _objBE, so the output may differ from
                // the input in count or content.
                _objBE = new DAL.BusinessLogic.JobReportControlDataController().ProcessManyJobReportControlXML(_objBE);
                /* Process a list JobReportControl BE object using JobReportControl data controller */


                foreach (var _itemJobReportControlBE in _objBE)
                {
                    JobReportControlSO _objJobReportControlSO = new JobReportControlSO();

                    TranslateJobReportControlBusinessEntityToServiceObject(_itemJobReportControlBE, ref _objJobReportControlSO);  
                    _listJobReportControlSO.Add(_objJobReportControlSO);

                }

            }
            catch (Exception ex)
            {
                // The log message in this method names AssetClientContactToReportService, so log
                // entries from it carry that class name.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // An empty input list yields whatever the controller returns for an empty batch,
            // mapped to SOs.
            return _listJobReportControlSO;
        }

        /// <summary>
        /// This function to translate JobReportControl BE entity into JobReportControl SO object
        /// </summary>
        /// <param name="_objBE">Input parameter is JobReportControl BE object</param>
       /// <param name="_objSO">Ou parameter is JobReportControl SO object</param>
        private void TranslateJobReportControlBusinessEntityToServiceObject(DAL.BusinessEntities.JobReportControl _objBE, ref JobReportControlSO _objSO)
        {
            // Both objects must be non-null or nothing is copied; a null entity from the data
            // layer leaves the SO as it was created, with default field values, rather than
            // raising an error.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied both ways along with the other fields, so any value it carries
                // survives a round trip between the SO and the entity.
                _objSO.RCount = _objBE.RCount;
                _objSO.JobReportControlID = _objBE.JobReportControlID;
                _objSO.JobID = _objBE.JobID;
                _objSO.ClientContactID = _objBE.ClientContactID;
                _objSO.Flags = _objBE.Flags;

                // The client and contact fields and ActionRequired are copied in the same way as
                // the core keys, so a caller sending an SO back for update or delete passes them
                // to the data layer too.
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ClientContactName = _objBE.ClientContactName;
                _objSO.ClientContactPhone = _objBE.ClientContactPhone;
                _objSO.ClientContactEmail = _objBE.ClientContactEmail;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }

        /// <summary>
        /// This function to translate JobReportControl SO into JobReportControl BE object
        /// </summary>
        /// <param name="_objSO">Input parameter is JobReportControl SO object</param>
        /// <param name="_objBE">Ou parameter is JobReportControl BE object</param>
        public void TranslateJobReportControlServiceObjectToBusinessEntity(JobReportControlSO _objSO, ref DAL.BusinessEntities.JobReportControl _objBE)
        {
            // Same guard as the reverse mapping: a null SO leaves the entity at its defaults, so a
            // null item in an input list still produces an entity with default values that is
            // passed on to the data controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobReportControlID = _objSO.JobReportControlID;
                _objBE.JobID = _objSO.JobID;
                _objBE.ClientContactID = _objSO.ClientContactID;
                _objBE.Flags = _objSO.Flags;

                _objBE.ClientID = _objSO.ClientID;
                _objBE.ClientContactName = _objSO.ClientContactName;
                _objBE.ClientContactPhone = _objSO.ClientContactPhone;
                _objBE.ClientContactEmail = _objSO.ClientContactEmail;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
