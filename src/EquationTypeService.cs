/*
 * Exposes create, read, update, delete and search operations for equation types by translating
 * between the service object EquationTypeSO and the data-layer entity EquationType. Every storage
 * call goes to an EquationTypeDataController created fresh inside the method. Reads copy eight
 * fields, one by one, from each returned entity into a new EquationTypeSO. Writes go the other
 * way, building new EquationType entities from the caller's objects before handing them over.
 * Every method wraps its work in a try block whose catch logs through BVLogger with one fixed
 * message and then rethrows.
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
	/// Has no fields, so calls share no state and can be made in any order; each method builds and
	/// discards its own controller.
	/// </summary>
	public class EquationTypeService
	{
		/// <summary>
		/// Returns a new EquationTypeSO holding the eight fields of the entity GetOne finds for the
		/// id. If GetOne returns null, the first property read throws a NullReferenceException. The
		/// catch logs and rethrows it, so the caller never receives the pre-built empty object.
		/// </summary>
		public EquationTypeSO GetEquationTypeByID(int id)
		{
			// Declared before the try so it is still in scope at the return after the catch; that
			// return is reached only when the copy below finished without an exception.
			EquationTypeSO equationTypeSO = new EquationTypeSO();
			try
			{
				//Get the object of type EquationType using 
				//DataController->GetOne methods of DAL
				EquationType equationType = new EquationTypeDataController().GetOne(id);
				{
					// These braces form an ordinary statement block, not an object initializer, so
					// the assignments run one after another on the already constructed object.
					equationTypeSO.Active = equationType.Active;
					equationTypeSO.CreatedBy = equationType.CreatedBy;
					equationTypeSO.CreatedOn = equationType.CreatedOn;
					equationTypeSO.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeSO.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeSO.EquationTypeID = equationType.EquationTypeID;
					equationTypeSO.EquationTypeName = equationType.EquationTypeName;
					equationTypeSO.Flags = equationType.Flags;
				}
			}
			catch (Exception Ex)
			{
                // The message is the same in every method of this class. The bare throw rethrows
                // the original exception object with its stack trace intact rather than wrapping
                // it.
                BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return equationTypeSO;
		}


		/// <summary>
		/// Passes the id list straight to GetMany with no checks, so duplicates, unknown ids and an
		/// empty list are left to the controller. The result holds one EquationTypeSO per entity
		/// returned, in the controller's order.
		/// </summary>
		public List<EquationTypeSO> GetManyEquationTypes(List<int> id)
		{
			List<EquationTypeSO> equationTypeSOList = new List<EquationTypeSO>();
			try
			{
				//Get the object of type EquationType using 
				//DataController->GetMany methods of DAL
				List<EquationType> equationTypeList = new EquationTypeDataController().GetMany(id);
				// An empty list from the controller yields an empty result list, not null.
				foreach (EquationType equationType in equationTypeList)
				{
					EquationTypeSO equationTypeSO = new EquationTypeSO();
					equationTypeSO.Active = equationType.Active;
					equationTypeSO.CreatedBy = equationType.CreatedBy;
					equationTypeSO.CreatedOn = equationType.CreatedOn;
					equationTypeSO.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeSO.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeSO.EquationTypeID = equationType.EquationTypeID;
					equationTypeSO.EquationTypeName = equationType.EquationTypeName;
					equationTypeSO.Flags = equationType.Flags;
					equationTypeSOList.Add(equationTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return equationTypeSOList;
		}
		/// <summary>
		/// Same eight-field mapping as GetManyEquationTypes, applied to every entity GetAll returns
		/// with no filter.
		/// </summary>
		public List<EquationTypeSO> GetAllEquationType()
		{
			List<EquationTypeSO> equationTypeSOList = new List<EquationTypeSO>();
			try
			{
				//Get the List of objects of type EquationType using 
				//DataController->GetAll methods of DAL
				List<EquationType> equationTypeList = new EquationTypeDataController().GetAll();
				foreach (EquationType equationType in equationTypeList)
				{
					EquationTypeSO equationTypeSO = new EquationTypeSO();
					equationTypeSO.Active = equationType.Active;
					equationTypeSO.CreatedBy = equationType.CreatedBy;
					equationTypeSO.CreatedOn = equationType.CreatedOn;
					equationTypeSO.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeSO.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeSO.EquationTypeID = equationType.EquationTypeID;
					equationTypeSO.EquationTypeName = equationType.EquationTypeName;
					equationTypeSO.Flags = equationType.Flags;
					equationTypeSOList.Add(equationTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return equationTypeSOList;
		}

		/// <summary>
		/// Inserts one equation type and returns the caller's own object rather than a new one. All
		/// eight fields are sent to InsertOne, but only Active, CreatedBy and CreatedOn are read
		/// back from the entity it returns. For example, if the returned entity has a different
		/// CreatedOn, the caller's object now holds that value, while EquationTypeID keeps whatever
		/// the caller set.
		/// </summary>
		public EquationTypeSO InsertEquationType(EquationTypeSO equationType)
		{
			try
			{
				EquationType equationTypeinsert = new EquationType();
				{
					equationTypeinsert.Active = equationType.Active;
					equationTypeinsert.CreatedBy = equationType.CreatedBy;
					equationTypeinsert.CreatedOn = equationType.CreatedOn;
					equationTypeinsert.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeinsert.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeinsert.EquationTypeID = equationType.EquationTypeID;
					equationTypeinsert.EquationTypeName = equationType.EquationTypeName;
					equationTypeinsert.Flags = equationType.Flags;
				};
				//Insert the object of type EquationType using 
				//DataController->InserOne methods of DAL
				EquationType equationTypeinserted = new EquationTypeDataController().InsertOne(equationTypeinsert);
				// Writes onto the input instance in place, so the caller sees these three values
				// change even if it ignores the return value.
				equationType.Active = equationTypeinserted.Active;
				equationType.CreatedBy = equationTypeinserted.CreatedBy;
				equationType.CreatedOn = equationTypeinserted.CreatedOn;

			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return equationType;
		}

		/// <summary>
		/// Inserts a batch through a single InsertMany call. Unlike InsertEquationType, the input
		/// objects are left untouched. The result is a new list built with all eight fields from
		/// the entities InsertMany returns, so its length and order follow the controller's list. A
		/// null input list throws at the first foreach and is logged and rethrown.
		/// </summary>
		public List<EquationTypeSO> InsertManyEquationType(List<EquationTypeSO> equationTypes)
		{
			List<EquationTypeSO> equationTypeOutputList = new List<EquationTypeSO>();
			try
			{
				List<EquationType> equationTypeInputList = new List<EquationType>();
				foreach (EquationTypeSO equationType in equationTypes)
				{
					EquationType equationTypeInput = new EquationType();
					equationTypeInput.Active = equationType.Active;
					equationTypeInput.CreatedBy = equationType.CreatedBy;
					equationTypeInput.CreatedOn = equationType.CreatedOn;
					equationTypeInput.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeInput.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeInput.EquationTypeID = equationType.EquationTypeID;
					equationTypeInput.EquationTypeName = equationType.EquationTypeName;
					equationTypeInput.Flags = equationType.Flags;
					equationTypeInputList.Add(equationTypeInput);
				}
				//Insert the List of objects of type EquationType using 
				//DataController->InsertMany methods of DAL
				List<EquationType> equationTypeOutputList1 = new EquationTypeDataController().InsertMany(equationTypeInputList);
				// Maps the controller's returned entities rather than the inputs, so values set
				// during insertion show up in the output.
				foreach (EquationType equationTypeOutput in equationTypeOutputList1)
				{
					EquationTypeSO equationTypeSO = new EquationTypeSO();
					equationTypeSO.Active = equationTypeOutput.Active;
					equationTypeSO.CreatedBy = equationTypeOutput.CreatedBy;
					equationTypeSO.CreatedOn = equationTypeOutput.CreatedOn;
					equationTypeSO.LastUpdatedBy = equationTypeOutput.LastUpdatedBy;
					equationTypeSO.LastUpdatedOn = equationTypeOutput.LastUpdatedOn;
					equationTypeSO.EquationTypeID = equationTypeOutput.EquationTypeID;
					equationTypeSO.EquationTypeName = equationTypeOutput.EquationTypeName;
					equationTypeSO.Flags = equationTypeOutput.Flags;
					equationTypeOutputList.Add(equationTypeSO);
				}
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
			return equationTypeOutputList;
		}
		/// <summary>
		/// Sends all eight fields of the caller's object to UpdateOne as a new entity; nothing is
		/// read back and the caller's object is not changed.
		/// </summary>
		public void UpdateEquationType(EquationTypeSO equationType)
		{
			try
			{
				EquationType equationTypeInput = new EquationType();
				{
					equationTypeInput.Active = equationType.Active;
					equationTypeInput.CreatedBy = equationType.CreatedBy;
					equationTypeInput.CreatedOn = equationType.CreatedOn;
					equationTypeInput.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeInput.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeInput.EquationTypeID = equationType.EquationTypeID;
					equationTypeInput.EquationTypeName = equationType.EquationTypeName;
					equationTypeInput.Flags = equationType.Flags;
				};
				//Update the object of type EquationType using 
				//DataController->UpdateOne methods of DAL
				new EquationTypeDataController().UpdateOne(equationTypeInput);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}

		/// <summary>
		/// Converts every item first and then makes one UpdateMany call, so a null list or a null
		/// element throws during conversion before the controller is reached.
		/// </summary>
		public void UpdateManyEquationType(List<EquationTypeSO> equationTypes)
		{
			try
			{
				List<EquationType> equationTypeInputList = new List<EquationType>();
				foreach (EquationTypeSO equationType in equationTypes)
				{
					EquationType equationTypeInput = new EquationType();
					equationTypeInput.Active = equationType.Active;
					equationTypeInput.CreatedBy = equationType.CreatedBy;
					equationTypeInput.CreatedOn = equationType.CreatedOn;
					equationTypeInput.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeInput.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeInput.EquationTypeID = equationType.EquationTypeID;
					equationTypeInput.EquationTypeName = equationType.EquationTypeName;
					equationTypeInput.Flags = equationType.Flags;
					equationTypeInputList.Add(equationTypeInput);
				}
				//Update the List of objects of type EquationType using 
				//DataController->UpdateMany methods of DAL
				new EquationTypeDataController().UpdateMany(equationTypeInputList);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// Builds a full entity with all eight fields, not just the id, for DeleteOne; which fields
		/// identify the row to remove is decided by the controller.
		/// </summary>
		public void DeleteEquationType(EquationTypeSO equationType)
		{
			try
			{
				EquationType equationTypeInput = new EquationType();
				{
					equationTypeInput.Active = equationType.Active;
					equationTypeInput.CreatedBy = equationType.CreatedBy;
					equationTypeInput.CreatedOn = equationType.CreatedOn;
					equationTypeInput.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeInput.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeInput.EquationTypeID = equationType.EquationTypeID;
					equationTypeInput.EquationTypeName = equationType.EquationTypeName;
					equationTypeInput.Flags = equationType.Flags;
				};
				//Delete the object of type EquationType using 
				//DataController->DeleteOne methods of DAL
				new EquationTypeDataController().DeleteOne(equationTypeInput);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// The whole list is converted before the single DeleteMany call, so a conversion failure
		/// ends the method before the controller is called.
		/// </summary>
		public void DeleteManyEquationType(List<EquationTypeSO> equationTypes)
		{
			try
			{
				List<EquationType> equationTypeInputList = new List<EquationType>();
				foreach (EquationTypeSO equationType in equationTypes)
				{
					EquationType equationTypeInput = new EquationType();
					equationTypeInput.Active = equationType.Active;
					equationTypeInput.CreatedBy = equationType.CreatedBy;
					equationTypeInput.CreatedOn = equationType.CreatedOn;
					equationTypeInput.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeInput.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeInput.EquationTypeID = equationType.EquationTypeID;
					equationTypeInput.EquationTypeName = equationType.EquationTypeName;
					equationTypeInput.Flags = equationType.Flags;
					equationTypeInputList.Add(equationTypeInput);
				}
				//Delete the List of objects of type EquationType using 
				//DataController->DeleteMany methods of DAL
				new EquationTypeDataController().DeleteMany(equationTypeInputList);
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}
		/// <summary>
		/// Hands the search parameter unchanged to the controller's Search and maps each match with
		/// the same eight-field copy as the read methods. The result list is created and returned
		/// inside the try, so no partial list escapes when mapping fails.
		/// </summary>
		public List<EquationTypeSO> EquationTypeSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<EquationTypeSO> equationTypeSOList = new List<EquationTypeSO>();
				List<EquationType> equationTypeList = new EquationTypeDataController().Search(parameter);
				foreach (EquationType equationType in equationTypeList)
				{
					EquationTypeSO equationTypeSO = new EquationTypeSO();
					equationTypeSO.Active = equationType.Active;
					equationTypeSO.CreatedBy = equationType.CreatedBy;
					equationTypeSO.CreatedOn = equationType.CreatedOn;
					equationTypeSO.LastUpdatedBy = equationType.LastUpdatedBy;
					equationTypeSO.LastUpdatedOn = equationType.LastUpdatedOn;
					equationTypeSO.EquationTypeID = equationType.EquationTypeID;
					equationTypeSO.EquationTypeName = equationType.EquationTypeName;
					equationTypeSO.Flags = equationType.Flags;
					equationTypeSOList.Add(equationTypeSO);
				}
				return equationTypeSOList;
			}
			catch (Exception Ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary EquationTypeService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
				throw;
			}
		}

	}
}
