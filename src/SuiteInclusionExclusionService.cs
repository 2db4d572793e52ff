/*
 * Translates suite inclusion/exclusion records between the service-object shape returned to
 * callers and the data-layer business entity, passing each read, insert, update, delete and search
 * through to the data controller. Every public method follows the same path: it converts incoming
 * service objects to entities, makes one call on a freshly created data controller, then converts
 * any returned entities back into new service objects. Both conversions use the two private
 * translators at the end, which copy the same nineteen properties field by field. Failures are
 * logged and rethrown unchanged, so callers still receive the original exception.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, and each method creates its own data controller, so no state
    /// carries over from one call to the next.
    /// </summary>
    public class SuiteInclusionExclusionService
    {
		//Get SuiteInclusionExclusion By ID
		public SuiteInclusionExclusionSO GetSuiteInclusionExclusionByID(int id)
		{
			// The empty object is created before the lookup and then filled in place by the
			// translator. If GetOne yields null, reading its properties throws a
			// NullReferenceException, which is logged and rethrown like any other failure.
			SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
			try
			{
				DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().GetOne(id);
				TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBE, ref _objSO);
			}
			catch (Exception ex)
			{
				// A bare throw rethrows the original exception with its stack trace intact after
				// logging. Every public method below ends with this same log-and-rethrow block, so
				// none of them ever returns a partial or default result on failure.
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _objSO;
		}
		//Get Many SuiteInclusionExclusion...
		public List<SuiteInclusionExclusionSO> GetManySuiteInclusionExclusion(List<int> id)
		{
			// The result is filled one-to-one from the entities the controller returns and keeps
			// their order. An empty entity list gives an empty result, and a null list makes the
			// foreach throw.
			List<SuiteInclusionExclusionSO> _lstSO = new List<SuiteInclusionExclusionSO>();
			try
			{
				// The ID list is handed to the controller unchanged. What happens with duplicate,
				// missing or empty IDs depends on the controller's GetMany.
				List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().GetMany(id);
				foreach (DAL.BusinessEntities.SuiteInclusionExclusion _objBE in lstBE)
				{
					SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
					TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}
		//Get All SuiteInclusionExclusion...
		public List<SuiteInclusionExclusionSO> GetAllSuiteInclusionExclusion()
		{
			List<SuiteInclusionExclusionSO> _lstSO = new List<SuiteInclusionExclusionSO>();
			try
			{
				// Each call builds a new list from everything the controller returns, and each
				// entity gets its own service object, so callers never share instances.
				List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().GetAll();
				foreach (DAL.BusinessEntities.SuiteInclusionExclusion _objBE in lstBE)
				{
					SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
					TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBE, ref _objSO);
					_lstSO.Add(_objSO);
				}
			}
			catch (Exception ex)
			{
				Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return _lstSO;
		}

		//Insert One SuiteInclusionExclusion instance...
		//SuiteInclusionExclusion -> InsertSuiteInclusionExclusion
		public SuiteInclusionExclusionSO InsertSuiteInclusionExclusion(SuiteInclusionExclusionSO SuiteInclusionExclusion)
        {
            try
            {
                // The caller's object is copied into a new entity, so the controller never sees or
                // changes the service object itself.
                DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(SuiteInclusionExclusion, ref _objBE);
                DAL.BusinessEntities.SuiteInclusionExclusion _objBENew = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().InsertOne(_objBE);
                // Only three values are copied back from the stored entity: the last-updated pair
                // and the new key. Any other value the insert changes stays as the caller sent it
                // in the returned object.
                SuiteInclusionExclusion.LastUpdatedBy = _objBENew.LastUpdatedBy;
                SuiteInclusionExclusion.LastUpdatedOn = _objBENew.LastUpdatedOn;
                SuiteInclusionExclusion.SuiteInclusionExclusionID = _objBENew.SuiteInclusionExclusionID;
             }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // This returns the same instance that was passed in, now mutated, and not a new
            // object; callers holding a reference see the new ID.
            return SuiteInclusionExclusion;
        }

        //Insert Many SuiteInclusionExclusion instance...
        public List<SuiteInclusionExclusionSO> InsertManySuiteInclusionExclusion(List<SuiteInclusionExclusionSO> SuiteInclusionExclusion)
        {
            List<SuiteInclusionExclusionSO> _lstSO = new List<SuiteInclusionExclusionSO>();
            try
            {
                // All inputs are translated before any database call, so a null element fails
                // during translation, before anything is inserted. A null list makes the foreach
                // throw in the same way.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new List<DAL.BusinessEntities.SuiteInclusionExclusion>();
                foreach (SuiteInclusionExclusionSO _objSO in SuiteInclusionExclusion)
                {
                    DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                    TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                // Unlike the single insert, the results are rebuilt as new service objects from
                // the entities the controller returns. The caller's list is left untouched, and
                // its objects do not receive the new IDs.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBENew = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().InsertMany(lstBE);
                foreach (DAL.BusinessEntities.SuiteInclusionExclusion _objBENew in lstBENew)
                {
                    SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
                    TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBENew, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        //Update One SuiteInclusionExclusion instance...
        //SuiteInclusionExclusion -> UpdateSuiteInclusionExclusion
        public void UpdateSuiteInclusionExclusion(SuiteInclusionExclusionSO SuiteInclusionExclusion)
        {
            try
            {
                DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                // Every mapped property goes to the controller, not just the key, so a caller must
                // send a fully populated object. Any property left at its default is passed on as
                // that default.
                TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(SuiteInclusionExclusion, ref _objBE);
                new DAL.BusinessLogic.SuiteInclusionExclusionDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //UpdateMany SuiteInclusionExclusion instance...
        public void UpdateManySuiteInclusionExclusion(List<SuiteInclusionExclusionSO> SuiteInclusionExclusion)
        {
            try
            {
                // The batch is translated in full first and then passed to the controller in one
                // call, with the input order kept.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new List<DAL.BusinessEntities.SuiteInclusionExclusion>();
                foreach (SuiteInclusionExclusionSO _objSO in SuiteInclusionExclusion)
                {
                    DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                    TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.SuiteInclusionExclusionDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //DeleteOne SuiteInclusionExclusion instance...
        //SuiteInclusionExclusion -> DeleteSuiteInclusionExclusion
        public void DeleteSuiteInclusionExclusion(SuiteInclusionExclusionSO SuiteInclusionExclusion)
        {
            try
            {
                DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                // The whole object is translated even for a delete, so the controller receives
                // every field, including the ID it presumably matches on.
                TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(SuiteInclusionExclusion, ref _objBE);
                new DAL.BusinessLogic.SuiteInclusionExclusionDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //DeleteMany SuiteInclusionExclusion instance...
        public void DeleteManySuiteInclusionExclusion(List<SuiteInclusionExclusionSO> SuiteInclusionExclusion)
        {
            try
            {
                // As with the other batch methods, an empty input list still reaches the
                // controller as an empty entity list. What that call does with it is up to the
                // controller.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new List<DAL.BusinessEntities.SuiteInclusionExclusion>();
                foreach (SuiteInclusionExclusionSO _objSO in SuiteInclusionExclusion)
                {
                    DAL.BusinessEntities.SuiteInclusionExclusion _objBE = new DAL.BusinessEntities.SuiteInclusionExclusion();
                    TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.SuiteInclusionExclusionDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //Search based on search parameters...
        public List<SuiteInclusionExclusionSO> SuiteInclusionExclusionSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try here, unlike the other readers,
                // but the outcome is the same: a full list on success, or a logged and rethrown
                // exception.
                List<SuiteInclusionExclusionSO> _lstSO = new List<SuiteInclusionExclusionSO>();
                // The search parameter is forwarded unchanged. The filtering is done entirely by
                // the controller's Search method.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().Search(parameter);
                foreach (DAL.BusinessEntities.SuiteInclusionExclusion _objBE in lstBE)
                {
                    SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
                    TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                return _lstSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// GetManySuiteInclusionExclusionByJobID
        /// </summary>
        public List<SuiteInclusionExclusionSO> GetManySuiteInclusionExclusionByJobID(long iD)
        {
            List<SuiteInclusionExclusionSO> _lstSO = new List<SuiteInclusionExclusionSO>();
            try
            {
                // The long job ID is passed straight through, with null as the controller's second
                // argument. The results are mapped the same way as in the other list readers.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().GetManyByJobID(iD, null);
                foreach (DAL.BusinessEntities.SuiteInclusionExclusion _objBE in lstBE)
                {
                    SuiteInclusionExclusionSO _objSO = new SuiteInclusionExclusionSO();
                    TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }
        /// <summary>
        /// Takes the records to remove as a single string and the records to add as a list, then
        /// lets the controller do both in one call. The format of the ID string is whatever the
        /// controller's DeleteAndInsertSuite expects.
        /// </summary>
        public List<SuiteInclusionExclusionSO> DeleteAndInsertSuite(string suiteInclusionExclusionIDs, List<SuiteInclusionExclusionSO> suiteInclusionExclusionListInsert)
        {
            try
            {
                List<SuiteInclusionExclusionSO> lst = new List<SuiteInclusionExclusionSO>();
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBEinsert = new List<DAL.BusinessEntities.SuiteInclusionExclusion>();

                // Insert items are translated before the controller call, so a failure in
                // translation means no delete or insert is attempted.
                foreach (var item in suiteInclusionExclusionListInsert)
                {
                    var obj = new DAL.BusinessEntities.SuiteInclusionExclusion();
                    TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(item, ref obj);
                    lstBEinsert.Add(obj);
                }

                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstSO = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().DeleteAndInsertSuite(suiteInclusionExclusionIDs, lstBEinsert);

                // The returned list is built from the controller's result, not from the input
                // list. Its size and order therefore follow what the controller returns.
                foreach (var item in lstSO)
                {
                    SuiteInclusionExclusionSO obj = new SuiteInclusionExclusionSO();
                    TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(item, ref obj);
                    lst.Add(obj);
                }
                return lst;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SuiteInclusionExclusionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The optional transaction is forwarded to the controller, so a caller can run this
        /// processing inside its own open transaction; the default of null leaves that choice to
        /// the controller.
        /// </summary>
        public List<SuiteInclusionExclusionSO> ProcessManySuiteInclusionExclusionXML(List<SuiteInclusionExclusionSO> items, DbTransaction dbTransaction = null)
        {
            var lst = new List<SuiteInclusionExclusionSO>();
            try
            {
                // Despite its name, this list holds business entities; it is the translated input
                // passed to the controller.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstSO = new List<DAL.BusinessEntities.SuiteInclusionExclusion>();
                foreach (var item in items)
                {
                    var obj = new DAL.BusinessEntities.SuiteInclusionExclusion();
                    TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(item, ref obj);
                    lstSO.Add(obj);
                }
                // The controller receives the whole translated batch together with the transaction
                // in a single call. If that call fails, no service objects are built from it.
                List<DAL.BusinessEntities.SuiteInclusionExclusion> lstBE = new DAL.BusinessLogic.SuiteInclusionExclusionDataController().ProcessManySuiteInclusionExclusionXML(lstSO, dbTransaction);
                foreach (var item in lstBE)
                {
                    SuiteInclusionExclusionSO obj = new SuiteInclusionExclusionSO();
                    TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(item, ref obj);
                    lst.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // This is reached only on success. On failure the exception escapes from the catch
            // block, and the partly filled list is discarded.
            return lst;

        }


        //Translation methods...
        private void TranslateSuiteInclusionExclusionBusinessEntityToServiceObject(DAL.BusinessEntities.SuiteInclusionExclusion _objBE, ref SuiteInclusionExclusionSO _objSO)
		{
			// Copies all nineteen properties from the entity into the object the caller supplied,
			// and allocates nothing. Adding a property to either type means updating both
			// translators, or its value will be silently dropped in one direction.
			_objSO.SuiteInclusionExclusionID = _objBE.SuiteInclusionExclusionID;
			_objSO.PreFormedHeaderID = _objBE.PreFormedHeaderID;
			_objSO.BelongsTo = _objBE.BelongsTo;
			_objSO.SuiteID = _objBE.SuiteID;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
			_objSO.SpecType = _objBE.SpecType;
			_objSO.IsInclusion = _objBE.IsInclusion;
			_objSO.JobID = _objBE.JobID;
			_objSO.InvoiceGroupID = _objBE.InvoiceGroupID;
			_objSO.InvoiceBasis = _objBE.InvoiceBasis;
			_objSO.ReportingUnitID = _objBE.ReportingUnitID;
			_objSO.Trials = _objBE.Trials;
			_objSO.ElementName = _objBE.ElementName;
			_objSO.PreFormedHeaderName = _objBE.PreFormedHeaderName;
			_objSO.Instruction = _objBE.Instruction;
			_objSO.Flags = _objBE.Flags;
			_objSO.Sequence = _objBE.Sequence;
			_objSO.ActionRequired = _objBE.ActionRequired;
        }

		/// <summary>
		/// This is the reverse mapping of the same nineteen properties, so a round trip through
		/// both translators keeps every mapped value. It is public, so code outside this class can
		/// use it to build entities.
		/// </summary>
		public void TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(SuiteInclusionExclusionSO _objSO, ref DAL.BusinessEntities.SuiteInclusionExclusion _objBE)
		{
			_objBE.SuiteInclusionExclusionID = _objSO.SuiteInclusionExclusionID;
			_objBE.PreFormedHeaderID = _objSO.PreFormedHeaderID;
			_objBE.BelongsTo = _objSO.BelongsTo;
			_objBE.SuiteID = _objSO.SuiteID;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
			_objBE.SpecType = _objSO.SpecType;
			_objBE.IsInclusion = _objSO.IsInclusion;
			_objBE.JobID = _objSO.JobID;
			_objBE.InvoiceGroupID = _objSO.InvoiceGroupID;
			_objBE.InvoiceBasis = _objSO.InvoiceBasis;
			_objBE.ReportingUnitID = _objSO.ReportingUnitID;
			_objBE.Trials = _objSO.Trials;
			_objBE.ElementName = _objSO.ElementName;
			_objBE.PreFormedHeaderName = _objSO.PreFormedHeaderName;
			_objBE.Instruction = _objSO.Instruction;
			_objBE.Flags = _objSO.Flags;
			_objBE.Sequence = _objSO.Sequence;
			_objBE.ActionRequired = _objSO.ActionRequired;
        }
    }
}
