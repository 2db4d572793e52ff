/*
 * Passes load port records between the service-object layer (LoadPortSO) and the data layer
 * (LoadPort entities). Every public method creates its own LoadPortDataController, copies values
 * across with one of the two private translators, and makes a single data call. Reads translate
 * entity to service object, while inserts, updates and deletes go the other way. The class has no
 * fields, so calls share no state and can be made in any order. Any exception is logged through
 * BVLogger and then rethrown.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// LoadPortService Class uses for create load Port data request
    /// </summary>
    public class LoadPortService
    {
        /// <summary>
        /// method will get load port details
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServiceObjects.LoadPortSO GetLoadPortByID(int id)
        {
            // The result is created before the lookup. If GetOne yields null, the translator
            // returns early and the caller gets a default LoadPortSO instead of null.
            ServiceObjects.LoadPortSO loadPortSO = new ServiceObjects.LoadPortSO();
            try
            {
                // A new controller is built on each call, the same as in every other method here.
                LoadPortDataController loadPortsBE = new LoadPortDataController();
                DAL.BusinessEntities.LoadPort loadPortsBO = loadPortsBE.GetOne(id);
                TranslateLoadPortBEToSO(loadPortsBO, ref loadPortSO);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace, so logging
                // here never hides the failure from the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return loadPortSO;

        }
        /// <summary>
        /// method will get many load port details
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<ServiceObjects.LoadPortSO> GetManyLoadPort(List<int> id)
        {
            // The output follows the order and count of what GetMany returns. An empty result
            // gives an empty list, not null.
            List<ServiceObjects.LoadPortSO> loadPortSO = new List<ServiceObjects.LoadPortSO>();
            try
            {
                LoadPortDataController loadPortsBE = new LoadPortDataController();
                List<DAL.BusinessEntities.LoadPort> loadPortsBO = loadPortsBE.GetMany(id);

                foreach (DAL.BusinessEntities.LoadPort loadPorts in loadPortsBO)
                {
                    // Each entity gets its own new service object, so no instance is shared
                    // between items in the list.
                    ServiceObjects.LoadPortSO loadPortSOSingle = new ServiceObjects.LoadPortSO();
                    TranslateLoadPortBEToSO(loadPorts, ref loadPortSOSingle);
                    loadPortSO.Add(loadPortSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return loadPortSO;
        }
        /// <summary>
        /// method will get all load port details
        /// </summary>
        /// <returns></returns>
        public List<ServiceObjects.LoadPortSO> GetAllLoadPort()
        {
            List<ServiceObjects.LoadPortSO> loadPortSO = new List<ServiceObjects.LoadPortSO>();
            try
            {
                LoadPortDataController loadPortsBE = new LoadPortDataController();
                // GetAll takes no filter and returns every entity the controller gives back. Each
                // one is then translated in turn.
                List<DAL.BusinessEntities.LoadPort> loadPortsBO = loadPortsBE.GetAll();

                foreach (DAL.BusinessEntities.LoadPort loadPorts in loadPortsBO)
                {
                    ServiceObjects.LoadPortSO loadPortSOSingle = new ServiceObjects.LoadPortSO();
                    TranslateLoadPortBEToSO(loadPorts, ref loadPortSOSingle);
                    loadPortSO.Add(loadPortSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return loadPortSO;
        }
        /// <summary>
        /// method will insert load port details
        /// </summary>
        /// <param name="loadPorts"></param>
        /// <returns></returns>
        public ServiceObjects.LoadPortSO InsertLoadPort(ServiceObjects.LoadPortSO loadPorts)
        {
            try
            {
                // All ten mapped fields are copied from the caller, including LoadPortID and the
                // created fields, before InsertOne sees the entity.
                DAL.BusinessEntities.LoadPort loadPort = new DAL.BusinessEntities.LoadPort();
                TranslateLoadPortSOToBE(ref loadPort, loadPorts);
                LoadPortDataController loadPortBE = new LoadPortDataController();
                DAL.BusinessEntities.LoadPort data = loadPortBE.InsertOne(loadPort);
                // Only CreatedBy, CreatedOn and LoadPortID are copied back from the inserted
                // entity. The same input object is returned, so its other values stay as the
                // caller sent them.
                loadPorts.CreatedBy = data.CreatedBy;
                loadPorts.CreatedOn = data.CreatedOn;
                loadPorts.LoadPortID = data.LoadPortID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return loadPorts;
        }
        /// <summary>
        /// method will insert many Load port details
        /// </summary>
        /// <param name="loadPortss"></param>
        /// <returns></returns>
        public List<ServiceObjects.LoadPortSO> InsertManyLoadPort(List<ServiceObjects.LoadPortSO> loadPortss)
        {
            // Unlike InsertLoadPort, this builds new service objects from what InsertMany returns.
            // Callers must read the returned list, not their inputs, to see values assigned on
            // insert.
            List<ServiceObjects.LoadPortSO> loadPortSO = new List<ServiceObjects.LoadPortSO>();
            try
            {
                // Every input is translated before the data call. A null element throws in
                // TranslateLoadPortSOToBE, which has no null guard, so nothing reaches InsertMany.
                List<DAL.BusinessEntities.LoadPort> loadPortsBE = new List<DAL.BusinessEntities.LoadPort>();
                foreach (ServiceObjects.LoadPortSO loadPorts in loadPortss)
                {
                    DAL.BusinessEntities.LoadPort loadPort = new DAL.BusinessEntities.LoadPort();
                    TranslateLoadPortSOToBE(ref loadPort, loadPorts);
                    loadPortsBE.Add(loadPort);
                }
                LoadPortDataController loadPortBE = new LoadPortDataController();
                List<DAL.BusinessEntities.LoadPort> data = loadPortBE.InsertMany(loadPortsBE);
                foreach (DAL.BusinessEntities.LoadPort loadPorts in data)
                {
                    ServiceObjects.LoadPortSO loadPortSOSingle = new ServiceObjects.LoadPortSO();
                    TranslateLoadPortBEToSO(loadPorts, ref loadPortSOSingle);
                    loadPortSO.Add(loadPortSOSingle);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return loadPortSO;
        }
        /// <summary>
        /// method will update load port details
        /// </summary>
        /// <param name="loadPorts"></param>
        public void UpdateLoadPort(ServiceObjects.LoadPortSO loadPorts)
        {
            try
            {
                // Every mapped field is sent, so each value on the service object, including the
                // created fields, reaches UpdateOne.
                DAL.BusinessEntities.LoadPort loadPorsBE = new DAL.BusinessEntities.LoadPort();
                TranslateLoadPortSOToBE(ref loadPorsBE, loadPorts);
                LoadPortDataController loadPortBE = new LoadPortDataController();
                loadPortBE.UpdateOne(loadPorsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// method will update load port port details
        /// </summary>
        /// <param name="loadPortss"></param>
        public void UpdateManyLoadPort(List<ServiceObjects.LoadPortSO> loadPortss)
        {
            try
            {
                // The whole batch is translated first and then sent in one UpdateMany call. A null
                // element therefore fails before any update is made.
                List<DAL.BusinessEntities.LoadPort> loadPortsBE = new List<DAL.BusinessEntities.LoadPort>();
                foreach (ServiceObjects.LoadPortSO loadPorts in loadPortss)
                {
                    DAL.BusinessEntities.LoadPort loadPort = new DAL.BusinessEntities.LoadPort();
                    TranslateLoadPortSOToBE(ref loadPort, loadPorts);
                    loadPortsBE.Add(loadPort);
                }
                LoadPortDataController loadPortBE = new LoadPortDataController();
                loadPortBE.UpdateMany(loadPortsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// meethod will delete load port detail
        /// </summary>
        /// <param name="loadPorts"></param>
        public void DeleteLoadPort(ServiceObjects.LoadPortSO loadPorts)
        {
            try
            {
                // The full object is translated, not just its ID. Which fields DeleteOne uses is
                // decided in the data controller.
                DAL.BusinessEntities.LoadPort loadPort = new DAL.BusinessEntities.LoadPort();
                TranslateLoadPortSOToBE(ref loadPort, loadPorts);
                LoadPortDataController loadPortBE = new LoadPortDataController();
                loadPortBE.DeleteOne(loadPort);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// method will delete many load port details
        /// </summary>
        /// <param name="loadPortss"></param>
        public void DeleteManyLoadPort(List<ServiceObjects.LoadPortSO> loadPortss)
        {
            try
            {
                // Delete entities are collected first and then passed in one DeleteMany call. An
                // empty input list still reaches DeleteMany, as an empty list.
                List<DAL.BusinessEntities.LoadPort> loadPortsBE = new List<DAL.BusinessEntities.LoadPort>();
                foreach (ServiceObjects.LoadPortSO loadPorts in loadPortss)
                {
                    DAL.BusinessEntities.LoadPort loadPort = new DAL.BusinessEntities.LoadPort();
                    TranslateLoadPortSOToBE(ref loadPort, loadPorts);
                    loadPortsBE.Add(loadPort);
                }
                LoadPortDataController loadPortBE = new LoadPortDataController();
                loadPortBE.DeleteMany(loadPortsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
      

        /// <summary>
        /// method will get Load port details based on search criteria
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ServiceObjects.LoadPortSO> LoadPortSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created and returned inside the try block. A failure anywhere,
                // including during translation, is logged and rethrown, and no partial list is
                // returned.
                List<ServiceObjects.LoadPortSO> loadPortsSearchSO = new List<ServiceObjects.LoadPortSO>();
                LoadPortDataController singleSampleBE = new LoadPortDataController();
                // The search parameter is passed to the controller unchanged. This method does no
                // filtering of its own.
                List<DAL.BusinessEntities.LoadPort> sampleSearchbo = singleSampleBE.Search(parameter);
                foreach (DAL.BusinessEntities.LoadPort sampleBO in sampleSearchbo)
                {
                    ServiceObjects.LoadPortSO singleSampleSO = new ServiceObjects.LoadPortSO();
                    TranslateLoadPortBEToSO(sampleBO, ref singleSampleSO);
                    loadPortsSearchSO.Add(singleSampleSO);
                }
                return loadPortsSearchSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LoadPortService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }
        /// <summary>
        /// method will translate BE to SO
        /// </summary>
        /// <param name="loadPorts"></param>
        /// <param name="loadPortsSO"></param>
        private void TranslateLoadPortBEToSO(DAL.BusinessEntities.LoadPort loadPorts,ref ServiceObjects.LoadPortSO loadPortsSO)
        {
            // Only the entity is null-checked, and the target is filled in place. The ref
            // parameter is never reassigned, and a null loadPortsSO would throw on the first
            // assignment.
            if (loadPorts == null)
                return;
            loadPortsSO.RCount = loadPorts.RCount;
            loadPortsSO.LoadPortID = loadPorts.LoadPortID;
            loadPortsSO.LoadPortName = loadPorts.LoadPortName;
            loadPortsSO.LoadPortDescription = loadPorts.LoadPortDescription;
            loadPortsSO.Active = loadPorts.Active;
            loadPortsSO.LocationID = loadPorts.LocationID;
            loadPortsSO.LastUpdatedBy = loadPorts.LastUpdatedBy;
            loadPortsSO.LastUpdatedOn = loadPorts.LastUpdatedOn;
            loadPortsSO.CreatedBy = loadPorts.CreatedBy;
            loadPortsSO.CreatedOn = loadPorts.CreatedOn;
        }
        /// <summary>
        /// method will translate SO to Be
        /// </summary>
        /// <param name="loadPortsBE"></param>
        /// <param name="loadPortsSO"></param>
        private void TranslateLoadPortSOToBE(ref DAL.BusinessEntities.LoadPort loadPortsBE, ServiceObjects.LoadPortSO loadPortsSO)
        {
            
            // There is no null guard here, so a null service object throws at once. The ten fields
            // match those in TranslateLoadPortBEToSO, so a new field must be added to both.
            loadPortsBE.RCount = loadPortsSO.RCount;
            loadPortsBE.LoadPortID = loadPortsSO.LoadPortID;
            loadPortsBE.LoadPortName = loadPortsSO.LoadPortName;
            loadPortsBE.LoadPortDescription = loadPortsSO.LoadPortDescription;
            loadPortsBE.Active = loadPortsSO.Active;
            loadPortsBE.LocationID = loadPortsSO.LocationID;
            loadPortsBE.LastUpdatedBy = loadPortsSO.LastUpdatedBy;
            loadPortsBE.LastUpdatedOn = loadPortsSO.LastUpdatedOn;
            loadPortsBE.CreatedBy = loadPortsSO.CreatedBy;
            loadPortsBE.CreatedOn = loadPortsSO.CreatedOn;
        }
    }
}
