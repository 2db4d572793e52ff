/*
 * Gives service callers access to control-limit-type records by moving data between
 * SQCControlLimitTypeSO service objects and data-layer entities, and hands each get, insert,
 * update, delete, search or batch call to a new SQCControlLimitTypeDataController. Writes copy
 * each service object into a new entity with
 * TranslateSQCControlLimitTypeServiceObjectToBusinessEntity before reaching the controller. Reads
 * copy each entity back into a new service object with
 * TranslateSQCControlLimitTypeBusinessEntityToServiceObject. The two translators map the same nine
 * fields, and the class has no fields, so calls share no state. Every public method logs any
 * exception through BVLogger.LogException and rethrows it, so failures are recorded and still
 * reach the caller.
 */
using System;
using BraveNor.Utilities;
using DALBusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

using System.Collections.Generic;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class is used to service to add, update, delete and get SQCControlLimitType.
    /// </summary>
    public  class SQCControlLimitTypeService
    {

        /// <summary>
        /// Gets the SQCControlLimitType Service Object (SO) on the basis of SQCControlLimitTypeID.
        /// </summary>
        /// <param name = "id" > interger SQCControlLimitTypeID</param>
        /// <return>SQCControlLimitType</return>
		public SQCControlLimitTypeSO GetSQCControlLimitTypeBySQCControlLimitTypeID(System.Int32 id)
        {
            // The object is created before the lookup so that a null from GetOne still gives the
            // caller a usable, default-valued SQCControlLimitTypeSO. The translator skips the copy
            // in that case, so no exception is raised.
            SQCControlLimitTypeSO objSqccontrolLimitTypeSo = new SQCControlLimitTypeSO();
            try
            {
                // A controller is created on every call; none is stored on the service.
                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
                DALBusinessEntities.SQCControlLimitType entity = controller.GetOne(id);

                TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity, ref objSqccontrolLimitTypeSo);
            }
            catch (Exception ex)
            {
                // Logging comes before the bare throw, so the error is recorded even when the
                // caller catches it. Using throw without a variable keeps the original stack
                // trace.
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSqccontrolLimitTypeSo;
        }
        /// <summary>
        /// Gets the list of SQCControlLimitType Service Object (SO) on the basis of SQCControlLimitTypeID.
        /// </summary>
        /// <param name="id">int SQCControlLimitTypeID</param>
        /// <returns>List of SQCControlLimitType</returns>
		public List<SQCControlLimitTypeSO> GetManySQCControlLimitType(List<System.Int32> id)
		{
			// Results are built from what GetMany returns, not from the id list. An id with no
			// matching record produces no element, so the returned count can differ from the
			// number of ids.
			List<SQCControlLimitTypeSO> objSQCControlLimitTypeSOList = new List<SQCControlLimitTypeSO>();
			try
			{
				DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				List<DALBusinessEntities.SQCControlLimitType> entities = controller.GetMany(id);
				
				foreach (DALBusinessEntities.SQCControlLimitType entity in entities)
				{
					// A new service object per entity keeps list elements independent of each
					// other.
					SQCControlLimitTypeSO objSQCControlLimitTypeSO = new SQCControlLimitTypeSO();
					
					TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity, ref objSQCControlLimitTypeSO);
					objSQCControlLimitTypeSOList.Add(objSQCControlLimitTypeSO);
				}
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			// This return is reached only after every entity has been translated. Any failure
			// skips it and propagates the exception, so no partial list is handed back.
			return objSQCControlLimitTypeSOList;		
		}
        /// <summary>
        /// Gets the list of all SQCControlLimitType Service Object (SO).
        /// </summary>
        /// <returns>List of SQCControlLimitType</returns>
		public List<SQCControlLimitTypeSO> GetAllSQCControlLimitType()
		{
			// Returns one service object per entity that GetAll yields. When the controller
			// returns none, the result is an empty list, not null.
			List<SQCControlLimitTypeSO> objSQCControlLimitTypeSOList = new List<SQCControlLimitTypeSO>();
			try
			{
				DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				List<DALBusinessEntities.SQCControlLimitType> entities = controller.GetAll();
				
				foreach (DALBusinessEntities.SQCControlLimitType entity in entities)
				{
					SQCControlLimitTypeSO objSQCControlLimitTypeSO = new SQCControlLimitTypeSO();
					
					TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity, ref objSQCControlLimitTypeSO);
					objSQCControlLimitTypeSOList.Add(objSQCControlLimitTypeSO);
				}
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return objSQCControlLimitTypeSOList;		
		}
			/// <summary>
		/// Inserts a SQCControlLimitType
		/// </summary>
		/// <param name = "SQCControlLimitType" > SQCControlLimitType Service Object</param>
		/// <return>SQCControlLimitType</return>
		public SQCControlLimitTypeSO InsertSQCControlLimitType(SQCControlLimitTypeSO SQCControlLimitType)
        {
            try
			{
				// The caller's object is first copied into a fresh entity. Its ID, audit fields
				// and ActionRequired are passed to InsertOne as the caller set them.
				DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
                TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(SQCControlLimitType, ref objSQCControlLimitType);

                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
                DALBusinessEntities.SQCControlLimitType entity = controller.InsertOne(objSQCControlLimitType);

                // Only CreatedBy, CreatedOn and the ID are taken from the entity InsertOne
                // returns, and they are written onto the caller's own object. For example, an
                // object passed in with SQCControlLimitTypeID 0 leaves with the ID the controller
                // assigned, say 17. Name, Flags, RCount and the last-updated fields keep the
                // caller's values.
                SQCControlLimitType.CreatedBy = entity.CreatedBy;
                SQCControlLimitType.CreatedOn = entity.CreatedOn;
				SQCControlLimitType.SQCControlLimitTypeID =  entity.SQCControlLimitTypeID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			// The same instance the caller passed in is returned, so holding on to either
			// reference shows the stored ID.
			return SQCControlLimitType;		
		}
        /// <summary>
        /// Inserts a list of  SQCControlLimitType 
        /// </summary>
        /// <param name="SQCControlLimitType">List of SQCControlLimitType Service Object</param>
        /// <returns>List of SQCControlLimitType</returns>
		public List<SQCControlLimitTypeSO> InsertManySQCControlLimitType(List<SQCControlLimitTypeSO> SQCControlLimitType)
		{
			// Unlike InsertSQCControlLimitType, this method returns new service objects made from
			// InsertMany's output. The objects in the caller's list are not changed.
			List<SQCControlLimitTypeSO> objSQCControlLimitTypeSOList = new List<SQCControlLimitTypeSO>();
			try
			{
                // Every item is translated before the controller is created. An exception during
                // translation stops the method before any insert is attempted.
                List<DALBusinessEntities.SQCControlLimitType> objSQCControlLimittypeBEList = new List<DALBusinessEntities.SQCControlLimitType>();
                foreach (SQCControlLimitTypeSO objSQCControlLimittypeSO in SQCControlLimitType)
				{
                    DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
                    TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(objSQCControlLimittypeSO, ref objSQCControlLimitType);
					objSQCControlLimittypeBEList.Add(objSQCControlLimitType);
				}
                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				
                
				// The output follows the order and length of the list InsertMany returns, which
				// need not be the input order.
				foreach (DALBusinessEntities.SQCControlLimitType entity in controller.InsertMany(objSQCControlLimittypeBEList))
				{
                    SQCControlLimitTypeSO objSQCControlLimitTypeSO = new SQCControlLimitTypeSO();
					
					TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity,ref objSQCControlLimitTypeSO);
					objSQCControlLimitTypeSOList.Add(objSQCControlLimitTypeSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			// On success, the list holds one element per entity from InsertMany. On failure, the
			// exception propagates instead.
			return objSQCControlLimitTypeSOList;		
		}
			 /// <summary>
        /// Updates a SQCControlLimitType
        /// </summary>
        /// <param name="SQCControlLimitType">The SQCControlLimitType Service Object (SO)</param>
			public void UpdateSQCControlLimitType(SQCControlLimitTypeSO SQCControlLimitType)
		{
			try
			{
				// All nine mapped fields go to UpdateOne as held by the caller, including the
				// creation fields. Nothing comes back, and the caller's object is left as it was.
				DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
				TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(SQCControlLimitType, ref objSQCControlLimitType);
				
				DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				
                controller.UpdateOne(objSQCControlLimitType);
				
					
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
            /// <summary>
        /// Updates a list od SQCControlLimitType
        /// </summary>
        /// <param name="SQCControlLimitType">List of SQCControlLimitType Service Object</param>
			public void UpdateManySQCControlLimitType(List<SQCControlLimitTypeSO> SQCControlLimitType)
		{
			try
			{
                // Entities are gathered in the caller's order and handed to UpdateMany in a single
                // call.
                List<DALBusinessEntities.SQCControlLimitType> objSQCControlLimitTypeBEList = new List<DALBusinessEntities.SQCControlLimitType>();
                foreach (SQCControlLimitTypeSO objSQCControlLimitTypeSO in SQCControlLimitType)
				{
                    DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
                    TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(objSQCControlLimitTypeSO, ref objSQCControlLimitType);
					objSQCControlLimitTypeBEList.Add(objSQCControlLimitType);
				}
                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
                
				
                // A null list throws at the foreach before this call and is logged and rethrown.
                // An empty list reaches UpdateMany with no items.
                controller.UpdateMany(objSQCControlLimitTypeBEList);
				
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
        /// <summary>
        /// Deletes a SQCControlLimitType
        /// </summary>
        /// <param name="SQCControlLimitType">SQCControlLimitType Service Object</param>
			public void DeleteSQCControlLimitType(SQCControlLimitTypeSO SQCControlLimitType)
		{
			try
			{
				// The full translated entity is handed over for deletion, not only the ID; which
				// fields DeleteOne uses is decided by the controller.
				DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
				TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(SQCControlLimitType, ref objSQCControlLimitType);
				
				DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				
                controller.DeleteOne(objSQCControlLimitType);
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
            /// <summary>
        /// Deletes a list of SQCControlLimitType
        /// </summary>
        /// <param name="SQCControlLimitType">List of SQCControlLimitType Service Object</param>
			public void DeleteManySQCControlLimitType(List<SQCControlLimitTypeSO> SQCControlLimitType)
		{
			try
			{
                // Works like UpdateManySQCControlLimitType but ends in one DeleteMany call for the
                // whole batch.
                List<DALBusinessEntities.SQCControlLimitType> objSQCControlLimitTypeBEList = new List<DALBusinessEntities.SQCControlLimitType>();
                foreach (SQCControlLimitTypeSO objSQCControlLimitTypeSO in SQCControlLimitType)
				{
                    DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
                    TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(objSQCControlLimitTypeSO, ref objSQCControlLimitType);
					objSQCControlLimitTypeBEList.Add(objSQCControlLimitType);
				}
                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
                
				
                controller.DeleteMany(objSQCControlLimitTypeBEList);
				
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}


        /// <summary>
        /// Processes XML to perfrom the CRUD operations
        /// </summary>
        /// <param name="items">SQCControlLimitType List</param>
        /// <returns>SQCControlLimitType List</returns>
        public List<SQCControlLimitTypeSO> ProcessManySQCControlLimitTypeXML(List<SQCControlLimitTypeSO> items)
        {
            // Inputs are translated into entities and sent in one batch to the controller's
            // ProcessManySQCControlLimitTypeXML. Each returned entity then becomes a new service
            // object.
            List<SQCControlLimitTypeSO> objSQCControlLimitTypeSOList = new List<SQCControlLimitTypeSO>();
            try
            {
                List<DALBusinessEntities.SQCControlLimitType> inputItems = new List<DALBusinessEntities.SQCControlLimitType>();
                foreach (SQCControlLimitTypeSO objSQCControlLimitTypeSO in items)
                {
                    DALBusinessEntities.SQCControlLimitType objSQCControlLimitType = new DALBusinessEntities.SQCControlLimitType();
                    TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(objSQCControlLimitTypeSO, ref objSQCControlLimitType);
                    inputItems.Add(objSQCControlLimitType);
                }
                DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
                // The caller receives the controller's output list, translated; the input objects
                // are not updated with any values the controller sets.
                List<DALBusinessEntities.SQCControlLimitType> outputItems = controller.ProcessManySQCControlLimitTypeXML(inputItems);
                foreach (DALBusinessEntities.SQCControlLimitType entity in outputItems)
                {
                    SQCControlLimitTypeSO objSQCControlLimitTypeSO = new SQCControlLimitTypeSO();
					TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity, ref objSQCControlLimitTypeSO);
                    objSQCControlLimitTypeSOList.Add(objSQCControlLimitTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSQCControlLimitTypeSOList;
        }
        #region Methods

			/// <summary>
		/// Translates the businessEntity object to serviceObject
		/// </summary>
		/// <param name = "_objBE" > SQCControlLimitType Business Entity</param>
		/// <param name = "_objSO" > SQCControlLimitType Service Object</param>
		private void TranslateSQCControlLimitTypeBusinessEntityToServiceObject(DALBusinessEntities.SQCControlLimitType _objBE, ref SQCControlLimitTypeSO _objSO)
        {
            // The copy happens only when both objects exist. With a null entity, the service
            // object keeps the values it was created with. The ref parameter is never reassigned,
            // so fields are written into the instance the caller supplied.
            if (_objBE != null && _objSO != null)
            {
				_objSO.RCount = _objBE.RCount;
				_objSO.SQCControlLimitTypeID =  _objBE.SQCControlLimitTypeID;
				_objSO.Name =  _objBE.Name;
				_objSO.Flags = _objBE.Flags;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy =  _objBE.CreatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				_objSO.LastUpdatedBy =  _objBE.LastUpdatedBy;
				_objSO.ActionRequired = _objBE.ActionRequired;


            }
        }
		/// <summary>
		/// Translates the serviceObject object to businessEntity
		/// </summary>
		/// <param name = "_objSO" > SQCControlLimitType Service Object</param>
		/// <param name = "_objBE" > SQCControlLimitType Business Entity</param>
		private void TranslateSQCControlLimitTypeServiceObjectToBusinessEntity(SQCControlLimitTypeSO _objSO, ref DALBusinessEntities.SQCControlLimitType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
				// Mirrors the reverse translator field for field, so converting a service object
				// to an entity and back preserves all nine values.
				_objBE.RCount = _objSO.RCount;
				_objBE.SQCControlLimitTypeID = _objSO.SQCControlLimitTypeID;
				_objBE.Name = _objSO.Name;
				_objBE.Flags = _objSO.Flags;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.ActionRequired = _objSO.ActionRequired;

            }
        }
        #endregion
		/// <summary>
		/// Searches a SQCControlLimitType
		/// </summary>
		/// <param name = "parameter" > WCFSearchParameter</param>
		/// <return>List of SQCControlLimitType</return>
		  public List<SQCControlLimitTypeSO> SQCControlLimitTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created and returned inside the try, so it is handed back only after
                // every found entity is translated.
                List<SQCControlLimitTypeSO> objSQCControlLimitTypeSOList = new List<SQCControlLimitTypeSO>();
				DALBusinessLogic.SQCControlLimitTypeDataController controller = new DALBusinessLogic.SQCControlLimitTypeDataController();
				// The WCFSearchParameter is passed to the controller as is; this layer adds no
				// filtering or paging.
				List<DALBusinessEntities.SQCControlLimitType> entities = controller.Search(parameter);
				
				foreach (DALBusinessEntities.SQCControlLimitType entity in entities)
				{
					SQCControlLimitTypeSO objSQCControlLimitTypeSO = new SQCControlLimitTypeSO();
					
					TranslateSQCControlLimitTypeBusinessEntityToServiceObject(entity, ref objSQCControlLimitTypeSO);
					objSQCControlLimitTypeSOList.Add(objSQCControlLimitTypeSO);
				}
				return objSQCControlLimitTypeSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCControlLimitTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
    }
}
