/*
 * Moves QC rule records between service objects and data-layer business entities, with a data
 * controller doing the actual persistence. Each public method creates its own data controller and
 * converts incoming service objects with the service-to-entity translator. It makes one controller
 * call and converts any entities that come back with the entity-to-service translator. The class
 * holds no fields, so calls share no state and need no set order. Every method logs any exception
 * under one fixed message and rethrows it, so callers always get the original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
namespace BraveNor.LIMS.ServicesLibrary
{
	public class SampleTemplateConfigurationQCRuleService
	{
		#region Singular

		/// <summary>
		/// GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID
		/// </summary>
		/// <param name="id">int</param>
		/// <returns>SampleTemplateConfigurationQCRuleSO</returns>
		public SampleTemplateConfigurationQCRuleSO GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(int id)
		{
			// The result object is created before the lookup, so the caller never gets null from
			// this method. If GetOne returns null, the translator's null guard skips the copy and
			// an empty service object with default property values is returned instead.
			SampleTemplateConfigurationQCRuleSO sampleTemplateconfigurationQCRuleSO = new SampleTemplateConfigurationQCRuleSO ();	
			try
			{
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				SampleTemplateConfigurationQCRule sampleTemplateconfigurationQCRuleBE = sampletemplateconfigurationQCRuleDataController.GetOne(id);
				// The translator fills the pre-created object in place, field by field, so every
				// one of the seventeen mapped properties comes from the entity and nothing else is
				// derived here.
				this.TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject (sampleTemplateconfigurationQCRuleBE, ref sampleTemplateconfigurationQCRuleSO);
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				// A bare throw rethrows the same exception with its original stack trace, so
				// logging here does not hide where the failure happened.
				throw;
			}
			return sampleTemplateconfigurationQCRuleSO;
		}
		#endregion

		#region Plural

		/// <summary>
		/// GetManySampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="id">List<int></param>
		/// <returns>List<SampleTemplateConfigurationQCRuleSO></returns>
		public List<SampleTemplateConfigurationQCRuleSO> GetManySampleTemplateConfigurationQCRule(List<int> id) 
		{
			// The result list starts empty, so when the controller returns no entities the caller
			// gets an empty list rather than null.
			List<SampleTemplateConfigurationQCRuleSO> sampleTemplateConfigurationQCRuleSO = new List<SampleTemplateConfigurationQCRuleSO>();
			try
			{
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// The id list is passed to the controller as given; any handling of duplicates,
				// missing ids or an empty list is left to GetMany, and the result follows whatever
				// order and count it returns.
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = sampletemplateconfigurationQCRuleDataController.GetMany(id);
				// If GetMany returns null, the foreach raises a NullReferenceException, which is
				// logged and rethrown by the catch below like any other failure.
				foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE in sampleTemplateConfigurationQCRuleBEList)
				{
					// A fresh service object per entity keeps list entries independent; reusing
					// one instance would leave every entry pointing at the last entity's values.
					SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue = new SampleTemplateConfigurationQCRuleSO ();
					this.TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject (sampleTemplateConfigurationQCRuleBE, ref sampleTemplateConfigurationQCRuleSOValue);
					sampleTemplateConfigurationQCRuleSO.Add(sampleTemplateConfigurationQCRuleSOValue);
				}
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return sampleTemplateConfigurationQCRuleSO;
		}

		#endregion

		#region Get All

		/// <summary>
		/// GetAllSampleTemplateConfigurationQCRule
		/// </summary>
		/// <returns>List<SampleTemplateConfigurationQCRuleSO></returns>
		public  List<SampleTemplateConfigurationQCRuleSO> GetAllSampleTemplateConfigurationQCRule() 
		{
			List<SampleTemplateConfigurationQCRuleSO> sampleTemplateConfigurationQCRuleSO = new List<SampleTemplateConfigurationQCRuleSO>();
			try
			{
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// Every entity the controller returns is translated, so the size of the result
				// matches the controller's list one for one, e.g. 12 entities give 12 service
				// objects in the same order.
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = sampletemplateconfigurationQCRuleDataController.GetAll();
				foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE in sampleTemplateConfigurationQCRuleBEList)
				{
					SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue = new SampleTemplateConfigurationQCRuleSO ();
					this.TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject (sampleTemplateConfigurationQCRuleBE, ref sampleTemplateConfigurationQCRuleSOValue);
					sampleTemplateConfigurationQCRuleSO.Add(sampleTemplateConfigurationQCRuleSOValue);
				}
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return sampleTemplateConfigurationQCRuleSO;
		}

		#endregion

		#region Singular Inserts

		/// <summary>
		/// InsertSampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">SampleTemplateConfigurationQCRuleSO</param>
		/// <returns>SampleTemplateConfigurationQCRuleSO</returns>
		public SampleTemplateConfigurationQCRuleSO InsertSampleTemplateConfigurationQCRule(SampleTemplateConfigurationQCRuleSO SampleTemplateConfigurationQCRule) 
		{
			try
			{
				// The entity starts from default values and the translator overwrites all
				// seventeen mapped properties from the caller's object, including the ID and audit
				// fields the caller supplied.
				SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
				this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (SampleTemplateConfigurationQCRule, ref sampleTemplateConfigurationQCRuleBE);
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// The controller returns its own entity rather than updating the one passed in, so
				// values set during the insert are read from this return value.
				SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBEReturn = sampletemplateconfigurationQCRuleDataController.InsertOne(sampleTemplateConfigurationQCRuleBE);
				// Only CreatedBy, CreatedOn and the new ID are copied back onto the caller's
				// object; other fields on the returned entity, such as LastUpdatedOn, are not.
				// These assignments run only after InsertOne succeeds, so a failed insert leaves
				// the caller's object unchanged.
				SampleTemplateConfigurationQCRule.CreatedBy = sampleTemplateConfigurationQCRuleBEReturn.CreatedBy;
				SampleTemplateConfigurationQCRule.CreatedOn = sampleTemplateConfigurationQCRuleBEReturn.CreatedOn;
				SampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID = sampleTemplateConfigurationQCRuleBEReturn.SampleTemplateConfigurationQCRuleID;
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			// The same instance the caller passed in is returned, so the caller's own reference
			// already holds the new ID after this call.
			return SampleTemplateConfigurationQCRule;
		}
		#endregion

		#region Plural Inserts

		/// <summary>
		/// InsertManySampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">List<SampleTemplateConfigurationQCRuleSO></param>
		/// <returns>List<SampleTemplateConfigurationQCRuleSO></returns>
		public List<SampleTemplateConfigurationQCRuleSO> InsertManySampleTemplateConfigurationQCRule(List<SampleTemplateConfigurationQCRuleSO> SampleTemplateConfigurationQCRule) 
		{
			// Unlike the singular insert, this builds new service objects from the returned
			// entities instead of updating the caller's objects, so the input list keeps its
			// original IDs.
			List<SampleTemplateConfigurationQCRuleSO> sampleTemplateConfigurationQCRuleSO = new List<SampleTemplateConfigurationQCRuleSO>();
			try
			{
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = new List<SampleTemplateConfigurationQCRule>();
				// All service objects are translated before the controller is called, so every
				// item goes to the data layer in one InsertMany call. A null item is not rejected:
				// the translator skips it and a default entity is still added to the batch.
				foreach (SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue in SampleTemplateConfigurationQCRule)
				{
					SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
					this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (sampleTemplateConfigurationQCRuleSOValue, ref sampleTemplateConfigurationQCRuleBE);
					sampleTemplateConfigurationQCRuleBEList.Add(sampleTemplateConfigurationQCRuleBE);
				}
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// The result is built only from this returned list, so its count and order follow
				// the controller and not the input list.
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEReturnList = sampletemplateconfigurationQCRuleDataController.InsertMany(sampleTemplateConfigurationQCRuleBEList);
				foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBEReturn in sampleTemplateConfigurationQCRuleBEReturnList)
				{
						SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue = new SampleTemplateConfigurationQCRuleSO ();
						// Each returned entity is translated in full, so the results carry every
						// value the controller set, not just the ID and creation audit fields.
						this.TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject (sampleTemplateConfigurationQCRuleBEReturn, ref sampleTemplateConfigurationQCRuleSOValue);
					sampleTemplateConfigurationQCRuleSO.Add(sampleTemplateConfigurationQCRuleSOValue);
				}
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
			return sampleTemplateConfigurationQCRuleSO;
		}
		#endregion

		#region Singular Updates
		/// <summary>
		/// UpdateSampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">SampleTemplateConfigurationQCRuleSO</param>
		public void UpdateSampleTemplateConfigurationQCRule(SampleTemplateConfigurationQCRuleSO SampleTemplateConfigurationQCRule) 
		{
			try
			{
				SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
				// Every mapped field is copied, including CreatedBy and CreatedOn, so the caller's
				// object must hold the full record; whatever the controller does with each field
				// is up to UpdateOne.
				this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (SampleTemplateConfigurationQCRule, ref sampleTemplateConfigurationQCRuleBE);

				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// Nothing is returned and the caller's object is not refreshed, so any values the
				// controller changes during the update are not visible to the caller.
				sampletemplateconfigurationQCRuleDataController.UpdateOne(sampleTemplateConfigurationQCRuleBE);
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		#endregion

		#region Plural Updates

		/// <summary>
		/// UpdateManySampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">List<SampleTemplateConfigurationQCRuleSO></param>
		public void UpdateManySampleTemplateConfigurationQCRule(List<SampleTemplateConfigurationQCRuleSO> SampleTemplateConfigurationQCRule) 
		{
			try
			{
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = new List<SampleTemplateConfigurationQCRule> ();
				// Translation of the whole list finishes before the controller is created, so an
				// exception while translating means UpdateMany is never called and nothing is
				// written.
				foreach (SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue in SampleTemplateConfigurationQCRule)
				{
					SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
					this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (sampleTemplateConfigurationQCRuleSOValue, ref sampleTemplateConfigurationQCRuleBE);
					sampleTemplateConfigurationQCRuleBEList.Add(sampleTemplateConfigurationQCRuleBE);
				}
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				// The whole batch is handed over in one call; whether the rows are updated
				// together or one by one depends on the controller.
				sampletemplateconfigurationQCRuleDataController.UpdateMany(sampleTemplateConfigurationQCRuleBEList);
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}

		#endregion

		#region Singular Deletes
		/// <summary>
		/// DeleteSampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">SampleTemplateConfigurationQCRuleSO</param>
		public void DeleteSampleTemplateConfigurationQCRule(SampleTemplateConfigurationQCRuleSO SampleTemplateConfigurationQCRule) 
		{
			try
			{
				SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
				// A delete takes the whole service object and translates every field, not just the
				// ID; which fields DeleteOne uses to find the row is left to the controller.
				this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (SampleTemplateConfigurationQCRule, ref sampleTemplateConfigurationQCRuleBE);

				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				sampletemplateconfigurationQCRuleDataController.DeleteOne(sampleTemplateConfigurationQCRuleBE);
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		#endregion

		#region Plural Deletes

		/// <summary>
		/// DeleteManySampleTemplateConfigurationQCRule
		/// </summary>
		/// <param name="SampleTemplateConfigurationQCRule">List<SampleTemplateConfigurationQCRuleSO></param>
		public void DeleteManySampleTemplateConfigurationQCRule(List<SampleTemplateConfigurationQCRuleSO> SampleTemplateConfigurationQCRule) 
		{
			try
			{
				List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = new List<SampleTemplateConfigurationQCRule> ();
				// As with the other batch methods, all items are translated first, then one
				// DeleteMany call receives the complete list.
				foreach (SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue in SampleTemplateConfigurationQCRule)
				{
					SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE = new SampleTemplateConfigurationQCRule ();
					this.TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity (sampleTemplateConfigurationQCRuleSOValue, ref sampleTemplateConfigurationQCRuleBE);
					sampleTemplateConfigurationQCRuleBEList.Add(sampleTemplateConfigurationQCRuleBE);
				}
				SampleTemplateConfigurationQCRuleDataController sampletemplateconfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController ();
				sampletemplateconfigurationQCRuleDataController.DeleteMany(sampleTemplateConfigurationQCRuleBEList);
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}

		#endregion

		#region Search
		/// <summary>
		/// SampleTemplateConfigurationQCRuleSearch
		/// </summary>
		/// <param name="parameter">WCFSearchParameter</param>
		/// <returns>List<SampleTemplateConfigurationQCRuleSO></returns>
		public List<SampleTemplateConfigurationQCRuleSO> SampleTemplateConfigurationQCRuleSearch(WCFSearchParameter parameter)
		{
			try
			{
				// Unlike the other read methods, the result list is created and returned inside
				// the try, but the effect is the same: an empty list when nothing matches, and an
				// exception rethrown after logging.
				List<SampleTemplateConfigurationQCRuleSO> sampleTemplateConfigurationQCRuleSOList=new List<SampleTemplateConfigurationQCRuleSO>();
					SampleTemplateConfigurationQCRuleDataController sampleTemplateConfigurationQCRuleDataController = new SampleTemplateConfigurationQCRuleDataController();
					// The search parameter is passed through untouched; all filtering is done by
					// the controller's Search.
					List<SampleTemplateConfigurationQCRule> sampleTemplateConfigurationQCRuleBEList = sampleTemplateConfigurationQCRuleDataController.Search(parameter);
					foreach (SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRuleBE in sampleTemplateConfigurationQCRuleBEList)
					{
						SampleTemplateConfigurationQCRuleSO sampleTemplateConfigurationQCRuleSOValue = new SampleTemplateConfigurationQCRuleSO();
						// Each match becomes its own service object, in the order the controller
						// returned them.
						TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject(sampleTemplateConfigurationQCRuleBE, ref sampleTemplateConfigurationQCRuleSOValue);
						sampleTemplateConfigurationQCRuleSOList.Add(sampleTemplateConfigurationQCRuleSOValue);
					}

				return sampleTemplateConfigurationQCRuleSOList;
			}
			catch (Exception exception)
			{
				//Log Error Message
				BVLogger.LogException("Error in OblavanServiceLibrary SampleTemplateConfigurationQCRuleService Class -> BraveNor.LIMS.ServicesLibrary", exception);
				throw;
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Translates SampleTemplateConfigurationQCRule DAL Business Entity to Service Contracts object.
		/// </summary>
		/// <param name="_objBE">SampleTemplateConfigurationQCRule</param>
		/// <param name="_objSO">SampleTemplateConfigurationQCRuleSO</param>
		private void TranslateSampleTemplateConfigurationQCRuleBusinessEntityToServiceObject(SampleTemplateConfigurationQCRule _objBE, ref SampleTemplateConfigurationQCRuleSO _objSO)
		{
			// The non-short-circuit & evaluates both null checks, which gives the same result as
			// && because neither check has side effects. If either object is null nothing is
			// copied and no exception is raised, so the target keeps whatever values it already
			// had.
			if (_objBE != null & _objSO!= null)
			{
				// Seventeen properties are copied one to one with no conversion; a property added
				// to both types must be added here and in the reverse translator, or it will be
				// silently dropped in that direction.
				_objSO.RCount = _objBE.RCount;
				_objSO.SampleTemplateConfigurationQCRuleID = _objBE.SampleTemplateConfigurationQCRuleID;
				_objSO.SampleTemplateConfigurationID = _objBE.SampleTemplateConfigurationID;
				_objSO.Sequence = _objBE.Sequence;
				_objSO.Equation = _objBE.Equation;
				_objSO.ErrorMessage = _objBE.ErrorMessage;
				_objSO.QCRuleMethodID = _objBE.QCRuleMethodID;
				_objSO.TargetCategory = _objBE.TargetCategory;
				_objSO.TargetColumn = _objBE.TargetColumn;
				_objSO.FlagColour = _objBE.FlagColour;
				_objSO.LocationID = _objBE.LocationID;
				_objSO.Flags = _objBE.Flags;
				_objSO.Active = _objBE.Active;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				// The audit fields are copied as well, so reads and batch inserts pass the data
				// layer's creation and update values through to the service object.
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.CreatedOn = _objBE.CreatedOn;
			}
		}

		/// <summary>
		/// Translates SampleTemplateConfigurationQCRule Service Contracts object to DAL Business Entity.
		/// </summary>
		/// <param name="_objSO">SampleTemplateConfigurationQCRuleSO</param>
		/// <param name="_objBE">SampleTemplateConfigurationQCRule</param>
		private void TranslateSampleTemplateConfigurationQCRuleServiceObjectToBusinessEntity(SampleTemplateConfigurationQCRuleSO _objSO, ref SampleTemplateConfigurationQCRule _objBE)
		{
			// Every caller here passes a newly constructed entity, so in practice this guard only
			// skips the copy when the service object is null, which leaves a default entity.
			if (_objBE != null & _objSO!= null)
			{
				// Copies the same seventeen properties, in the same order, as the
				// entity-to-service translator, so a round trip through both keeps every mapped
				// value.
				_objBE.RCount = _objSO.RCount;
				_objBE.SampleTemplateConfigurationQCRuleID = _objSO.SampleTemplateConfigurationQCRuleID;
				_objBE.SampleTemplateConfigurationID = _objSO.SampleTemplateConfigurationID;
				_objBE.Sequence = _objSO.Sequence;
				_objBE.Equation = _objSO.Equation;
				_objBE.ErrorMessage = _objSO.ErrorMessage;
				_objBE.QCRuleMethodID = _objSO.QCRuleMethodID;
				_objBE.TargetCategory = _objSO.TargetCategory;
				_objBE.TargetColumn = _objSO.TargetColumn;
				_objBE.FlagColour = _objSO.FlagColour;
				_objBE.LocationID = _objSO.LocationID;
				_objBE.Flags = _objSO.Flags;
				_objBE.Active = _objSO.Active;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				// Caller-supplied CreatedBy and CreatedOn go into the entity here as well; on
				// insert the values the controller returns then replace them on the caller's
				// object.
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.CreatedOn = _objSO.CreatedOn;
			}
		}
		#endregion

	}
}
