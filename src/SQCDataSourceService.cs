/*
 * Provides create, read, update, delete, search and bulk XML processing for SQC data source
 * records. It does this by converting between service objects and business entities around calls
 * to SQCDataSourceDataController. Each public method creates a fresh controller and copies each
 * input object, field by field, into a new entity. It then calls the matching controller method
 * and copies any returned entities into new service objects. The two private translation helpers
 * copy the same twelve fields in opposite directions, so a field added to one must be added to the
 * other. Any failure is logged through BVLogger and rethrown, so no method returns a partial
 * result.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no fields, and every method builds its own controller, so calls share no
    /// state and need no set-up order.
    /// </summary>
    public class SQCDataSourceService
    {
        #region Data Base Calls

        /// <summary>
        /// If GetOne returns null, the translation helper skips its copy, so the caller gets a new,
        /// empty SQCDataSourceSO rather than null.
        /// </summary>
        public SQCDataSourceSO GetSQCDataSourceBySQCDataSourceID(int id)
        {
            SQCDataSourceSO sqlcDataSource;

            try
            {
                SQCDataSource sqcDataSourceBE = new SQCDataSourceDataController().GetOne(id);
                sqlcDataSource = new SQCDataSourceSO();
                TranslateSQCDataSourceBusinessEntityToServiceObject(sqcDataSourceBE, ref sqlcDataSource);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the underlying failure after it has been logged; every other
                // method follows the same pattern.
                throw;
            } //End of Try-catch
            return sqlcDataSource;
        }//End of  GetSQCDataSourceBySQCDataSourceID

        /// <summary>
        /// Results are translated in the order GetMany returns them, so the length and order of the
        /// output follow the controller's list, not the id list passed in.
        /// </summary>
        public List<SQCDataSourceSO> GetManySQCDataSource(List<int> id)
        {
            List<SQCDataSourceSO> sqlcDataSource = new List<SQCDataSourceSO>();

            try
            {
                List<SQCDataSource> sqcDataSourceBE = new SQCDataSourceDataController().GetMany(id);
                // If the controller returns null, this foreach throws a NullReferenceException,
                // which is logged and rethrown like any other failure.
                foreach (SQCDataSource objBE in sqcDataSourceBE)
                {
                    SQCDataSourceSO objSO = new SQCDataSourceSO();
                    TranslateSQCDataSourceBusinessEntityToServiceObject(objBE, ref objSO);
					sqlcDataSource.Add(objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
            return sqlcDataSource;
        }//End of  GetManySQCDataSource

        /// <summary>
        /// Each entity is copied into its own new service object, so changes to the returned list
        /// do not touch the controller's entities.
        /// </summary>
        public List<SQCDataSourceSO> GetAllSQCDataSource()
        {
            List<SQCDataSourceSO> sqlcDataSource = new List<SQCDataSourceSO>();

            try
            {
                List<SQCDataSource> sqcDataSourceBE = new SQCDataSourceDataController().GetAll();
                foreach (SQCDataSource objBE in sqcDataSourceBE)
                {
                    SQCDataSourceSO objSO = new SQCDataSourceSO();
                    TranslateSQCDataSourceBusinessEntityToServiceObject(objBE, ref objSO);
					sqlcDataSource.Add(objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
            return sqlcDataSource;
        }//End of  GetAllSQCDataSource

        /// <summary>
        /// The caller's object is translated and inserted, then only CreatedBy, CreatedOn and
        /// SQCDataSourceID are copied back from InsertOne's result. The same instance that was
        /// passed in is returned, so the caller's object is changed in place, and any other field
        /// InsertOne's result carries is not copied.
        /// </summary>
        public SQCDataSourceSO InsertSQCDataSource(SQCDataSourceSO SQCDataSource)
        {
            try
            {
                SQCDataSource SQCDataSourceBE = new SQCDataSource();
                TranslateSQCDataSourceServiceObjectToBusinessEntity(SQCDataSource, ref SQCDataSourceBE);
                SQCDataSource sqcDataSourceBE = new SQCDataSourceDataController().InsertOne(SQCDataSourceBE);
                // These three assignments are how a caller learns the stored key. For example, an
                // object passed in without an id comes back holding the SQCDataSourceID from the
                // inserted entity.
                SQCDataSource.CreatedBy = sqcDataSourceBE.CreatedBy;
                SQCDataSource.CreatedOn = sqcDataSourceBE.CreatedOn;
                SQCDataSource.SQCDataSourceID = sqcDataSourceBE.SQCDataSourceID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            } //End of Try-catch
            return SQCDataSource;
        }//End of  InsertSQCDataSource

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from InsertMany's
        /// result rather than the inputs. All twelve fields therefore reflect the returned
        /// entities, and the objects in the caller's list are left unchanged.
        /// </summary>
        public List<SQCDataSourceSO> InsertManySQCDataSource(List<SQCDataSourceSO> SQCDataSource)
        {
			List<SQCDataSourceSO> objSQCDataSources = new List<SQCDataSourceSO>();

			try
            {
                List<SQCDataSource> SQCDataSourceBE = new List<SQCDataSource>();
                foreach (SQCDataSourceSO objSO in SQCDataSource)
                {
                    SQCDataSource objBE = new SQCDataSource();
                    TranslateSQCDataSourceServiceObjectToBusinessEntity(objSO, ref objBE);
					SQCDataSourceBE.Add(objBE);
                }
                // All translated entities go to the controller in one call. If that call throws,
                // nothing is returned, even for items that were already translated.
                List<SQCDataSource> sqcDataSourceBE = new SQCDataSourceDataController().InsertMany(SQCDataSourceBE);
                foreach (SQCDataSource objBE in sqcDataSourceBE)
                {
                    SQCDataSourceSO objSO = new SQCDataSourceSO();
                    TranslateSQCDataSourceBusinessEntityToServiceObject(objBE, ref objSO);
					objSQCDataSources.Add(objSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            } //End of Try-catch

			return objSQCDataSources;
        }//End of  InsertManySQCDataSource

        /// <summary>
        /// Every field is sent as the service object holds it, including the creation and
        /// last-update fields. Nothing is copied back, so the caller's object keeps its own values
        /// after the update.
        /// </summary>
        public void UpdateSQCDataSource(SQCDataSourceSO SQCDataSource)
        {
            try
            {
                SQCDataSource SQCDataSourceBE = new SQCDataSource();
                TranslateSQCDataSourceServiceObjectToBusinessEntity(SQCDataSource, ref SQCDataSourceBE);
                new SQCDataSourceDataController().UpdateOne(SQCDataSourceBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
        }//End of  UpdateSQCDataSource

        /// <summary>
        /// The whole list is translated first and then passed to UpdateMany in one call. A
        /// translation failure therefore stops the call before the controller is reached.
        /// </summary>
        public void UpdateManySQCDataSource(List<SQCDataSourceSO> SQCDataSource)
        {
            try
            {
                List<SQCDataSource> SQCDataSourceBE = new List<SQCDataSource>();
                foreach (SQCDataSourceSO objSO in SQCDataSource)
                {
                    SQCDataSource objBE = new SQCDataSource();
                    TranslateSQCDataSourceServiceObjectToBusinessEntity(objSO, ref objBE);
					SQCDataSourceBE.Add(objBE);
                }

                new SQCDataSourceDataController().UpdateMany(SQCDataSourceBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
        }//End of  UpdateManySQCDataSource

        /// <summary>
        /// The full object is translated even for a delete; which of the twelve fields DeleteOne
        /// uses is decided by the controller.
        /// </summary>
        public void DeleteSQCDataSource(SQCDataSourceSO SQCDataSource)
        {
            try
            {
                SQCDataSource SQCDataSourceBE = new SQCDataSource();
                TranslateSQCDataSourceServiceObjectToBusinessEntity(SQCDataSource, ref SQCDataSourceBE);
                new SQCDataSourceDataController().DeleteOne(SQCDataSourceBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
        }//End of  DeleteSQCDataSource

        /// <summary>
        /// As with the batch update, all items are translated before the single DeleteMany call,
        /// and nothing is returned to confirm what was removed.
        /// </summary>
        public void DeleteManySQCDataSource(List<SQCDataSourceSO> SQCDataSource)
        {
            try
            {
                List<SQCDataSource> SQCDataSourceBE = new List<SQCDataSource>();
                foreach (SQCDataSourceSO objSO in SQCDataSource)
                {
                    SQCDataSource objBE = new SQCDataSource();
                    TranslateSQCDataSourceServiceObjectToBusinessEntity(objSO, ref objBE);
					SQCDataSourceBE.Add(objBE);
                }

                new SQCDataSourceDataController().DeleteMany(SQCDataSourceBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
        }//End of  DeleteManySQCDataSource

        /// <summary>
        /// The search parameter is passed to the controller unchanged. The list is built and
        /// returned inside the try, so a failure while translating results is also logged before it
        /// is rethrown.
        /// </summary>
        public List<SQCDataSourceSO> SQCDataSourceSearch(WCFSearchParameter parameter)
        {
            try
            {

                List<SQCDataSourceSO> Rst_lIST = new List<SQCDataSourceSO>();
                List<SQCDataSource> SQCDataSourceBE = new SQCDataSourceDataController().Search(parameter);
                foreach (SQCDataSource objBE in SQCDataSourceBE)
                {
                    SQCDataSourceSO objSO = new SQCDataSourceSO();
                    TranslateSQCDataSourceBusinessEntityToServiceObject(objBE, ref objSO);
                    Rst_lIST.Add(objSO);
                }

                return Rst_lIST;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCDataSourceService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
        }//End of  SQCDataSourceSearch

        /// <summary>
        /// This follows the same shape as InsertMany: items are translated in, passed to the
        /// controller in one call, and the returned list is translated out. objBEs is reassigned to
        /// the controller's result, so the output count follows what the controller returns, not
        /// the number of items passed in.
        /// </summary>
        public List<SQCDataSourceSO> ProcessManySQCDataSourceXML(List<SQCDataSourceSO> items)
        {
            List<SQCDataSourceSO> objSQCDataSources = new List<SQCDataSourceSO>();
            try
            {
                List<SQCDataSource> objBEs = new List<SQCDataSource>();
                foreach (SQCDataSourceSO objSO in items)
                {
                    SQCDataSource objBE = new SQCDataSource();
                    TranslateSQCDataSourceServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }
                objBEs = new SQCDataSourceDataController().ProcessManySQCDataSourceXML(objBEs);
                foreach (SQCDataSource objBE in objBEs)
                {
                    SQCDataSourceSO objSO = new SQCDataSourceSO();
                    TranslateSQCDataSourceBusinessEntityToServiceObject(objBE, ref objSO);
                    objSQCDataSources.Add(objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }//End of Try-catch
            return objSQCDataSources;
        }//End of  ProcessManySQCDataSourceXML
        #endregion


        #region Local Methods
        /// <summary>
        /// Copies twelve fields from the entity into the given service object in place. If either
        /// argument is null, nothing is copied and no error is raised. The ref parameter is never
        /// reassigned, so the caller's own instance is the one that gets filled.
        /// </summary>
        private void TranslateSQCDataSourceBusinessEntityToServiceObject(SQCDataSource _objBE, ref SQCDataSourceSO _objSO)
        {
             if (_objBE != null && _objSO != null)
             {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCDataSourceID = _objBE.SQCDataSourceID;
                _objSO.Name = _objBE.Name;
                _objSO.WhereClause = _objBE.WhereClause;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
			}
		}//End of TranslateSQCDataSourceBusinessEntityToServiceObject

        /// <summary>
        /// This must list the same fields as the helper above. A field missing here would silently
        /// be dropped on insert, update, delete and XML processing, while reads would still return
        /// it.
        /// </summary>
        private void TranslateSQCDataSourceServiceObjectToBusinessEntity(SQCDataSourceSO _objSO, ref SQCDataSource _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCDataSourceID = _objSO.SQCDataSourceID;
                _objBE.Name = _objSO.Name;
                _objBE.WhereClause = _objSO.WhereClause;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
			}
		}//End of TranslateSQCDataSourceServiceObjectToBusinessEntity
        #endregion

    }//End of Class SQCDataSourceService
}//End of Namespace 
