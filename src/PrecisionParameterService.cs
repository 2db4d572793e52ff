/*
 * Exposes create, read, update, delete and search operations for precision parameter records by
 * converting between the service objects callers use and the business entities handled by
 * PrecisionParameterDataController. Every public method follows the same shape: translate inputs
 * to entities, make one call on a freshly created data controller, translate any returned entities
 * back, and on an exception log it through BVLogger and rethrow it. The two private translators
 * copy the same set of properties in opposite directions, so a property added to one must be added
 * to the other or it is lost on the round trip. The class keeps no fields, so calls share no
 * state.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.ServiceModel.Activation;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects.CustomSO;

namespace BraveNor.LIMS.ServicesLibrary
{

    /// <summary>
    /// Holds no instance state; each method creates its own data controller, so an instance needs
    /// no setup before any method is called.
    /// </summary>
    public class PrecisionParameterService
    {

        #region Read Methods

        /// <summary>
        /// Fetches one record by key and returns it as a service object; this method itself never
        /// returns null.
        /// </summary>
        public PrecisionParameterSO GetPrecisionParameterByPrecisionParameterID(Int64 id)
        {
            // Created before the lookup so that, if the controller returns null, the translator
            // skips copying and the caller receives an object with every property at its default
            // value rather than null.
            PrecisionParameterSO objSO = new PrecisionParameterSO();
            try
            {

                var precisionParameter = new PrecisionParameterDataController().GetOne(id);
                TranslatePrecisionParameterBusinessEntityToServiceObject(precisionParameter, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging, so callers still see the controller's failure.
                throw;
            }

            return objSO;
        }


        /// <summary>
        /// Returns one service object per entity the controller returns for the given keys, in the
        /// controller's order; if the controller returns two entities for ids [5, 9], two objects
        /// come back. The key list is passed to the controller unchanged.
        /// </summary>
        public List<PrecisionParameterSO> GetManyPrecisionParameter(List<Int64> id)
        {
            List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
            try
            {

                var list = new PrecisionParameterDataController().GetMany(id);
                // If the controller returns null, this foreach throws a NullReferenceException,
                // which is logged and rethrown like any other failure.
                foreach (var precisionParameter in list)
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(precisionParameter, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objList;
        }

        /// <summary>
        /// Loads every record without filtering and translates each one; when the controller
        /// returns no entities, the result is an empty list, not null.
        /// </summary>
        public List<PrecisionParameterSO> GetAllPrecisionParameter()
        {
            List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
            try
            {

                var list = new PrecisionParameterDataController().GetAll();
                foreach (var PrecisionParameter in list)
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(PrecisionParameter, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        /// <summary>
        /// Searches on a caller-chosen field: the search values go through
        /// HelperMethods.XMLStringBuilder with "PrecisionParameter" and the field name, and the
        /// field name is also passed separately to the controller. extraParameter defaults to an
        /// empty string and is forwarded unchanged.
        /// </summary>
        public List<PrecisionParameterSO> GetManyPrecisionParametersByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
                var precisionParameterList = new PrecisionParameterDataController().GetManyPrecisionParametersByField(HelperMethods.XMLStringBuilder("PrecisionParameter", searchField, searchValues), searchField, extraParameter);
                foreach (var precisionParameter in precisionParameterList)
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(precisionParameter, ref objSO);
                    objList.Add(objSO);
                }
                // Returned inside the try, so the list is handed back only when every entity has
                // been translated without error.
                return objList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion
        #region Write Methods


        /// <summary>
        /// Inserts one record and returns the same object the caller passed in, updated in place
        /// rather than as a new copy.
        /// </summary>
        public PrecisionParameterSO InsertPrecisionParameter(PrecisionParameterSO PrecisionParameter)
        {
            try
            {
                // A fresh entity is filled from the service object; only this entity goes to the
                // controller, so values set by the insert have to be copied back into the caller's
                // object below.
                PrecisionParameter objBE = new PrecisionParameter();
                TranslatePrecisionParameterServiceObjectToBusinessEntity(PrecisionParameter, ref objBE);
                objBE = new PrecisionParameterDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and PrecisionParameterID are copied back. For example,
                // if InsertOne returns an entity whose PrecisionParameterID is 42, the caller's
                // object afterwards carries 42, while its other properties keep what the caller
                // sent.
                PrecisionParameter.CreatedBy = objBE.CreatedBy;
                PrecisionParameter.CreatedOn = objBE.CreatedOn;
                PrecisionParameter.PrecisionParameterID = objBE.PrecisionParameterID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return PrecisionParameter;
        }

        /// <summary>
        /// Unlike the single insert, this returns newly built service objects made from the
        /// entities the controller returns, so the caller's input objects are left unchanged and
        /// the output follows the controller's list.
        /// </summary>
        public List<PrecisionParameterSO> InsertManyPrecisionParameter(List<PrecisionParameterSO> PrecisionParameter)
        {
            List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
            try
            {

                List<PrecisionParameter> objBEList = new List<PrecisionParameter>();
                // All items are translated before the controller is called, so the controller
                // receives the whole batch in one call, in input order. A null element becomes an
                // entity with default values, because the translator skips null sources.
                foreach (var obj in PrecisionParameter)
                {
                    PrecisionParameter objBE = new PrecisionParameter();
                    TranslatePrecisionParameterServiceObjectToBusinessEntity(obj, ref objBE);
                    objBEList.Add(objBE);
                }
                foreach (var item in new PrecisionParameterDataController().InsertMany(objBEList))
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        /// <summary>
        /// Translates the service object and hands the full entity to UpdateOne; nothing from the
        /// update is copied back into the caller's object.
        /// </summary>
        public void UpdatePrecisionParameter(PrecisionParameterSO PrecisionParameter)
        {
            try
            {
                PrecisionParameter objBE = new PrecisionParameter();
                TranslatePrecisionParameterServiceObjectToBusinessEntity(PrecisionParameter, ref objBE);
                new PrecisionParameterDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends all translated items to the controller in a single UpdateMany call; an empty input
        /// list produces an empty entity list that is still passed on.
        /// </summary>
        public void UpdateManyPrecisionParameter(List<PrecisionParameterSO> PrecisionParameter)
        {
            try
            {
                List<PrecisionParameter> objBEList = new List<PrecisionParameter>();

                foreach (var obj in PrecisionParameter)
                {
                    PrecisionParameter objBE = new PrecisionParameter();
                    TranslatePrecisionParameterServiceObjectToBusinessEntity(obj, ref objBE);
                    objBEList.Add(objBE);
                }
                new PrecisionParameterDataController().UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Takes the whole service object rather than just a key, and every property is translated
        /// before DeleteOne receives the entity.
        /// </summary>
        public void DeletePrecisionParameter(PrecisionParameterSO PrecisionParameter)
        {
            try
            {
                PrecisionParameter objBE = new PrecisionParameter();
                TranslatePrecisionParameterServiceObjectToBusinessEntity(PrecisionParameter, ref objBE);
                new PrecisionParameterDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batches the same way as UpdateManyPrecisionParameter: every item is translated first,
        /// then a single DeleteMany call receives the list.
        /// </summary>
        public void DeleteManyPrecisionParameter(List<PrecisionParameterSO> PrecisionParameter)
        {
            try
            {
                List<PrecisionParameter> objBEList = new List<PrecisionParameter>();
                foreach (var obj in PrecisionParameter)
                {
                    PrecisionParameter objBE = new PrecisionParameter();
                    TranslatePrecisionParameterServiceObjectToBusinessEntity(obj, ref objBE);
                    objBEList.Add(objBE);
                }
                new PrecisionParameterDataController().DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion
        #region Other Methods

        /// <summary>
        /// Passes the WCFSearchParameter straight to the controller's Search without inspecting it,
        /// and translates each entity returned.
        /// </summary>
        public List<PrecisionParameterSO> PrecisionParameterSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
                var list = new PrecisionParameterDataController().Search(parameter);
                foreach (var item in list)
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
                return objList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary PrecisionParameterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Converts the items to entities, sends them in one batch to the controller's
        /// ProcessManyPrecisionParameterXML, and returns fresh service objects built from the
        /// entities it returns, so the result mirrors the controller's returned list, not the input
        /// list.
        /// </summary>
        public List<PrecisionParameterSO> ProcessManyPrecisionParameterXML(List<PrecisionParameterSO> items)
        {
            List<PrecisionParameterSO> objList = new List<PrecisionParameterSO>();
            try
            {
                List<PrecisionParameter> objBEList = new List<PrecisionParameter>();
                foreach (var obj in items)
                {
                    PrecisionParameter objBE = new PrecisionParameter();
                    TranslatePrecisionParameterServiceObjectToBusinessEntity(obj, ref objBE);
                    objBEList.Add(objBE);
                }

                foreach (var item in new PrecisionParameterDataController().ProcessManyPrecisionParameterXML(objBEList))
                {
                    PrecisionParameterSO objSO = new PrecisionParameterSO();
                    TranslatePrecisionParameterBusinessEntityToServiceObject(item, ref objSO);
                    objList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objList;
        }

        #endregion

        #region Translator

        /// <summary>
        /// Copies each property from entity to service object one to one; the method only assigns
        /// properties and never replaces _objSO, so the caller's instance is the one that gets
        /// filled.
        /// </summary>
        private void TranslatePrecisionParameterBusinessEntityToServiceObject(PrecisionParameter _objBE, ref PrecisionParameterSO _objSO)
        {
            // If either argument is null, the method returns without copying and leaves the target
            // untouched; this is how GetPrecisionParameterByPrecisionParameterID ends up returning
            // a default object when no entity is found.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount; 
            _objSO.	PrecisionParameterID=_objBE.PrecisionParameterID  ; 
            _objSO.	Name=_objBE.Name  ; 
            _objSO.	Caption=_objBE.Caption  ; 
            _objSO.	FieldValue=_objBE.FieldValue  ; 
            _objSO.	DataType=_objBE.DataType  ; 
            _objSO.	EntryType=_objBE.EntryType  ; 
            _objSO.	ListSource=_objBE.ListSource  ; 
            _objSO.	Sequence=_objBE.Sequence  ; 
            _objSO.	BelongsTo=_objBE.BelongsTo  ; 
            _objSO.	RecordID=_objBE.RecordID  ; 
            _objSO.	Flags=_objBE.Flags  ; 
            _objSO.	Active=_objBE.Active  ; 
            _objSO.	DivisionID=_objBE.DivisionID  ; 
            _objSO.	LocationID=_objBE.LocationID  ; 
            _objSO.	LastUpdatedBy=_objBE.LastUpdatedBy  ; 
            _objSO.	LastUpdatedOn=_objBE.LastUpdatedOn  ; 
            _objSO.	CreatedBy=_objBE.CreatedBy  ; 
            _objSO.	CreatedOn=_objBE.CreatedOn  ; 
            _objSO.	ParentPrecisionParameterID=_objBE.ParentPrecisionParameterID  ; 
            _objSO.	ActionRequired=_objBE.ActionRequired  ; 
    }
        }

        /// <summary>
        /// Mirrors the entity-to-service translator with the same property set; it runs before
        /// every write call and once per item in the batch methods.
        /// </summary>
        private void TranslatePrecisionParameterServiceObjectToBusinessEntity(PrecisionParameterSO _objSO, ref PrecisionParameter _objBE)
        {
            // Has the same null guard: a null service object leaves the freshly created entity at
            // its defaults, and the calling method still sends that entity to the controller.
            if (_objBE != null && _objSO != null)
            {
            _objBE.RCount=_objSO.RCount  ; 
            _objBE.PrecisionParameterID=_objSO.PrecisionParameterID  ; 
            _objBE.Name=_objSO.Name  ; 
            _objBE.Caption=_objSO.Caption  ; 
            _objBE.FieldValue=_objSO.FieldValue  ; 
            _objBE.DataType=_objSO.DataType  ; 
            _objBE.EntryType=_objSO.EntryType  ; 
            _objBE.ListSource=_objSO.ListSource  ; 
            _objBE.Sequence=_objSO.Sequence  ; 
            _objBE.BelongsTo=_objSO.BelongsTo  ; 
            _objBE.RecordID=_objSO.RecordID  ; 
            _objBE.Flags=_objSO.Flags  ; 
            _objBE.Active=_objSO.Active  ; 
            _objBE.DivisionID=_objSO.DivisionID  ; 
            _objBE.LocationID=_objSO.LocationID  ; 
            _objBE.LastUpdatedBy=_objSO.LastUpdatedBy  ; 
            _objBE.LastUpdatedOn=_objSO.LastUpdatedOn  ; 
            _objBE.CreatedBy=_objSO.CreatedBy  ; 
            _objBE.CreatedOn=_objSO.CreatedOn  ; 
            _objBE.ParentPrecisionParameterID=_objSO.ParentPrecisionParameterID  ; 
            _objBE.ActionRequired=_objSO.ActionRequired  ; 
            }
        }

        #endregion

    }
}
