/*
 * Maps standard types between the service object StandardTypeSO and the data-layer entity
 * StandardType. Every read, write and search goes to a StandardTypeDataController created inside
 * each call. The eight fields copied in each direction are CreatedBy, CreatedOn, LastUpdatedBy,
 * LastUpdatedOn, StandardTypeID, StandardTypeName, Flags and LocationID. Read methods build fresh
 * service objects from what the controller returns, and write methods build fresh entities from
 * the caller's objects. No state lives on the class, and every method logs any exception through
 * BVLogger with one shared message before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Instances carry nothing between calls because each method creates its own controller.
	/// </summary>
	public class StandardTypeService
	{
		/// <summary>
		/// Returns a new StandardTypeSO filled from the entity GetOne finds for the id. A null
		/// entity makes the first property read throw; that exception is logged and rethrown, so no
		/// empty object is returned.
		/// </summary>
		public StandardTypeSO GetStandardTypeByID(int id)
		{
			StandardTypeSO standardTypeSO = new StandardTypeSO();
			try
			{
				//Get the object of type StandardType using 
				//DataController->GetOne methods of DAL
				StandardType standardType = new StandardTypeDataController().GetOne(id);
				{
					// A plain statement block rather than an initializer: the eight assignments
					// run in sequence on the object created above the try.
					standardTypeSO.CreatedBy = standardType.CreatedBy;
					standardTypeSO.CreatedOn = standardType.CreatedOn;
					standardTypeSO.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeSO.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeSO.StandardTypeID = standardType.StandardTypeID;
					standardTypeSO.StandardTypeName = standardType.StandardTypeName;
					standardTypeSO.Flags = standardType.Flags;
					standardTypeSO.LocationID = standardType.LocationID;
				}
			}
			catch (Exception Ex)
			{
                // The bare throw keeps the original exception and its stack trace. The logged text
                // names the class but not the method.
                BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return standardTypeSO;
		}


		/// <summary>
		/// Forwards the id list untouched to GetMany, leaving duplicates, missing ids and an empty
		/// list to the controller. Returns one StandardTypeSO per entity received, in the
		/// controller's order.
		/// </summary>
		public List<StandardTypeSO> GetManyStandardTypes(List<int> id)
		{
			List<StandardTypeSO> standardTypeSOList = new List<StandardTypeSO>();
			try
			{
				//Get the object of type StandardType using 
				//DataController->GetMany methods of DAL
				List<StandardType> standardTypeList = new StandardTypeDataController().GetMany(id);
				// An empty controller result gives an empty list rather than null.
				foreach (StandardType standardType in standardTypeList)
				{
					StandardTypeSO standardTypeSO = new StandardTypeSO();
					standardTypeSO.CreatedBy = standardType.CreatedBy;
					standardTypeSO.CreatedOn = standardType.CreatedOn;
					standardTypeSO.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeSO.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeSO.StandardTypeID = standardType.StandardTypeID;
					standardTypeSO.StandardTypeName = standardType.StandardTypeName;
					standardTypeSO.Flags = standardType.Flags;
					standardTypeSO.LocationID = standardType.LocationID;
					standardTypeSOList.Add(standardTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return standardTypeSOList;
		}
		/// <summary>
		/// Unfiltered read: every entity from GetAll goes through the same eight-field copy.
		/// </summary>
		public List<StandardTypeSO> GetAllStandardType()
		{
			List<StandardTypeSO> standardTypeSOList = new List<StandardTypeSO>();
			try
			{
				//Get the List of objects of type StandardType using 
				//DataController->GetAll methods of DAL
				List<StandardType> standardTypeList = new StandardTypeDataController().GetAll();
				foreach (StandardType standardType in standardTypeList)
				{
					StandardTypeSO standardTypeSO = new StandardTypeSO();
					standardTypeSO.CreatedBy = standardType.CreatedBy;
					standardTypeSO.CreatedOn = standardType.CreatedOn;
					standardTypeSO.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeSO.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeSO.StandardTypeID = standardType.StandardTypeID;
					standardTypeSO.StandardTypeName = standardType.StandardTypeName;
					standardTypeSO.Flags = standardType.Flags;
					standardTypeSO.LocationID = standardType.LocationID;
					standardTypeSOList.Add(standardTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return standardTypeSOList;
		}

		/// <summary>
		/// Sends all eight fields to InsertOne, then copies only CreatedBy and CreatedOn from the
		/// returned entity onto the caller's object and returns that same object. For example, a
		/// caller passing StandardTypeID 0 gets back an object whose StandardTypeID is still 0,
		/// whatever StandardTypeID the returned entity holds.
		/// </summary>
		public StandardTypeSO InsertStandardType(StandardTypeSO standardType)
		{
			try
			{
				StandardType standardTypeinsert = new StandardType();
				{
					standardTypeinsert.CreatedBy = standardType.CreatedBy;
					standardTypeinsert.CreatedOn = standardType.CreatedOn;
					standardTypeinsert.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeinsert.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeinsert.StandardTypeID = standardType.StandardTypeID;
					standardTypeinsert.StandardTypeName = standardType.StandardTypeName;
					standardTypeinsert.Flags = standardType.Flags;
					standardTypeinsert.LocationID = standardType.LocationID;
				};
				//Insert the object of type StandardType using 
				//DataController->InserOne methods of DAL
				StandardType standardTypeinserted = new StandardTypeDataController().InsertOne(standardTypeinsert);
				// These assignments change the caller's instance, so the new values are visible
				// through every other reference to it.
				standardType.CreatedBy = standardTypeinserted.CreatedBy;
				standardType.CreatedOn = standardTypeinserted.CreatedOn;

			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return standardType;
		}

		/// <summary>
		/// Builds one entity list, calls InsertMany once, and returns new service objects copied in
		/// full from the returned entities, leaving the inputs unchanged. The output's length and
		/// order follow the controller's returned list.
		/// </summary>
		public List<StandardTypeSO> InsertManyStandardType(List<StandardTypeSO> standardTypes)
		{
			List<StandardTypeSO> standardTypeOutputList = new List<StandardTypeSO>();
			try
			{
				List<StandardType> standardTypeInputList = new List<StandardType>();
				foreach (StandardTypeSO standardType in standardTypes)
				{
					StandardType standardTypeInput = new StandardType();
					standardTypeInput.CreatedBy = standardType.CreatedBy;
					standardTypeInput.CreatedOn = standardType.CreatedOn;
					standardTypeInput.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeInput.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeInput.StandardTypeID = standardType.StandardTypeID;
					standardTypeInput.StandardTypeName = standardType.StandardTypeName;
					standardTypeInput.Flags = standardType.Flags;
					standardTypeInput.LocationID = standardType.LocationID;
					standardTypeInputList.Add(standardTypeInput);
				}
				//Insert the List of objects of type StandardType using 
				//DataController->InsertMany methods of DAL
				List<StandardType> standardTypeOutputList1 = new StandardTypeDataController().InsertMany(standardTypeInputList);
				// Reading from the returned entities rather than the inputs means values produced
				// during insertion appear in the output.
				foreach (StandardType standardTypeOutput in standardTypeOutputList1)
				{
					StandardTypeSO standardTypeSO = new StandardTypeSO();
					standardTypeSO.CreatedBy = standardTypeOutput.CreatedBy;
					standardTypeSO.CreatedOn = standardTypeOutput.CreatedOn;
					standardTypeSO.LastUpdatedBy = standardTypeOutput.LastUpdatedBy;
					standardTypeSO.LastUpdatedOn = standardTypeOutput.LastUpdatedOn;
					standardTypeSO.StandardTypeID = standardTypeOutput.StandardTypeID;
					standardTypeSO.StandardTypeName = standardTypeOutput.StandardTypeName;
					standardTypeSO.Flags = standardTypeOutput.Flags;
					standardTypeSO.LocationID = standardTypeOutput.LocationID;
					standardTypeOutputList.Add(standardTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return standardTypeOutputList;
		}
		/// <summary>
		/// Converts the caller's object into a new entity carrying all eight fields and passes it
		/// to UpdateOne; nothing is returned and the input is not modified.
		/// </summary>
		public void UpdateStandardType(StandardTypeSO standardType)
		{
			try
			{
				StandardType standardTypeInput = new StandardType();
				{
					standardTypeInput.CreatedBy = standardType.CreatedBy;
					standardTypeInput.CreatedOn = standardType.CreatedOn;
					standardTypeInput.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeInput.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeInput.StandardTypeID = standardType.StandardTypeID;
					standardTypeInput.StandardTypeName = standardType.StandardTypeName;
					standardTypeInput.Flags = standardType.Flags;
					standardTypeInput.LocationID = standardType.LocationID;
				};
				//Update the object of type StandardType using 
				//DataController->UpdateOne methods of DAL
				new StandardTypeDataController().UpdateOne(standardTypeInput);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}

		/// <summary>
		/// Every item is converted before the single UpdateMany call, so a null list or null
		/// element throws before the controller is reached.
		/// </summary>
		public void UpdateManyStandardType(List<StandardTypeSO> standardTypes)
		{
			try
			{
				List<StandardType> standardTypeInputList = new List<StandardType>();
				foreach (StandardTypeSO standardType in standardTypes)
				{
					StandardType standardTypeInput = new StandardType();
					standardTypeInput.CreatedBy = standardType.CreatedBy;
					standardTypeInput.CreatedOn = standardType.CreatedOn;
					standardTypeInput.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeInput.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeInput.StandardTypeID = standardType.StandardTypeID;
					standardTypeInput.StandardTypeName = standardType.StandardTypeName;
					standardTypeInput.Flags = standardType.Flags;
					standardTypeInput.LocationID = standardType.LocationID;
					standardTypeInputList.Add(standardTypeInput);
				}
				//Update the List of objects of type StandardType using 
				//DataController->UpdateMany methods of DAL
				new StandardTypeDataController().UpdateMany(standardTypeInputList);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// The whole entity, not only StandardTypeID, is handed to DeleteOne; how the row is
		/// matched is left to the controller.
		/// </summary>
		public void DeleteStandardType(StandardTypeSO standardType)
		{
			try
			{
				StandardType standardTypeInput = new StandardType();
				{
					standardTypeInput.CreatedBy = standardType.CreatedBy;
					standardTypeInput.CreatedOn = standardType.CreatedOn;
					standardTypeInput.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeInput.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeInput.StandardTypeID = standardType.StandardTypeID;
					standardTypeInput.StandardTypeName = standardType.StandardTypeName;
					standardTypeInput.Flags = standardType.Flags;
					standardTypeInput.LocationID = standardType.LocationID;
				};
				//Delete the object of type StandardType using 
				//DataController->DeleteOne methods of DAL
				new StandardTypeDataController().DeleteOne(standardTypeInput);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// Same convert-then-call order as UpdateManyStandardType, ending in one DeleteMany call,
		/// with the entity list in the caller's order.
		/// </summary>
		public void DeleteManyStandardType(List<StandardTypeSO> standardTypes)
		{
			try
			{
				List<StandardType> standardTypeInputList = new List<StandardType>();
				foreach (StandardTypeSO standardType in standardTypes)
				{
					StandardType standardTypeInput = new StandardType();
					standardTypeInput.CreatedBy = standardType.CreatedBy;
					standardTypeInput.CreatedOn = standardType.CreatedOn;
					standardTypeInput.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeInput.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeInput.StandardTypeID = standardType.StandardTypeID;
					standardTypeInput.StandardTypeName = standardType.StandardTypeName;
					standardTypeInput.Flags = standardType.Flags;
					standardTypeInput.LocationID = standardType.LocationID;
					standardTypeInputList.Add(standardTypeInput);
				}
				//Delete the List of objects of type StandardType using 
				//DataController->DeleteMany methods of DAL
				new StandardTypeDataController().DeleteMany(standardTypeInputList);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// Runs a search with the given parameter and maps the matches. This mapping copies all
		/// eight fields, including LocationID.
		/// </summary>
		public List<StandardTypeSO> StandardTypeSearch(WCFSearchParameter parameter)
		{
			// Both the list creation and the return sit inside the try, so a mapping failure is
			// logged and rethrown and no partial result reaches the caller.
			try
			{
				List<StandardTypeSO> standardTypeSOList = new List<StandardTypeSO>();
				List<StandardType> standardTypeList = new StandardTypeDataController().Search(parameter);
				foreach (StandardType standardType in standardTypeList)
				{
					StandardTypeSO standardTypeSO = new StandardTypeSO();
					standardTypeSO.CreatedBy = standardType.CreatedBy;
					standardTypeSO.CreatedOn = standardType.CreatedOn;
					standardTypeSO.LastUpdatedBy = standardType.LastUpdatedBy;
					standardTypeSO.LastUpdatedOn = standardType.LastUpdatedOn;
					standardTypeSO.StandardTypeID = standardType.StandardTypeID;
					standardTypeSO.StandardTypeName = standardType.StandardTypeName;
					standardTypeSO.Flags = standardType.Flags;
					standardTypeSO.LocationID = standardType.LocationID;
					standardTypeSOList.Add(standardTypeSO);
				}
				return standardTypeSOList;
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}

	}
}
