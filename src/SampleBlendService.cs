/*
 * Exposes sample blend records to callers as service objects, each public method following one
 * path: translate the incoming service objects into business entities, hand them to a fresh
 * SampleBlendDataController, and translate any returned entities back. The class holds no state,
 * so calls may come in any order and each one gets its own controller. Every public method logs a
 * failure through BVLogger and rethrows with the original stack trace, so callers never get a
 * partial result. Two private translators copy the same set of fields in opposite directions and
 * carry all data between the two layers.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
	//Service Class Method
	public class SampleBlendService
	{
			public SampleBlendSO GetSampleBlendBySampleBlendID(long id)
			{
				// Created before the lookup so that, if the controller returns null, the
				// translator skips copying and the caller gets an empty service object rather than
				// null.
				SampleBlendSO oSO = new SampleBlendSO();
				try
				{
					SampleBlend oBE = new SampleBlendDataController().GetOne(id);
					this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oSO);
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					// A bare rethrow keeps the original exception and stack trace after logging;
					// wrapping or swallowing here would hide the data layer's error from the
					// caller.
					throw;
				}

				return oSO;
			}

			/// <summary>
			/// Passes the whole id list to the controller in one call and converts each returned
			/// entity; how missing or duplicate ids are treated is left to the controller, and the
			/// result holds one service object per returned entity.
			/// </summary>
			public List<SampleBlendSO> GetManySampleBlend(List<long> id)
			{
				List<SampleBlendSO> oSO = new List<SampleBlendSO>();
				try
				{
					List<SampleBlend> oList = new SampleBlendDataController().GetMany(id);
					foreach (SampleBlend oBE in oList)
					{
						SampleBlendSO oNewSO = new SampleBlendSO();
						this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oNewSO);
						oSO.Add(oNewSO);
					}
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
				return oSO;
			}

			/// <summary>
			/// An empty store gives an empty list, not null, because the result list is created
			/// before the controller is called.
			/// </summary>
			public List<SampleBlendSO> GetAllSampleBlend()
			{
				List<SampleBlendSO> oSO = new List<SampleBlendSO>();
				try
				{
					List<SampleBlend> oList = new SampleBlendDataController().GetAll();
					foreach (SampleBlend oBE in oList)
					{
						SampleBlendSO oNewSO = new SampleBlendSO();
						this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oNewSO);
						oSO.Add(oNewSO);
					}
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
				return oSO;
			}

			/// <summary>
			/// Returns the same instance the caller passed in, with only the values filled in by
			/// the insert copied back onto it.
			/// </summary>
			public SampleBlendSO InsertSampleBlend(SampleBlendSO sampleBlend)
			{
				try
				{
					SampleBlend oBE = new SampleBlend();
					this.TranslateSampleBlendServiceObjectToBusinessEntity(sampleBlend, ref oBE);
					// The controller's returned entity, not the one sent in, carries the generated
					// key and creation audit values.
					SampleBlend oUpdatedBE = new SampleBlendDataController().InsertOne(oBE);
					// copy any updated values back to the service object
					sampleBlend.CreatedBy = oUpdatedBE.CreatedBy;
					// Only CreatedBy, CreatedOn and SampleBlendID are refreshed; any other field
					// the insert might change keeps the caller's value on the returned object.
					sampleBlend.CreatedOn = oUpdatedBE.CreatedOn;
					sampleBlend.SampleBlendID = oUpdatedBE.SampleBlendID;
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
				return sampleBlend;
			}

			/// <summary>
			/// Unlike the single insert, the results are new service objects built from the
			/// controller's returned entities, so the caller's input objects are left unchanged.
			/// </summary>
			public List<SampleBlendSO> InsertManySampleBlend(List<SampleBlendSO> sampleBlend)
			{
				List<SampleBlendSO> oSO = new List<SampleBlendSO>();
				try
				{
					List<SampleBlend> oList = new List<SampleBlend>();
					foreach (SampleBlendSO SampleBlendSO in sampleBlend)
					{
						SampleBlend oBE = new SampleBlend();
						this.TranslateSampleBlendServiceObjectToBusinessEntity(SampleBlendSO, ref oBE);
						oList.Add(oBE);
					}
					// All entities go to the controller in one batch after every translation
					// succeeds; a null list fails in the loop above, before the data layer is
					// called.
					List<SampleBlend> oListResults = new SampleBlendDataController().InsertMany(oList);
					foreach (SampleBlend oBE in oListResults)
					{
						SampleBlendSO oNewSO = new SampleBlendSO();
						this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oNewSO);
						oSO.Add(oNewSO);
					}
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
				return oSO;
			}

			/// <summary>
			/// Every field, including the audit columns, is copied into the entity, so the caller
			/// must send the full record and not just the changed values.
			/// </summary>
			public void UpdateSampleBlend(SampleBlendSO sampleBlend)
			{
				try
				{
					SampleBlend oBE = new SampleBlend();
					this.TranslateSampleBlendServiceObjectToBusinessEntity(sampleBlend, ref oBE);
					new SampleBlendDataController().UpdateOne(oBE);
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
			}

			/// <summary>
			/// Nothing is returned, so any values the data layer sets during the update are not
			/// visible to the caller.
			/// </summary>
			public void UpdateManySampleBlend(List<SampleBlendSO> sampleBlend)
			{
				try
				{
					List<SampleBlend> oList = new List<SampleBlend>();
					foreach (SampleBlendSO SampleBlendSO in sampleBlend)
					{
						SampleBlend oBE = new SampleBlend();
						this.TranslateSampleBlendServiceObjectToBusinessEntity(SampleBlendSO, ref oBE);
						oList.Add(oBE);
					}
					new SampleBlendDataController().UpdateMany(oList);
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
			}

			/// <summary>
			/// The full record is translated even for a delete; which fields the controller uses to
			/// find the row is decided by the controller.
			/// </summary>
			public void DeleteSampleBlend(SampleBlendSO sampleBlend)
			{
				try
				{
					SampleBlend oBE = new SampleBlend();
					this.TranslateSampleBlendServiceObjectToBusinessEntity(sampleBlend, ref oBE);
					new SampleBlendDataController().DeleteOne(oBE);
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
			}

			/// <summary>
			/// Builds the whole entity list first, then deletes it through a single controller
			/// call.
			/// </summary>
			public void DeleteManySampleBlend(List<SampleBlendSO> sampleBlend)
			{
				try
				{
					List<SampleBlend> oList = new List<SampleBlend>();
					foreach (SampleBlendSO SampleBlendSO in sampleBlend)
					{
						SampleBlend oBE = new SampleBlend();
						this.TranslateSampleBlendServiceObjectToBusinessEntity(SampleBlendSO, ref oBE);
						oList.Add(oBE);
					}
					new SampleBlendDataController().DeleteMany(oList);
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
			}

			/// <summary>
			/// Returns from inside the try, so the catch only runs for failures in the controller
			/// call or in translation.
			/// </summary>
			public List<SampleBlendSO> SampleBlendSearch(WCFSearchParameter parameter)
			{
				try
				{
					List<SampleBlendSO> resultList = new List<SampleBlendSO>();
					List<SampleBlend> oList = new SampleBlendDataController().Search(parameter);
					foreach (SampleBlend oBE in oList)
					{
						SampleBlendSO oNewSO = new SampleBlendSO();
						this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oNewSO);
						resultList.Add(oNewSO);
					}
					return resultList;
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
			}

			/// <summary>
			/// Follows the same batch path as InsertManySampleBlend but calls the controller's
			/// ProcessManySampleBlendXML, and the results come from the entities that call returns.
			/// </summary>
			public List<SampleBlendSO> ProcessManySampleBlendXML(List<SampleBlendSO> items)
			{
				List<SampleBlendSO> oSO = new List<SampleBlendSO>();
				try
				{
					List<SampleBlend> oList = new List<SampleBlend>();
					foreach (SampleBlendSO item in items)
					{
						SampleBlend oBE = new SampleBlend();
						this.TranslateSampleBlendServiceObjectToBusinessEntity(item, ref oBE);
						oList.Add(oBE);
					}
					List<SampleBlend> oListResults = new SampleBlendDataController().ProcessManySampleBlendXML(oList);
					foreach (SampleBlend oBE in oListResults)
					{
						SampleBlendSO oNewSO = new SampleBlendSO();
						this.TranslateSampleBlendBusinessEntityToServiceObject(oBE, ref oNewSO);
						oSO.Add(oNewSO);
					}
				}
				catch (Exception Ex)
				{
					BVLogger.LogException("Error in OblavanServiceLibrary SampleBlendService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
					throw;
				}
				return oSO;
			}

			/// <summary>
			/// The ref object is filled in place and never reassigned, so the caller's instance is
			/// the one updated; a field added to either type must be added here and in the reverse
			/// translator to survive a round trip.
			/// </summary>
			private void TranslateSampleBlendBusinessEntityToServiceObject(SampleBlend _objBE, ref SampleBlendSO _objSO)
			{
				// If either side is null the method does nothing, leaving the service object at
				// its defaults, for example when a lookup finds no row.
				if (_objBE != null && _objSO != null)
				{
					_objSO.RCount = _objBE.RCount;
					_objSO.SampleBlendID = _objBE.SampleBlendID;
					_objSO.SampleID = _objBE.SampleID;
					_objSO.Component = _objBE.Component;
					_objSO.Quantity = _objBE.Quantity;
					_objSO.UnitID = _objBE.UnitID;
					_objSO.DateSampled = _objBE.DateSampled;
					_objSO.ExtraInfo = _objBE.ExtraInfo;
					_objSO.Flags = _objBE.Flags;
					_objSO.Composition = _objBE.Composition;
					_objSO.CompositionUnitID = _objBE.CompositionUnitID;
					_objSO.Density = _objBE.Density;
					_objSO.DensityUnitID = _objBE.DensityUnitID;
					_objSO.DEVP = _objBE.DEVP;
					_objSO.DEVPUnitID = _objBE.DEVPUnitID;
					_objSO.Product = _objBE.Product;
					_objSO.LastManipulation = _objBE.LastManipulation;
					_objSO.Sequence = _objBE.Sequence;
					_objSO.Description = _objBE.Description;
					_objSO.CreatedOn = _objBE.CreatedOn;
					_objSO.CreatedBy = _objBE.CreatedBy;
					_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
					_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
					_objSO.ActionRequired = _objBE.ActionRequired;
				}
			}

			/// <summary>
			/// Mirrors the other translator field for field, copying the same 24 values from the
			/// service object into the entity.
			/// </summary>
			private void TranslateSampleBlendServiceObjectToBusinessEntity(SampleBlendSO _objSO, ref SampleBlend _objBE)
			{
				// A null service object leaves the new entity with default values, which is then
				// still passed on to the controller by the caller of this method.
				if (_objBE != null && _objSO != null)
				{
					_objBE.RCount = _objSO.RCount;
					_objBE.SampleBlendID = _objSO.SampleBlendID;
					_objBE.SampleID = _objSO.SampleID;
					_objBE.Component = _objSO.Component;
					_objBE.Quantity = _objSO.Quantity;
					_objBE.UnitID = _objSO.UnitID;
					_objBE.DateSampled = _objSO.DateSampled;
					_objBE.ExtraInfo = _objSO.ExtraInfo;
					_objBE.Flags = _objSO.Flags;
					_objBE.Composition = _objSO.Composition;
					_objBE.CompositionUnitID = _objSO.CompositionUnitID;
					_objBE.Density = _objSO.Density;
					_objBE.DensityUnitID = _objSO.DensityUnitID;
					_objBE.DEVP = _objSO.DEVP;
					_objBE.DEVPUnitID = _objSO.DEVPUnitID;
					_objBE.Product = _objSO.Product;
					_objBE.LastManipulation = _objSO.LastManipulation;
					_objBE.Sequence = _objSO.Sequence;
					_objBE.Description = _objSO.Description;
					_objBE.CreatedOn = _objSO.CreatedOn;
					_objBE.CreatedBy = _objSO.CreatedBy;
					_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
					_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
					_objBE.ActionRequired = _objSO.ActionRequired;
				}
    		}

    	}

}
