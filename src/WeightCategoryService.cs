/*
 * Reads, inserts, updates, deletes and searches weight categories. Each method translates between
 * WeightCategorySO service objects and WeightCategory entities and hands the storage work to a
 * WeightCategoryDataController created afresh for that call. Reads turn each returned entity into
 * a new service object, and writes translate the incoming objects into new entities first. Every
 * public method logs any exception with BVLogger and rethrows it unchanged. The two private
 * translators copy the same eleven fields in opposite directions, so a field added to one must be
 * added to the other or it is lost on a round trip.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
        /// <summary>
        /// Holds no fields, so instances can be shared or created per call without difference.
        /// </summary>
        public class WeightCategoryService
        {
        /// <summary>
        /// Always returns a new instance filled from whatever GetOne returns; there is no separate
        /// not-found branch here.
        /// </summary>
        public WeightCategorySO GetWeightCategoryByID(int id)
            {
                WeightCategorySO weightCategorySO = new WeightCategorySO();

                try
                {
                    WeightCategory weightCategory = new WeightCategoryDataController().GetOne(id);
                    TranslateWeightCategoryBEToSO(weightCategory, ref weightCategorySO);
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return weightCategorySO;
            }

            /// <summary>
            /// Output keeps GetMany's order with one service object per entity; if GetMany returns
            /// no entities the result is an empty list.
            /// </summary>
            public List<WeightCategorySO> GetManyWeightCategorys(List<int> id)
            {
                List<WeightCategorySO> weightCategorySOs = new List<WeightCategorySO>();

                try
                {
                    List<WeightCategory> weightCategorys = new WeightCategoryDataController().GetMany(id);

                    foreach (WeightCategory weightCategory in weightCategorys)
                    {
                        WeightCategorySO weightCategorySO = new WeightCategorySO();
                        TranslateWeightCategoryBEToSO(weightCategory, ref weightCategorySO);
                        weightCategorySOs.Add(weightCategorySO);
                    }
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return weightCategorySOs;
            }

            /// <summary>
            /// Same translation loop as GetManyWeightCategorys, over every entity GetAll returns.
            /// </summary>
            public List<WeightCategorySO> GetAllWeightCategorys()
            {
                List<WeightCategorySO> weightCategorySOs = new List<WeightCategorySO>();

                try
                {
                    List<WeightCategory> weightCategorys = new WeightCategoryDataController().GetAll();

                    foreach (WeightCategory weightCategory in weightCategorys)
                    {
                        WeightCategorySO weightCategorySO = new WeightCategorySO();
                        TranslateWeightCategoryBEToSO(weightCategory, ref weightCategorySO);
                        weightCategorySOs.Add(weightCategorySO);
                    }
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return weightCategorySOs;
            }

            /// <summary>
            /// The caller's object is updated in place with CreatedBy, CreatedOn and
            /// WeightCategoryID from the inserted entity and then returned, so the return value and
            /// the argument are the same instance.
            /// </summary>
            public WeightCategorySO InsertWeightCategory(WeightCategorySO weightCategory)
            {
                try
                {
                    WeightCategory weightCategoryBE = new WeightCategory();
                    TranslateWeightCategorySOToBE(weightCategory, ref weightCategoryBE);
                    WeightCategory returnedWeightCategory = new WeightCategoryDataController().InsertOne(weightCategoryBE);
                    weightCategory.CreatedBy = returnedWeightCategory.CreatedBy;
                    weightCategory.CreatedOn = returnedWeightCategory.CreatedOn;
                    weightCategory.WeightCategoryID = returnedWeightCategory.WeightCategoryID;
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return weightCategory;
            }

            /// <summary>
            /// The argument list is left unchanged; the returned list holds new service objects
            /// built from the entities InsertMany returns, including any values it filled in.
            /// </summary>
            public List<WeightCategorySO> InsertManyWeightCategorys(List<WeightCategorySO> weightCategorys)
            {
                List<WeightCategorySO> weightCategorysToReturn = new List<WeightCategorySO>();

                try
                {
                    List<WeightCategory> weightCategoryBEs = new List<WeightCategory>();

                    foreach (WeightCategorySO weightCategorySO in weightCategorys)
                    {
                        WeightCategory weightCategory = new WeightCategory();
                        TranslateWeightCategorySOToBE(weightCategorySO, ref weightCategory);
                        weightCategoryBEs.Add(weightCategory);
                    }

                    // All entities go to the controller in one InsertMany call, and only after
                    // every translation has succeeded, so a translation failure stops before
                    // anything is sent.
                    List<WeightCategory> returnedWeightCategorys = new WeightCategoryDataController().InsertMany(weightCategoryBEs);

                    foreach (WeightCategory returnedWeightCategory in returnedWeightCategorys)
                    {
                        WeightCategorySO weightCategory = new WeightCategorySO();
                        TranslateWeightCategoryBEToSO(returnedWeightCategory, ref weightCategory);
                        weightCategorysToReturn.Add(weightCategory);
                    }
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return weightCategorysToReturn;
            }

            /// <summary>
            /// Every field, including the audit fields and RCount, is copied from the argument into
            /// the entity sent to UpdateOne, so the caller must supply complete current values.
            /// </summary>
            public void UpdateWeightCategory(WeightCategorySO weightCategory)
            {
                try
                {
                    WeightCategory weightCategoryBE = new WeightCategory();
                    TranslateWeightCategorySOToBE(weightCategory, ref weightCategoryBE);
                    new WeightCategoryDataController().UpdateOne(weightCategoryBE);
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }

            /// <summary>
            /// The whole list is translated before the single UpdateMany call; an empty list still
            /// reaches the controller.
            /// </summary>
            public void UpdateManyWeightCategorys(List<WeightCategorySO> weightCategorys)
            {
                try
                {
                    List<WeightCategory> weightCategoryBEs = new List<WeightCategory>();

                    foreach (WeightCategorySO weightCategorySO in weightCategorys)
                    {
                        WeightCategory weightCategory = new WeightCategory();
                        TranslateWeightCategorySOToBE(weightCategorySO, ref weightCategory);
                        weightCategoryBEs.Add(weightCategory);
                    }

                    new WeightCategoryDataController().UpdateMany(weightCategoryBEs);
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }

            /// <summary>
            /// The entity passed to DeleteOne is built from all fields of the argument, not only
            /// WeightCategoryID.
            /// </summary>
            public void DeleteWeightCategory(WeightCategorySO weightCategory)
            {
                try
                {
                    WeightCategory weightCategoryBE = new WeightCategory();
                    TranslateWeightCategorySOToBE(weightCategory, ref weightCategoryBE);
                    new WeightCategoryDataController().DeleteOne(weightCategoryBE);
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }

            /// <summary>
            /// Follows the same pattern as UpdateManyWeightCategorys and ends in one DeleteMany
            /// call.
            /// </summary>
            public void DeleteManyWeightCategorys(List<WeightCategorySO> weightCategorys)
            {
                try
                {
                    List<WeightCategory> weightCategoryBEs = new List<WeightCategory>();

                    foreach (WeightCategorySO weightCategorySO in weightCategorys)
                    {
                        WeightCategory weightCategory = new WeightCategory();
                        TranslateWeightCategorySOToBE(weightCategorySO, ref weightCategory);
                        weightCategoryBEs.Add(weightCategory);
                    }

                    new WeightCategoryDataController().DeleteMany(weightCategoryBEs);
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WeightCategoryService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }

            /// <summary>
            /// Filtering is done by the controller's Search from the given parameter; this method
            /// only translates each match into a new service object.
            /// </summary>
            public List<WeightCategorySO> WeightCategorySearch(WCFSearchParameter parameter)
            {
                try
                {
                    List<WeightCategorySO> weightCategoryList = new List<WeightCategorySO>();
                    List<WeightCategory> weightCategorys = new WeightCategoryDataController().Search(parameter);
                    foreach (WeightCategory weightCategory in weightCategorys)
                    {
                        WeightCategorySO weightCategorySO = new WeightCategorySO();
                        TranslateWeightCategoryBEToSO(weightCategory, ref weightCategorySO);
                        weightCategoryList.Add(weightCategorySO);
                    }
                    return weightCategoryList;
                }
                catch (Exception e)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }



            /// <summary>
            /// Fills the caller's existing object field by field rather than replacing it; the
            /// target must be non-null.
            /// </summary>
            private static void TranslateWeightCategoryBEToSO(WeightCategory weightCategory, ref WeightCategorySO weightCategorySO)
            {
                weightCategorySO.RCount = weightCategory.RCount;
                weightCategorySO.Active = weightCategory.Active;
                weightCategorySO.CreatedBy = weightCategory.CreatedBy;
                weightCategorySO.CreatedOn = weightCategory.CreatedOn;
                weightCategorySO.LastUpdatedBy = weightCategory.LastUpdatedBy;
                weightCategorySO.LastUpdatedOn = weightCategory.LastUpdatedOn;
                weightCategorySO.WeightCategoryDescription = weightCategory.WeightCategoryDescription;
                weightCategorySO.LocationID = weightCategory.LocationID;
                weightCategorySO.WeightCategoryID = weightCategory.WeightCategoryID;
                weightCategorySO.WeightCategoryName = weightCategory.WeightCategoryName;
                weightCategorySO.WeightCategoryFlags = weightCategory.WeightCategoryFlags;
            }

            /// <summary>
            /// Mirrors the method above, so the eleven fields here and there must stay in step.
            /// </summary>
            private static void TranslateWeightCategorySOToBE(WeightCategorySO weightCategorySO, ref WeightCategory weightCategory)
            {
                weightCategory.RCount = weightCategorySO.RCount;
                weightCategory.Active = weightCategorySO.Active;
                weightCategory.CreatedBy = weightCategorySO.CreatedBy;
                weightCategory.CreatedOn = weightCategorySO.CreatedOn;
                weightCategory.LastUpdatedBy = weightCategorySO.LastUpdatedBy;
                weightCategory.LastUpdatedOn = weightCategorySO.LastUpdatedOn;
                weightCategory.WeightCategoryDescription = weightCategorySO.WeightCategoryDescription;
                weightCategory.LocationID = weightCategorySO.LocationID;
                weightCategory.WeightCategoryID = weightCategorySO.WeightCategoryID;
                weightCategory.WeightCategoryName = weightCategorySO.WeightCategoryName;
                weightCategory.WeightCategoryFlags = weightCategorySO.WeightCategoryFlags;
            }
        }
    }
