/*
 * Gives callers create, read, update, delete and search calls over five kinds of report-related
 * records, and it also generates report files, stamps them and stores them as job report rows.
 * Each record call copies a service object into a data-layer entity field by field (or the
 * reverse) and hands it to a data controller created just for that call. On any exception it logs
 * the error and rethrows it unchanged. Job report inserts also write detail rows and a document
 * row for the report bytes, linked through a BelongsTo string of the form JobReports.{id}. The
 * generation methods run the reporting library, optionally add a QR image, a digital signature and
 * a stored tracking answer, then insert one job report per resolved client and queue integration
 * rows for each stored document.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
	#region ClientReportDefinitionService Class

	/// <summary>
	/// This partial class has methods that fetch and return data in Service Object
	/// </summary>
	public partial class ReportService  
	{

		/// <summary>
		/// Document type written on the Document row that holds a job report's file in
		/// InsertJobReports, InsertManyJobReports and DoInsertJobReportsWithDocument. The optional
		/// extra documents in DoInsertJobReportsWithDocument do not use it; they keep whatever type
		/// their own translation gives them.
		/// </summary>
		private const int ReportTypeDocumentTypeID = 5;//COA



		/// <summary>
		/// This method returns single ClientReportDefinitionSO object depending on ID.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO GetClientReportDefinitionByID(int id)
		{
			// The empty service object is created before the try block so that the translation can
			// fill it in place. If GetOne yields null, the translation dereferences it and throws
			// NullReferenceException, which the catch block logs and rethrows.
			BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO objSO = new BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO();
			try
			{
				// Each call constructs its own data controller, so no controller instance or
				// connection state is carried between calls of this class.
				BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().GetOne(id);

				// Overwrites every mapped property of the new object with the entity's values,
				// including RCount and the audit fields, so nothing from the default constructor
				// survives for mapped fields.
				TranslateClientReportDefinitionBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception exception)
			{
				// The message names the region rather than the method, so every failure in this
				// region logs the same text and only the exception itself tells which call failed.
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				// A bare throw rethrows the original exception with its stack trace intact, so
				// callers see the data-layer failure, not a new exception from this layer.
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns many ClientReportDefinitionSO objects depending on list of IDs.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> GetManyClientReportDefinition(List<int> id)
		{
			// The list starts empty, so when GetMany returns no entities the caller receives an
			// empty list rather than null.
			List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO>();
			try
			{
				// Output has one service object per entity GetMany returns, in the same order; IDs
				// that match no row simply contribute nothing here, and duplicates are handled
				// however GetMany handles them.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().GetMany(id);
				foreach (var objBE in objBEs)
				{
					// A fresh service object per entity is required because the translator writes
					// into the object it is given; reusing one instance would make every list
					// entry the same reference holding the last row.
					BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO();
					TranslateClientReportDefinitionBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns all ClientReportDefinitionSO objects in table.
		/// </summary>
		public List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> GetAllClientReportDefinition()
		{
			// Declared outside the try block because it is returned after it, and stays empty when
			// the table has no rows.
			List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO>();
			try
			{
				// GetAll is called with no filter or paging, so the whole result set is translated
				// and returned in memory.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().GetAll();
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO();
					TranslateClientReportDefinitionBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method insert one ClientReportDefinition into database.
		/// </summary>
		/// <param name="ClientReportDefinition">ClientReportDefinition to be inserted in database</param>
		/// <returns>created ClientReportDefinition</returns>
		public BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO InsertClientReportDefinition(BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO clientReportDefinition)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
				// The caller's service object is translated into a new entity; the caller's object
				// itself is later updated and returned, so the return value is the same reference
				// that was passed in.
				TranslateClientReportDefinitionServiceObjectToBusinessEntity(clientReportDefinition, ref objBE);
				// The entity returned by InsertOne is the source of the values the database
				// assigned, so it is read rather than the objBE that was sent.
				BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition insertOne = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().InsertOne(objBE);
				// update the newly created fields
				clientReportDefinition.CreatedBy = insertOne.CreatedBy;
				// Only CreatedBy, CreatedOn and the new ID are copied back; any other values on
				// insertOne do not reach the caller's object.
				clientReportDefinition.CreatedOn = insertOne.CreatedOn;
				//return newly created ID
				clientReportDefinition.ClientReportDefinitionID = insertOne.ClientReportDefinitionID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return clientReportDefinition;
		}
		/// <summary>
		/// This method insert many ClientReportDefinitions into database.
		/// </summary>
		/// <param name="ClientReportDefinitions">all ClientReportDefinitions to be inserted in database</param>
		/// <returns>created ClientReportDefinitions</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> InsertManyClientReportDefinition(List <BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> clientReportDefinition)
		{
			// Unlike the single insert, this method returns brand-new service objects built from
			// the data layer's results, not the objects the caller passed in, so caller-side
			// references keep their old IDs.
			List <BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> clientReportDefinitions = new List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition>();
				foreach (var objectSO in clientReportDefinition)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
					TranslateClientReportDefinitionServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// All entities go to the data layer in one InsertMany call; an empty input list
				// still makes that call with an empty list.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> insertMany = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().InsertMany(objBEs);
				foreach (var insert in insertMany)
				{
					BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO newClientReportDefinition = new BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO();
					// Translating the returned entities gives the caller every field as the data
					// layer reports it, including generated IDs and audit values.
					TranslateClientReportDefinitionBusinessEntityToServiceObject(insert, ref newClientReportDefinition);
					clientReportDefinitions.Add(newClientReportDefinition);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return clientReportDefinitions;
		}
		/// <summary>
		/// This method updates ClientReportDefinition in database.
		/// </summary>
		/// <param name="ClientReportDefinition">ClientReportDefinition to be updated</param>
		public void UpdateClientReportDefinition(BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO clientReportDefinition)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
				TranslateClientReportDefinitionServiceObjectToBusinessEntity(clientReportDefinition, ref objBE);
				// Every mapped field is sent as given, including CreatedBy and CreatedOn, so
				// callers must pass a fully populated object; nothing is reloaded from the
				// database first.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().UpdateOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method updates many ClientReportDefinitions in database.
		/// </summary>
		/// <param name="ClientReportDefinitions">all ClientReportDefinitions to be updated</param>
		public void UpdateManyClientReportDefinition(List <BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> clientReportDefinition)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition>();
				foreach (var objectSO in clientReportDefinition)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
					TranslateClientReportDefinitionServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// All translated entities are handed over in one UpdateMany call after the loop,
				// so a translation error stops the method before any update is sent.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().UpdateMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes ClientReportDefinition into database.
		/// </summary>
		/// <param name="ClientReportDefinition">ClientReportDefinition to be deleted</param>
		public void DeleteClientReportDefinition(BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO clientReportDefinition)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
				TranslateClientReportDefinitionServiceObjectToBusinessEntity(clientReportDefinition, ref objBE);
				// The whole entity is passed to DeleteOne even though only its identity may matter
				// there; callers can pass an object that was read earlier without changing it.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().DeleteOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes many ClientReportDefinitions into database.
		/// </summary>
		/// <param name="ClientReportDefinitions">all ClientReportDefinitions to be deleted</param>
		public void DeleteManyClientReportDefinition(List <BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> clientReportDefinition)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition>();
				foreach (var objectSO in clientReportDefinition)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition();
					TranslateClientReportDefinitionServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// As with the batch update, every object is translated first and the delete is
				// issued once, so an exception during translation means nothing is deleted.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().DeleteMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method search ClientReportDefinitions into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> ClientReportDefinitionSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
		{
			try
			{
				List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO>();
				// The search parameter is passed through untouched; its SearchStrings and
				// SearchObjects are interpreted entirely by the data controller.
				var objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientReportDefinitionDataController().Search(parameter);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO();
					TranslateClientReportDefinitionBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
				// Returning inside the try block means the list is only handed back when every row
				// translated; any failure goes through the catch path instead.
				return objSO;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientReportDefinitionService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}


		// Private methods which translate business entities to service objects and vice versa

		/// <summary>
		/// This method tranlates a BusinessEntity to ServiceObject. It contains custom code as well.
		/// </summary>
		/// <param name="_objBE">ClientReportDefinition that be translated</param>
		/// <param name="_objSO">ClientReportDefinitionSO that be translated</param>
		private void TranslateClientReportDefinitionBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition _objBE, ref BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO _objSO)
		{
			// Translation is a straight property copy with no checks, so a null entity throws
			// here; adding a column means adding a line both here and in the reverse translator.
			_objSO.RCount = _objBE.RCount;
			_objSO.Active = _objBE.Active;
			_objSO.ClientID = _objBE.ClientID;
			_objSO.ClientReportDefinitionID = _objBE.ClientReportDefinitionID;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.E_CopyReportBlanks = _objBE.E_CopyReportBlanks;
			_objSO.E_CopyReportChecks = _objBE.E_CopyReportChecks;
			_objSO.E_CopyReportRepeats = _objBE.E_CopyReportRepeats;
			_objSO.E_CopyReportSampe = _objBE.E_CopyReportSampe;
			_objSO.E_CopyReportStdrCRM = _objBE.E_CopyReportStdrCRM;
			_objSO.Flags = _objBE.Flags;
			_objSO.H_CopyReportBlanks = _objBE.H_CopyReportBlanks;
			_objSO.H_CopyReportChecks = _objBE.H_CopyReportChecks;
			_objSO.H_CopyReportRepeats = _objBE.H_CopyReportRepeats;
			_objSO.H_CopyReportSampe = _objBE.H_CopyReportSampe;
			_objSO.H_CopyReportStdrCRM = _objBE.H_CopyReportStdrCRM;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.ReportType = _objBE.ReportType;
		}
		/// <summary>
		/// This method tranlates a ServiceObject to BusinessEntity. It contains custom code as well.
		/// </summary>
		/// <param name="_objSO">ClientReportDefinitionSO that be translated</param>
		/// <param name="_objBE">ClientReportDefinition that be translated</param>
		private void TranslateClientReportDefinitionServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ClientReportDefinitionSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ClientReportDefinition _objBE)
		{
			// Mirror of the entity-to-service translation; both translators only set properties on
			// the object they receive and never reassign the ref parameter.
			_objBE.RCount = _objSO.RCount;
			_objBE.Active = _objSO.Active;
			_objBE.ClientID = _objSO.ClientID;
			_objBE.ClientReportDefinitionID = _objSO.ClientReportDefinitionID;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.E_CopyReportBlanks = _objSO.E_CopyReportBlanks;
			_objBE.E_CopyReportChecks = _objSO.E_CopyReportChecks;
			_objBE.E_CopyReportRepeats = _objSO.E_CopyReportRepeats;
			_objBE.E_CopyReportSampe = _objSO.E_CopyReportSampe;
			_objBE.E_CopyReportStdrCRM = _objSO.E_CopyReportStdrCRM;
			_objBE.Flags = _objSO.Flags;
			_objBE.H_CopyReportBlanks = _objSO.H_CopyReportBlanks;
			_objBE.H_CopyReportChecks = _objSO.H_CopyReportChecks;
			_objBE.H_CopyReportRepeats = _objSO.H_CopyReportRepeats;
			_objBE.H_CopyReportSampe = _objSO.H_CopyReportSampe;
			_objBE.H_CopyReportStdrCRM = _objSO.H_CopyReportStdrCRM;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.ReportType = _objSO.ReportType;
		}
	}
	#endregion

	#region ClientExportFormatService Class

	/// <summary>
	/// This partial class has methods that fetch and return data in Service Object
	/// </summary>
	public partial class ReportService  
	{
		/// <summary>
		/// This method returns single ClientExportFormatSO object depending on ID.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public BraveNor.LIMS.ServiceObjects.ClientExportFormatSO GetClientExportFormatByID(int id)
		{
			// Same pattern as the report definition lookup: the empty object is filled in place,
			// and a null entity from GetOne makes the translation throw and the catch block log
			// and rethrow.
			BraveNor.LIMS.ServiceObjects.ClientExportFormatSO objSO = new BraveNor.LIMS.ServiceObjects.ClientExportFormatSO();
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().GetOne(id);

				TranslateClientExportFormatBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns many ClientExportFormatSO objects depending on list of IDs.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> GetManyClientExportFormat(List<int> id)
		{
			List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO>();
			try
			{
				// One service object per returned entity, in the data controller's order; an empty
				// result gives an empty list.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().GetMany(id);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientExportFormatSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientExportFormatSO();
					TranslateClientExportFormatBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns all ClientExportFormatSO objects in table.
		/// </summary>
		public List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> GetAllClientExportFormat()
		{
			List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO>();
			try
			{
				// Loads every export format without filtering; callers needing a subset use
				// GetManyClientExportFormat or ClientExportFormatSearch.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().GetAll();
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientExportFormatSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientExportFormatSO();
					TranslateClientExportFormatBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method insert one ClientExportFormat into database.
		/// </summary>
		/// <param name="ClientExportFormat">ClientExportFormat to be inserted in database</param>
		/// <returns>created ClientExportFormat</returns>
		public BraveNor.LIMS.ServiceObjects.ClientExportFormatSO InsertClientExportFormat(BraveNor.LIMS.ServiceObjects.ClientExportFormatSO ClientExportFormat)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
				TranslateClientExportFormatServiceObjectToBusinessEntity(ClientExportFormat, ref objBE);
				// The caller's object receives only CreatedBy, CreatedOn and the new
				// ClientExportFormatID from this returned entity before it is returned.
				BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat insertOne = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().InsertOne(objBE);
				// update the newly created fields
				ClientExportFormat.CreatedBy = insertOne.CreatedBy;
				ClientExportFormat.CreatedOn = insertOne.CreatedOn;
				//return newly created ID
				ClientExportFormat.ClientExportFormatID = insertOne.ClientExportFormatID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return ClientExportFormat;
		}
		/// <summary>
		/// This method insert many ClientExportFormats into database.
		/// </summary>
		/// <param name="ClientExportFormats">all ClientExportFormats to be inserted in database</param>
		/// <returns>created ClientExportFormats</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> InsertManyClientExportFormat(List <BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> ClientExportFormat)
		{
			List <BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> ClientExportFormats = new List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat>();
				foreach (var objectSO in ClientExportFormat)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
					TranslateClientExportFormatServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// Results are rebuilt as new service objects from what InsertMany returns, so the
				// returned list can differ from the input objects in generated fields.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> insertMany = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().InsertMany(objBEs);
				foreach (var insert in insertMany)
				{
					BraveNor.LIMS.ServiceObjects.ClientExportFormatSO newClientExportFormat = new BraveNor.LIMS.ServiceObjects.ClientExportFormatSO();
					TranslateClientExportFormatBusinessEntityToServiceObject(insert, ref newClientExportFormat);
					ClientExportFormats.Add(newClientExportFormat);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return ClientExportFormats;
		}
		/// <summary>
		/// This method updates ClientExportFormat in database.
		/// </summary>
		/// <param name="ClientExportFormat">ClientExportFormat to be updated</param>
		public void UpdateClientExportFormat(BraveNor.LIMS.ServiceObjects.ClientExportFormatSO ClientExportFormat)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
				TranslateClientExportFormatServiceObjectToBusinessEntity(ClientExportFormat, ref objBE);
				// The full translated entity, including audit fields as the caller set them, is
				// passed to UpdateOne.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().UpdateOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method updates many ClientExportFormats in database.
		/// </summary>
		/// <param name="ClientExportFormats">all ClientExportFormats to be updated</param>
		public void UpdateManyClientExportFormat(List <BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> ClientExportFormat)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat>();
				foreach (var objectSO in ClientExportFormat)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
					TranslateClientExportFormatServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// Single batched UpdateMany call after translating every input object.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().UpdateMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes ClientExportFormat into database.
		/// </summary>
		/// <param name="ClientExportFormat">ClientExportFormat to be deleted</param>
		public void DeleteClientExportFormat(BraveNor.LIMS.ServiceObjects.ClientExportFormatSO ClientExportFormat)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
				TranslateClientExportFormatServiceObjectToBusinessEntity(ClientExportFormat, ref objBE);
				// DeleteOne receives the complete translated entity built from the caller's
				// object.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().DeleteOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes many ClientExportFormats into database.
		/// </summary>
		/// <param name="ClientExportFormats">all ClientExportFormats to be deleted</param>
		public void DeleteManyClientExportFormat(List <BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> ClientExportFormat)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat>();
				foreach (var objectSO in ClientExportFormat)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat();
					TranslateClientExportFormatServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().DeleteMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method search ClientExportFormats into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> ClientExportFormatSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
		{
			try
			{
				List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientExportFormatSO>();
				// Search criteria are passed straight through to the data controller without
				// inspection.
				var objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientExportFormatDataController().Search(parameter);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientExportFormatSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientExportFormatSO();
					TranslateClientExportFormatBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
				return objSO;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientExportFormatService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}


		// Private methods which translate business entities to service objects and vice versa

		/// <summary>
		/// This method tranlates a BusinessEntity to ServiceObject. It contains custom code as well.
		/// </summary>
		/// <param name="_objBE">ClientExportFormat that be translated</param>
		/// <param name="_objSO">ClientExportFormatSO that be translated</param>
		private void TranslateClientExportFormatBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat _objBE, ref BraveNor.LIMS.ServiceObjects.ClientExportFormatSO _objSO)
		{
			// Plain property copy including OutputPath, TemplatePath and TemplateName, with no
			// null check on either object.
			_objSO.RCount = _objBE.RCount;
			_objSO.Active = _objBE.Active;
			_objSO.ClientExportFormatID = _objBE.ClientExportFormatID;
			_objSO.ClientID = _objBE.ClientID;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.Description = _objBE.Description;
			_objSO.ExportFileType = _objBE.ExportFileType;
			_objSO.Flags = _objBE.Flags;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.OutputPath = _objBE.OutputPath;
			_objSO.TemplatePath = _objBE.TemplatePath;
			_objSO.TemplateName = _objBE.TemplateName;
			_objSO.TransmissionTypeFlag = _objBE.TransmissionTypeFlag;
		}
		/// <summary>
		/// This method tranlates a ServiceObject to BusinessEntity. It contains custom code as well.
		/// </summary>
		/// <param name="_objSO">ClientExportFormatSO that be translated</param>
		/// <param name="_objBE">ClientExportFormat that be translated</param>
		private void TranslateClientExportFormatServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ClientExportFormatSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ClientExportFormat _objBE)
		{
			// Reverse copy used by insert, update and delete in this region; a field missing here
			// would be sent to the data layer with its default value.
			_objBE.RCount = _objSO.RCount;
			_objBE.Active = _objSO.Active;
			_objBE.ClientExportFormatID = _objSO.ClientExportFormatID;
			_objBE.ClientID = _objSO.ClientID;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.Description = _objSO.Description;
			_objBE.ExportFileType = _objSO.ExportFileType;
			_objBE.Flags = _objSO.Flags;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.OutputPath = _objSO.OutputPath;
			_objBE.TemplatePath = _objSO.TemplatePath;
			_objBE.TemplateName = _objSO.TemplateName;
			_objBE.TransmissionTypeFlag = _objSO.TransmissionTypeFlag;
		}
	}
	#endregion

	#region JobResultExportsService Class

	/// <summary>
	/// This partial class has methods that fetch and return data in Service Object
	/// </summary>
	public partial class ReportService  
	{
		/// <summary>
		/// This method returns single JobResultExportsSO object depending on ID.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public BraveNor.LIMS.ServiceObjects.JobResultExportsSO GetJobResultExportsByID(int id)
		{
			BraveNor.LIMS.ServiceObjects.JobResultExportsSO objSO = new BraveNor.LIMS.ServiceObjects.JobResultExportsSO();
			try
			{
				// Same lookup pattern as the other regions; a null entity makes the unguarded
				// translator throw, and the exception is logged and rethrown.
				BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().GetOne(id);

				TranslateJobResultExportsBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns many JobResultExportsSO objects depending on list of IDs.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> GetManyJobResultExports(List<int> id)
		{
			List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO>();
			try
			{
				// Translates whatever GetMany returns, one service object per entity, preserving
				// order.
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().GetMany(id);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobResultExportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobResultExportsSO();
					TranslateJobResultExportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns all JobResultExportsSO objects in table.
		/// </summary>
		public List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> GetAllJobResultExports()
		{
			List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().GetAll();
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobResultExportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobResultExportsSO();
					TranslateJobResultExportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method insert one JobResultExports into database.
		/// </summary>
		/// <param name="JobResultExports">JobResultExports to be inserted in database</param>
		/// <returns>created JobResultExports</returns>
		public BraveNor.LIMS.ServiceObjects.JobResultExportsSO InsertJobResultExports(BraveNor.LIMS.ServiceObjects.JobResultExportsSO JobResultExports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
				TranslateJobResultExportsServiceObjectToBusinessEntity(JobResultExports, ref objBE);
				// Insert goes through the data controller; the returned entity supplies the audit
				// fields and new JobResultExportsID copied back below.
				BraveNor.LIMS.DAL.BusinessEntities.JobResultExports insertOne = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().InsertOne(objBE);
				// update the newly created fields
				JobResultExports.CreatedBy = insertOne.CreatedBy;
				// CreatedOn comes from the inserted entity, so the caller sees the value the data
				// layer recorded rather than the one it sent.
				JobResultExports.CreatedOn = insertOne.CreatedOn;
				//return newly created ID
				JobResultExports.JobResultExportsID = insertOne.JobResultExportsID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return JobResultExports;
		}
		/// <summary>
		/// This method insert many JobResultExportss into database.
		/// </summary>
		/// <param name="JobResultExportss">all JobResultExportss to be inserted in database</param>
		/// <returns>created JobResultExportss</returns>
		public List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> InsertManyJobResultExports(List <BraveNor.LIMS.ServiceObjects.JobResultExportsSO> JobResultExports)
		{
			List <BraveNor.LIMS.ServiceObjects.JobResultExportsSO> JobResultExportss = new List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports>();
				foreach (var objectSO in JobResultExports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
					TranslateJobResultExportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// The batch insert result, not the input list, drives the returned objects.
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> insertMany = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().InsertMany(objBEs);
				foreach (var insert in insertMany)
				{
					BraveNor.LIMS.ServiceObjects.JobResultExportsSO newJobResultExports = new BraveNor.LIMS.ServiceObjects.JobResultExportsSO();
					TranslateJobResultExportsBusinessEntityToServiceObject(insert, ref newJobResultExports);
					JobResultExportss.Add(newJobResultExports);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return JobResultExportss;
		}
		/// <summary>
		/// This method updates JobResultExports in database.
		/// </summary>
		/// <param name="JobResultExports">JobResultExports to be updated</param>
		public void UpdateJobResultExports(BraveNor.LIMS.ServiceObjects.JobResultExportsSO JobResultExports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
				TranslateJobResultExportsServiceObjectToBusinessEntity(JobResultExports, ref objBE);
				// Single-row update of all mapped fields, including IsSent and ErrorMessage as the
				// caller set them.
				new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().UpdateOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method updates many JobResultExportss in database.
		/// </summary>
		/// <param name="JobResultExportss">all JobResultExportss to be updated</param>
		public void UpdateManyJobResultExports(List <BraveNor.LIMS.ServiceObjects.JobResultExportsSO> JobResultExports)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports>();
				foreach (var objectSO in JobResultExports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
					TranslateJobResultExportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// Batch update after every object has been translated.
				new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().UpdateMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes JobResultExports into database.
		/// </summary>
		/// <param name="JobResultExports">JobResultExports to be deleted</param>
		public void DeleteJobResultExports(BraveNor.LIMS.ServiceObjects.JobResultExportsSO JobResultExports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
				TranslateJobResultExportsServiceObjectToBusinessEntity(JobResultExports, ref objBE);
				// Delete receives the full translated entity.
				new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().DeleteOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes many JobResultExportss into database.
		/// </summary>
		/// <param name="JobResultExportss">all JobResultExportss to be deleted</param>
		public void DeleteManyJobResultExports(List <BraveNor.LIMS.ServiceObjects.JobResultExportsSO> JobResultExports)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobResultExports>();
				foreach (var objectSO in JobResultExports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobResultExports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobResultExports();
					TranslateJobResultExportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().DeleteMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method search JobResultExportss into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> JobResultExportsSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
		{
			try
			{
				List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobResultExportsSO>();
				// Search delegates criteria handling entirely to the data controller.
				var objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobResultExportsDataController().Search(parameter);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobResultExportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobResultExportsSO();
					TranslateJobResultExportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
				return objSO;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobResultExportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}


		// Private methods which translate business entities to service objects and vice versa

		/// <summary>
		/// This method tranlates a BusinessEntity to ServiceObject. It contains custom code as well.
		/// </summary>
		/// <param name="_objBE">JobResultExports that be translated</param>
		/// <param name="_objSO">JobResultExportsSO that be translated</param>
		private void TranslateJobResultExportsBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobResultExports _objBE, ref BraveNor.LIMS.ServiceObjects.JobResultExportsSO _objSO)
		{
			// Copies every export field, including IsSent, ErrorMessage and the exported-by audit
			// values; there is no null guard, unlike the job report translators.
			_objSO.RCount = _objBE.RCount;
			_objSO.Active = _objBE.Active;
			_objSO.ClientID = _objBE.ClientID;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.Destination = _objBE.Destination;
			_objSO.ExportedBy = _objBE.ExportedBy;
			_objSO.ExportedOn = _objBE.ExportedOn;
			_objSO.ExportFileType = _objBE.ExportFileType;
			_objSO.Flags = _objBE.Flags;
			_objSO.IsSent = _objBE.IsSent;
			_objSO.JobID = _objBE.JobID;
			_objSO.JobResultExportsID = _objBE.JobResultExportsID;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.ResultFileName = _objBE.ResultFileName;
			_objSO.ResultOutputPath = _objBE.ResultOutputPath;
			_objSO.TransmissionTypeFlag = _objBE.TransmissionTypeFlag;
			_objSO.ErrorMessage = _objBE.ErrorMessage;
		}
		/// <summary>
		/// This method tranlates a ServiceObject to BusinessEntity. It contains custom code as well.
		/// </summary>
		/// <param name="_objSO">JobResultExportsSO that be translated</param>
		/// <param name="_objBE">JobResultExports that be translated</param>
		private void TranslateJobResultExportsServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.JobResultExportsSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobResultExports _objBE)
		{
			// Reverse copy used for insert, update and delete; each mapped property is set from
			// the service object.
			_objBE.RCount = _objSO.RCount;
			_objBE.Active = _objSO.Active;
			_objBE.ClientID = _objSO.ClientID;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.Destination = _objSO.Destination;
			_objBE.ExportedBy = _objSO.ExportedBy;
			_objBE.ExportedOn = _objSO.ExportedOn;
			_objBE.ExportFileType = _objSO.ExportFileType;
			_objBE.Flags = _objSO.Flags;
			_objBE.IsSent = _objSO.IsSent;
			_objBE.JobID = _objSO.JobID;
			_objBE.JobResultExportsID = _objSO.JobResultExportsID;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.ResultFileName = _objSO.ResultFileName;
			_objBE.ResultOutputPath = _objSO.ResultOutputPath;
			_objBE.TransmissionTypeFlag = _objSO.TransmissionTypeFlag;
			_objBE.ErrorMessage = _objSO.ErrorMessage;
		}
	}
	#endregion

	#region ClientFTPExportConfigurationService Class

	/// <summary>
	/// This partial class has methods that fetch and return data in Service Object
	/// </summary>
	public partial class ReportService  
	{
		/// <summary>
		/// This method returns single ClientFTPExportConfigurationSO object depending on ID.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO GetClientFTPExportConfigurationByID(int id)
		{
			BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO objSO = new BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO();
			try
			{
				// Same lookup pattern; a null entity from GetOne makes the translation throw, and
				// the exception is logged and rethrown.
				BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().GetOne(id);

				TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns many ClientFTPExportConfigurationSO objects depending on list of IDs.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> GetManyClientFTPExportConfiguration(List<int> id)
		{
			List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO>();
			try
			{
				// One FTP configuration service object per returned entity, in order.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().GetMany(id);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO();
					TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns all ClientFTPExportConfigurationSO objects in table.
		/// </summary>
		public List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> GetAllClientFTPExportConfiguration()
		{
			List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().GetAll();
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO();
					TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method insert one ClientFTPExportConfiguration into database.
		/// </summary>
		/// <param name="ClientFTPExportConfiguration">ClientFTPExportConfiguration to be inserted in database</param>
		/// <returns>created ClientFTPExportConfiguration</returns>
		public BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO InsertClientFTPExportConfiguration(BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO ClientFTPExportConfiguration)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
				TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(ClientFTPExportConfiguration, ref objBE);
				// The inserted entity provides CreatedBy, CreatedOn and the new
				// ClientFTPExportConfigurationID, which are written back onto the caller's object
				// below.
				BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration insertOne = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().InsertOne(objBE);
				// update the newly created fields
				ClientFTPExportConfiguration.CreatedBy = insertOne.CreatedBy;
				ClientFTPExportConfiguration.CreatedOn = insertOne.CreatedOn;
				//return newly created ID
				ClientFTPExportConfiguration.ClientFTPExportConfigurationID = insertOne.ClientFTPExportConfigurationID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return ClientFTPExportConfiguration;
		}
		/// <summary>
		/// This method insert many ClientFTPExportConfigurations into database.
		/// </summary>
		/// <param name="ClientFTPExportConfigurations">all ClientFTPExportConfigurations to be inserted in database</param>
		/// <returns>created ClientFTPExportConfigurations</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> InsertManyClientFTPExportConfiguration(List <BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> ClientFTPExportConfiguration)
		{
			List <BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> ClientFTPExportConfigurations = new List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration>();
				foreach (var objectSO in ClientFTPExportConfiguration)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
					TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// The returned list is built from the data layer's inserted entities rather than
				// from the caller's inputs.
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> insertMany = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().InsertMany(objBEs);
				foreach (var insert in insertMany)
				{
					BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO newClientFTPExportConfiguration = new BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO();
					TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(insert, ref newClientFTPExportConfiguration);
					ClientFTPExportConfigurations.Add(newClientFTPExportConfiguration);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return ClientFTPExportConfigurations;
		}
		/// <summary>
		/// This method updates ClientFTPExportConfiguration in database.
		/// </summary>
		/// <param name="ClientFTPExportConfiguration">ClientFTPExportConfiguration to be updated</param>
		public void UpdateClientFTPExportConfiguration(BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO ClientFTPExportConfiguration)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
				TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(ClientFTPExportConfiguration, ref objBE);
				// Every mapped field, including the credential fields, is sent exactly as the
				// caller holds it.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().UpdateOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method updates many ClientFTPExportConfigurations in database.
		/// </summary>
		/// <param name="ClientFTPExportConfigurations">all ClientFTPExportConfigurations to be updated</param>
		public void UpdateManyClientFTPExportConfiguration(List <BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> ClientFTPExportConfiguration)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration>();
				foreach (var objectSO in ClientFTPExportConfiguration)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
					TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// Single batched update after translation of all inputs.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().UpdateMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes ClientFTPExportConfiguration into database.
		/// </summary>
		/// <param name="ClientFTPExportConfiguration">ClientFTPExportConfiguration to be deleted</param>
		public void DeleteClientFTPExportConfiguration(BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO ClientFTPExportConfiguration)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
				TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(ClientFTPExportConfiguration, ref objBE);
				// The translated entity is passed whole to DeleteOne.
				new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().DeleteOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes many ClientFTPExportConfigurations into database.
		/// </summary>
		/// <param name="ClientFTPExportConfigurations">all ClientFTPExportConfigurations to be deleted</param>
		public void DeleteManyClientFTPExportConfiguration(List <BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> ClientFTPExportConfiguration)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration>();
				foreach (var objectSO in ClientFTPExportConfiguration)
				{
					BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration objBE = new BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration();
					TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().DeleteMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method search ClientFTPExportConfigurations into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> ClientFTPExportConfigurationSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
		{
			try
			{
				List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO> objSO = new List<BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO>();
				// Criteria are interpreted by the data controller; this layer only translates the
				// rows it returns.
				var objBEs = new BraveNor.LIMS.DAL.BusinessLogic.ClientFTPExportConfigurationDataController().Search(parameter);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO objectSO = new BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO();
					TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
				return objSO;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ClientFTPExportConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}


		// Private methods which translate business entities to service objects and vice versa

		/// <summary>
		/// This method tranlates a BusinessEntity to ServiceObject. It contains custom code as well.
		/// </summary>
		/// <param name="_objBE">ClientFTPExportConfiguration that be translated</param>
		/// <param name="_objSO">ClientFTPExportConfigurationSO that be translated</param>
		private void TranslateClientFTPExportConfigurationBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration _objBE, ref BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO _objSO)
		{
			// Copies the user name, Password and DigitalCertificate values as they are in both
			// directions; no transformation of those fields happens in this layer.
			_objSO.RCount = _objBE.RCount;
			_objSO.Active = _objBE.Active;
			_objSO.ClientFTPExportConfigurationID = _objBE.ClientFTPExportConfigurationID;
			_objSO.ClientID = _objBE.ClientID;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.Destination = _objBE.Destination;
			_objSO.DigitalCertificate = _objBE.DigitalCertificate;
			_objSO.Flags = _objBE.Flags;
			_objSO.FTP_UserName = _objBE.FTP_UserName;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.Password = _objBE.Password;
		}
		/// <summary>
		/// This method tranlates a ServiceObject to BusinessEntity. It contains custom code as well.
		/// </summary>
		/// <param name="_objSO">ClientFTPExportConfigurationSO that be translated</param>
		/// <param name="_objBE">ClientFTPExportConfiguration that be translated</param>
		private void TranslateClientFTPExportConfigurationServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.ClientFTPExportConfigurationSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.ClientFTPExportConfiguration _objBE)
		{
			// Reverse copy with no null guard; a null service object throws before any data-layer
			// call is made.
			_objBE.RCount = _objSO.RCount;
			_objBE.Active = _objSO.Active;
			_objBE.ClientFTPExportConfigurationID = _objSO.ClientFTPExportConfigurationID;
			_objBE.ClientID = _objSO.ClientID;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.Destination = _objSO.Destination;
			_objBE.DigitalCertificate = _objSO.DigitalCertificate;
			_objBE.Flags = _objSO.Flags;
			_objBE.FTP_UserName = _objSO.FTP_UserName;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.Password = _objSO.Password;
		}
	}
	#endregion

	#region JobReportsService Class

	/// <summary>
	/// This partial class has methods that fetch and return data in Service Object
	/// </summary>
	public partial class ReportService  
	{
		/// <summary>
		/// This method returns single JobReportsSO object depending on ID.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public BraveNor.LIMS.ServiceObjects.JobReportsSO GetJobReportsByID(int id)
		{
			// Unlike the other regions, the job report translator skips null entities, so if
			// GetOne yields null this returns the blank default object instead of throwing.
			BraveNor.LIMS.ServiceObjects.JobReportsSO objSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO();
			try
			{
				// Only the job report row is read; JobReportsDetailSOs and DocumentSos are not
				// filled by this lookup.
				BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().GetOne(id);

				TranslateJobReportsBusinessEntityToServiceObject(objBE, ref objSO);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns many JobReportsSO objects depending on list of IDs.
		/// </summary>
		/// <param name="id">The ID value.</param>
		public List<BraveNor.LIMS.ServiceObjects.JobReportsSO> GetManyJobReports(List<int> id)
		{
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			try
			{
				// Detail rows are not loaded for these reports; JobReportsSearch with the
				// JobReportsDetail extended item is the call that attaches them.
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().GetMany(id);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobReportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO();
					TranslateJobReportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method returns all JobReportsSO objects in table.
		/// </summary>
		public List<BraveNor.LIMS.ServiceObjects.JobReportsSO> GetAllJobReports()
		{
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			try
			{
				// Every row's ReportFile is copied by the translator, so callers get whatever
				// bytes the data layer returns for each row.
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().GetAll();
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobReportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO();
					TranslateJobReportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return objSO;
		}
		/// <summary>
		/// This method insert one JobReports into database.
		/// </summary>
		/// <param name="JobReports">JobReports to be inserted in database</param>
		/// <returns>created JobReports</returns>
		public BraveNor.LIMS.ServiceObjects.JobReportsSO InsertJobReports(BraveNor.LIMS.ServiceObjects.JobReportsSO JobReports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
				// The report bytes are moved aside and the caller's ReportFile is cleared, so the
				// job report entity is inserted without the file; the bytes go to a separate
				// Document row further down. The caller's object still has ReportFile null after
				// the call.
				byte[] reportFile = JobReports.ReportFile;
				JobReports.ReportFile = null;
				TranslateJobReportsServiceObjectToBusinessEntity(JobReports, ref objBE);
				// The job report row is inserted first because both the detail rows and the
				// document need its new JobReportsID.
				BraveNor.LIMS.DAL.BusinessEntities.JobReports insertOne = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().InsertOne(objBE);
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> objBEJobReportsDetails = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail>();
				//ReportDocument should be have dummy JobReportsID=0
				//So we will update it on the service side
				if (JobReports.JobReportsDetailSOs != null && JobReports.JobReportsDetailSOs.Count > 0)
				{
					foreach (var jobReportsDetailSOs in JobReports.JobReportsDetailSOs)
					{
						// Each detail entity takes the real ID from insertOne; JobReportsDetailID
						// and ActionRequired are left at their defaults, unlike the batch path,
						// which sets placeholders.
						BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail objJobReportsDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail()
						{
							JobReportsID = insertOne.JobReportsID,//need newly updated ID
							LocationID = jobReportsDetailSOs.LocationID,
							BelongsTo = jobReportsDetailSOs.BelongsTo,
							RecordID = jobReportsDetailSOs.RecordID,
							Flags = jobReportsDetailSOs.Flags,
							Active = jobReportsDetailSOs.Active,
							CreatedOn = jobReportsDetailSOs.CreatedOn,
							CreatedBy = jobReportsDetailSOs.CreatedBy,
							LastUpdatedOn = jobReportsDetailSOs.LastUpdatedOn,
							LastUpdatedBy = jobReportsDetailSOs.LastUpdatedBy

						};
						objBEJobReportsDetails.Add(objJobReportsDetailBE);
					}
					// Details are inserted in one call and only when the caller supplied at least
					// one; a null or empty list skips the call.
					new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDetailDataController().InsertMany(objBEJobReportsDetails);
				}

				// No document row is written when the caller sent no bytes, so a report inserted
				// without a file has no linked document.
				if (reportFile != null)
				{
					//save document
					BraveNor.LIMS.DAL.BusinessLogic.DocumentDataController documentDataController = new BraveNor.LIMS.DAL.BusinessLogic.DocumentDataController();
					// The document is linked by the string JobReports.{id}, for example
					// JobReports.812 for new ID 812; GenerateAndSaveReport later finds documents
					// by this exact format. These data calls receive no transaction, while
					// InsertJobReportsWithDocument runs the same steps with one.
					documentDataController.InsertOne(new BraveNor.LIMS.DAL.BusinessEntities.Document
					{
						LocationID = JobReports.LocationID,
						FileName = JobReports.COAFileName,
						FilePath = JobReports.COAOutputPath,
						BelongsTo = string.Format("JobReports.{0}", insertOne.JobReportsID),
						TemplateFile = reportFile,
						DocumentTypeID = ReportTypeDocumentTypeID,
						CreatedOn = JobReports.CreatedOn,
						CreatedBy = JobReports.CreatedBy
					});
				}
				//return newly created ID
				JobReports.JobReportsID = insertOne.JobReportsID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			// Returns the caller's object with the new JobReportsID; unlike the other single
			// inserts, CreatedBy and CreatedOn are not copied back from insertOne.
			return JobReports;
		}

		/// <summary>
		/// This method insert many JobReportss into database.
		/// </summary>
		/// <param name="JobReportss">all JobReportss to be inserted in database</param>
		/// <returns>created JobReportss</returns>
		public List<BraveNor.LIMS.ServiceObjects.JobReportsSO> InsertManyJobReports(List <BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReports)
		{
			// Returned objects are rebuilt from the inserted entities and carry only the detail
			// rows that ProcessManyJobReportsDetailXML returns.
			List <BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReportss = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReports>();
				List<BraveNor.LIMS.DAL.BusinessEntities.Document> COAObjBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.Document>();
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> objBEJobReportsDetails = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail>();
				// Placeholder IDs pair each input with its documents and details before real IDs
				// exist: the first input owns -1, the second -2, and so on. After the batch insert
				// the same counter is replayed over the returned rows to swap each placeholder for
				// a real ID.
				int dummyJobReportsID = -1;
				foreach (var objectSO in JobReports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
					// As in the single insert, the bytes are taken off the caller's object so the
					// job report entity carries no file; the caller's objects keep ReportFile null
					// afterwards.
					byte[] COAFile = objectSO.ReportFile;
					objectSO.ReportFile = null;
					TranslateJobReportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					// The document is queued rather than inserted now, with BelongsTo holding the
					// placeholder as plain text (for example "-2" for the second input) until the
					// real ID is known.
					if (COAFile != null)
					{
						//save COA document
						var coaDocument = new BraveNor.LIMS.DAL.BusinessEntities.Document()
						{
							LocationID = objectSO.LocationID,
							FileName = objectSO.COAFileName,
							FilePath = objectSO.COAOutputPath,
							TemplateFile = COAFile,
							DocumentTypeID = ReportTypeDocumentTypeID,
							CreatedOn = objectSO.CreatedOn,
							CreatedBy = objectSO.CreatedBy,
							BelongsTo = string.Format("{0}", dummyJobReportsID)
						};
						COAObjBEs.Add(coaDocument);
					}
					// Each detail keeps its report's placeholder ID so it can be rebound after
					// insertion; details of different reports stay distinguishable because every
					// input has a unique negative number.
					if (objectSO.JobReportsDetailSOs != null && objectSO.JobReportsDetailSOs.Count() > 0)
					{
						foreach (var JobReportsDetailSO in objectSO.JobReportsDetailSOs)
						{
							// ID -1 and ActionRequired "Insert" are the values handed to
							// ProcessManyJobReportsDetailXML for rows that do not yet exist.
							var jobReportsDetailBusinessEntity = new BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail()
							{
								JobReportsDetailID = -1,
								JobReportsID = dummyJobReportsID,
								LocationID = JobReportsDetailSO.LocationID,
								BelongsTo = JobReportsDetailSO.BelongsTo,
								RecordID = JobReportsDetailSO.RecordID,
								Flags = JobReportsDetailSO.Flags,
								Active = JobReportsDetailSO.Active,
								CreatedOn = JobReportsDetailSO.CreatedOn,
								CreatedBy = JobReportsDetailSO.CreatedBy,
								LastUpdatedOn = JobReportsDetailSO.LastUpdatedOn,
								LastUpdatedBy = JobReportsDetailSO.LastUpdatedBy,
								ActionRequired = "Insert"
							};
							objBEJobReportsDetails.Add(jobReportsDetailBusinessEntity);
						}
					}
					objBEs.Add(objBE);
					// The counter moves on for every input, whether or not it had a file or
					// details, so the Nth input always owns placeholder -N.
					dummyJobReportsID--;
				}
				// All job report rows are inserted together; documents and details wait until this
				// returns real IDs.
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> insertMany = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().InsertMany(objBEs);
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> jobReportsDetailBE = null;

				// When nothing was inserted, queued documents and details are never written.
				if (insertMany != null && insertMany.Count > 0)
				{
					// Documents are only written when at least one input carried report bytes.
					if (COAObjBEs.Count > 0)
					{
						//update "BelongsTo" with newly create JobReportID
						dummyJobReportsID = -1;
						foreach (var newJobReport in insertMany)
						{
							// Compares the placeholder as text against BelongsTo, such as
							// "-2".Equals("-2"); once rewritten to JobReports.501 a document can
							// no longer match any later negative value.
							foreach (var coaObjBE in COAObjBEs.Where(j => dummyJobReportsID.ToString().Equals(j.BelongsTo)))
							{
								// Produces the same JobReports.{id} form used by the single
								// insert, so both paths link documents identically.
								coaObjBE.BelongsTo = string.Format("JobReports.{0}", newJobReport.JobReportsID);
							}
							dummyJobReportsID--;
						}
						//insert the documents now
						new BraveNor.LIMS.DAL.BusinessLogic.DocumentDataController().InsertMany(COAObjBEs);
					}
					// Details are rebound the same way as documents, but compared as integers on
					// JobReportsID.
					if (objBEJobReportsDetails.Count > 0)
					{
						dummyJobReportsID = -1;
						foreach (var newJobReport in insertMany)
						{
							// The Where filter reads the counter's current value as the loop runs,
							// so only details of the row being visited change; rewritten details
							// hold real positive IDs and cannot match again.
							foreach (var jobReportDetailBE in objBEJobReportsDetails.Where(j => j.JobReportsID == dummyJobReportsID))
							{
								jobReportDetailBE.JobReportsID = newJobReport.JobReportsID;
							}
							dummyJobReportsID--;
						}
						// The processed detail entities are kept so they can be attached to the
						// matching returned reports below; it stays null when no input had
						// details.
						jobReportsDetailBE = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDetailDataController().ProcessManyJobReportsDetailXML(objBEJobReportsDetails);
					}
				}
				//convert business entities to service objects
				foreach (var insert in insertMany)
				{
					// Each inserted entity becomes a new service object; ReportFile on it is
					// whatever the returned entity holds, not the bytes queued as documents.
					BraveNor.LIMS.ServiceObjects.JobReportsSO newJobReports = new BraveNor.LIMS.ServiceObjects.JobReportsSO();
					TranslateJobReportsBusinessEntityToServiceObject(insert, ref newJobReports);
					// Details are matched by real JobReportsID, so a report whose details were not
					// returned by the processing call gets none.
					var be = (jobReportsDetailBE != null) ? jobReportsDetailBE.Where(j => j.JobReportsID == insert.JobReportsID) : null;
					// JobReportsDetailSOs stays unset, rather than an empty list, for reports with
					// no matching details.
					if (be != null && be.Count() > 0)
					{
						newJobReports.JobReportsDetailSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsDetailSO>();
						foreach (var objBEJobReportsDetail in be)
						{
							BraveNor.LIMS.ServiceObjects.JobReportsDetailSO objJobReportsDetail = new BraveNor.LIMS.ServiceObjects.JobReportsDetailSO();
							// Uses the detail translator, which also carries ActionRequired back
							// to the caller.
							TranslateJobReportsDetailBusinessEntityToServiceObject(objBEJobReportsDetail, ref objJobReportsDetail);
							newJobReports.JobReportsDetailSOs.Add(objJobReportsDetail);
						}
					}
					// Output order follows the order of insertMany.
					JobReportss.Add(newJobReports);
				}
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}

			// Returned outside the try block; on failure the catch block has already logged and
			// rethrown, so this is reached only on success.
			return JobReportss;
		}

		/// <summary>
		/// This method updates JobReports in database.
		/// </summary>
		/// <param name="JobReports">JobReports to be updated</param>
		public void UpdateJobReports(BraveNor.LIMS.ServiceObjects.JobReportsSO JobReports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
				// Clears the file on the caller's object before translation, so the entity reaches
				// UpdateOne with ReportFile null; the caller's object also loses its bytes.
				JobReports.ReportFile = null;
				TranslateJobReportsServiceObjectToBusinessEntity(JobReports, ref objBE);
				// Only the job report row is updated; detail rows and linked documents are not
				// touched here.
				new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().UpdateOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method updates many JobReportss in database.
		/// </summary>
		/// <param name="JobReportss">all JobReportss to be updated</param>
		public void UpdateManyJobReports(List <BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReports)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReports>();
				foreach (var objectSO in JobReports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
					// Unlike UpdateJobReports, ReportFile is not cleared, so each entity carries
					// whatever bytes its service object holds.
					TranslateJobReportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// One batched update call covers all the translated entities.
				new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().UpdateMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes JobReports into database.
		/// </summary>
		/// <param name="JobReports">JobReports to be deleted</param>
		public void DeleteJobReports(BraveNor.LIMS.ServiceObjects.JobReportsSO JobReports)
		{
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
				TranslateJobReportsServiceObjectToBusinessEntity(JobReports, ref objBE);
				// Only the job report row is passed for deletion; this layer does not delete
				// detail rows or the linked document.
				new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().DeleteOne(objBE);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method deletes many JobReportss into database.
		/// </summary>
		/// <param name="JobReportss">all JobReportss to be deleted</param>
		public void DeleteManyJobReports(List <BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReports)
		{
			try
			{
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReports> objBEs = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReports>();
				foreach (var objectSO in JobReports)
				{
					BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
					TranslateJobReportsServiceObjectToBusinessEntity(objectSO, ref objBE);
					objBEs.Add(objBE);
				}
				// Batch delete of job report rows only, matching the single delete.
				new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().DeleteMany(objBEs);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		/// <summary>
		/// This method search JobReportss into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReportsSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
		{
			try
			{
				// The out dictionary is required by the helper's signature but is not used, since
				// no IDs are requested.
				Dictionary<string, List<string>> extra;
				// Passing null for the required IDs makes the helper skip ID collection and return
				// plain translated rows without details.
				return this.JobReportsSearchFunction(parameter, null, out extra);
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", exception);
				throw;
			}
		}

		/// <summary>
		/// This method search JobReportss into database.
		/// </summary>
		/// <param name="parameter">The search paramters including SearchStrings and SearchObjects</param>
		/// <param name="extendedItems">The extended parameter</param>
		/// <returns>Searched Rows</returns>
		public List<BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReportsSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter, List<string> extendedItems)
		{
			try
			{
				// Only the JobReportsDetail item is recognised; it asks the helper to collect each
				// row's JobReportsID, and repeating the item adds the ID name once only. Any other
				// item is ignored.
				List<string> IDsRequired = new List<string>();
				foreach (string extendedItem in extendedItems)
				{
					if (extendedItem == "JobReportsDetail" && !IDsRequired.Contains("JobReportsID"))
					{
						IDsRequired.Add("JobReportsID");
					}
				}
				Dictionary<string, List<string>> ids = new Dictionary<string, List<string>>();
				// The helper fills ids with one entry per requested ID name, each holding the
				// matched rows' IDs as strings.
				List<BraveNor.LIMS.ServiceObjects.JobReportsSO> objSO = this.JobReportsSearchFunction(parameter, IDsRequired, out ids);
				if (IDsRequired != null)
				{
					List<BraveNor.LIMS.ServiceObjects.JobReportsDetailSO> JobReportsDetailSOs = null;
					foreach (string extendedItem in extendedItems)
					{
						// Reset for each extended item; it holds the position of the report that
						// owns the current detail.
						int JobReportsIndex = -1;
						if (extendedItem == "JobReportsDetail")
						{
							// The key exists here because a JobReportsDetail item always adds
							// JobReportsID to the required list above, which makes the helper
							// create the entry.
							if (ids["JobReportsID"] != null)
							{
								// All details for every matched report are fetched in one call
								// using the collected ID strings, rather than one call per report.
								JobReportsDetailSOs = new JobReportsDetailService().GetManyJobReportsDetailByJobReportsID(ids["JobReportsID"]);
							}
							foreach (BraveNor.LIMS.ServiceObjects.JobReportsDetailSO jobReportsDetailSO in JobReportsDetailSOs)
							{
								// Linear search per detail, so the work grows with details times
								// reports; a detail whose report is not in the results is skipped.
								JobReportsIndex = objSO.FindIndex(p => p.JobReportsID == jobReportsDetailSO.JobReportsID);
								if (JobReportsIndex >= 0)
								{
									// The detail list is created only when the first detail for a
									// report arrives, so reports without details keep
									// JobReportsDetailSOs null.
									if (objSO[JobReportsIndex].JobReportsDetailSOs == null)
									{
										objSO[JobReportsIndex].JobReportsDetailSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsDetailSO>();
									}
									objSO[JobReportsIndex].JobReportsDetailSOs.Add(jobReportsDetailSO);
								}
							}
						}
					}
				}
				return objSO;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", exception);
				throw;
			}
		}


        /// <summary>
        /// This method will do insert JobReport & Document in a single database transaction
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobReportsSO InsertJobReportsWithDocument(BraveNor.LIMS.ServiceObjects.JobReportsSO JobReports)
        {            
            // The service object is passed through a dictionary under the key JobReports, which
            // DoInsertJobReportsWithDocument reads back.
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            dataDictionary.Add("JobReports", JobReports);

            // Execute receives the data, the insert method as a delegate and the isolation level
            // ReadUncommitted; it supplies the DbTransaction that every data call inside the
            // delegate receives.
            var returnobj = BraveNor.LIMS.DAL.BusinessLogic.DatabaseTransactionDataController.Execute(dataDictionary, DoInsertJobReportsWithDocument, System.Data.IsolationLevel.ReadUncommitted);
            // Returns whatever Execute hands back from the delegate, which is the caller's object
            // with its new JobReportsID.
            return returnobj;
        }
       
		/// <summary>
		/// This method will be executed in a database transaction
		/// </summary>
		public BraveNor.LIMS.ServiceObjects.JobReportsSO DoInsertJobReportsWithDocument(IDictionary<string, object> dataDictionary, System.Data.Common.DbTransaction dbTransaction)
		{
			// The as cast yields null if the key holds something else; the first member access
			// below then throws inside the try block, so the failure is logged and rethrown.
			BraveNor.LIMS.ServiceObjects.JobReportsSO JobReports = dataDictionary["JobReports"] as BraveNor.LIMS.ServiceObjects.JobReportsSO;
			//start
			try
			{
				BraveNor.LIMS.DAL.BusinessEntities.JobReports objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReports();
				// The bytes are removed from the caller's object so the job report row is stored
				// without them; they are written as a Document below, and ReportFile stays null on
				// the returned object.
				byte[] reportFile = JobReports.ReportFile;
				JobReports.ReportFile = null;
				TranslateJobReportsServiceObjectToBusinessEntity(JobReports, ref objBE);


				// The transaction is passed to every data call in this method, so the report, its
				// details and its documents are written under the same transaction.
				BraveNor.LIMS.DAL.BusinessEntities.JobReports insertOne = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().InsertOne(objBE, dbTransaction);
				List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> objBEJobReportsDetails = new List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail>();
				//ReportDocument should be have dummy JobReportsID=0
				//So we will update it on the service side
				if (JobReports.JobReportsDetailSOs != null && JobReports.JobReportsDetailSOs.Count > 0)
				{
					foreach (var jobReportsDetailSOs in JobReports.JobReportsDetailSOs)
					{
						BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail objJobReportsDetailBE = new BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail()
						{
							JobReportsID = insertOne.JobReportsID,//need newly updated ID
							LocationID = jobReportsDetailSOs.LocationID,
							BelongsTo = jobReportsDetailSOs.BelongsTo,
							RecordID = jobReportsDetailSOs.RecordID,
							Flags = jobReportsDetailSOs.Flags,
							Active = jobReportsDetailSOs.Active,
							CreatedOn = jobReportsDetailSOs.CreatedOn,
							CreatedBy = jobReportsDetailSOs.CreatedBy,
							LastUpdatedOn = jobReportsDetailSOs.LastUpdatedOn,
							LastUpdatedBy = jobReportsDetailSOs.LastUpdatedBy

						};
						objBEJobReportsDetails.Add(objJobReportsDetailBE);
					}
					// Details are written only when some were supplied, each already bound to the
					// new JobReportsID.
					new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDetailDataController().InsertMany(objBEJobReportsDetails, dbTransaction);
				}

				// One document controller serves both the report-file document and the optional
				// extra documents.
				BraveNor.LIMS.DAL.BusinessLogic.DocumentDataController documentDataController = new BraveNor.LIMS.DAL.BusinessLogic.DocumentDataController();
				// The report-file document is written only when bytes were supplied, linked as
				// JobReports.{id} with the constant document type.
				if (reportFile != null)
				{
					//save document
					documentDataController.InsertOne(new BraveNor.LIMS.DAL.BusinessEntities.Document
					{
						LocationID = JobReports.LocationID,
						FileName = JobReports.COAFileName,
						FilePath = JobReports.COAOutputPath,
						BelongsTo = string.Format("JobReports.{0}", insertOne.JobReportsID),
						TemplateFile = reportFile,
						DocumentTypeID = ReportTypeDocumentTypeID,
						CreatedOn = JobReports.CreatedOn,
						CreatedBy = JobReports.CreatedBy
					}, dbTransaction);
				}

				//optional documents
                if (JobReports.DocumentSos != null)
                {
                    // Extra documents come in as service objects and are translated with
                    // DocumentService's static helpers before insertion.
                    var objBEs = JobReports.DocumentSos.Select(x => DocumentService.TranslateSOToEntity(x)).ToList();

                    foreach (BraveNor.LIMS.DAL.BusinessEntities.Document documentBE in objBEs)
                    { //update the BelongsTo
                        // Any BelongsTo the caller set is overwritten, so every extra document
                        // links to the new report, for example JobReports.812.
                        documentBE.BelongsTo = string.Format("JobReports.{0}", insertOne.JobReportsID);
                    }
                    // The inserted entities are translated back and replace DocumentSos, so the
                    // caller sees the documents as the data layer returned them, including
                    // generated IDs.
                    var documentBEs = documentDataController.InsertMany(objBEs, dbTransaction);
                    var documentSOs = documentBEs.Select(x => DocumentService.TranslateEntityToSO(x)).ToList();

                    JobReports.DocumentSos = documentSOs;
                }

				//return newly created ID
				JobReports.JobReportsID = insertOne.JobReportsID;
			}
			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			//end
			return JobReports;
		}


		#region Helper Functions

		/// <summary>
		/// Shared by both JobReportsSearch overloads: it runs the search, translates each row and,
		/// when asked, collects each row's JobReportsID so details can be fetched in one batch.
		/// </summary>
		private List<BraveNor.LIMS.ServiceObjects.JobReportsSO> JobReportsSearchFunction(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter,
			List<string> IDsRequired, out Dictionary<string, List<string>> items)
		{
			try
			{
				// The out dictionary is assigned first because C# requires it before the method
				// returns; with no required IDs it stays empty.
				items = new Dictionary<string, List<string>>();
				// Only a non-null list of required IDs turns collection on; an empty list turns it
				// on but collects nothing.
				bool needIDs = false;
				if (IDsRequired != null)
				{
					needIDs = true;
					foreach (string IDRequired in IDsRequired)
					{
						// Repeated names in the list create one entry only, since ContainsKey is
						// checked first.
						if (!items.ContainsKey(IDRequired))
						{
							items.Add(IDRequired, new List<string>());
						}
					}
				}

				List<BraveNor.LIMS.ServiceObjects.JobReportsSO> objSO = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
				// Search criteria are passed through unchanged; filtering and ordering are decided
				// by the data controller.
				var objBEs = new BraveNor.LIMS.DAL.BusinessLogic.JobReportsDataController().Search(parameter);
				foreach (var objBE in objBEs)
				{
					BraveNor.LIMS.ServiceObjects.JobReportsSO objectSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO();
					TranslateJobReportsBusinessEntityToServiceObject(objBE, ref objectSO);
					objSO.Add(objectSO);
					if (needIDs)
					{
						foreach (string IDRequired in IDsRequired)
						{
							// JobReportsID is the only name that is collected; other names get an
							// empty list and stay empty.
							if (IDRequired == "JobReportsID")
							{
								// IDs are stored as strings, so JobReportsID 812 becomes "812",
								// the form later passed to GetManyJobReportsDetailByJobReportsID.
								items[IDRequired].Add(objectSO.JobReportsID.ToString());
							}
						}
					}
				}
				return objSO;
			}

			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", exception);
				throw;
			}
		}

		/// <summary>
		/// Runs a stored procedure by name against an XML payload through the generic command path
		/// of CommonService, with no return value to the caller.
		/// </summary>
		public void UpdateJobReportsPartialFieldsByXML(string strXML, string spName)
		{
			// Table name, empty column and search string are the fixed values this call sends
			// alongside the command text.
			string tableName = "JobReports";
			string columnToUpdate = string.Empty;
			string[] searchStrings = { "JobReportsID" };

			// Builds a batch that puts the procedure name in a variable and runs it with EXEC @sp,
			// passing the XML as the @XML argument. Single quotes are doubled so each value stays
			// inside its string literal: XML of <r a='1'/> becomes '<r a=''1''/>'. A null value
			// formats as an empty string.
			string spCommand = string.Format(@"declare @sp nvarchar(4000) = N'{0}'; exec @sp @XML ='{1}'", spName == null ? null : spName.Replace("'", "''"), strXML == null ? null : strXML.Replace("'", "''"));

			BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameters = new BraveNor.LIMS.ServiceObjects.WCFSearchParameter();
			// The search string and the three search objects are passed positionally; their
			// meaning is decided by GenericSearchILSQL.
			parameters.SearchStrings = searchStrings;

			parameters.SearchObjects = new object[] { tableName, columnToUpdate, spCommand };

			CommonService commonService = new CommonService();
			// The result of the call is discarded, and this method has no try/catch, so any
			// exception reaches the caller unlogged by this method.
			commonService.GenericSearchILSQL(parameters, null);
		}

		/// <summary>
		/// The null guard makes this a no-op for null input, which is why a missing row gives a
		/// blank object in GetJobReportsByID. JobReportsDetailSOs and DocumentSos are not mapped,
		/// so callers attach them separately.
		/// </summary>
		private void TranslateJobReportsBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobReports _objBE, ref BraveNor.LIMS.ServiceObjects.JobReportsSO _objSO)
		{
			if (_objBE != null && _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.Active = _objBE.Active;
				_objSO.ClientID = _objBE.ClientID;
				_objSO.COAFileName = _objBE.COAFileName;
				_objSO.COAOutputPath = _objBE.COAOutputPath;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.EmailFaxRecipient = _objBE.EmailFaxRecipient;
				_objSO.Flags = _objBE.Flags;
				_objSO.GeneratedBy = _objBE.GeneratedBy;
				_objSO.GeneratedOn = _objBE.GeneratedOn;
				_objSO.IsSent = _objBE.IsSent;
				_objSO.JobID = _objBE.JobID;
				_objSO.JobReportsID = _objBE.JobReportsID;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.ReportType = _objBE.ReportType;
				_objSO.TransmissionTypeFlag = _objBE.TransmissionTypeFlag;
				_objSO.Attention = _objBE.Attention;
				_objSO.StatusID = _objBE.StatusID;
				_objSO.EmailSentStatusID = _objBE.EmailSentStatusID;
				// ReportFile is copied from the entity, so search and lookup results carry
				// whatever bytes the job report row holds.
				_objSO.ReportFile = _objBE.ReportFile;
				_objSO.BelongsTo = _objBE.BelongsTo;
				_objSO.RecordID = _objBE.RecordID;
				_objSO.Title = _objBE.Title;
				_objSO.ReportEventType = _objBE.ReportEventType;
				_objSO.JSONData = _objBE.JSONData;
			}
		}

		/// <summary>
		/// Guarded the same way; the insert paths clear ReportFile on the service object before
		/// calling this, so the entity they send has no bytes.
		/// </summary>
		private void TranslateJobReportsServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.JobReportsSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobReports _objBE)
		{
			if (_objBE != null && _objSO != null)
			{
				_objBE.RCount = _objSO.RCount;
				_objBE.Active = _objSO.Active;
				_objBE.ClientID = _objSO.ClientID;
				_objBE.COAFileName = _objSO.COAFileName;
				_objBE.COAOutputPath = _objSO.COAOutputPath;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.EmailFaxRecipient = _objSO.EmailFaxRecipient;
				_objBE.Flags = _objSO.Flags;
				_objBE.GeneratedBy = _objSO.GeneratedBy;
				_objBE.GeneratedOn = _objSO.GeneratedOn;
				_objBE.IsSent = _objSO.IsSent;
				_objBE.JobID = _objSO.JobID;
				_objBE.JobReportsID = _objSO.JobReportsID;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LocationID = _objSO.LocationID;
				_objBE.ReportType = _objSO.ReportType;
				_objBE.TransmissionTypeFlag = _objSO.TransmissionTypeFlag;
				_objBE.Attention = _objSO.Attention;
				_objBE.StatusID = _objSO.StatusID;
				_objBE.EmailSentStatusID = _objSO.EmailSentStatusID;
				_objBE.ReportFile = _objSO.ReportFile;
				_objBE.BelongsTo = _objSO.BelongsTo;
				_objBE.RecordID = _objSO.RecordID;
				_objBE.Title = _objSO.Title;
				_objBE.ReportEventType = _objSO.ReportEventType;
				_objBE.JSONData = _objSO.JSONData;
			}
		}

		/// <summary>
		/// Used only by InsertManyJobReports to turn processed detail entities back into service
		/// objects, ActionRequired included.
		/// </summary>
		private void TranslateJobReportsDetailBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail _objBE, ref BraveNor.LIMS.ServiceObjects.JobReportsDetailSO _objSO)
		{
			if (_objBE != null && _objSO != null)
			{
				_objSO.RCount = _objBE.RCount;
				_objSO.JobReportsDetailID = _objBE.JobReportsDetailID;
				_objSO.JobReportsID = _objBE.JobReportsID;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.BelongsTo = _objBE.BelongsTo;
				_objSO.RecordID = _objBE.RecordID;
				_objSO.Flags = _objBE.Flags;
				_objSO.Active = _objBE.Active;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.ActionRequired = _objBE.ActionRequired;
			}
		}

        #endregion

        #region Report Functions

        /// <summary>
        /// Generate report by passing necessary info to S2ReportsWCF library
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.ReportObjectSO GenerateReport(string reportName, string rptserver_path, List<ReportParameter> objparams = null, bool isPortrait = true, string FileName = "",
			string rptAcctName = "", string rptAcctPWD = "", string rptAcctDomain = "", string rptReportURL = "", BraveNor.LIMS.ServiceObjects.ReportFileType reportFileType = ServiceObjects.ReportFileType.PDF, string pageWidth = "", string pageHeight = "",
			byte[] qrImage = null, float? qrWidth = null, float? qrHeight = null, float? qrX = null, float? qrY = null, bool everyPage = false)
        {
            // Runs the report through GeneralReporting, then optionally stamps a QR image onto the
            // result; the reporting object is disposed when the using block ends.
            try
            {
                using (var generalReporting = new BraveNor.S2ReportsWCF.GeneralReporting())
                {
					// The QR arguments are not passed to GenerateReport itself; the stamp is added
					// afterwards as a separate step.
					var objectSO = generalReporting.GenerateReport(reportName, rptserver_path, objparams, isPortrait, FileName, rptAcctName, rptAcctPWD, rptAcctDomain, rptReportURL, reportFileType, pageWidth, pageHeight);
					// A null or unsuccessful result is returned unchanged without attempting the
					// QR step.
					if(objectSO != null && objectSO.IsSuccess)
					{
						var reportData = objectSO.ReportData;
						if (reportData != null && qrImage != null)
						{
							byte[] newReportData;
							// When qrImage is given, all four of qrWidth, qrHeight, qrX and qrY
							// must have values, since .Value is read on each. If the attach
							// attempt returns false, the original bytes are kept.
							if (generalReporting.TryAttachQRTrackingNumber(reportData, qrImage, out newReportData, qrWidth.Value, qrHeight.Value, qrX.Value, qrY.Value, everyPage))
							{
								objectSO.ReportData = newReportData;
							}
						}
					}

					// Returned inside the using block; the reporting object is still disposed as
					// the method exits.
					return objectSO;
				}
            }

            catch (Exception exception)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

		/// <summary>
		/// Launches the report server, generates reports based on parameters, and then shuts down the report server
		/// </summary>
		/// <param name="ReportName">Name of report to be generated</param>
		/// <param name="rptserver_path">path to report server</param>
		/// <param name="objparams">Parameters to report (if any), format as an object of type ReportParameter</param>
		/// <param name="FileName">Name of file to save as</param>
		/// <param name="GeneratePDF">Generate PDF if true</param>
		/// <param name="GenerateExcel"> generate EXCEL if true</param>
		/// <param name="GenerateWord">generate WORD if true</param>
		/// <param name="Drilldown"> explode subreports into page breaks if true</param>
		/// <param name="FileDirectoryToSave">directory to save in (Optional, default temp location for application)</param>
		/// <param name="rptAcctName">Report account name</param>
		/// <param name="rptAcctPWD">Report account password</param>
		/// <param name="rptAcctDomain">Report account domain</param>
		/// <param name="rptReportURL">Report server URL</param>
		/// <param name="rptGeneralExportDirectory">Report general export directory</param>
		/// <param name="IsWCFLogging">WCF logging flag</param>
		/// <returns>string of completed report's filename, with path</returns>
		public string LoadReport(string ReportName, string rptserver_path, List<ReportParameter> objparams = null, string FileName = "", bool GeneratePDF = false, bool GenerateExcel = false, bool GenerateWord = false,
			bool Drilldown = false, string FileDirectoryToSave = "", string rptAcctName = "", string rptAcctPWD = "", string rptAcctDomain = "", string rptReportURL = "", string rptGeneralExportDirectory = "", bool IsWCFLogging = false)
		{
			// Thin pass-through to GeneralReporting.LoadReport; the returned string is whatever
			// that call produces, and failures are logged and rethrown.
			try
			{
				using (var generalReporting = new BraveNor.S2ReportsWCF.GeneralReporting())
				{
					// Every argument is forwarded in the same order, with the reporting object
					// disposed after the call returns.
					return generalReporting.LoadReport(ReportName, rptserver_path, objparams, FileName, GeneratePDF, GenerateExcel, GenerateWord,
						Drilldown, FileDirectoryToSave, rptAcctName, rptAcctPWD, rptAcctDomain, rptReportURL, rptGeneralExportDirectory, IsWCFLogging);
				}
			}

			catch (Exception exception)
			{
				BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobReportsService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}

		/// <summary>
		/// Generates a report based on parameters and then inserts it into the database
		/// </summary>
		public Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO> GenerateAndSaveReport(
			long jobID, int? clientID, int locationID, short divisionID, int jobReportsFlag, string coaFileName,
			int transmissionTypeFlag, int reportTypeID, string generatedBy, DateTime generatedOn, string createdBy, DateTime createdOn,
			string belongsTo, long? recordID, string jsonData, List<long> sampleIDs, byte[] qrImage, float qrWidth, float qrHeight, float qrX, float qrY,
			string trackingNumber, string storeTrackingAnswerRequestSetting, string digitalSignatureSetting,
			List<int> sourceSystemDetailIDs,
			string reportName, string rptserver_path, List<ReportParameter> objparams = null, bool isPortrait = true, string FileName = "",
			string rptAcctName = "", string rptAcctPWD = "", string rptAcctDomain = "", string rptReportURL = "",
			BraveNor.LIMS.ServiceObjects.ReportFileType reportFileType = ServiceObjects.ReportFileType.PDF, string pageWidth = "", string pageHeight = "",
			bool everyPage = false)
		{
			// Timing lines are appended as each stage finishes and written to the information log
			// once at the end.
			StringBuilder timerStr = new StringBuilder();
			string timerItem = "--------------------------------------------";
			timerStr.AppendLine(timerItem);
			DateTime startTime = DateTime.Now;
			DateTime endTime = DateTime.Now;
			// Starts at zero; each stage resets startTime and measures up to its own endTime.
			TimeSpan timeSpent = endTime.Subtract(startTime);

			// The QR image is not given to GenerateReport here, so it is applied exactly once in
			// the step below, before signing.
			var objectSO = GenerateReport(reportName, rptserver_path, objparams, isPortrait, FileName, rptAcctName, rptAcctPWD, rptAcctDomain, rptReportURL, reportFileType, pageWidth, pageHeight);

			endTime = DateTime.Now;
			timeSpent = endTime.Subtract(startTime);

			// Prints time-span components rather than totals, so 75.25 seconds shows as 1 Minutes
			// 15 Seconds 250 Milliseconds, and any whole hours are not shown.
			timerItem = string.Format("GenerateReport takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
			timerStr.AppendLine(timerItem);

			// Each inserted job report is paired with its own new ReportObjectSO key, so Add never
			// meets a duplicate key.
			Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO> reuslts = new Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> jobReportSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> insertedJobReportSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			// When generation fails or returns null, nothing is stamped or inserted and an empty
			// dictionary is returned, though the timing log is still written.
			if (objectSO != null && objectSO.IsSuccess)
			{
				var reportFile = objectSO.ReportData;
				// Stamping comes first, so DigitalSign and StoreTrackingAnswer both receive the
				// QR-stamped bytes; if the attach attempt returns false, the unstamped bytes carry
				// on.
				if (reportFile != null && qrImage != null)
				{
					startTime = DateTime.Now;

					using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
					{
						byte[] dataWithQR;
						if (reporting.TryAttachQRTrackingNumber(reportFile, qrImage, out dataWithQR, qrWidth, qrHeight, qrX, qrY, everyPage))
						{
							reportFile = dataWithQR;
						}
					}

					endTime = DateTime.Now;
					timeSpent = endTime.Subtract(startTime);

					timerItem = string.Format("TryAttachQRTrackingNumber takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
					timerStr.AppendLine(timerItem);
				}

				// Signing runs only with a non-empty setting, and its output replaces the bytes
				// used by every later step and by every stored report.
				if (reportFile != null && !String.IsNullOrEmpty(digitalSignatureSetting))
				{
					startTime = DateTime.Now;
					using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
					{
						reportFile = reporting.DigitalSign(reportFile, digitalSignatureSetting);
					}
					endTime = DateTime.Now;
					timeSpent = endTime.Subtract(startTime);

					timerItem = string.Format("DigitalSign takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
					timerStr.AppendLine(timerItem);
				}

				// The tracking answer is stored only when both the tracking number and its setting
				// are non-empty; the bytes it returns become the stored report file.
				if (reportFile != null && !String.IsNullOrEmpty(trackingNumber) && !String.IsNullOrEmpty(storeTrackingAnswerRequestSetting))
				{
					startTime = DateTime.Now;
					using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
					{
						reportFile = reporting.StoreTrackingAnswer(trackingNumber, reportFile, "application/pdf", storeTrackingAnswerRequestSetting);
					}
					endTime = DateTime.Now;
					timeSpent = endTime.Subtract(startTime);

					timerItem = string.Format("StoreTrackingAnswer takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
					timerStr.AppendLine(timerItem);
				}

                //Police Database would like the same report be duplicated for each police station they belongsTo
				List<int> clientIDs = new List<int>();
				// An explicit clientID always gives exactly one report. With no clientID, the
				// client list is read from the report parameters, and it stays empty when they are
				// absent or hold no matching clients.
				if (!clientID.HasValue)
				{
					if (objparams != null) //Police only
					{
						clientIDs = ChooseClientIDsFromMultiClient(objparams);
					}
				}
				else
				{
					clientIDs.Add(clientID.Value);
				}
				// One job report per resolved client, each sharing the same final bytes, for
				// example clients 7 and 9 give two rows with identical files.
				if (clientIDs.Count > 0) //there are police station found
				{
					foreach (int aClientID in clientIDs)
					{
						// The bytes in ReportFile are moved into a Document row by
						// InsertManyJobReports, not kept on the job report row.
						BraveNor.LIMS.ServiceObjects.JobReportsSO jobReportSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO()
						{
							JobID = jobID,
							ClientID = aClientID,
							COAFileName = coaFileName,
							Flags = jobReportsFlag,
							TransmissionTypeFlag = transmissionTypeFlag,
							ReportType = reportTypeID,
							GeneratedBy = generatedBy,
							GeneratedOn = generatedOn,
							CreatedBy = createdBy,
							CreatedOn = createdOn,
							ReportFile = reportFile,
							BelongsTo = belongsTo,
							RecordID = recordID,
							JSONData = jsonData,
							LocationID = locationID,
							Active = true
						};
						jobReportSOs.Add(jobReportSO);
					}
				}
				else //we cannot find any client: So we just generate one report
				{
					// Fallback when no client was resolved: a single report with ClientID null.
					BraveNor.LIMS.ServiceObjects.JobReportsSO jobReportSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO()
					{
						JobID = jobID,
						ClientID = clientID,
						COAFileName = coaFileName,
						Flags = jobReportsFlag,
						TransmissionTypeFlag = transmissionTypeFlag,
						ReportType = reportTypeID,
						GeneratedBy = generatedBy,
						GeneratedOn = generatedOn,
						CreatedBy = createdBy,
						CreatedOn = createdOn,
						ReportFile = reportFile,
						BelongsTo = belongsTo,
						RecordID = recordID,
						JSONData = jsonData,
						LocationID = locationID,
						Active = true
					};
					jobReportSOs.Add(jobReportSO);
				}
				//any jobObject
				if (jobReportSOs != null && jobReportSOs.Count > 0)
				{
					// Every report copy gets its own detail list with one row per sample ID, so
					// two clients and three samples produce six detail rows.
					foreach (var jobReportSO in jobReportSOs)
					{
						//populate JobReportDetails if any
						if (sampleIDs != null && sampleIDs.Count > 0)
						{
							// JobReportsID here is still the default, because the report is not
							// inserted yet; InsertManyJobReports builds its own detail entities
							// with placeholder IDs, so this value is not used.
							jobReportSO.JobReportsDetailSOs = new List<ServiceObjects.JobReportsDetailSO>();
							foreach (var sampleID in sampleIDs)
							{
								var jobReportDetailSO = new BraveNor.LIMS.ServiceObjects.JobReportsDetailSO()
								{
									JobReportsID = jobReportSO.JobReportsID, //newly created JobReportsID
									LocationID = jobReportSO.LocationID,
									BelongsTo = "Sample",
									RecordID = sampleID,
									Flags = ((int)BraveNor.LIMS.ServiceObjects.JobReportsDetailSO.FlagEnum.ReportRequired),
									Active = true,
									CreatedBy = createdBy,
									CreatedOn = createdOn
								};
								jobReportSO.JobReportsDetailSOs.Add(jobReportDetailSO);
							}
						}
					}
					startTime = DateTime.Now;
					// Inserts reports, their documents and their details together; the returned
					// objects carry the real IDs and only the detail rows returned by processing.
					insertedJobReportSOs = InsertManyJobReports(jobReportSOs);
					endTime = DateTime.Now;
					timeSpent = endTime.Subtract(startTime);

					timerItem = string.Format("InsertManyJobReports takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
					timerStr.AppendLine(timerItem);
					
					// Result entries use the final processed bytes, not objectSO.ReportData, so
					// callers receive the stamped, signed file.
					if (insertedJobReportSOs != null && insertedJobReportSOs.Count > 0)
					{
						foreach (var jobReportSO in insertedJobReportSOs)
						{
							BraveNor.LIMS.ServiceObjects.ReportObjectSO reportObject = new BraveNor.LIMS.ServiceObjects.ReportObjectSO()
							{
								IsSuccess = objectSO.IsSuccess,
								Message = objectSO.Message,
								ReportData = reportFile,
								ReportFileName = objectSO.ReportFileName
							};

							reuslts.Add(reportObject, jobReportSO);
						}
					}
				}
			
				// Integration rows are created only when source-system IDs were supplied and at
				// least one report was inserted.
				if (sourceSystemDetailIDs != null && insertedJobReportSOs != null && insertedJobReportSOs.Count > 0)
				{
					// Looks documents up by the same JobReports.{id} form InsertManyJobReports
					// wrote, such as JobReports.500 and JobReports.501.
					List<string> belongsTos = insertedJobReportSOs.Select(x => string.Format("JobReports.{0}", x.JobReportsID)).ToList();

					startTime = DateTime.Now;
					// Documents come back only for reports that had bytes, so a run with no file
					// yields no integration rows.
					var docs = new DocumentService().GetManyDocumentsByBelongsTo(belongsTos);
					endTime = DateTime.Now;
					timeSpent = endTime.Subtract(startTime);

					timerItem = string.Format("GetManyDocumentsByBelongsTo takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
					timerStr.AppendLine(timerItem);

					//now insert oblavan integration
					List<BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO> oblavanIntergrationSOs = new List<BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO>();
					// One integration row per document and per source-system ID: two documents and
					// three IDs give six rows.
					if (docs != null && docs.Count() > 0)
					{
						foreach (var doc in docs)
						{
							foreach (var sourceSystemDetailID in sourceSystemDetailIDs)
							{
								// Each row points at the document by its DocumentID as text and
								// starts with IsIntegrated false and type ProcessReport.
								oblavanIntergrationSOs.Add(new BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO
								{
									//we bypass the Action field from LIMS
									Action = string.Empty,
									DateTime = DateTime.UtcNow,
									ID = sourceSystemDetailID,
									BelongsTo = "Document",
									RecordID = doc.DocumentID.ToString(),
									IsIntegrated = false,
									Type = "ProcessReport"
								});
							}
						}
					}
					if (oblavanIntergrationSOs.Count > 0)
					{
						startTime = DateTime.Now;
						// All integration rows are inserted in a single call after the loops.
						new OblavanIntegrationTableService().InsertManyOblavanIntegration(oblavanIntergrationSOs);
						endTime = DateTime.Now;
						timeSpent = endTime.Subtract(startTime);

						timerItem = string.Format("InsertManyOblavanIntegration takes {0} Minutes {1} Seconds {2} Milliseconds", timeSpent.Minutes, timeSpent.Seconds, timeSpent.Milliseconds);
						timerStr.AppendLine(timerItem);
					}
				}
			}

			// Runs only when no earlier step threw, since this method has no catch block; the
			// whole timing text is logged as one entry.
			BraveNor.Utilities.BVLogger.LogInformation(timerStr.ToString(), "GenerateAndSaveReport", 1);

			// Empty when generation failed or no report was inserted.
			return reuslts;
		}

		/// <summary>
		/// Generates one report per sample based on parameters and then inserts them into the database
		/// </summary>
		public Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO> GenerateAndSaveMultipleReports(
			long jobID, int? clientID, int locationID, short divisionID, int jobReportsFlag,
			int transmissionTypeFlag, int reportTypeID, string generatedBy, DateTime generatedOn, string createdBy, DateTime createdOn,
			string belongsTo, long? recordID, string jsonData, byte[] qrImage, float qrWidth, float qrHeight, float qrX, float qrY,
			string trackingNumber, string storeTrackingAnswerRequestSetting, string digitalSignatureSetting,
			List<int> sourceSystemDetailIDs,
			string reportName, string rptserver_path, List<ReportParameter> objparams, bool isPortrait, List<string> fileNames, List<string> sampleIDs,
			string rptAcctName = "", string rptAcctPWD = "", string rptAcctDomain = "", string rptReportURL = "",
			BraveNor.LIMS.ServiceObjects.ReportFileType reportFileType = ServiceObjects.ReportFileType.PDF, string pageWidth = "", string pageHeight = "",
			bool everyPage = false)
		{
			// Generates one report per sample, stores them all in one batch, then pairs each
			// stored row with its sample's report through the detail row's RecordID.
			Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO> reuslts = new Dictionary<BraveNor.LIMS.ServiceObjects.ReportObjectSO, BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			// Keyed by sample ID text; because Add is used, a repeated sample ID makes Add throw
			// ArgumentException.
			Dictionary<string, BraveNor.LIMS.ServiceObjects.ReportObjectSO> temp = new Dictionary<string, BraveNor.LIMS.ServiceObjects.ReportObjectSO>();
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> jobReportSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();
			List<BraveNor.LIMS.ServiceObjects.JobReportsSO> insertedJobReportSOs = new List<BraveNor.LIMS.ServiceObjects.JobReportsSO>();

			// Both lists must be non-null and the same length and objparams must be non-null;
			// otherwise nothing is generated and an empty dictionary is returned.
			if (fileNames != null && sampleIDs != null && fileNames.Count == sampleIDs.Count && objparams != null)
			{
				for (int i = 0; i < sampleIDs.Count; i++)
				{
					string fileName = fileNames[i];
					string sampleID = sampleIDs[i];
					// Any earlier SampleID parameter is removed before the current one is added,
					// so each report sees exactly one. The caller's list is changed and ends
					// holding the last sample's parameter.
					var prevParameter = objparams.FirstOrDefault(o => o.Name == "SampleID");
					if (prevParameter != null)
					{
						objparams.Remove(prevParameter);
					}
					objparams.Add(new ReportParameter("SampleID", sampleID));

					// Each sample is generated separately with its own file name; a failed sample
					// is skipped and has no result entry.
					var objectSO = GenerateReport(reportName, rptserver_path, objparams, isPortrait, fileName, rptAcctName, rptAcctPWD, rptAcctDomain, rptReportURL, reportFileType, pageWidth, pageHeight);
					if (objectSO != null && objectSO.IsSuccess)
					{
						// Stored before stamping, but ReportData is reassigned below, so the entry
						// ends up holding the final processed bytes.
						temp.Add(sampleID, objectSO);

						var reportFile = objectSO.ReportData;
						if (reportFile != null && qrImage != null)
						{
							using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
							{
								byte[] dataWithQR;
								// Same QR, signature and tracking order as the single-report path,
								// run once per sample.
								if (reporting.TryAttachQRTrackingNumber(reportFile, qrImage, out dataWithQR, qrWidth, qrHeight, qrX, qrY, everyPage))
								{
									reportFile = dataWithQR;
								}
							}					
						}

						if (reportFile != null && !String.IsNullOrEmpty(digitalSignatureSetting))
						{
							using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
							{
								reportFile = reporting.DigitalSign(reportFile, digitalSignatureSetting);
							}
						}

						if (reportFile != null && !String.IsNullOrEmpty(trackingNumber) && !String.IsNullOrEmpty(storeTrackingAnswerRequestSetting))
						{
							using (var reporting = new BraveNor.S2ReportsWCF.GeneralReporting())
							{
								reportFile = reporting.StoreTrackingAnswer(trackingNumber, reportFile, "application/pdf", storeTrackingAnswerRequestSetting);
							}
						}

						// Writing the processed bytes back means the later lookup in temp returns
						// the stamped, signed file rather than the raw output.
						objectSO.ReportData = reportFile;

						//Police Database would like the same report be duplicated for each police station they belongsTo
						List<int> clientIDs = new List<int>();
						// Client resolution runs again for every sample, so parameter-based
						// lookups query once per sample.
						if (!clientID.HasValue)
						{
							if (objparams != null)
							{
								clientIDs = ChooseClientIDsFromMultiClient(objparams);
							}
						}
						else
						{
							clientIDs.Add(clientID.Value);
						}
						if (clientIDs.Count > 0)
						{
							foreach (int aClientID in clientIDs)
							{
								// Each client copy gets its own detail list holding one row for
								// this sample.
								BraveNor.LIMS.ServiceObjects.JobReportsSO jobReportSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO()
								{
									JobID = jobID,
									ClientID = aClientID,
									COAFileName = fileName,
									TransmissionTypeFlag = transmissionTypeFlag,
									Flags = jobReportsFlag,
									ReportType = reportTypeID,
									GeneratedBy = generatedBy,
									GeneratedOn = generatedOn,
									CreatedBy = createdBy,
									CreatedOn = createdOn,
									ReportFile = reportFile,
									BelongsTo = belongsTo,
									RecordID = recordID,
									JSONData = jsonData,
									LocationID = locationID,
									Active = true
								};
								jobReportSO.JobReportsDetailSOs = new List<ServiceObjects.JobReportsDetailSO>();
								long sampleIDInt;
								// A sample ID that does not parse as a long leaves RecordID at 0,
								// for example "A12" gives 0.
								long.TryParse(sampleID, out sampleIDInt);

								// The detail's RecordID is what later links the stored row back to
								// this sample's report.
								var jobReportDetailSO = new BraveNor.LIMS.ServiceObjects.JobReportsDetailSO()
								{
									JobReportsID = jobReportSO.JobReportsID,
									LocationID = jobReportSO.LocationID,
									BelongsTo = "Sample",
									RecordID = sampleIDInt,
									Flags = (int)(BraveNor.LIMS.ServiceObjects.JobReportsDetailSO.FlagEnum.ReportRequired),
									Active = true,
									CreatedBy = createdBy,
									CreatedOn = createdOn
								};
								jobReportSO.JobReportsDetailSOs.Add(jobReportDetailSO);

								jobReportSOs.Add(jobReportSO);
							}
						}
						else
						{
							// Without resolved clients, a single report with ClientID null is
							// created for the sample.
							BraveNor.LIMS.ServiceObjects.JobReportsSO jobReportSO = new BraveNor.LIMS.ServiceObjects.JobReportsSO()
							{
								JobID = jobID,
								ClientID = clientID,
								COAFileName = fileName,
								TransmissionTypeFlag = transmissionTypeFlag,
								Flags = jobReportsFlag,
								ReportType = reportTypeID,
								GeneratedBy = generatedBy,
								GeneratedOn = generatedOn,
								CreatedBy = createdBy,
								CreatedOn = createdOn,
								ReportFile = reportFile,
								BelongsTo = belongsTo,
								RecordID = recordID,
								JSONData = jsonData,
								LocationID = locationID,
								Active = true
							};
							jobReportSO.JobReportsDetailSOs = new List<ServiceObjects.JobReportsDetailSO>();
							long sampleIDInt;
							// Same parsing rule as the multi-client branch: unparseable text
							// becomes 0.
							long.TryParse(sampleID, out sampleIDInt);

							var jobReportDetailSO = new BraveNor.LIMS.ServiceObjects.JobReportsDetailSO()
							{
								JobReportsID = jobReportSO.JobReportsID,
								LocationID = jobReportSO.LocationID,
								BelongsTo = "Sample",
								RecordID = sampleIDInt,
								Flags = (int)(BraveNor.LIMS.ServiceObjects.JobReportsDetailSO.FlagEnum.ReportRequired),
								Active = true,
								CreatedBy = createdBy,
								CreatedOn = createdOn
							};
							jobReportSO.JobReportsDetailSOs.Add(jobReportDetailSO);

							jobReportSOs.Add(jobReportSO);
						}
					}
				}
			}
			//any jobObject
			if (jobReportSOs.Count > 0)
			{
				// All samples' reports are inserted in one InsertManyJobReports call after
				// generation has finished.
				insertedJobReportSOs = InsertManyJobReports(jobReportSOs);
				if (sourceSystemDetailIDs != null && insertedJobReportSOs != null && insertedJobReportSOs.Count > 0)
				{
					// Documents are looked up by the JobReports.{id} form written during
					// insertion.
					List<string> belongsTos = insertedJobReportSOs.Select(x => string.Format("JobReports.{0}", x.JobReportsID)).ToList();

					var docs = new DocumentService().GetManyDocumentsByBelongsTo(belongsTos);

					//now insert oblavan integration
					List<BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO> oblavanIntergrationSOs = new List<BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO>();
					if (docs != null && docs.Count() > 0)
					{
						foreach (var doc in docs)
						{
							// One integration row per document per source-system ID, as in
							// GenerateAndSaveReport.
							foreach (var sourceSystemDetailID in sourceSystemDetailIDs)
							{
								oblavanIntergrationSOs.Add(new BraveNor.LIMS.ServiceObjects.OblavanIntegrationSO
								{
									DateTime = DateTime.UtcNow,
									ID = sourceSystemDetailID,
									BelongsTo = "Document",
									RecordID = doc.DocumentID.ToString(),
									IsIntegrated = false,
									Type = "ProcessReport"
								});
							}
						}
					}
					if (oblavanIntergrationSOs.Count > 0)
					{
						// Written only when at least one document was found.
						new OblavanIntegrationTableService().InsertManyOblavanIntegration(oblavanIntergrationSOs);
					}
				}
			}
			// Iterates the inserted reports, which stays empty when nothing was inserted, so the
			// result is empty too.
			foreach (var reportObjectSO in insertedJobReportSOs)
			{
				// The sample key is rebuilt from the parsed RecordID, so only sample IDs in plain
				// decimal form pair back: "12" matches, but "0012" parses to 12 and looks up "12".
				// Reports with no returned details give null and are skipped.
				string sampleID = reportObjectSO.JobReportsDetailSOs?.FirstOrDefault()?.RecordID?.ToString();
				BraveNor.LIMS.ServiceObjects.ReportObjectSO objReportObjectSO;
				// Reports for several clients of one sample each get their own entry, all holding
				// the same bytes.
				if (!string.IsNullOrEmpty(sampleID) && temp.TryGetValue(sampleID, out objReportObjectSO))
				{
					BraveNor.LIMS.ServiceObjects.ReportObjectSO reportObject = new BraveNor.LIMS.ServiceObjects.ReportObjectSO()
					{
						IsSuccess = objReportObjectSO.IsSuccess,
						Message = objReportObjectSO.Message,
						ReportData = objReportObjectSO.ReportData,
						ReportFileName = objReportObjectSO.ReportFileName
					};

					// Keys are new objects per entry, so Add does not collide even when samples
					// repeat across clients.
					reuslts.Add(reportObject, reportObjectSO);
				}
			}

			return reuslts;
		}

		#endregion
		/// <summary>
		/// Reads the client list from report parameters: BelongsTo must equal ReportBatchEvent and
		/// RecordID must parse as an int. The batch's event items whose BelongsTo is MultiClient
		/// then supply their RecordIDs as client IDs.
		/// </summary>
		private List<int> ChooseClientIDsFromMultiClient(List<ReportParameter> objparams)
		{
			List<int> ClientIDs = new List<int>();
			if (objparams != null)
			{
				// Only the first value of each parameter is examined, through Values[0].
				ReportParameter objBelongsTo = objparams.Find(o => o.Name == "BelongsTo");
				ReportParameter objRecordID = objparams.Find(o => o.Name == "RecordID");
				if (objBelongsTo != null && objRecordID != null && objBelongsTo.Values[0] == "ReportBatchEvent")
				{
					// The ID text is trimmed before parsing, so " 42 " gives batch 42.
					string ReportBatchEventIDStr = objRecordID.Values[0].Trim();
					int ReportBatchEventID;
					if (!string.IsNullOrEmpty(ReportBatchEventIDStr) && int.TryParse(ReportBatchEventIDStr, out ReportBatchEventID))
					{
						// Loads all event items of that batch; a null result leaves the list
						// empty.
						var items = new BraveNor.LIMS.ServicesLibrary.ReportEventItemService().GetManyReportEventItemByReportBatchEventID(ReportBatchEventID);
						if (items != null)
						{
							var objItems = items.Where(r => r.BelongsTo == "MultiClient");
							if (objItems != null && objItems.Count() > 0)
							{
								// Items without a RecordID are skipped; the others are kept in the
								// order returned, duplicates included, so one client can receive
								// two reports.
								foreach (var objItem in objItems.Where(r => r.RecordID != null))
								{
									// Items with RecordIDs 7 and 9 give the list [7, 9], and the
									// caller then creates one report for each.
									int ClientID = (int)objItem.RecordID.Value;

									ClientIDs.Add(ClientID);
								}
							}
						}
					}
				}
			}

			// Empty whenever a parameter is missing, has another BelongsTo value, fails to parse
			// or has no MultiClient items, which sends callers to their single-report fallback.
			return ClientIDs;
		}

		#endregion	
	}
}
