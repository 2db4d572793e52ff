/*
 * Moves DryCalSampleResult records between callers and a data controller, turning each incoming
 * service object into a business entity and each entity the controller returns into a fresh
 * service object. Every public method builds its own DryCalSampleResultDataController, so calls
 * share no state and need no particular order. All conversion goes through the two private
 * translators, which copy the same set of properties one by one. Any exception from conversion or
 * data access is logged with a fixed message and rethrown unchanged.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls, and each call depends only
	/// on its arguments and the data controller.
	/// </summary>
	public class DryCalSampleResultService
	{
		/// <summary>
		/// Looks up one entity by its key and copies it into a service object that exists before
		/// the lookup. Because the translator copies nothing from a null entity, a null from GetOne
		/// would reach the caller as a default-constructed service object, not null.
		/// </summary>
		public DryCalSampleResultSO GetDryCalSampleResultByDryCalSampleResultID(Int64 id)
		{
			DryCalSampleResultSO objResult = new DryCalSampleResultSO();
			try
			{
				DryCalSampleResult objDryCalSampleResult = new DryCalSampleResultDataController().GetOne(id);
				TranslateDryCalSampleResultBusinessEntityToServiceObject(objDryCalSampleResult, ref objResult);
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				// A bare throw rethrows the same exception with its original stack trace after
				// logging, so callers see the data layer's failure rather than a wrapped one.
				throw;
			}
			return objResult;
		}

		/// <summary>
		/// Passes the whole key list to the controller in one call and converts the results in the
		/// order returned. The number of results depends on what the controller finds, not on how
		/// many keys were given.
		/// </summary>
		public List<DryCalSampleResultSO> GetManyDryCalSampleResult(List<Int64> id)
		{
			List<DryCalSampleResultSO> objResultList = new List<DryCalSampleResultSO>();
			try
			{
				List<DryCalSampleResult> lstBEResults = new DryCalSampleResultDataController().GetMany(id);
				foreach (DryCalSampleResult objBE in lstBEResults)
				{
					DryCalSampleResultSO objSO = new DryCalSampleResultSO();
					TranslateDryCalSampleResultBusinessEntityToServiceObject(objBE, ref objSO);
					objResultList.Add(objSO);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
			return objResultList;
		}

		/// <summary>
		/// Uses the same conversion loop as the keyed lookup but over every record the controller
		/// returns; with no records the caller gets an empty list, never null.
		/// </summary>
		public List<DryCalSampleResultSO> GetAllDryCalSampleResult()
		{
			List<DryCalSampleResultSO> objResultList = new List<DryCalSampleResultSO>();
			try
			{
				List<DryCalSampleResult> lstBEResults = new DryCalSampleResultDataController().GetAll();
				foreach (DryCalSampleResult objBE in lstBEResults)
				{
					DryCalSampleResultSO objSO = new DryCalSampleResultSO();
					TranslateDryCalSampleResultBusinessEntityToServiceObject(objBE, ref objSO);
					objResultList.Add(objSO);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
			return objResultList;
		}

		/// <summary>
		/// Translates the caller's object, inserts it and returns that same instance rather than a
		/// new one, so the caller's object is changed in place.
		/// </summary>
		public DryCalSampleResultSO InsertDryCalSampleResult(DryCalSampleResultSO DryCalSampleResult)
		{
			try
			{
				DryCalSampleResult objDryCalSampleResult = new DryCalSampleResult();
				TranslateDryCalSampleResultServiceObjectToBusinessEntity(DryCalSampleResult, ref objDryCalSampleResult);
				DryCalSampleResult objNewDryCalSampleResult = new DryCalSampleResultDataController().InsertOne(objDryCalSampleResult);
				// Only the creator, creation time and generated ID are copied back from the
				// inserted entity; any other value the insert may set stays as the caller sent it.
				DryCalSampleResult.CreatedBy = objNewDryCalSampleResult.CreatedBy;
				DryCalSampleResult.CreatedOn = objNewDryCalSampleResult.CreatedOn;
				DryCalSampleResult.DryCalSampleResultID = objNewDryCalSampleResult.DryCalSampleResultID;
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
			return DryCalSampleResult;
		}

		/// <summary>
		/// Converts all inputs first and inserts them in one controller call. A null input list
		/// throws at the foreach before the controller is reached. Unlike the single insert, the
		/// input objects are left untouched and the result is a new list built from the entities
		/// the controller returns.
		/// </summary>
		public List<DryCalSampleResultSO> InsertManyDryCalSampleResult(List<DryCalSampleResultSO> DryCalSampleResult)
		{
			List<DryCalSampleResultSO> objResultList = new List<DryCalSampleResultSO>();
			try
			{
				List<DryCalSampleResult> objBEList = new List<DryCalSampleResult>();
				// A null element is not skipped: the translator copies nothing, so an entity with
				// default values is still added and sent to the controller.
				foreach (DryCalSampleResultSO objSO in DryCalSampleResult)
				{
					DryCalSampleResult objBE = new DryCalSampleResult();
					TranslateDryCalSampleResultServiceObjectToBusinessEntity(objSO, ref objBE);
					objBEList.Add(objBE);

				}
				List<DryCalSampleResult> lstBEResults = new DryCalSampleResultDataController().InsertMany(objBEList);
				foreach (DryCalSampleResult returnedObjBE in lstBEResults)
				{
					DryCalSampleResultSO objSO = new DryCalSampleResultSO();
					TranslateDryCalSampleResultBusinessEntityToServiceObject( returnedObjBE, ref objSO);
					objResultList.Add(objSO);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
			return objResultList;
		}

		/// <summary>
		/// Sends an entity built from every translated property, so any property the caller left at
		/// its default is passed on as that default. Nothing is returned, and the caller's object
		/// is not refreshed with values the update may change.
		/// </summary>
		public void UpdateDryCalSampleResult(DryCalSampleResultSO DryCalSampleResult)
		{
			try
			{
				DryCalSampleResult objDryCalSampleResult = new DryCalSampleResult();
				TranslateDryCalSampleResultServiceObjectToBusinessEntity(DryCalSampleResult, ref objDryCalSampleResult);
				new DryCalSampleResultDataController().UpdateOne(objDryCalSampleResult);
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Builds the whole entity list before a single UpdateMany call; an empty input list still
		/// reaches the controller as an empty list.
		/// </summary>
		public void UpdateManyDryCalSampleResult(List<DryCalSampleResultSO> DryCalSampleResult)
		{
			try
			{
				List<DryCalSampleResult> objBEList = new List<DryCalSampleResult>();
				foreach (DryCalSampleResultSO objSO in DryCalSampleResult)
				{
					DryCalSampleResult objBE = new DryCalSampleResult();
					TranslateDryCalSampleResultServiceObjectToBusinessEntity(objSO, ref objBE);
					objBEList.Add(objBE);

				}
				new DryCalSampleResultDataController().UpdateMany(objBEList);
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Passes the controller a full entity rather than just the key, so every translated
		/// property, DryCalSampleResultID included, comes from the caller's object.
		/// </summary>
		public void DeleteDryCalSampleResult(DryCalSampleResultSO DryCalSampleResult)
		{
			try
			{
				DryCalSampleResult objDryCalSampleResult = new DryCalSampleResult();
				TranslateDryCalSampleResultServiceObjectToBusinessEntity(DryCalSampleResult, ref objDryCalSampleResult);
				new DryCalSampleResultDataController().DeleteOne(objDryCalSampleResult);
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Converts every input before the single DeleteMany call, with the same null-element
		/// behaviour as the batch insert.
		/// </summary>
		public void DeleteManyDryCalSampleResult(List<DryCalSampleResultSO> DryCalSampleResult)
		{
			try
			{
				List<DryCalSampleResult> objBEList = new List<DryCalSampleResult>();
				foreach (DryCalSampleResultSO objSO in DryCalSampleResult)
				{
					DryCalSampleResult objBE = new DryCalSampleResult();
					TranslateDryCalSampleResultServiceObjectToBusinessEntity(objSO, ref objBE);
					objBEList.Add(objBE);

				}
				new DryCalSampleResultDataController().DeleteMany(objBEList);
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}

		/// <summary>
		/// Hands the search parameter to the controller untouched. The list is returned from inside
		/// the try, so the only other way out of the method is the rethrow.
		/// </summary>
		public List<DryCalSampleResultSO> DryCalSampleResultSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<DryCalSampleResultSO> lstReturnResults = new List<DryCalSampleResultSO>();
				List<DryCalSampleResult> lstResults = new DryCalSampleResultDataController().Search(parameter);
				foreach (DryCalSampleResult objBE in lstResults)
				{
					DryCalSampleResultSO objSO = new DryCalSampleResultSO();
					TranslateDryCalSampleResultBusinessEntityToServiceObject(objBE, ref objSO);
					lstReturnResults.Add(objSO);
				}
				return lstReturnResults;
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
		}
		/// <summary>
		/// Follows the batch-insert path: translate every input, make one controller call, then
		/// translate the results back. Nothing here ties the returned list to the inputs by count
		/// or order.
		/// </summary>
		public List<DryCalSampleResultSO> ProcessManyDryCalSampleResultsXML(List<DryCalSampleResultSO> dryCalSampleResults)


		{
			List<DryCalSampleResultSO> objResultList = new List<DryCalSampleResultSO>();
			try
			{
				List<DryCalSampleResult> objBEList = new List<DryCalSampleResult>();
				foreach (DryCalSampleResultSO objSO in dryCalSampleResults)
				{
					DryCalSampleResult objBE = new DryCalSampleResult();
					TranslateDryCalSampleResultServiceObjectToBusinessEntity(objSO, ref objBE);
					objBEList.Add(objBE);

				}

				List<DryCalSampleResult> lstBEResults = new DryCalSampleResultDataController().ProcessManyDryCalSampleResultsXML(objBEList);


				foreach (DryCalSampleResult returnedObjBE in lstBEResults)
				{
					DryCalSampleResultSO objSO = new DryCalSampleResultSO();
					TranslateDryCalSampleResultBusinessEntityToServiceObject(returnedObjBE, ref objSO);
					objResultList.Add(objSO);
				}
			}
			catch (Exception e)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
				throw;
			}
			return objResultList;
		}

        /// <summary>
        /// Skips input translation entirely: the raw string goes straight to the controller, and
        /// only the entities it returns are converted.
        /// </summary>
        public List<DryCalSampleResultSO> ProcessManyDryCalSampleResultsXMLString(string strXML)
        {

            List<DryCalSampleResultSO> objResultList = new List<DryCalSampleResultSO>();
            try
            {
                List<DryCalSampleResult> lstBEResults = new DryCalSampleResultDataController().ProcessManyDryCalSampleResultsXMLString(strXML);
                foreach (DryCalSampleResult returnedObjBE in lstBEResults)
                {
                    DryCalSampleResultSO objSO = new DryCalSampleResultSO();
                    TranslateDryCalSampleResultBusinessEntityToServiceObject(returnedObjBE, ref objSO);
                    objResultList.Add(objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DryCalSampleResultService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objResultList;
        }
        /// <summary>
        /// Copies every property one to one onto an existing target and does nothing if either side
        /// is null. Its property list matches the reverse translator, so a property added to the
        /// entity must be added in both places or it is lost in one direction.
        /// </summary>
        private void TranslateDryCalSampleResultBusinessEntityToServiceObject(DryCalSampleResult _objBE, ref DryCalSampleResultSO _objSO)
		{
			// The parameter is never reassigned, so ref changes nothing here: the caller's own
			// object receives the values, and a null target stays null.
			if (_objBE != null && _objSO != null)
			{
                _objSO.RCount = _objBE.RCount;
                _objSO.DryCalSampleResultID = _objBE.DryCalSampleResultID;
				_objSO.ExternalSystemID = _objBE.ExternalSystemID;
				_objSO.samID = _objBE.samID;
				_objSO.SamSample = _objBE.SamSample;
				_objSO.samDate = _objBE.samDate;
				_objSO.samTIME = _objBE.samTIME;
				_objSO.samWEIGHT = _objBE.samWEIGHT;
				_objSO.samSPIKE = _objBE.samSPIKE;
				_objSO.samCV = _objBE.samCV;
				_objSO.samSPIKECV = _objBE.samSPIKECV;
				_objSO.samStatus = _objBE.samStatus;
				_objSO.samType = _objBE.samType;
				_objSO.samCAL = _objBE.samCAL;
				_objSO.samBOMB = _objBE.samBOMB;
				_objSO.samFactor = _objBE.samFactor;
				_objSO.IGN = _objBE.IGN;
				_objSO.UsedCal = _objBE.UsedCal;
				_objSO.ServerName = _objBE.ServerName;
				_objSO.InstrumentID = _objBE.InstrumentID;
				_objSO.Status = _objBE.Status;
				_objSO.ErrorMessage = _objBE.ErrorMessage;
                _objSO.ResultID = _objBE.ResultID;
                _objSO.Flags = _objBE.Flags;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.InstrumentName= _objBE.InstrumentName;
				_objSO.ElementSymbol= _objBE.ElementSymbol;
			}
		}

		/// <summary>
		/// Mirrors the entity-to-service copy, including CreatedBy, CreatedOn, LastUpdatedBy and
		/// LastUpdatedOn, so whatever the caller puts in those audit fields is passed to the
		/// controller on insert, update and delete.
		/// </summary>
		private void TranslateDryCalSampleResultServiceObjectToBusinessEntity(DryCalSampleResultSO _objSO, ref DryCalSampleResult _objBE)
		{
			// When the source is null the target keeps the defaults from its constructor; the
			// batch methods rely on this to send blank entities for null elements instead of
			// throwing.
			if (_objBE != null && _objSO != null)
			{
               _objBE.RCount = _objSO.RCount;
                _objBE.DryCalSampleResultID = _objSO.DryCalSampleResultID;
				_objBE.ExternalSystemID = _objSO.ExternalSystemID;
				_objBE.samID = _objSO.samID;
				_objBE.SamSample = _objSO.SamSample;
				_objBE.samDate = _objSO.samDate;
				_objBE.samTIME = _objSO.samTIME;
				_objBE.samWEIGHT = _objSO.samWEIGHT;
				_objBE.samSPIKE = _objSO.samSPIKE;
				_objBE.samCV = _objSO.samCV;
				_objBE.samSPIKECV = _objSO.samSPIKECV;
				_objBE.samStatus = _objSO.samStatus;
				_objBE.samType = _objSO.samType;
				_objBE.samCAL = _objSO.samCAL;
				_objBE.samBOMB = _objSO.samBOMB;
				_objBE.samFactor = _objSO.samFactor;
				_objBE.IGN = _objSO.IGN;
				_objBE.UsedCal = _objSO.UsedCal;
				_objBE.ServerName = _objSO.ServerName;
				_objBE.InstrumentID = _objSO.InstrumentID;
				_objBE.Status = _objSO.Status;
				_objBE.ErrorMessage = _objSO.ErrorMessage;
                _objBE.ResultID = _objSO.ResultID;
                _objBE.Flags = _objSO.Flags;
				_objBE.LocationID = _objSO.LocationID;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.InstrumentName = _objSO.InstrumentName;
				_objBE.ElementSymbol = _objSO.ElementSymbol;
			}
		}
	}
}
