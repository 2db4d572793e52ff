/*
 * Provides reading, inserting, updating, deleting, searching and XML batch processing of contract
 * samples by converting between the ContractSampleSO objects that callers exchange and the
 * ContractSample entities that ContractSampleDataController works with. Every public method
 * follows the same path: it turns inputs into entities with
 * TranslateContractSampleServiceObjectToBusinessEntity, makes one controller call, then turns any
 * results back with TranslateContractSampleBusinessEntityToServiceObject. The class keeps no
 * fields, and each method creates its own controller, so calls need no set-up and no set order.
 * Each exception is logged through BVLogger and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BraveNor.LIMS.RemoteServices;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.LIMSDataPersistence;
using BraveNor.LIMS.BusinessLogic;
using BraveNor.LIMS.BusinessRules;
using BraveNor.Utilities;
using Microsoft.Reporting.WinForms;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields and no constructor logic, so one instance can serve repeated calls without
    /// carrying anything from one call to the next.
    /// </summary>
    public class ContractSampleService
    {
        /// <summary>
        /// Returns a new ContractSampleSO filled from the entity the controller returns for id. The
        /// translation helper does nothing when the entity is null, so a null result from GetOne
        /// yields a freshly constructed ContractSampleSO with default property values. This method
        /// therefore never returns null, and a caller cannot test the result for null to detect a
        /// missing record.
        /// </summary>
        public ContractSampleSO GetContractSampleByContractSampleID(int id)
        {
            ContractSampleSO objSO = new ContractSampleSO();
            try
            {
                ContractSample objBE = new ContractSampleDataController().GetOne(id);
                TranslateContractSampleBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow, so the failure is recorded here even if a
                // caller later handles the exception; the message text is fixed and does not
                // include the id.
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the controller's failure rather than a new one raised here; every
                // catch block in this class ends this way.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Translates each entity the controller returns for the given ids, keeping the
        /// controller's order. The length follows the controller's result, not the input: for ids
        /// [5, 9] with only one matching record returned, the list has one element.
        /// </summary>
        public List<ContractSampleSO> GetManyContractSample(List<int> id)
        {
            List<ContractSampleSO> items = new List<ContractSampleSO>();
            try
            {
                List<ContractSample> objBEs = new ContractSampleDataController().GetMany(id);
                // A null element in objBEs still adds an empty ContractSampleSO, because the
                // helper skips copying but the object is added anyway. A null list instead of a
                // list makes this foreach throw NullReferenceException, which is logged and
                // rethrown.
                foreach (ContractSample objBE in objBEs)
                {
                    ContractSampleSO objSO = new ContractSampleSO();
                    TranslateContractSampleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;
        }

        /// <summary>
        /// Same translation loop as GetManyContractSample, run over every record that GetAll
        /// returns; an empty result gives an empty list, never null.
        /// </summary>
        public List<ContractSampleSO> GetAllContractSample()
        {
            List<ContractSampleSO> items = new List<ContractSampleSO>();
            try
            {
                List<ContractSample> objBEs = new ContractSampleDataController().GetAll();
                foreach (ContractSample objBE in objBEs)
                {
                    ContractSampleSO objSO = new ContractSampleSO();
                    TranslateContractSampleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;

        }

        /// <summary>
        /// Inserts one record and returns the very object that was passed in, changed in place,
        /// rather than a new copy; the caller's other fields stay as they were sent.
        /// </summary>
        public ContractSampleSO InsertContractSample(ContractSampleSO ContractSample)
        {
            try
            {
                ContractSample objBE = new ContractSample();
                TranslateContractSampleServiceObjectToBusinessEntity(ContractSample, ref objBE);

                // If ContractSample is null, the helper leaves objBE at its defaults and that
                // blank entity is still handed to InsertOne; the NullReferenceException comes only
                // afterwards, at the first assignment below.
                ContractSample objBEResult = new ContractSampleDataController().InsertOne(objBE);

                // Only CreatedBy, CreatedOn and the new ContractSampleID come back from the
                // result, so any other value the controller sets is not reflected in the returned
                // object; a null objBEResult throws here.
                ContractSample.CreatedBy = objBEResult.CreatedBy;
                ContractSample.CreatedOn = objBEResult.CreatedOn;
                ContractSample.ContractSampleID = objBEResult.ContractSampleID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ContractSample;
        }

        /// <summary>
        /// Unlike InsertContractSample, returns new ContractSampleSO objects built from the
        /// controller's results with every mapped field, and leaves the caller's items unmodified.
        /// Three items sent in give back whatever InsertMany returns, translated one for one in its
        /// order.
        /// </summary>
        public List<ContractSampleSO> InsertManyContractSample(List<ContractSampleSO> ContractSample)
        {
            List<ContractSampleSO> items = new List<ContractSampleSO>();
            try
            {
                List<ContractSample> objBEs = new List<ContractSample>();
                // All items are translated before the single InsertMany call, so a null list
                // throws here before the controller is reached, and a null element becomes a
                // default-valued entity in the batch.
                foreach (ContractSampleSO objSO in ContractSample)
                {
                    ContractSample objBE = new ContractSample();
                    TranslateContractSampleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                List<ContractSample> objBEResults = new ContractSampleDataController().InsertMany(objBEs);
                foreach (var item in objBEResults)
                {
                    ContractSampleSO objSO = new ContractSampleSO();
                    TranslateContractSampleBusinessEntityToServiceObject(item, ref objSO);
                    items.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items;

        }

        /// <summary>
        /// Sends every mapped field to UpdateOne, including CreatedOn and CreatedBy, so the entity
        /// carries whatever the caller put in each field, not only the changed ones. Nothing is
        /// returned, and failures show up only as exceptions.
        /// </summary>
        public void UpdateContractSample(ContractSampleSO ContractSample)
        {
            try
            {
                ContractSample objBE = new ContractSample();
                TranslateContractSampleServiceObjectToBusinessEntity(ContractSample, ref objBE);

                new ContractSampleDataController().UpdateOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Builds the whole batch before one UpdateMany call; an empty list still reaches the
        /// controller as an empty list.
        /// </summary>
        public void UpdateManyContractSample(List<ContractSampleSO> ContractSample)
        {
            try
            {
                List<ContractSample> objBEs = new List<ContractSample>();
                foreach (ContractSampleSO objSO in ContractSample)
                {
                    ContractSample objBE = new ContractSample();
                    TranslateContractSampleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                new ContractSampleDataController().UpdateMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// Translates the full object, not just ContractSampleID, and passes the resulting entity
        /// to DeleteOne; nothing comes back to report whether a record was removed.
        /// </summary>
        public void DeleteContractSample(ContractSampleSO ContractSample)
        {
            try
            {
                ContractSample objBE = new ContractSample();
                TranslateContractSampleServiceObjectToBusinessEntity(ContractSample, ref objBE);

                new ContractSampleDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Batch form of DeleteContractSample, with the same build-then-call order as
        /// UpdateManyContractSample.
        /// </summary>
        public void DeleteManyContractSample(List<ContractSampleSO> ContractSample)
        {
            try
            {
                List<ContractSample> objBEs = new List<ContractSample>();
                foreach (ContractSampleSO objSO in ContractSample)
                {
                    ContractSample objBE = new ContractSample();
                    TranslateContractSampleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                new ContractSampleDataController().DeleteMany(objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }


        /// <summary>
        /// Passes the WCFSearchParameter to the controller's Search unchanged, then translates each
        /// match in order. Creating and returning the list inside the try gives the same behaviour
        /// as the other methods.
        /// </summary>
        public List<ContractSampleSO> ContractSampleSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ContractSampleSO> items = new List<ContractSampleSO>();

                List<ContractSample> objBEs = new ContractSampleDataController().Search(parameter);
                foreach (ContractSample objBE in objBEs)
                {
                    ContractSampleSO objSO = new ContractSampleSO();
                    TranslateContractSampleBusinessEntityToServiceObject(objBE, ref objSO);
                    items.Add(objSO);
                }
                return items;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ContractSampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as InsertManyContractSample, but the batch goes to
        /// ProcessManyContractSampleXML. The returned list holds fresh objects translated from the
        /// entities that call returns, so its count need not match items.
        /// </summary>
        public List<ContractSampleSO> ProcessManyContractSampleXML(List<ContractSampleSO> items)
        {
            List<ContractSampleSO> objSOs = new List<ContractSampleSO>();
            try
            {
                List<ContractSample> objBEs = new List<ContractSample>();
                foreach (ContractSampleSO objSO in items)
                {
                    ContractSample objBE = new ContractSample();
                    TranslateContractSampleServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEs.Add(objBE);
                }

                List<ContractSample> objBEResults = new ContractSampleDataController().ProcessManyContractSampleXML(objBEs);
                foreach (var item in objBEResults)
                {
                    ContractSampleSO objSO = new ContractSampleSO();
                    TranslateContractSampleBusinessEntityToServiceObject(item, ref objSO);
                    objSOs.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOs;
        }


        /// <summary>
        /// Copies each mapped property from entity to service object, one assignment per property,
        /// with no conversion or validation. If either argument is null, nothing is copied and no
        /// error is raised. The method only sets properties on the object it receives, so the
        /// caller's variable still points at the same object afterwards. A property added to both
        /// types must be added here and in the reverse helper, or every round trip drops it.
        /// </summary>
        private static void TranslateContractSampleBusinessEntityToServiceObject(ContractSample _objBE, ref ContractSampleSO _objSO)
        {
            if (_objBE != null
                &&
                _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ContractSampleID = _objBE.ContractSampleID;
                _objSO.ContractID = _objBE.ContractID;
                _objSO.ProductID = _objBE.ProductID;
                _objSO.ProductGradeID = _objBE.ProductGradeID;
                _objSO.ClientSampleNo = _objBE.ClientSampleNo;
                _objSO.Description = _objBE.Description;
                _objSO.SamplingPointID = _objBE.SamplingPointID;
                _objSO.SampleTypeID = _objBE.SampleTypeID;
                _objSO.Source = _objBE.Source;
                _objSO.SampleMethod = _objBE.SampleMethod;
                _objSO.Accreditation = _objBE.Accreditation;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object helper, assigning the same properties in the
        /// other direction. RCount, CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are
        /// copied too, so whatever the caller sent for them reaches the controller.
        /// </summary>
        private static void TranslateContractSampleServiceObjectToBusinessEntity(ContractSampleSO _objSO, ref ContractSample _objBE)
        {
            if (_objBE != null
                &&
                _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ContractSampleID = _objSO.ContractSampleID;
                _objBE.ContractID = _objSO.ContractID;
                _objBE.ProductID = _objSO.ProductID;
                _objBE.ProductGradeID = _objSO.ProductGradeID;
                _objBE.ClientSampleNo = _objSO.ClientSampleNo;
                _objBE.Description = _objSO.Description;
                _objBE.SamplingPointID = _objSO.SamplingPointID;
                _objBE.SampleTypeID = _objSO.SampleTypeID;
                _objBE.Source = _objSO.Source;
                _objBE.SampleMethod = _objSO.SampleMethod;
                _objBE.Accreditation = _objSO.Accreditation;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

    }
}
