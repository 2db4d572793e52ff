/*
 * Converts between InstrumentImportTemplateSO objects used by callers and InstrumentImportTemplate
 * entities used by the data layer, and passes them to InstrumentImportTemplateDataController for
 * reads, inserts, updates, deletes and searches. Every public method follows the same path: it
 * translates input objects field by field with one of the two private translators, makes one call
 * on a newly constructed data controller, then translates any returned entities back. No state is
 * kept between calls, because the class has no fields and each method builds its own controller.
 * Any exception is logged through BVLogger with a fixed message and rethrown, so callers still see
 * the original error.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so each call works only with its arguments and the objects it creates, and
    /// calls cannot affect one another through this class.
    /// </summary>
    public class InstrumentImportTemplateService
    {
        /// <summary>
        /// Returns a filled service object for the given ID. If GetOne returns null, the translator
        /// skips the copy and the caller gets a fresh InstrumentImportTemplateSO with default
        /// values rather than null, so a null check on the result never detects that case.
        /// </summary>
        public InstrumentImportTemplateSO GetInstrumentImportTemplateByInstrumentImportTemplateID(int id)
        {
            // Created before the try so the method always has an object to return, even when
            // nothing is copied into it.
            InstrumentImportTemplateSO _objSO = new InstrumentImportTemplateSO();
            try
            {
                InstrumentImportTemplate _objBE = new InstrumentImportTemplateDataController().GetOne(id);

               TranslateInstrumentImportTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                // A bare throw keeps the original stack trace. The log entry is written first, so
                // the failure is recorded even if the caller swallows the exception.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Passes the whole ID list to GetMany in one call and translates each returned entity into
        /// a new service object, keeping the order in which the controller returns them. The result
        /// holds only what the controller returns, so its count need not match the number of IDs
        /// passed in.
        /// </summary>
        public List<InstrumentImportTemplateSO> GetManyInstrumentImportTemplate(List<int> id)
        {
            List<InstrumentImportTemplateSO> _objLstSO = new List<InstrumentImportTemplateSO>();
            try
            {
                List<InstrumentImportTemplate> _objLstBE = new InstrumentImportTemplateDataController().GetMany(id);

                // If GetMany returns null, this foreach throws a NullReferenceException, which is
                // logged and rethrown below like any other failure.
                foreach (InstrumentImportTemplate _objBE in _objLstBE)
                {
                    InstrumentImportTemplateSO _objSO = new InstrumentImportTemplateSO();
                    TranslateInstrumentImportTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
            return _objLstSO;

        }

        /// <summary>
        /// Uses the same translation loop as GetManyInstrumentImportTemplate, but over every
        /// template that GetAll returns. An empty result from the controller gives an empty list
        /// here.
        /// </summary>
        public List<InstrumentImportTemplateSO> GetAllInstrumentImportTemplate()
        {
            List<InstrumentImportTemplateSO> _objLstSO = new List<InstrumentImportTemplateSO>();
            try
            {
                List<InstrumentImportTemplate> _objLstBE = new InstrumentImportTemplateDataController().GetAll();

                foreach (InstrumentImportTemplate _objBE in _objLstBE)
                {
                    InstrumentImportTemplateSO _objSO = new InstrumentImportTemplateSO();
                    TranslateInstrumentImportTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Copies the caller's object into a new entity and inserts it. It then writes back only
        /// CreatedBy, CreatedOn and InstrumentImportTemplateID onto the same object it was given.
        /// The argument is therefore changed in place and returned, and any other value the data
        /// layer sets on the inserted entity is not copied back.
        /// </summary>
        public InstrumentImportTemplateSO InsertInstrumentImportTemplate(InstrumentImportTemplateSO instrumentImportTemplate)
        {

            try
            {
                InstrumentImportTemplate _objBE = new InstrumentImportTemplate();

                // The ID sent here is whatever the caller set. The value read from _objBEOut below
                // replaces it on the caller's object.
                TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(instrumentImportTemplate, ref _objBE);

                InstrumentImportTemplate _objBEOut = new InstrumentImportTemplateDataController().InsertOne(_objBE);


                // If InsertOne returned null, these reads throw, and the exception is logged and
                // rethrown, leaving the caller's object without the new values.
                instrumentImportTemplate.CreatedBy = _objBEOut.CreatedBy;
                instrumentImportTemplate.CreatedOn = _objBEOut.CreatedOn;
                instrumentImportTemplate.InstrumentImportTemplateID = _objBEOut.InstrumentImportTemplateID;
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
            return instrumentImportTemplate;
        }

   
        /// <summary>
        /// Unlike InsertInstrumentImportTemplate, this leaves the input objects untouched and
        /// returns new service objects built from every field of the entities that InsertMany
        /// returns. All entities go to the controller in a single call, after every one has been
        /// translated.
        /// </summary>
        public List<InstrumentImportTemplateSO> InsertManyInstrumentImportTemplate(List<InstrumentImportTemplateSO> instrumentImportTemplate)
        {
            List<InstrumentImportTemplateSO> _objLstSO = new List<InstrumentImportTemplateSO>();
            try
            {

                List<InstrumentImportTemplate> _objLstBE = new List<InstrumentImportTemplate>();

                foreach (InstrumentImportTemplateSO _objSO in instrumentImportTemplate)
                {

                    InstrumentImportTemplate _objBE = new InstrumentImportTemplate();
                    // A null element is not skipped. The translator leaves the fresh entity at its
                    // defaults, and that default entity is still added to the list and sent to
                    // InsertMany.
                    TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);
               
                    _objLstBE.Add(_objBE);
                }


                List<InstrumentImportTemplate> _objLstBEOut = new InstrumentImportTemplateDataController().InsertMany(_objLstBE);

                // The returned list is built from _objLstBEOut, not from the input, so its length
                // and order follow the controller's result.
                foreach (InstrumentImportTemplate _objBEOut in _objLstBEOut)
                {
                    InstrumentImportTemplateSO _objOutSO = new InstrumentImportTemplateSO();
                    TranslateInstrumentImportTemplateBusinessEntityToServiceObject(_objBEOut, ref _objOutSO);
                    _objLstSO.Add(_objOutSO);
                }


            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Every mapped property of the service object is copied into the entity handed to
        /// UpdateOne, including CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy, so whatever
        /// the caller left in them reaches the data layer. Nothing is returned, and the caller's
        /// object is not refreshed after the update.
        /// </summary>
        public void UpdateInstrumentImportTemplate(InstrumentImportTemplateSO instrumentImportTemplate)
        {

            try
            {
                InstrumentImportTemplate _objBE = new InstrumentImportTemplate();

                TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(instrumentImportTemplate, ref _objBE);

                new InstrumentImportTemplateDataController().UpdateOne(_objBE);

            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
        }

        /// <summary>
        /// The list is fully translated before the one UpdateMany call. A null list throws at the
        /// foreach, so nothing is sent to the controller.
        /// </summary>
        public void UpdateManyInstrumentImportTemplate(List<InstrumentImportTemplateSO> instrumentImportTemplate)
        {
            try
            {
                List<InstrumentImportTemplate> _objLstBE = new List<InstrumentImportTemplate>();

                foreach (InstrumentImportTemplateSO _objSO in instrumentImportTemplate)
                {

                    InstrumentImportTemplate _objBE = new InstrumentImportTemplate();
                    TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                new InstrumentImportTemplateDataController().UpdateMany(_objLstBE);
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
        }

        /// <summary>
        /// The full object, not just its ID, is translated and passed to DeleteOne. Which of its
        /// fields the delete uses is up to the data controller.
        /// </summary>
        public void DeleteInstrumentImportTemplate(InstrumentImportTemplateSO instrumentImportTemplate)
        {
            try
            {
                InstrumentImportTemplate _objBE = new InstrumentImportTemplate();

                TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(instrumentImportTemplate, ref _objBE);

                new InstrumentImportTemplateDataController().DeleteOne(_objBE);

            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
        }

        /// <summary>
        /// Builds one entity per service object, with null elements becoming default entities, and
        /// sends them all in a single DeleteMany call.
        /// </summary>
        public void DeleteManyInstrumentImportTemplate(List<InstrumentImportTemplateSO> instrumentImportTemplate)
        {
            try
            {
                List<InstrumentImportTemplate> _objLstBE = new List<InstrumentImportTemplate>();

                foreach (InstrumentImportTemplateSO _objSO in instrumentImportTemplate)
                {

                    InstrumentImportTemplate _objBE = new InstrumentImportTemplate();
                    TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                new InstrumentImportTemplateDataController().DeleteMany(_objLstBE);
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller unchanged, and this method only
        /// translates the matches. The return sits inside the try, and failures are logged and
        /// rethrown as in the other methods.
        /// </summary>
        public List<InstrumentImportTemplateSO> InstrumentImportTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {

                List<InstrumentImportTemplateSO> _objLstSO = new List<InstrumentImportTemplateSO>();

                List<InstrumentImportTemplate> _objLstBE = new InstrumentImportTemplateDataController().Search(parameter);

                foreach (InstrumentImportTemplate _objBE in _objLstBE)
                {

                    InstrumentImportTemplateSO _objSO = new InstrumentImportTemplateSO();
                    TranslateInstrumentImportTemplateBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }

                return _objLstSO;
            }
            catch (Exception ss)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentImportTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ss);
                throw;
            }
        }

        /// <summary>
        /// Copies every property one to one from the entity to the service object, filling the
        /// existing object in place; the reference itself is never reassigned. Any property added
        /// to both types must be added here and in
        /// TranslateInstrumentImportTemplateServiceObjectToBusinessEntity, or its value is lost on
        /// the way through this service.
        /// </summary>
        private void TranslateInstrumentImportTemplateBusinessEntityToServiceObject(InstrumentImportTemplate _objBE, ref InstrumentImportTemplateSO _objSO)
        {

            // When either side is null, nothing is copied and no error is raised, so the target
            // keeps whatever values it already had.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.InstrumentImportTemplateID = _objBE.InstrumentImportTemplateID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.TemplateName = _objBE.TemplateName;
                _objSO.IsSequential = _objBE.IsSequential;
                _objSO.IsRunNumberFileName = _objBE.IsRunNumberFileName;
                _objSO.SkipLines = _objBE.SkipLines;
                _objSO.TakeLines = _objBE.TakeLines;
                _objSO.JobNumberCell = _objBE.JobNumberCell;
                _objSO.RunNumberCell = _objBE.RunNumberCell;
                _objSO.ClientNumberCell = _objBE.ClientNumberCell;
                _objSO.DateTimeCell = _objBE.DateTimeCell;
                _objSO.ColumnHeaderRowOffset = _objBE.ColumnHeaderRowOffset;
                _objSO.UnitsHeaderRowOffset = _objBE.UnitsHeaderRowOffset;
                _objSO.DataStartRowOffset = _objBE.DataStartRowOffset;
                _objSO.SequentialDataBlockStartString = _objBE.SequentialDataBlockStartString;
                _objSO.SequentialColumnNameOffset = _objBE.SequentialColumnNameOffset;
                _objSO.SequentialResultOffset = _objBE.SequentialResultOffset;
                _objSO.SequentialSampleNameRowOffset = _objBE.SequentialSampleNameRowOffset;
                _objSO.SequantialSampleNameColumnOffset = _objBE.SequantialSampleNameColumnOffset;
                _objSO.SequentialUnitsOffset = _objBE.SequentialUnitsOffset;
                _objSO.Delimiters = _objBE.Delimiters;
                _objSO.JobNameColumnName = _objBE.JobNameColumnName;
                _objSO.JobNameRegexFilter = _objBE.JobNameRegexFilter;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.SequenceNumberColumnName = _objBE.SequenceNumberColumnName;
                _objSO.SequenceNumberRegexFilter = _objBE.SequenceNumberRegexFilter;
                _objSO.SampleNameColumnIndex = _objBE.SampleNameColumnIndex;
                _objSO.TakeUntil = _objBE.TakeUntil;
                _objSO.FilterCharacters = _objBE.FilterCharacters;
                _objSO.ExcludeColumns = _objBE.ExcludeColumns;
                _objSO.ColumnNameRegexFilter = _objBE.ColumnNameRegexFilter;
                _objSO.SequentialDataBlockTakeUntil = _objBE.SequentialDataBlockTakeUntil;
                _objSO.ResultRegexFilter = _objBE.ResultRegexFilter;
            }


        }

        /// <summary>
        /// Mirrors the entity-to-service-object translator, with the same property list in the same
        /// order. It fills the entity the caller created rather than replacing it.
        /// </summary>
        private void TranslateInstrumentImportTemplateServiceObjectToBusinessEntity(InstrumentImportTemplateSO _objSO, ref InstrumentImportTemplate _objBE)
        {
            // A null service object leaves the entity at the defaults it was constructed with, and
            // every caller still passes that entity on to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The ID is copied as it stands, so the entity given to UpdateOne, DeleteOne or
                // their list forms carries exactly the ID the caller put on the service object.
                _objBE.InstrumentImportTemplateID = _objSO.InstrumentImportTemplateID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.TemplateName = _objSO.TemplateName;
                _objBE.IsSequential = _objSO.IsSequential;
                _objBE.IsRunNumberFileName = _objSO.IsRunNumberFileName;
                _objBE.SkipLines = _objSO.SkipLines;
                _objBE.TakeLines = _objSO.TakeLines;
                _objBE.JobNumberCell = _objSO.JobNumberCell;
                _objBE.RunNumberCell = _objSO.RunNumberCell;
                _objBE.ClientNumberCell = _objSO.ClientNumberCell;
                _objBE.DateTimeCell = _objSO.DateTimeCell;
                _objBE.ColumnHeaderRowOffset = _objSO.ColumnHeaderRowOffset;
                _objBE.UnitsHeaderRowOffset = _objSO.UnitsHeaderRowOffset;
                _objBE.DataStartRowOffset = _objSO.DataStartRowOffset;
                _objBE.SequentialDataBlockStartString = _objSO.SequentialDataBlockStartString;
                _objBE.SequentialColumnNameOffset = _objSO.SequentialColumnNameOffset;
                _objBE.SequentialResultOffset = _objSO.SequentialResultOffset;
                _objBE.SequentialSampleNameRowOffset = _objSO.SequentialSampleNameRowOffset;
                _objBE.SequantialSampleNameColumnOffset = _objSO.SequantialSampleNameColumnOffset;
                _objBE.SequentialUnitsOffset = _objSO.SequentialUnitsOffset;
                _objBE.Delimiters = _objSO.Delimiters;
                _objBE.JobNameColumnName = _objSO.JobNameColumnName;
                _objBE.JobNameRegexFilter = _objSO.JobNameRegexFilter;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.SequenceNumberColumnName = _objSO.SequenceNumberColumnName;
                _objBE.SequenceNumberRegexFilter = _objSO.SequenceNumberRegexFilter;
                _objBE.SampleNameColumnIndex = _objSO.SampleNameColumnIndex;
                _objBE.TakeUntil = _objSO.TakeUntil;
                _objBE.FilterCharacters = _objSO.FilterCharacters;
                _objBE.ExcludeColumns = _objSO.ExcludeColumns;
                _objBE.ColumnNameRegexFilter = _objSO.ColumnNameRegexFilter;
                _objBE.SequentialDataBlockTakeUntil = _objSO.SequentialDataBlockTakeUntil;
                _objBE.ResultRegexFilter = _objSO.ResultRegexFilter;
            }


        }
    }
}
