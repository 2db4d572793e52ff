/*
 * Exposes element records to callers as ElementSO objects, converting them to and from the Element
 * entities that ElementDataController reads and writes. Each public method creates its own
 * ElementDataController, so no state is shared between calls or held by the service. Reads pass
 * every returned entity through TranslateElementBusinessEntityToServiceObject. Writes pass the
 * incoming objects through TranslateElementServiceObjectToBusinessEntity before the controller
 * call, and inserts copy generated values back. Any exception is passed to BVLogger.LogException
 * and rethrown with throw; so the caller still sees the original stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so its methods are independent of one another and can be called in any
    /// order on any instance.
    /// </summary>
    public class ElementService
    {
        /// <summary>
        /// Returns one ElementSO per entity from GetAll, in the order the controller yields them.
        /// An empty result gives an empty list rather than null.
        /// </summary>
        public List<ElementSO> GetAllElements()
        {
            try
            {
                List<ElementSO> finalObject = new List<ElementSO>();
                var elements = new ElementDataController().GetAll();
                foreach (var element in elements)
                {
                    // A new ElementSO per entity keeps list entries from sharing an instance.
                    ElementSO objSO = new ElementSO();
                    TranslateElementBusinessEntityToServiceObject(element, ref objSO);
                    finalObject.Add(objSO);
                }

                return finalObject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Builds its list from GetAll and maps each entity the same way GetAllElements does.
        /// </summary>
        public List<ElementSO> GetAllElementsByJobID(int elementID)
        {
            try
            {
                List<ElementSO> finalObject = new List<ElementSO>();
                var elements = new ElementDataController().GetAll();
                foreach (var element in elements)
                {
                    ElementSO objSO = new ElementSO();
                    TranslateElementBusinessEntityToServiceObject(element, ref objSO);
                    finalObject.Add(objSO);
                }

                return finalObject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// When GetOne returns null, the caller gets a new, unfilled ElementSO rather than null.
        /// Callers therefore have to inspect its fields, not test the reference, to tell that no
        /// record was found.
        /// </summary>
        public ElementSO GetElementByID(int elementID)
        {
            try
            {
                ElementSO finalObject = new ElementSO();
                var element = new ElementDataController().GetOne(elementID);
                if (element != null)
                {
                    TranslateElementBusinessEntityToServiceObject(element, ref finalObject);
                }

                return finalObject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// A null elementSO is returned as null with no data call. Otherwise the same instance is
        /// returned after InsertOne's result supplies ElementID, CreatedOn and CreatedBy, so those
        /// three values come from the stored row rather than from the input.
        /// </summary>
        public ElementSO InsertElement(ElementSO elementSO)
        {
            try
            {
                Element objBE = new Element();
                if (elementSO != null)
                {
                    TranslateElementServiceObjectToBusinessEntity(elementSO, ref objBE);
                    objBE = new ElementDataController().InsertOne(objBE);
                    // Only these three fields are copied back; any other value the data layer sets
                    // on insert stays as the caller sent it.
                    elementSO.ElementID = objBE.ElementID;
                    elementSO.CreatedOn = objBE.CreatedOn;
                    elementSO.CreatedBy = objBE.CreatedBy;
                }

                return elementSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Sends every mapped field to UpdateOne, including CreatedBy and CreatedOn as the caller
        /// holds them. A null argument does nothing and raises no error.
        /// </summary>
        public void UpdateElement(ElementSO elementSO)
        {
            try
            {
                Element objBE = new Element();
                if (elementSO != null)
                {
                    TranslateElementServiceObjectToBusinessEntity(elementSO, ref objBE);
                    new ElementDataController().UpdateOne(objBE);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Maps the whole object before DeleteOne, so the controller decides which fields identify
        /// the row. A null argument does nothing.
        /// </summary>
        public void DeleteElement(ElementSO elementSO)
        {
            try
            {
                Element objBE = new Element();
                if (elementSO != null)
                {
                    TranslateElementServiceObjectToBusinessEntity(elementSO, ref objBE);
                    new ElementDataController().DeleteOne(objBE);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter through unchanged and maps each match the same way
        /// GetAllElements does.
        /// </summary>
        public List<ElementSO> ElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ElementSO> finalObject = new List<ElementSO>();
                var elements = new ElementDataController().Search(parameter);
                foreach (var element in elements)
                {
                    ElementSO objSO = new ElementSO();
                    TranslateElementBusinessEntityToServiceObject(element, ref objSO);
                    finalObject.Add(objSO);
                }

                return finalObject;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Reports whether an element exists with the same symbol, digest code and analysis code,
        /// comparing each after Trim and ToUpper, so " fe " matches "FE". On a match, elementID
        /// receives that element's ID and the method returns true. Otherwise elementID keeps the
        /// caller's value and the method returns false.
        /// </summary>
        public bool IsElementExist(string elementSymbol,string digestCode,string analysisCode, ref int elementID)
        {
            bool isElementExist = false;

            try
            {
                // Loads every element and scans the list in memory with Find, which returns the
                // first match. A null argument, or a null code on a stored element that the
                // comparison reaches, raises NullReferenceException, which is logged and rethrown.
                ElementSO existingElement = GetAllElements().Find(e => e.ElementSymbol.Trim().ToUpper() == elementSymbol.Trim().ToUpper() &&
                            e.DigestCode.Trim().ToUpper() == digestCode.Trim().ToUpper() &&
                            e.AnalysisCode.Trim().ToUpper()== analysisCode.Trim().ToUpper());
                if (existingElement != null)
                {
                    elementID = existingElement.ElementID;
                    isElementExist = true;
                }
 
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return isElementExist;
        }
        /// <summary>
        /// Maps all inputs first and inserts them with one InsertMany call. The returned list is
        /// built from what the controller returns, not from the inputs, so the new instances carry
        /// the stored values. A null list throws inside the try and is logged and rethrown. A null
        /// item becomes an empty Element, because the mapper skips null sources.
        /// </summary>
        public List<ElementSO> InsertManyElement(List<ElementSO> elements)
        {
            List<ElementSO> finalObject = new List<ElementSO>();
            try
            {
                List<Element> recs = new List<Element>();
                foreach (var element in elements)
                {
                    Element objBE = new Element();
                    TranslateElementServiceObjectToBusinessEntity(element, ref objBE);
                    recs.Add(objBE);
                }
                var res = new ElementDataController().InsertMany(recs);
                foreach (var objBE in res)
                {

                    ElementSO element = new ElementSO();
                    TranslateElementBusinessEntityToServiceObject(objBE, ref element);
                    element.ElementID = objBE.ElementID;
                    element.CreatedOn = objBE.CreatedOn;
                    element.CreatedBy = objBE.CreatedBy;
                    finalObject.Add(element);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ElementService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
            return finalObject;

        }
        /// <summary>
        /// Maps every item and passes them to UpdateMany in one call. Nothing is returned, so
        /// values the data layer sets during the update never reach the caller.
        /// </summary>
        public void UpdateManyElement(List<ElementSO> stds)
        {
            try
            {
                List<Element> objBEs = new List<Element>();
                foreach (var item in stds)
                {
                    Element objBE = new Element();
                    TranslateElementServiceObjectToBusinessEntity(item, ref objBE);
                    objBEs.Add(objBE);
                }
                new ElementDataController().UpdateMany(objBEs);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies the 27 fields below from the entity to the service object, and does nothing if
        /// either side is null. Its field list matches
        /// TranslateElementServiceObjectToBusinessEntity field for field, so a field added to only
        /// one of the two is lost on a round trip through this service.
        /// </summary>
        void TranslateElementBusinessEntityToServiceObject(Element _objBE, ref ElementSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ElementID = _objBE.ElementID;
                _objSO.Active = _objBE.Active;
                _objSO.DetectionLimit = _objBE.DetectionLimit;
                _objSO.SignificantFigure = _objBE.SignificantFigure;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.ElementName = _objBE.ElementName;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.EquationID = _objBE.EquationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.AllowNegatives = _objBE.AllowNegatives;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.WeightColumn = _objBE.WeightColumn;
                _objSO.Reported = _objBE.Reported;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.ReportOrder = _objBE.ReportOrder;
                _objSO.ResultIncrement = _objBE.ResultIncrement;
                _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.DivisionID = _objBE.DivisionID;
            }
        }
        /// <summary>
        /// Fills the entity from the service object, mirroring the mapper above. ElementID and the
        /// created and updated audit fields are copied from the caller, so whatever they hold
        /// reaches InsertOne, UpdateOne, DeleteOne and the batch calls.
        /// </summary>
        void TranslateElementServiceObjectToBusinessEntity(ElementSO _objSO, ref Element _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ElementID = _objSO.ElementID;
                _objBE.Active = _objSO.Active;
                _objBE.DetectionLimit = _objSO.DetectionLimit;
                _objBE.SignificantFigure = _objSO.SignificantFigure;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.ElementName = _objSO.ElementName;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.EquationID = _objSO.EquationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.AllowNegatives = _objSO.AllowNegatives;
                _objBE.AnalysisCode = _objSO.AnalysisCode;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.WeightColumn = _objSO.WeightColumn;
                _objBE.Reported = _objSO.Reported;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.ReportOrder = _objSO.ReportOrder;
                _objBE.ResultIncrement = _objSO.ResultIncrement;
                _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.DivisionID = _objSO.DivisionID;
            }
        }
    }
}
