/*
 * Gives service callers access to chart-type records by moving data between SQCChartTypeSO service
 * objects and data-layer entities, and hands each read, write, search or batch call to a new
 * SQCChartTypeDataController. On the way in, each service object is copied into a new entity by
 * TranslateSQCChartTypeServiceObjectToBusinessEntity. On the way out, each entity the controller
 * returns is copied into a new service object by
 * TranslateSQCChartTypeBusinessEntityToServiceObject. The class has no fields, so calls share no
 * state and can be made in any order. Every public method logs any exception through
 * BVLogger.LogException and then rethrows it unchanged.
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
    /// This class is used to service to add, update, delete and get SQCChartType.
    /// </summary>
    public  class SQCChartTypeService
    {

        /// <summary>
        /// Gets the SQCChartType Service Object (SO) on the basis of SQCChartTypeID.
        /// </summary>
        /// <param name = "id" > interger SQCChartTypeID</param>
        /// <return>SQCChartType</return>
		public SQCChartTypeSO GetSQCChartTypeBySQCChartTypeID(System.Int32 id)
        {
            // The result object exists before the lookup. If GetOne yields null, the translator
            // copies nothing and the caller gets a default-constructed SQCChartTypeSO instead of
            // null.
            SQCChartTypeSO objSqcchartTypeSo = new SQCChartTypeSO();
            try
            {
                // Each call builds its own controller; the service keeps no controller between
                // calls.
                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
                DALBusinessEntities.SQCChartType entity = controller.GetOne(id);

                TranslateSQCChartTypeBusinessEntityToServiceObject(entity, ref objSqcchartTypeSo);
            }
            catch (Exception ex)
            {
                // The exception is logged first. The bare throw then rethrows the original
                // exception with its stack trace, so callers see the same failure the controller
                // raised.
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSqcchartTypeSo;
        }
        /// <summary>
        /// Gets the list of SQCChartType Service Object (SO) on the basis of SQCChartTypeID.
        /// </summary>
        /// <param name="id">int SQCChartTypeID</param>
        /// <returns>List of SQCChartType</returns>
		public List<SQCChartTypeSO> GetManySQCChartType(List<System.Int32> id)
		{
			// The list is built from the entities GetMany returns, not from the ids passed in. Its
			// length and order therefore follow the controller's result, not the id list.
			List<SQCChartTypeSO> objSQCChartTypeSOList = new List<SQCChartTypeSO>();
			try
			{
				DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				List<DALBusinessEntities.SQCChartType> entities = controller.GetMany(id);
				
				foreach (DALBusinessEntities.SQCChartType entity in entities)
				{
					// Each entity gets its own service object. If one instance were reused, every
					// list element would be the same object holding the last entity's values.
					SQCChartTypeSO objSQCChartTypeSO = new SQCChartTypeSO();
					
					TranslateSQCChartTypeBusinessEntityToServiceObject(entity, ref objSQCChartTypeSO);
					objSQCChartTypeSOList.Add(objSQCChartTypeSO);
				}
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			// This line is reached only when nothing threw; on failure the exception propagates
			// and no partial list is returned.
			return objSQCChartTypeSOList;		
		}
        /// <summary>
        /// Gets the list of all SQCChartType Service Object (SO).
        /// </summary>
        /// <returns>List of SQCChartType</returns>
		public List<SQCChartTypeSO> GetAllSQCChartType()
		{
			// Works like GetManySQCChartType without a filter. Each entity from GetAll becomes one
			// service object, and an empty result gives an empty list, not null.
			List<SQCChartTypeSO> objSQCChartTypeSOList = new List<SQCChartTypeSO>();
			try
			{
				DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				List<DALBusinessEntities.SQCChartType> entities = controller.GetAll();
				
				foreach (DALBusinessEntities.SQCChartType entity in entities)
				{
					SQCChartTypeSO objSQCChartTypeSO = new SQCChartTypeSO();
					
					TranslateSQCChartTypeBusinessEntityToServiceObject(entity, ref objSQCChartTypeSO);
					objSQCChartTypeSOList.Add(objSQCChartTypeSO);
				}
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return objSQCChartTypeSOList;		
		}
			/// <summary>
		/// Inserts a SQCChartType
		/// </summary>
		/// <param name = "SQCChartType" > SQCChartType Service Object</param>
		/// <return>SQCChartType</return>
		public SQCChartTypeSO InsertSQCChartType(SQCChartTypeSO SQCChartType)
        {
            try
			{
				// The entity is built from the caller's object by the shared translator. All nine
				// mapped fields, including the ID and the audit fields, go to InsertOne exactly as
				// the caller set them.
				DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
                TranslateSQCChartTypeServiceObjectToBusinessEntity(SQCChartType, ref objSQCChartType);

                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
                DALBusinessEntities.SQCChartType entity = controller.InsertOne(objSQCChartType);

                // Only three values from the stored entity are copied back onto the caller's
                // object: CreatedBy, CreatedOn and the ID. For example, an object passed in with
                // SQCChartTypeID 0 comes back as the same instance with the ID InsertOne returned,
                // say 42. LastUpdatedOn, LastUpdatedBy and the other fields keep the caller's
                // values.
                SQCChartType.CreatedBy = entity.CreatedBy;
                SQCChartType.CreatedOn = entity.CreatedOn;
				SQCChartType.SQCChartTypeID =  entity.SQCChartTypeID;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			// The method returns the argument itself, not a new object, so the caller's variable
			// and the return value show the same changes.
			return SQCChartType;		
		}
        /// <summary>
        /// Inserts a list of  SQCChartType 
        /// </summary>
        /// <param name="SQCChartType">List of SQCChartType Service Object</param>
        /// <returns>List of SQCChartType</returns>
		public List<SQCChartTypeSO> InsertManySQCChartType(List<SQCChartTypeSO> SQCChartType)
		{
			// Unlike InsertSQCChartType, this method returns new service objects built from
			// InsertMany's result. The objects in the input list are not updated with stored IDs
			// or creation details.
			List<SQCChartTypeSO> objSQCChartTypeSOList = new List<SQCChartTypeSO>();
			try
			{
                // All items are translated first and then sent in one InsertMany call. If
                // translation throws part-way, nothing reaches the controller.
                List<DALBusinessEntities.SQCChartType> objSQCCharttypeBEList = new List<DALBusinessEntities.SQCChartType>();
                foreach (SQCChartTypeSO objSQCCharttypeSO in SQCChartType)
				{
                    DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
                    TranslateSQCChartTypeServiceObjectToBusinessEntity(objSQCCharttypeSO, ref objSQCChartType);
					objSQCCharttypeBEList.Add(objSQCChartType);
				}
                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				
                
				// The output follows the order and count of the list InsertMany returns.
				foreach (DALBusinessEntities.SQCChartType entity in controller.InsertMany(objSQCCharttypeBEList))
				{
                    SQCChartTypeSO objSQCChartTypeSO = new SQCChartTypeSO();
					
					TranslateSQCChartTypeBusinessEntityToServiceObject(entity,ref objSQCChartTypeSO);
					objSQCChartTypeSOList.Add(objSQCChartTypeSO);
				}
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
			return objSQCChartTypeSOList;		
		}
			 /// <summary>
        /// Updates a SQCChartType
        /// </summary>
        /// <param name="SQCChartType">The SQCChartType Service Object (SO)</param>
			public void UpdateSQCChartType(SQCChartTypeSO SQCChartType)
		{
			try
			{
				// Every mapped field is sent as held in the service object, including CreatedOn
				// and CreatedBy. Nothing is read back, and the caller's object stays unchanged.
				DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
				TranslateSQCChartTypeServiceObjectToBusinessEntity(SQCChartType, ref objSQCChartType);
				
				DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				
                controller.UpdateOne(objSQCChartType);
				
					
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
            /// <summary>
        /// Updates a list od SQCChartType
        /// </summary>
        /// <param name="SQCChartType">List of SQCChartType Service Object</param>
			public void UpdateManySQCChartType(List<SQCChartTypeSO> SQCChartType)
		{
			try
			{
                // Entities are collected in input order and passed together in one UpdateMany
                // call, not updated one at a time.
                List<DALBusinessEntities.SQCChartType> objSQCChartTypeBEList = new List<DALBusinessEntities.SQCChartType>();
                foreach (SQCChartTypeSO objSQCChartTypeSO in SQCChartType)
				{
                    DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
                    TranslateSQCChartTypeServiceObjectToBusinessEntity(objSQCChartTypeSO, ref objSQCChartType);
					objSQCChartTypeBEList.Add(objSQCChartType);
				}
                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
                
				
                controller.UpdateMany(objSQCChartTypeBEList);
				
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
        /// <summary>
        /// Deletes a SQCChartType
        /// </summary>
        /// <param name="SQCChartType">SQCChartType Service Object</param>
			public void DeleteSQCChartType(SQCChartTypeSO SQCChartType)
		{
			try
			{
				// The whole translated entity is sent for deletion, not only the ID; which fields
				// DeleteOne uses is decided by the controller.
				DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
				TranslateSQCChartTypeServiceObjectToBusinessEntity(SQCChartType, ref objSQCChartType);
				
				DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				
                controller.DeleteOne(objSQCChartType);
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}
            /// <summary>
        /// Deletes a list of SQCChartType
        /// </summary>
        /// <param name="SQCChartType">List of SQCChartType Service Object</param>
			public void DeleteManySQCChartType(List<SQCChartTypeSO> SQCChartType)
		{
			try
			{
                // A null list throws at the foreach and goes through the same log-and-rethrow
                // path. An empty list still reaches DeleteMany, with no items.
                List<DALBusinessEntities.SQCChartType> objSQCChartTypeBEList = new List<DALBusinessEntities.SQCChartType>();
                foreach (SQCChartTypeSO objSQCChartTypeSO in SQCChartType)
				{
                    DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
                    TranslateSQCChartTypeServiceObjectToBusinessEntity(objSQCChartTypeSO, ref objSQCChartType);
					objSQCChartTypeBEList.Add(objSQCChartType);
				}
                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
                
				
                controller.DeleteMany(objSQCChartTypeBEList);
				
			}
			catch (Exception ex)
			{
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}		
		}


        /// <summary>
        /// Processes XML to perfrom the CRUD operations
        /// </summary>
        /// <param name="items">SQCChartType List</param>
        /// <returns>SQCChartType List</returns>
        public List<SQCChartTypeSO> ProcessManySQCChartTypeXML(List<SQCChartTypeSO> items)
        {
            // Works like InsertManySQCChartType. Inputs are translated into entities, sent in one
            // batch to the controller's ProcessManySQCChartTypeXML, and the returned entities
            // become new service objects. The caller's input objects are not updated.
            List<SQCChartTypeSO> objSQCChartTypeSOList = new List<SQCChartTypeSO>();
            try
            {
                List<DALBusinessEntities.SQCChartType> inputItems = new List<DALBusinessEntities.SQCChartType>();
                foreach (SQCChartTypeSO objSQCChartTypeSO in items)
                {
                    DALBusinessEntities.SQCChartType objSQCChartType = new DALBusinessEntities.SQCChartType();
                    TranslateSQCChartTypeServiceObjectToBusinessEntity(objSQCChartTypeSO, ref objSQCChartType);
                    inputItems.Add(objSQCChartType);
                }
                DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
                List<DALBusinessEntities.SQCChartType> outputItems = controller.ProcessManySQCChartTypeXML(inputItems);
                foreach (DALBusinessEntities.SQCChartType entity in outputItems)
                {
                    SQCChartTypeSO objSQCChartTypeSO = new SQCChartTypeSO();
					TranslateSQCChartTypeBusinessEntityToServiceObject(entity, ref objSQCChartTypeSO);
                    objSQCChartTypeSOList.Add(objSQCChartTypeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSQCChartTypeSOList;
        }
        #region Methods

			/// <summary>
		/// Translates the businessEntity object to serviceObject
		/// </summary>
		/// <param name = "_objBE" > SQCChartType Business Entity</param>
		/// <param name = "_objSO" > SQCChartType Service Object</param>
		private void TranslateSQCChartTypeBusinessEntityToServiceObject(DALBusinessEntities.SQCChartType _objBE, ref SQCChartTypeSO _objSO)
        {
            // If either argument is null, the method returns without copying; this is how a null
            // entity from GetOne leaves the caller with an empty service object. The ref parameter
            // is never reassigned, so values are written into the instance passed in.
            if (_objBE != null && _objSO != null)
            {
				_objSO.RCount = _objBE.RCount;
				_objSO.SQCChartTypeID =  _objBE.SQCChartTypeID;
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
		/// <param name = "_objSO" > SQCChartType Service Object</param>
		/// <param name = "_objBE" > SQCChartType Business Entity</param>
		private void TranslateSQCChartTypeServiceObjectToBusinessEntity(SQCChartTypeSO _objSO, ref DALBusinessEntities.SQCChartType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
				// Copies the same nine fields as the reverse translator, so a round trip from
				// service object to entity and back keeps all of them.
				_objBE.RCount = _objSO.RCount;
				_objBE.SQCChartTypeID = _objSO.SQCChartTypeID;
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
		/// Searches a SQCChartType
		/// </summary>
		/// <param name = "parameter" > WCFSearchParameter</param>
		/// <return>List of SQCChartType</return>
		  public List<SQCChartTypeSO> SQCChartTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Unlike the other list methods, this list is created and returned inside the try.
                // The return runs only after every entity has been translated.
                List<SQCChartTypeSO> objSQCChartTypeSOList = new List<SQCChartTypeSO>();
				DALBusinessLogic.SQCChartTypeDataController controller = new DALBusinessLogic.SQCChartTypeDataController();
				// The search parameter goes to the controller unchanged; this layer does no
				// filtering or paging of its own.
				List<DALBusinessEntities.SQCChartType> entities = controller.Search(parameter);
				
				foreach (DALBusinessEntities.SQCChartType entity in entities)
				{
					SQCChartTypeSO objSQCChartTypeSO = new SQCChartTypeSO();
					
					TranslateSQCChartTypeBusinessEntityToServiceObject(entity, ref objSQCChartTypeSO);
					objSQCChartTypeSOList.Add(objSQCChartTypeSO);
				}
				return objSQCChartTypeSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCChartTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
    }
}
