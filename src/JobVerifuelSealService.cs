/*
 * Maps seal records for a job between service objects and data-layer entities, and passes each
 * read, write, search and batch call on to a new JobVerifuelSealDataController. Reads fetch
 * entities and copy them field by field into new service objects. Writes first copy service
 * objects into new entities and hand those to the controller. Each data operation logs any
 * exception through BVLogger and then rethrows it, so callers still see the original failure. No
 * state is kept between calls, because every method creates its own controller.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
	#region

	using System;
	using System.Collections.Generic;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.BusinessLogic;
	using BraveNor.LIMS.ServiceObjects;

	using Utilities;

	#endregion

	public class JobVerifuelSealService
	{
		#region Public Methods

		/// <summary>
		/// Fetches one entity by id through GetOne and copies it into a service object created
		/// before the lookup. If GetOne returns null, the translator copies nothing, so the caller
		/// gets a JobVerifuelSealSO with default values rather than null.
		/// </summary>
		public JobVerifuelSealSO GetJobVerifuelSealByJobVerifuelSealID(long id)
		{
			var jobVerifuelSealSo = new JobVerifuelSealSO();

			try
			{
				var jobVerifuelSealDc = new JobVerifuelSealDataController();
				JobVerifuelSeal jobVerifuelSeal = jobVerifuelSealDc.GetOne(id);

				this.TranslateJobVerifuelSealBusinessEntityToServiceObject(jobVerifuelSeal, ref jobVerifuelSealSo);
			}
			catch (Exception e)
			{
				BVLogger.LogException(
					"Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary",
					e);
				// A bare throw rethrows the same exception with its stack trace after logging;
				// throw e would reset the trace to this method.
				throw;
			}

			return jobVerifuelSealSo;
		}

		/// <summary>
		/// Builds one service object per entity the controller returns, in the controller's order.
		/// A null entity in that list still adds an empty service object, because the translator
		/// skips copying when its source is null.
		/// </summary>
		public List<JobVerifuelSealSO> GetManyJobVerifuelSeal(List<long> id)
		{
			var jobVerifuelSealsSo = new List<JobVerifuelSealSO>();

			try
			{
				var jobVerifuelSealDc = new JobVerifuelSealDataController();
				List<JobVerifuelSeal> jobVerifuelSeals = jobVerifuelSealDc.GetMany(id);

				foreach (JobVerifuelSeal jobVerifuelSeal in jobVerifuelSeals)
				{
					var jobVerifuelSealSo = new JobVerifuelSealSO();
					this.TranslateJobVerifuelSealBusinessEntityToServiceObject(jobVerifuelSeal, ref jobVerifuelSealSo);
					jobVerifuelSealsSo.Add(jobVerifuelSealSo);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException(
					"Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary",
					e);
				throw;
			}

			return jobVerifuelSealsSo;
		}

		/// <summary>
		/// Gets all the JobVerifuelSeal records
		/// </summary>
		public List<JobVerifuelSealSO> GetAllJobVerifuelSeal()
		{
			// Works like GetManyJobVerifuelSeal without a filter. If GetAll returns null, the
			// foreach raises a NullReferenceException, which is logged and rethrown.
			var jobVerifuelSealsSo = new List<JobVerifuelSealSO>();

			try
			{
				var jobVerifuelSealDc = new JobVerifuelSealDataController();
				List<JobVerifuelSeal> jobVerifuelSeals = jobVerifuelSealDc.GetAll();

				foreach (JobVerifuelSeal jobVerifuelSeal in jobVerifuelSeals)
				{
					var jobVerifuelSealSo = new JobVerifuelSealSO();
					this.TranslateJobVerifuelSealBusinessEntityToServiceObject(jobVerifuelSeal, ref jobVerifuelSealSo);
					jobVerifuelSealsSo.Add(jobVerifuelSealSo);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException(
					"Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary",
					e);
				throw;
			}

			return jobVerifuelSealsSo;
		}
        /// <summary>
        /// Changes and returns the caller's own object rather than a copy. After the insert, only
        /// CreatedBy, CreatedOn and JobVerifuelSealID are copied back from the entity InsertOne
        /// returns. Its other fields are not copied.
        /// </summary>
        public JobVerifuelSealSO InsertJobVerifuelSeal(JobVerifuelSealSO JobVerifuelSeal)
        {
            try
            {
                JobVerifuelSeal JobVerifuelSealDBObject = new JobVerifuelSeal();
                TranslateJobVerifuelSealServiceObjectToBusinessEntity(JobVerifuelSeal, ref JobVerifuelSealDBObject);
                JobVerifuelSeal result = new JobVerifuelSealDataController().InsertOne(JobVerifuelSealDBObject);
                // These assignments run only after InsertOne returns, so if the insert throws, the
                // caller's object keeps its original values.
                JobVerifuelSeal.CreatedBy = result.CreatedBy;
                JobVerifuelSeal.CreatedOn = result.CreatedOn;
				JobVerifuelSeal.JobVerifuelSealID = result.JobVerifuelSealID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobVerifuelSeal;
        }



        /// <summary>
        /// Unlike the single insert, this leaves the input objects unchanged and returns new
        /// service objects built from the list InsertMany returns. The result's count and order
        /// therefore follow the controller, not the input. A null item in the input becomes a
        /// default entity, because the translator copies nothing into it.
        /// </summary>
        public List<JobVerifuelSealSO> InsertManyJobVerifuelSeal(List<JobVerifuelSealSO> JobVerifuelSeal)
        {
            List<JobVerifuelSealSO> JobVerifuelSealSO = new List<JobVerifuelSealSO>();
            try
            {
                List<JobVerifuelSeal> JobVerifuelSealBE = new List<JobVerifuelSeal>();
                foreach (JobVerifuelSealSO item in JobVerifuelSeal)
                {
                    JobVerifuelSeal obj = new JobVerifuelSeal();
                    TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref obj);
                    JobVerifuelSealBE.Add(obj);
                }
                List<JobVerifuelSeal> RetJobVerifuelSeal = new JobVerifuelSealDataController().InsertMany(JobVerifuelSealBE);
                foreach (JobVerifuelSeal item in RetJobVerifuelSeal)
                {
                    JobVerifuelSealSO JobVerifuelSeal_SO = new JobVerifuelSealSO();
                    TranslateJobVerifuelSealBusinessEntityToServiceObject(item, ref JobVerifuelSeal_SO);
                    JobVerifuelSealSO.Add(JobVerifuelSeal_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobVerifuelSealSO;
        }

        /// <summary>
        /// Copies every field, including the creation fields, into a new entity and passes it to
        /// UpdateOne. Nothing is returned, so the caller's object does not reflect any values the
        /// data layer sets.
        /// </summary>
        public void UpdateJobVerifuelSeal(JobVerifuelSealSO JobVerifuelSeal)
        {
            try
            {
                JobVerifuelSeal JobVerifuelSealDBObject = new JobVerifuelSeal();
                TranslateJobVerifuelSealServiceObjectToBusinessEntity(JobVerifuelSeal, ref JobVerifuelSealDBObject);
                new JobVerifuelSealDataController().UpdateOne(JobVerifuelSealDBObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translates the whole list before the single UpdateMany call. An exception raised while
        /// building the list therefore stops the method before anything reaches the controller.
        /// </summary>
        public void UpdateManyJobVerifuelSeal(List<JobVerifuelSealSO> JobVerifuelSeal)
        {
            try
            {
                List<JobVerifuelSeal> JobVerifuelSealBE = new List<JobVerifuelSeal>();
                foreach (JobVerifuelSealSO item in JobVerifuelSeal)
                {
                    JobVerifuelSeal obj = new JobVerifuelSeal();
                    TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref obj);
                    JobVerifuelSealBE.Add(obj);
                }
                new JobVerifuelSealDataController().UpdateMany(JobVerifuelSealBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Sends the whole translated entity to DeleteOne, not only its JobVerifuelSealID.
        /// </summary>
        public void DeleteJobVerifuelSeal(JobVerifuelSealSO JobVerifuelSeal)
        {
            try
            {
                JobVerifuelSeal JobVerifuelSealDBObject = new JobVerifuelSeal();
                TranslateJobVerifuelSealServiceObjectToBusinessEntity(JobVerifuelSeal, ref JobVerifuelSealDBObject);
                new JobVerifuelSealDataController().DeleteOne(JobVerifuelSealDBObject);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translates the whole list first, then makes one DeleteMany call with all the entities.
        /// </summary>
        public void DeleteManyJobVerifuelSeal(List<JobVerifuelSealSO> JobVerifuelSeal)
        {
            try
            {
                List<JobVerifuelSeal> JobVerifuelSealBE = new List<JobVerifuelSeal>();
                foreach (JobVerifuelSealSO item in JobVerifuelSeal)
                {
                    JobVerifuelSeal obj = new JobVerifuelSeal();
                    TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref obj);
                    JobVerifuelSealBE.Add(obj);
                }
                new JobVerifuelSealDataController().DeleteMany(JobVerifuelSealBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
		/// <summary>
		/// The parameter goes to the controller's Search unchanged. The result list is built and
		/// returned inside the try block, so a failure during translation is also logged and
		/// rethrown.
		/// </summary>
		public List<JobVerifuelSealSO> JobVerifuelSealSearch(WCFSearchParameter parameter)
		{
			try
			{
                List<JobVerifuelSealSO> jobVerifuelSealsSO = new List<JobVerifuelSealSO>();
				List<JobVerifuelSeal> jobVerifuelSeals = new JobVerifuelSealDataController().Search(parameter);
				foreach (JobVerifuelSeal jobVerifuelSeal in jobVerifuelSeals)
				{
                    JobVerifuelSealSO jobVerifuelSealSO = new JobVerifuelSealSO();
                    
					TranslateJobVerifuelSealBusinessEntityToServiceObject(jobVerifuelSeal, ref jobVerifuelSealSO);
					jobVerifuelSealsSO.Add(jobVerifuelSealSO);
				}
				return jobVerifuelSealsSO;
			}
			catch (Exception e)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelSealService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}


        /// <summary>
        /// Has the same shape as InsertManyJobVerifuelSeal but calls the controller's
        /// ProcessManyJobVerifuelSealXML. The returned list is rebuilt from the entities the
        /// controller gives back, not from the input items.
        /// </summary>
        public List<JobVerifuelSealSO> ProcessManyJobVerifuelSealXML(List<JobVerifuelSealSO> items)
        {
            List<JobVerifuelSealSO> JobVerifuelSealSO = new List<JobVerifuelSealSO>();
            try
            {
                List<JobVerifuelSeal> JobVerifuelSealBE = new List<JobVerifuelSeal>();
                foreach (JobVerifuelSealSO item in items)
                {
                    JobVerifuelSeal obj = new JobVerifuelSeal();
                    TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref obj);
                    JobVerifuelSealBE.Add(obj);
                }
                List<JobVerifuelSeal> RetJobVerifuelSeal = new JobVerifuelSealDataController().ProcessManyJobVerifuelSealXML(JobVerifuelSealBE);
                foreach (JobVerifuelSeal item in RetJobVerifuelSeal)
                {
                    JobVerifuelSealSO JobVerifuelSeal_SO = new JobVerifuelSealSO();
                    TranslateJobVerifuelSealBusinessEntityToServiceObject(item, ref JobVerifuelSeal_SO);
                    JobVerifuelSealSO.Add(JobVerifuelSeal_SO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobVerifuelSealSO;
        }

        /// <summary>
        /// Copies fifteen properties one to one from entity to service object. It does nothing if
        /// either argument is null, and the target keeps its prior values. Every read method
        /// depends on this, so a property added to the entity reaches callers only once a line is
        /// added here.
        /// </summary>
        public void TranslateJobVerifuelSealBusinessEntityToServiceObject(JobVerifuelSeal _objBE, ref JobVerifuelSealSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
				// RCount is copied like any data field, so the service object carries whatever row
				// count the data layer put on the entity.
				_objSO.RCount = _objBE.RCount;
                _objSO.JobVerifuelSealID = _objBE.JobVerifuelSealID;
                _objSO.JobID = _objBE.JobID;
                _objSO.SealNumber = _objBE.SealNumber;
                _objSO.CounterSealNumber = _objBE.CounterSealNumber;
                _objSO.SampleDescription = _objBE.SampleDescription;
                _objSO.WitnessedBy = _objBE.WitnessedBy;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.SealInfo = _objBE.SealInfo;
                _objSO.CounterSealInfo = _objBE.CounterSealInfo;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }

        /// <summary>
        /// Mirrors the entity-to-service translator in the other direction, with the same fifteen
        /// properties and the same silent skip when either argument is null. Every write,
        /// search-free batch and delete method depends on it, so the two translators must be
        /// changed together to keep fields round-tripping.
        /// </summary>
        public void TranslateJobVerifuelSealServiceObjectToBusinessEntity(JobVerifuelSealSO _objSO, ref JobVerifuelSeal _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
				_objBE.RCount = _objSO.RCount;
                _objBE.JobVerifuelSealID = _objSO.JobVerifuelSealID;
                _objBE.JobID = _objSO.JobID;
                _objBE.SealNumber = _objSO.SealNumber;
                _objBE.CounterSealNumber = _objSO.CounterSealNumber;
                _objBE.SampleDescription = _objSO.SampleDescription;
                _objBE.WitnessedBy = _objSO.WitnessedBy;
                _objBE.Flags = _objSO.Flags;
                // Creation fields are copied from the caller's object, so updates and deletes pass
                // on whatever creation values the caller holds.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.SealInfo = _objSO.SealInfo;
                _objBE.CounterSealInfo = _objSO.CounterSealInfo;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

		#endregion
	}
}
