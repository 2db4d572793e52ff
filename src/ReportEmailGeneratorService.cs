/*
 * Moves ReportEmailGenerator records between the service layer and the data layer. Each public
 * method builds a new ReportEmailGeneratorDataController for its one call, so the class keeps no
 * state and needs no call order. Incoming service objects are copied field by field into new
 * business entities by a private translator and passed to the controller. Entities the controller
 * returns are copied back into new service objects by the reverse translator. Every public method
 * logs any exception through BVLogger and rethrows it. ReportSettingDataSO is a separate property
 * bag for report file and page settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL;
using LIMS_SO = BraveNor.LIMS.ServiceObjects;
using LIMS_BE = BraveNor.LIMS.DAL.BusinessEntities;
using LIMS_BL = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Holds report file naming, server path, orientation, page size and parameter settings as
	/// plain auto-properties with no logic; page width and height are kept as strings, not numbers.
	/// </summary>
	public class ReportSettingDataSO
	{
		public string ReportFileNameDisplay { get; set; }
		public string ReportFileName { get; set; }
		public string ServerPath { get; set; }
		public bool IsPortrait { get; set; }
		public string ReportFileType { get; set; }
		public string ReportFileNameFormat { get; set; }
		public string ReportParameters { get; set; }
		public string ReportPageWidth { get; set; }
		public string ReportPageHeight { get; set; }
		public bool SupportSamplePerPage { get; set; }
	}

	/// <summary>
	/// Stateless facade over ReportEmailGeneratorDataController; every method follows the same
	/// translate, call controller, translate back, log-and-rethrow pattern.
	/// </summary>
	public class ReportEmailGeneratorService
	{
		/// <summary>
		/// To get particular ReportEmailGenerator details which matches the id
		/// </summary>
		/// <param name="id">int</param>
		/// <returns>ReportEmailGeneratorSO</returns>
		public LIMS_SO.ReportEmailGeneratorSO GetReportEmailGeneratorByReportEmailGeneratorID(int id)
		{
			// Created before the lookup so there is always something to return: if GetOne yields
			// null, the translator copies nothing and the caller gets a default
			// ReportEmailGeneratorSO instead of null.
			LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
			try
			{
				LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BL.ReportEmailGeneratorDataController().GetOne(id);
				TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				// A bare throw keeps the original stack trace, so callers see the controller's
				// exception after it has been logged once here.
				throw;
			}
			return _objSO;
		}

		/// <summary>
		/// To get all the ReportEmailGenerator details which matches the id
		/// </summary>
		/// <param name="id">int</param>
		/// <returns>List<ReportEmailGeneratorSO></returns>
		public List<LIMS_SO.ReportEmailGeneratorSO> GetManyReportEmailGenerator(List<int> id)
		{
			List<LIMS_SO.ReportEmailGeneratorSO> _lstSO = new List<LIMS_SO.ReportEmailGeneratorSO>();
			try
			{
				// The output keeps the count and order of the controller's list, not of the
				// requested ids; a null list from the controller fails in the foreach and is
				// logged and rethrown like any other error.
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new LIMS_BL.ReportEmailGeneratorDataController().GetMany(id);
				foreach (LIMS_BE.ReportEmailGenerator _objBE in _lstBE)
				{
					LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
					TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}

		/// <summary>
		/// To get all the ReportEmailGenerator details
		/// </summary>
		/// <returns>List<ReportEmailGeneratorSO></returns>
		public List<LIMS_SO.ReportEmailGeneratorSO> GetAllReportEmailGenerator()
		{
			List<LIMS_SO.ReportEmailGeneratorSO> _lstSO = new List<LIMS_SO.ReportEmailGeneratorSO>();
			try
			{
				// Each entity gets its own new service object, so no two results share an
				// instance.
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new LIMS_BL.ReportEmailGeneratorDataController().GetAll();
				foreach (LIMS_BE.ReportEmailGenerator _objBE in _lstBE)
				{
					LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
					TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}

		/// <summary>
		/// To save a new ReportEmailGenerator
		/// </summary>
		/// <param name="ReportEmailGenerator">ReportEmailGeneratorSO</param>
		/// <returns>ReportEmailGeneratorSO</returns>
		public LIMS_SO.ReportEmailGeneratorSO InsertReportEmailGenerator(LIMS_SO.ReportEmailGeneratorSO ReportEmailGenerator)
		{
			try
			{
				LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
				// All fields are copied, including ReportEmailGeneratorID, CreatedBy and CreatedOn
				// as the caller set them; the values kept come from what InsertOne returns.
				TranslateReportEmailGeneratorServiceObjectToBusinessEntity(ReportEmailGenerator, ref _objBE);

				// The local is replaced by the controller's return value, and the three
				// assignments below read from that returned entity, not the one built above.
				_objBE = new LIMS_BL.ReportEmailGeneratorDataController().InsertOne(_objBE);

				// Only CreatedBy, CreatedOn and ReportEmailGeneratorID are written back, onto the
				// caller's own object, which is then returned; any other field the controller
				// changes is not reflected.
				ReportEmailGenerator.CreatedBy = _objBE.CreatedBy;
				ReportEmailGenerator.CreatedOn = _objBE.CreatedOn;
				ReportEmailGenerator.ReportEmailGeneratorID = _objBE.ReportEmailGeneratorID;
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return ReportEmailGenerator;
		}
		/// <summary>
		/// To save all the ReportEmailGenerator details
		/// </summary>
		/// <param name="ReportEmailGenerator">List<ReportEmailGeneratorSO></param>
		/// <returns>List<ReportEmailGeneratorSO></returns>
		public List<LIMS_SO.ReportEmailGeneratorSO> InsertManyReportEmailGenerator(List<LIMS_SO.ReportEmailGeneratorSO> ReportEmailGenerator)
		{
			// Unlike InsertReportEmailGenerator, the caller's objects are left untouched; the
			// result is a new list built from the entities InsertMany returns.
			List<LIMS_SO.ReportEmailGeneratorSO> _lstSO = new List<LIMS_SO.ReportEmailGeneratorSO>();
			try
			{
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new List<LIMS_BE.ReportEmailGenerator>();
				// A null element in the input list still produces an entity: the translator skips
				// copying, so a default entity is added to the batch.
				foreach (LIMS_SO.ReportEmailGeneratorSO _objSO in ReportEmailGenerator)
				{
					LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
					TranslateReportEmailGeneratorServiceObjectToBusinessEntity(_objSO, ref _objBE);
					_lstBE.Add(_objBE);
				}
				// All entities go to the controller in one call; the returned list replaces the
				// built one and drives the output.
				_lstBE = new LIMS_BL.ReportEmailGeneratorDataController().InsertMany(_lstBE);
				foreach (LIMS_BE.ReportEmailGenerator _objBE in _lstBE)
				{
					LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
					TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}

			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}

		/// <summary>
		/// To modify a given ReportEmailGenerator
		/// </summary>
		/// <param name="ReportEmailGenerator">ReportEmailGeneratorSO</param>
		public void UpdateReportEmailGenerator(LIMS_SO.ReportEmailGeneratorSO ReportEmailGenerator)
		{
			try
			{
				LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
				TranslateReportEmailGeneratorServiceObjectToBusinessEntity(ReportEmailGenerator, ref _objBE);

				// Nothing from the update flows back, so fields such as LastUpdatedOn on the
				// caller's object stay as the caller set them.
				new LIMS_BL.ReportEmailGeneratorDataController().UpdateOne(_objBE);
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// To modify all the ReportEmailGenerator details
		/// </summary>
		/// <param name="ReportEmailGenerator">List<ReportEmailGeneratorSO></param>
		public void UpdateManyReportEmailGenerator(List<LIMS_SO.ReportEmailGeneratorSO> ReportEmailGenerator)
		{
			try
			{
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new List<LIMS_BE.ReportEmailGenerator>();
				foreach (LIMS_SO.ReportEmailGeneratorSO _objSO in ReportEmailGenerator)
				{
					LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
					TranslateReportEmailGeneratorServiceObjectToBusinessEntity(_objSO, ref _objBE);
					_lstBE.Add(_objBE);
				}
				// The whole list is passed in one call rather than one update per item.
				new LIMS_BL.ReportEmailGeneratorDataController().UpdateMany(_lstBE);
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		/// <summary>
		/// To remove a given ReportEmailGenerator
		/// </summary>
		/// <param name="ReportEmailGenerator">ReportEmailGeneratorSO</param>
		public void DeleteReportEmailGenerator(LIMS_SO.ReportEmailGeneratorSO ReportEmailGenerator)
		{
			try
			{
				LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
				// The full record is translated, so the controller receives every field, not only
				// the ID.
				TranslateReportEmailGeneratorServiceObjectToBusinessEntity(ReportEmailGenerator, ref _objBE);

				new LIMS_BL.ReportEmailGeneratorDataController().DeleteOne(_objBE);
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}
		/// <summary>
		/// To delete all the ReportEmailGenerator details
		/// </summary>
		/// <param name="ReportEmailGenerator">List<ReportEmailGeneratorSO></param>
		public void DeleteManyReportEmailGenerator(List<LIMS_SO.ReportEmailGeneratorSO> ReportEmailGenerator)
		{
			try
			{
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new List<LIMS_BE.ReportEmailGenerator>();
				foreach (LIMS_SO.ReportEmailGeneratorSO _objSO in ReportEmailGenerator)
				{
					LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
					TranslateReportEmailGeneratorServiceObjectToBusinessEntity(_objSO, ref _objBE);
					_lstBE.Add(_objBE);
				}
				// A null input list throws in the foreach before the controller is reached, and is
				// logged and rethrown.
				new LIMS_BL.ReportEmailGeneratorDataController().DeleteMany(_lstBE);
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}


		/// <summary>
		/// To get a particular ReportEmailGenerator by passing different search parameters
		/// </summary>
		/// <param name="parameter">WCFSearchParameter</param>
		/// <returns>List<ReportEmailGeneratorSO></returns>
		public List<LIMS_SO.ReportEmailGeneratorSO> ReportEmailGeneratorSearch(LIMS_SO.WCFSearchParameter parameter)
		{
			try
			{
				// Unlike the other list methods, the list is declared and returned inside the try;
				// the result and error handling are the same.
				List<LIMS_SO.ReportEmailGeneratorSO> _lstSO = new List<LIMS_SO.ReportEmailGeneratorSO>();
				// The search parameter is handed to the data controller as is, with no translation
				// step.
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new LIMS_BL.ReportEmailGeneratorDataController().Search(parameter);
				foreach (LIMS_BE.ReportEmailGenerator _objBE in _lstBE)
				{
					LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
					TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
				return _lstSO;
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ReportEmailGeneratorService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		#region ReportEmailGenerator XML

		/// <summary>
		/// Same round trip as InsertManyReportEmailGenerator: inputs become entities, the
		/// controller processes them as one batch, and its returned list, not the input, sets the
		/// count and order of the result.
		/// </summary>
		public List<LIMS_SO.ReportEmailGeneratorSO> ProcessManyReportEmailGeneratorXML(List<LIMS_SO.ReportEmailGeneratorSO> items)
		{
			List<LIMS_SO.ReportEmailGeneratorSO> _lstSO = new List<LIMS_SO.ReportEmailGeneratorSO>();
			try
			{
				List<LIMS_BE.ReportEmailGenerator> _lstBE = new List<LIMS_BE.ReportEmailGenerator>();
				foreach (LIMS_SO.ReportEmailGeneratorSO _objSO in items)
				{
					LIMS_BE.ReportEmailGenerator _objBE = new LIMS_BE.ReportEmailGenerator();
					TranslateReportEmailGeneratorServiceObjectToBusinessEntity(_objSO, ref _objBE);
					_lstBE.Add(_objBE);
				}
				_lstBE = new LIMS_BL.ReportEmailGeneratorDataController().ProcessManyReportEmailGeneratorXML(_lstBE);
				foreach (LIMS_BE.ReportEmailGenerator _objBE in _lstBE)
				{
					LIMS_SO.ReportEmailGeneratorSO _objSO = new LIMS_SO.ReportEmailGeneratorSO();
					TranslateReportEmailGeneratorBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}
		#endregion

		/// <summary>
		/// To translate data from the business entity to service object
		/// </summary>
		/// <param name="_objBE">ReportEmailGenerator</param>
		/// <param name="_objSO">ReportEmailGeneratorSO</param>
		private void TranslateReportEmailGeneratorBusinessEntityToServiceObject(LIMS_BE.ReportEmailGenerator _objBE, ref LIMS_SO.ReportEmailGeneratorSO _objSO)
		{
			// If either argument is null nothing is copied and no error is raised, leaving the
			// target at its defaults; this is how a null entity from GetOne turns into an empty
			// service object.
			if (_objBE != null && _objSO != null)
			{
				// This field list has to match the reverse translator below; a property missing
				// from either list is silently dropped on that leg of the round trip.
				_objSO.RCount = _objBE.RCount;
				_objSO.ReportEmailGeneratorID = _objBE.ReportEmailGeneratorID;
				_objSO.OblavanSchedulerID = _objBE.OblavanSchedulerID;
				_objSO.Active = _objBE.Active;
				_objSO.Emails = _objBE.Emails;
				_objSO.ReportSetting = _objBE.ReportSetting;
				_objSO.FrequencySetting = _objBE.FrequencySetting;
				_objSO.ExecutedBy = _objBE.ExecutedBy;
				_objSO.ExecutedOn = _objBE.ExecutedOn;
				_objSO.StartDateTime = _objBE.StartDateTime;
				_objSO.EndDateTime = _objBE.EndDateTime;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.ActionRequired = _objBE.ActionRequired;
			}
		}

		/// <summary>
		/// To translate data from the service object to business entity
		/// </summary>
		/// <param name="_objSO">ReportEmailGeneratorSO</param>
		/// <param name="_objBE">ReportEmailGenerator</param>
		private void TranslateReportEmailGeneratorServiceObjectToBusinessEntity(LIMS_SO.ReportEmailGeneratorSO _objSO, ref LIMS_BE.ReportEmailGenerator _objBE)
		{
			// The same null rule applies here: a null service object leaves the new entity at its
			// defaults, and the callers still send it to the controller.
			if (_objBE != null && _objSO != null)
			{
				// The same fields as in the forward translator, in the same order, so a record
				// read, edited and saved keeps every listed field, audit fields included.
				_objBE.RCount = _objSO.RCount;
				_objBE.ReportEmailGeneratorID = _objSO.ReportEmailGeneratorID;
				_objBE.OblavanSchedulerID = _objSO.OblavanSchedulerID;
				_objBE.Active = _objSO.Active;
				_objBE.Emails = _objSO.Emails;
				_objBE.ReportSetting = _objSO.ReportSetting;
				_objBE.FrequencySetting = _objSO.FrequencySetting;
				_objBE.ExecutedBy = _objSO.ExecutedBy;
				_objBE.ExecutedOn = _objSO.ExecutedOn;
				_objBE.StartDateTime = _objSO.StartDateTime;
				_objBE.EndDateTime = _objSO.EndDateTime;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.ActionRequired = _objSO.ActionRequired;
			}
		}

	}
}
