/*
 * Moves notes between the service-object form (NoteSO) and the data-layer entity (Note), and hands
 * them to NoteDataController for lookups, inserts, updates, deletes, searches and batch
 * processing. Each public data method builds its own controller and converts its inputs field by
 * field with TranslateServiceObjectToBusinessEntity. It then makes one controller call and
 * converts any results back with TranslateBusinessEntityToServiceObject. The class has no fields,
 * so calls share no state and need no set order. Each method that calls the controller logs any
 * exception through BVLogger and rethrows it with a bare throw, so callers still get the original
 * exception and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;

using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class NoteService
    {
        /// <summary>
        /// Returns null when the controller finds no note with this id. Otherwise it returns the
        /// NoteSO created below, filled from the entity.
        /// </summary>
        public NoteSO GetNoteByID(int id)
        {
            NoteSO note = new NoteSO();
            try
            {
                Note noteBE;
                NoteDataController ctlrNote = new NoteDataController();
                noteBE = ctlrNote.GetOne(id);

                // There is no such note.
                if (noteBE == null)
                {
                    // Callers must check for null here. The NoteSO already created above is
                    // discarded.
                    return null;
                }
                // The translator only sets properties on the object it receives and never swaps
                // the reference, so the instance created above is the one that gets filled and
                // returned.
                TranslateBusinessEntityToServiceObject(noteBE, ref note);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its stack trace intact,
                // after the log entry is written.
                throw;
            }
            return note;
        }
        /// <summary>
        /// Finds a note by location id rather than note id, and does not check for null as
        /// GetNoteByID does. A missing note therefore reaches the caller as an exception, after
        /// being logged, and never as a null return.
        /// </summary>
        public NoteSO GetOneByLocationID(int id)
        {
            NoteSO note = new NoteSO();
            try
            {
                Note noteBE;
                NoteDataController ctlrNote = new NoteDataController();
                noteBE = ctlrNote.GetOneByLocationID(id);

                // A null result from the controller throws here.
                TranslateBusinessEntityToServiceObject(noteBE, ref note);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return note;
        }

        /// <summary>
        /// The ids go to the controller unchanged, so how duplicates or unknown ids are handled
        /// depends on GetMany. The output keeps the controller's order and count, and an empty
        /// result yields an empty list rather than null.
        /// </summary>
        public List<NoteSO> GetManyNotes(List<int> id)
        {
            List<NoteSO> notes = new List<NoteSO>();
            try
            {
                NoteDataController ctlrNote = new NoteDataController();
                foreach (Note n in ctlrNote.GetMany(id))
                {
                    NoteSO note = new NoteSO();
                    TranslateBusinessEntityToServiceObject(n, ref note);
                    notes.Add(note);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return notes;
        }

        /// <summary>
        /// Same pattern as GetManyNotes with no filter. Each entity becomes a new NoteSO, and an
        /// empty store gives an empty list.
        /// </summary>
        public List<NoteSO> GetAllNotes()
        {
            List<NoteSO> notes = new List<NoteSO>();
            try
            {
                NoteDataController ctlrNote = new NoteDataController();
                foreach (Note n in ctlrNote.GetAll())
                {
                    NoteSO note = new NoteSO();
                    TranslateBusinessEntityToServiceObject(n, ref note);
                    notes.Add(note);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return notes;
        }

        /// <summary>
        /// Updates and returns the caller's own object instead of a new one. Only CreatedBy,
        /// CreatedOn and NoteID are copied back from the inserted entity. Other fields, such as
        /// RCount or LastUpdatedOn, keep the values the caller sent even if the insert produced
        /// different ones.
        /// </summary>
        public NoteSO InsertNote(NoteSO note)
        {
            try
            {
                Note noteEntity = new Note();
                TranslateServiceObjectToBusinessEntity(note, ref noteEntity);
                NoteDataController ctlrNote = new NoteDataController();
                Note noteBE = ctlrNote.InsertOne(noteEntity);
                // These three values are set by the insert, so they are the ones a caller needs in
                // order to refer to the new row later.
                note.CreatedBy = noteBE.CreatedBy;
                note.CreatedOn = noteBE.CreatedOn;
                note.NoteID = noteBE.NoteID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return note;
        }

        /// <summary>
        /// Unlike InsertNote, this leaves the input objects untouched and returns new NoteSO
        /// objects built from whatever the controller returns. Every input is converted before the
        /// controller is created. A null element makes the translator throw a
        /// NullReferenceException before any insert is attempted.
        /// </summary>
        public List<NoteSO> InsertManyNotes(List<NoteSO> notes)
        {
            List<NoteSO> outputNotes = new List<NoteSO>();
            try
            {
                List<Note> noteEntitys = new List<Note>();

                foreach (NoteSO no in notes)
                {
                    Note noteEntity = new Note();
                    TranslateServiceObjectToBusinessEntity(no, ref noteEntity);
                    noteEntitys.Add(noteEntity);
                }
                NoteDataController ctlrNote = new NoteDataController();
                // Results are mapped in the order InsertMany yields them, so outputNotes lines up
                // with the inputs only if the controller keeps their order.
                foreach (Note no in ctlrNote.InsertMany(noteEntitys))
                {
                    Note noteBE = no;
                    NoteSO noteSO = new NoteSO();
                    TranslateBusinessEntityToServiceObject(noteBE, ref noteSO);
                    outputNotes.Add(noteSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return outputNotes;
        }

        /// <summary>
        /// Sends all twelve translated fields, including CreatedBy, CreatedOn and RCount, exactly
        /// as the caller holds them. Nothing is returned and the caller's object is not changed.
        /// </summary>
        public void UpdateNote(NoteSO note)
        {
            try
            {
                Note noteEntity = new Note();
                TranslateServiceObjectToBusinessEntity(note, ref noteEntity);
                NoteDataController ctlrNote = new NoteDataController();
                ctlrNote.UpdateOne(noteEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list first, then makes a single UpdateMany call, so a translation
        /// failure on any element means no update is sent at all.
        /// </summary>
        public void UpdateManyNotes(List<NoteSO> notes)
        {
            try
            {
                List<Note> noteEntitys = new List<Note>();

                foreach (NoteSO no in notes)
                {
                    Note noteEntity = new Note();
                    TranslateServiceObjectToBusinessEntity(no, ref noteEntity);
                    noteEntitys.Add(noteEntity);
                }
                NoteDataController ctlrNote = new NoteDataController();
                ctlrNote.UpdateMany(noteEntitys);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full entity is passed to DeleteOne, not just NoteID, so which fields decide the row
        /// is up to the controller.
        /// </summary>
        public void DeleteNote(NoteSO note)
        {
            try
            {
                Note noteEntity = new Note();
                TranslateServiceObjectToBusinessEntity(note, ref noteEntity);
                NoteDataController ctlrNote = new NoteDataController();
                ctlrNote.DeleteOne(noteEntity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as UpdateManyNotes: convert everything, then one DeleteMany call for the
        /// whole batch.
        /// </summary>
        public void DeleteManyNotes(List<NoteSO> notes)
        {
            try
            {
                List<Note> noteEntitys = new List<Note>();

                foreach (NoteSO no in notes)
                {
                    Note noteEntity = new Note();
                    TranslateServiceObjectToBusinessEntity(no, ref noteEntity);
                    noteEntitys.Add(noteEntity);
                }
                NoteDataController ctlrNote = new NoteDataController();
                ctlrNote.DeleteMany(noteEntitys);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes to the controller unchanged. Every matching entity is
        /// converted, and no matches gives an empty list.
        /// </summary>
        public List<NoteSO> NoteSearch(WCFSearchParameter domainObject)
        {
            List<NoteSO> notes = new List<NoteSO>();
            try
            {
                NoteDataController ctlrNote = new NoteDataController();
                foreach (Note n in ctlrNote.Search(domainObject))
                {
                    NoteSO note = new NoteSO();
                    TranslateBusinessEntityToServiceObject(n, ref note);
                    notes.Add(note);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary NoteService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return notes;
        }
        /// <summary>
        /// Processes multiple objects from the NoteSO class
        /// </summary>
        /// <param name="notes">List of objects</param>
        /// <param name="dbTransaction">db transaction object</param>
        /// <returns></returns>
        public List<NoteSO> ProcessManyNoteXML(List<NoteSO> notes, DbTransaction dbTransaction = null)
        {
            // Converts the inputs, runs one batch call and returns new NoteSO objects built from
            // the controller's results. dbTransaction is passed on unchanged so the batch can run
            // inside a transaction the caller already holds. With the default null, how the work
            // is committed is left to the controller.
            List<NoteSO> NotesSO = new List<NoteSO>();
            try
            {
                List<Note> NotesEntitys = new List<Note>();

                foreach (NoteSO no in notes)
                {
                    Note noteEntity = new Note();
                    TranslateServiceObjectToBusinessEntity(no, ref noteEntity);
                    NotesEntitys.Add(noteEntity);
                }
                NoteDataController ctlrAssetClientContactToReport = new NoteDataController();
                var objResult = ctlrAssetClientContactToReport.ProcessManyNoteXML(NotesEntitys, dbTransaction);

                foreach (Note no in objResult)
                {
                    Note NotesBE = no;
                    NoteSO NotesSO1 = new NoteSO();
                    TranslateBusinessEntityToServiceObject(NotesBE, ref NotesSO1);
                    NotesSO.Add(NotesSO1);
                }
                // Returning inside the try block means no return is needed after the catch, since
                // the catch always rethrows.
                return NotesSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Get the notes with the filtered field and the filtered list.
        /// </summary>
        /// <param name="searchValues">Contains the values used for filtering</param>
        /// <param name="searchField">The search field.</param>
        /// <param name="extraParameter">The extra parameter.</param>
        /// <param name="dbTransaction">The dBTransaction.</param>
        /// <returns></returns>
        public List<NoteSO> GetManyNotesByField(List<string> searchValues, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            try
            {
                List<NoteSO> notes = new List<NoteSO>();
                NoteDataController ctlrNote = new NoteDataController();
                // searchValues are packed into one XML string by HelperMethods.XMLStringBuilder,
                // labelled with "Note" and the field name. searchField itself, extraParameter and
                // the transaction are also passed separately, so the controller receives the field
                // name both inside and beside the XML.
                foreach (Note n in ctlrNote.GetManyNotesByField(HelperMethods.XMLStringBuilder("Note", searchField, searchValues),
                    searchField, extraParameter, dbTransaction))
                {
                    NoteSO note = new NoteSO();
                    TranslateBusinessEntityToServiceObject(n, ref note);
                    notes.Add(note);
                }
                return notes;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the same twelve properties one to one onto an existing NoteSO. If either argument
        /// is null, the first assignment throws a NullReferenceException. A property added to Note
        /// and NoteSO but not listed here is silently left at its default on every read path.
        /// </summary>
        public void TranslateBusinessEntityToServiceObject(Note _objBE, ref NoteSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.NoteID = _objBE.NoteID;
            _objSO.NoteTypeID = _objBE.NoteTypeID;
            _objSO.Flags = _objBE.Flags;
            _objSO.NoteText = _objBE.NoteText;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }
        /// <summary>
        /// Mirrors the method above in the other direction, with the same twelve properties. Every
        /// write path (insert, update, delete and batch processing) sends only what is copied here,
        /// so both translators must be changed together when a field is added.
        /// </summary>
        public void TranslateServiceObjectToBusinessEntity(NoteSO _objSO, ref Note _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.NoteID = _objSO.NoteID;
            _objBE.NoteTypeID = _objSO.NoteTypeID;
            _objBE.Flags = _objSO.Flags;
            _objBE.NoteText = _objSO.NoteText;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
    }
}
