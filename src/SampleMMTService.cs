/*
 * Maps between SampleMMT data entities and SampleMMTSO service objects, and drives the data
 * controllers for samples, their trials and portions, suite rows and tests. Read methods load
 * entities, fill the inherited sample fields through SampleService where needed, then copy the MMT
 * fields with the private translators. Write methods run the same translation the other way before
 * calling the controllers. SaveSamples stores a three-level tree of roots, trials and portions,
 * giving each level the IDs assigned to the level above. InsertJobSamplesAndCreateResults and
 * SyncPortionSamplesAndCreateResults then pass the saved objects to CreateResults, which builds
 * tests and suite rows and writes them together. The tree-saving and result-creating methods take
 * an optional DbTransaction and hand it to every controller call they make.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
	/// <summary>
	/// Holds no instance state. Each call creates its own data controllers and helper services, so
	/// separate calls share nothing but the constants below.
	/// </summary>
	public class SampleMMTService
	{
		#region Methods
        /// <summary>
        /// Note type ID under which UpdateManySampleMMTs looks up and stores a sample's storage
        /// remarks. It is compared as text against the NoteTypeID column returned by the note
        /// query.
        /// </summary>
        private const int StorageRemarksNoteType = 60;
        /// <summary>
        /// Bit 16 (1 &lt;&lt; 16). It is ORed into the Flags of roots and trials after
        /// CreateResults has run for them in InsertJobSamplesAndCreateResults.
        /// </summary>
        private const long IsProcessedSampleFlag = 65536;
        /// <summary>
        /// Flag set on every scheme test whose replicate number is 2 or higher, that is, the extra
        /// runs produced by a scheme's RetestCount.
        /// </summary>
        private const int RetestTestFlag = 8;
        /// <summary>
        /// Bit tested on a stored suite row's Flags. When it is set, CreateResults only adds to the
        /// row's Trials instead of overwriting the row.
        /// </summary>
        private const int PrivateSuiteFlag = 1;

		/// <summary>
		/// Fills only the MMT fields; the inherited sample fields are not loaded. If no entity
		/// comes back, the translator returns early and an empty SampleMMTSO is returned rather
		/// than null.
		/// </summary>
		public SampleMMTSO GetSampleMMTBySampleID(long id)
		{
			SampleMMTSO stdSO = new SampleMMTSO();
			try
			{
				SampleMMTDataController stdDC = new SampleMMTDataController();
				SampleMMT stdBE = stdDC.GetOne(id);
				TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
			}
			catch (Exception e)
			{
				// A bare throw rethrows the original exception with its stack trace. Every public
				// method except CreateResults ends with this pattern.
				throw;
			}
			return stdSO;
		}

		public List<SampleMMTSO> GetManySampleMMT(List<Int64> id)
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				SampleMMTDataController stdDC = new SampleMMTDataController();
				// The IDs are joined into one comma-separated string, so [3, 7] becomes "3,7" and
				// an empty list gives an empty string.
				List<SampleMMT> stdBElist = stdDC.GetMany(string.Join(",", id));
				foreach (SampleMMT stdBE in stdBElist)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}
			}
			catch (Exception e)
			{
				throw;
			}
			return stdSOlist;
		}

		public List<SampleMMTSO> GetManySampleMMTByJobID(Int64 jobID)
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				// string.Format escapes braces by doubling them, so jobID 42 produces the JSON
				// filter {"JobID": 42}. Each result carries the base Sample and the SampleMMT part
				// as separate objects.
				List<SampleMMTEntityJson> stdBElist = JsonDataService.Search<SampleMMTEntityJson>("SampleMMT.GetMultipleSampleMMTDataByJobID", string.Format("{{\"JobID\": {0}}}", jobID), null);
				SampleService sampleService = new SampleService();
				foreach (SampleMMTEntityJson stdBE in stdBElist)
				{
					// Rows missing either part are dropped rather than returned half filled.
					if (stdBE.SampleMMT != null && stdBE.Sample != null)
					{
						SampleMMTSO stdSO = new SampleMMTSO();
						// SampleMMTSO derives from SampleSO, so this alias lets SampleService fill
						// the inherited fields on the same object. A ref argument must be a
						// variable of the exact parameter type, which is why a separate variable
						// is needed.
						SampleSO sampleSO = stdSO;
						sampleService.TranslateBusinessEntityToServiceObject(stdBE.Sample, ref sampleSO);
						// The MMT translation runs second, so for any property both translators
						// write, its value is the one that remains.
						TranslateSampleMMTBusinessEntityToServiceObject(stdBE.SampleMMT, ref stdSO);
						stdSOlist.Add(stdSO);
					}
				}
			}
			catch (Exception e)
			{
				throw;
			}
			return stdSOlist;
		}

		public List<SampleMMTSO> GetManySampleMMTBySampleIDs(String sampleIds) 
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				SampleService sampleService = new SampleService();
				SampleDataController sampleDataController = new SampleDataController();
				// sampleIds is expected as a comma-separated list. Wrapping it in brackets turns
				// "5,9" into the JSON array "[5,9]" for the sample lookup, while the MMT lookup
				// below takes the raw list.
				string jsonSamplelds = $"[{sampleIds}]";
                List<Sample> samples = sampleDataController.GetManySamplesByJsonSampleIDs(jsonSamplelds);

				SampleMMTDataController stdDC = new SampleMMTDataController();
				List<SampleMMT> stdBElist = stdDC.GetMany(sampleIds);
				foreach (SampleMMT sampleMmtEntity in stdBElist)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
                    SampleSO sampleSO = stdSO;
                    // Pairs each MMT row with its base sample by SampleID. The null-conditional
                    // covers a null sample list, and an MMT row with no matching sample is still
                    // returned with only its MMT fields.
                    Sample sampleEntity = samples?.Find(s => s.SampleID == sampleMmtEntity.SampleID);
                    if (sampleEntity != null)
                    {
                        sampleService.TranslateBusinessEntityToServiceObject(sampleEntity, ref sampleSO);
                    }
					TranslateSampleMMTBusinessEntityToServiceObject(sampleMmtEntity, ref stdSO);
					stdSOlist.Add(stdSO);
				}
			}
			catch (Exception e)
			{
				throw;
			}
			return stdSOlist;
		}

		public List<SampleMMTSO> GetManySampleMMTOnlyByJobID(Int64 jobID)
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				SampleMMTDataController stdDC = new SampleMMTDataController();
				// Unlike GetManySampleMMTByJobID, this fills only the MMT fields; the inherited
				// sample fields on each SO keep their defaults.
				List<SampleMMT> stdBElist = stdDC.GetManyByJobID(jobID);
				foreach (SampleMMT stdBE in stdBElist)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}
			}
			catch (Exception e)
			{
				throw;
			}
			return stdSOlist;
		}

		public List<SampleMMTSO> GetAllSampleMMT()
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				SampleMMTDataController stdDC = new SampleMMTDataController();
				// Loads every MMT row with no filter and returns only the MMT fields.
				List<SampleMMT> stdBElist = stdDC.GetAll();

				foreach (SampleMMT stdBE in stdBElist)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}

			}
			catch (Exception e)
			{
				throw;
			}
			return stdSOlist;
		}

		public SampleMMTSO InsertSampleMMT(SampleMMTSO SampleMMT)
		{
			try
			{
				// The base sample row is inserted first because the MMT row is keyed by the
				// SampleID that insert assigns. The caller's object is updated in place and
				// returned.
				SampleService sampleService = new SampleService();
				Sample sample = new Sample();
				sampleService.TranslateServiceObjectToBusinessEntity(SampleMMT, ref sample);

				SampleDataController sampleDc = new SampleDataController();
				Sample savedSample = sampleDc.InsertOne(sample);

				SampleMMT stdBE = new SampleMMT();
				TranslateSampleMMTServiceObjectToBusinessEntity(SampleMMT, ref stdBE);
				// Replaces whatever SampleID the SO carried, so the MMT row always points at the
				// sample just inserted.
				stdBE.SampleID = savedSample.SampleID;
				
				SampleMMTDataController stdDC = new SampleMMTDataController();
				SampleMMT stdBECreated = stdDC.InsertOne(stdBE);

				// Copies the new ID and the creation audit values back onto the input SO, which is
				// the object returned.
				SampleMMT.SampleID = (long) stdBE.SampleID;
				SampleMMT.CreatedBy = stdBECreated.CreatedBy;
				SampleMMT.CreatedOn = stdBECreated.CreatedOn;
			}
			catch (Exception e)
			{
				throw;
			}
			return SampleMMT;
		}

		/// <summary>
		/// Translates and inserts MMT rows only; no base sample rows are written, so each SO's
		/// SampleID is used as is. The returned list is built from what the controller reports as
		/// inserted.
		/// </summary>
		public List<SampleMMTSO> InsertManySampleMMT(List<SampleMMTSO> SampleMMT)
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				List<SampleMMT> stdBElist = new List<SampleMMT>();
				foreach (SampleMMTSO stdSO in SampleMMT)
				{
					SampleMMT stdBE = new SampleMMT();
					TranslateSampleMMTServiceObjectToBusinessEntity(stdSO, ref stdBE);
					stdBElist.Add(stdBE);
				}
				SampleMMTDataController stdDC = new SampleMMTDataController();
				List<SampleMMT> insertedData = stdDC.InsertMany(stdBElist);
				foreach (SampleMMT stdBE in insertedData)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}
			}
			catch (Exception e)
			{
				throw;
			}

			return stdSOlist;
		}

		/// <summary>
		/// Writes only the MMT columns; the inherited sample fields on the SO are ignored.
		/// UpdateSampleMMTIncludedRelatedData updates both.
		/// </summary>
		public void UpdateSampleMMT(SampleMMTSO SampleMMT)
		{
			try
			{
				SampleMMT stdBE = new SampleMMT();
				TranslateSampleMMTServiceObjectToBusinessEntity(SampleMMT, ref stdBE);
				SampleMMTDataController stdDC = new SampleMMTDataController();
				stdDC.UpdateOne(stdBE);
			}
			catch (Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// Updates the base sample row and then the MMT row from the same SO, each through its own
		/// controller.
		/// </summary>
		public void UpdateSampleMMTIncludedRelatedData(SampleMMTSO sampleMMTSO)
		{
			try
			{
				SampleService sampleService = new SampleService();
				Sample sample = new Sample();
				sampleService.TranslateServiceObjectToBusinessEntity(sampleMMTSO, ref sample);
                SampleDataController sampleDc = new SampleDataController();
                sampleDc.UpdateOne(sample);

				SampleMMT sampleMmt = new SampleMMT();
				TranslateSampleMMTServiceObjectToBusinessEntity(sampleMMTSO, ref sampleMmt);
				SampleMMTDataController sampleMMtDc = new SampleMMTDataController();
				sampleMMtDc.UpdateOne(sampleMmt);
			}
			catch (Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// Batch form of UpdateSampleMMT: only MMT columns are sent, in one UpdateMany call.
		/// </summary>
		public void UpdateManySampleMMT(List<SampleMMTSO> SampleMMT)
		{
			try
			{
				List<SampleMMT> stdBElist = new List<SampleMMT>();

				foreach (SampleMMTSO stdSO in SampleMMT)
				{
					SampleMMT stdBE = new SampleMMT();
					TranslateSampleMMTServiceObjectToBusinessEntity(stdSO, ref stdBE);
					stdBElist.Add(stdBE);
				}

				SampleMMTDataController stdDC = new SampleMMTDataController();
				stdDC.UpdateMany(stdBElist);
			}
			catch (Exception e)
			{
				throw;
			}
		}

		public void DeleteSampleMMT(SampleMMTSO SampleMMT)
		{
			try
			{
				SampleMMT stdBE = new SampleMMT();
				TranslateSampleMMTServiceObjectToBusinessEntity(SampleMMT, ref stdBE);
				SampleMMTDataController stdDC = new SampleMMTDataController();
				// The MMT row is deleted before the base sample row with the same SampleID. The
				// SampleMMT entity is then passed to the sample controller as its base type,
				// carrying only the fields the MMT translator copied, SampleID among them.
				stdDC.DeleteOne(stdBE);

				SampleDataController sampleDc = new SampleDataController();
				sampleDc.DeleteOne(stdBE);
			}
			catch (Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes MMT rows only. Unlike DeleteSampleMMT, the base sample rows are left in place.
		/// </summary>
		public void DeleteManySampleMMT(List<SampleMMTSO> SampleMMT)
		{
			try
			{
				List<SampleMMT> stdBElist = new List<SampleMMT>();

				foreach (SampleMMTSO stdSO in SampleMMT)
				{
					SampleMMT stdBE = new SampleMMT();
					TranslateSampleMMTServiceObjectToBusinessEntity(stdSO, ref stdBE);
					stdBElist.Add(stdBE);
				}

				SampleMMTDataController stdDC = new SampleMMTDataController();

				stdDC.DeleteMany(stdBElist);
			}
			catch (Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// All filtering is left to the controller's Search, and the results carry MMT fields only.
		/// </summary>
		public List<SampleMMTSO> SampleMMTSearch(WCFSearchParameter parameter)
		{
			try
			{
				List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();

				SampleMMTDataController stdDC = new SampleMMTDataController();
				List<SampleMMT> stdBElist = stdDC.Search(parameter);

				foreach (SampleMMT stdBE in stdBElist)
				{
					SampleMMTSO stdSO = new SampleMMTSO();

					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}

				return stdSOlist;
			}
			catch (Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// Same translate, send, translate-back flow as InsertManySampleMMT, but routed to the
		/// controller's ProcessManySampleMMTXML. The result reflects whatever rows that call
		/// returns.
		/// </summary>
		public List<SampleMMTSO> ProcessManySampleMMTXML(List<SampleMMTSO> items)
		{
			List<SampleMMTSO> stdSOlist = new List<SampleMMTSO>();
			try
			{
				List<SampleMMT> stdBElist = new List<SampleMMT>();
				foreach (SampleMMTSO stdSO in items)
				{
					SampleMMT stdBE = new SampleMMT();
					TranslateSampleMMTServiceObjectToBusinessEntity(stdSO, ref stdBE);
					stdBElist.Add(stdBE);
				}
				SampleMMTDataController stdDC = new SampleMMTDataController();
				List<SampleMMT> insertedData = stdDC.ProcessManySampleMMTXML(stdBElist);
				foreach (SampleMMT stdBE in insertedData)
				{
					SampleMMTSO stdSO = new SampleMMTSO();
					TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
					stdSOlist.Add(stdSO);
				}
			}
			catch (Exception e)
			{
				throw;
			}

			return stdSOlist;
		}
		#endregion

		#region Translates
		/// <summary>
		/// Copies the MMT-specific fields; Weight on the entity maps to WeightMMT on the SO. A null
		/// on either side makes this a no-op, so the target keeps its current values.
		/// </summary>
		private void TranslateSampleMMTBusinessEntityToServiceObject(SampleMMT _objBE, ref SampleMMTSO _objSO)
		{
			if (_objBE == null || _objSO == null) return;

			_objSO.RCount = _objBE.RCount;
			_objSO.SampleID = _objBE.SampleID;
			_objSO.MoistureContent = _objBE.MoistureContent;
			_objSO.PackageStatus = _objBE.PackageStatus;
			_objSO.WeightMMT = _objBE.Weight;
			_objSO.WeightUnitID = _objBE.WeightUnitID;
			_objSO.Flags = _objBE.Flags;
			_objSO.CreatedOn = _objBE.CreatedOn;
			_objSO.CreatedBy = _objBE.CreatedBy;
			_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
			_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;

            _objSO.Accreditation = _objBE.Accreditation;
            _objSO.ActionRequired = _objBE.ActionRequired;
            _objSO.SampleComment = _objBE.SampleComment;
            _objSO.PackageComment = _objBE.PackageComment;
		}

		/// <summary>
		/// Mirror of the method above: WeightMMT maps back to Weight, with the same silent return
		/// on null.
		/// </summary>
		private void TranslateSampleMMTServiceObjectToBusinessEntity(SampleMMTSO _objSO, ref SampleMMT _objBE)
		{
			if (_objBE == null || _objSO == null) return;

			_objBE.RCount = _objSO.RCount;
			_objBE.SampleID = _objSO.SampleID;
			_objBE.MoistureContent = _objSO.MoistureContent;
			_objBE.PackageStatus = _objSO.PackageStatus;
			_objBE.Weight = _objSO.WeightMMT;
			_objBE.WeightUnitID = _objSO.WeightUnitID;
			_objBE.Flags = _objSO.Flags;
			_objBE.CreatedOn = _objSO.CreatedOn;
			_objBE.CreatedBy = _objSO.CreatedBy;
			_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
			_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;

            _objBE.Accreditation = _objSO.Accreditation;
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.SampleComment = _objSO.SampleComment;
            _objBE.PackageComment = _objSO.PackageComment;
		}

        /// <summary>
        /// Builds a complete entity. The base sample fields are filled through SampleService via a
        /// Sample-typed alias of the new object, then the MMT fields are copied, and those win
        /// wherever both write the same property.
        /// </summary>
        private SampleMMT TranslateSOToEntity(SampleMMTSO stdSO, SampleService sampleService)
        {
            SampleMMT stdBE = new SampleMMT();
            Sample sampleEntity = stdBE;
            sampleService.TranslateServiceObjectToBusinessEntity(stdSO, ref sampleEntity);
            TranslateSampleMMTServiceObjectToBusinessEntity(stdSO, ref stdBE);
            return stdBE;
        }

        /// <summary>
        /// Reverse of TranslateSOToEntity: fills the inherited SampleSO fields first and the MMT
        /// fields second on one new SampleMMTSO.
        /// </summary>
        private SampleMMTSO TranslateEntityToSO(SampleMMT stdBE, SampleService sampleService)
        {
            SampleMMTSO stdSO = new SampleMMTSO();
            SampleSO sampleSO = stdSO;
            sampleService.TranslateBusinessEntityToServiceObject(stdBE, ref sampleSO);
            TranslateSampleMMTBusinessEntityToServiceObject(stdBE, ref stdSO);
            return stdSO;
        }
        #endregion

        /// <summary>
        /// Save Samples with its dependency datas from File Upload
        /// </summary>
        /// <param name="samples"></param>
        /// <param name="dbTransaction"></param>
        public List<SampleMMTSO> SaveSamples(List<SampleMMTSO> samples, DbTransaction dbTransaction = null)
        {
            // Saves a three-level tree: the given roots, their TrialSamples (trials) and each
            // trial's TrialSamples (portions). Each level is split into new entities (SampleID
            // below 1), which are inserted in bulk, and stored ones, which are updated together at
            // the end. New IDs from one level are written back to the SOs before the next level is
            // translated, because children take their ParentSampleID from those SOs.
            try
            {
                SampleMMTDataController sampleMMTDC = new SampleMMTDataController();
                SampleDataController sampleDC = new SampleDataController();
                // Receives every sample already stored for the job. It is read before any inserts,
                // so rows inserted by this call never appear in it.
                List<Sample> portions = new List<Sample>();
                // Maps the temporary key written into ActionRequired to its SO, so inserted
                // entities can be traced back to the SO that produced them.
                Dictionary<string, SampleMMTSO> HashMapSample = new Dictionary<string, SampleMMTSO>();
                
                List<SampleMMTSO> rootSamples = new List<SampleMMTSO>();
                List<SampleMMTSO> trialSamples = new List<SampleMMTSO>();
                List<SampleMMTSO> portionSamples = new List<SampleMMTSO>();

                if (samples.Count > 0)
                { 
                    // The job is taken from the first sample only; the other samples' JobIDs are
                    // not consulted.
                    long jobID = samples.FirstOrDefault().JobID;
                    portions = sampleDC.GetSamplesByJobID(jobID, dbTransaction);
                }

                int index = 0;
                foreach (var sample in samples)
                {
	                // ActionRequired is overwritten with a positional key. Roots get "0", "1" and
	                // so on, the second trial of root 0 gets "0-1", and that trial's third portion
	                // gets "0-1#2". Any earlier ActionRequired value on these SOs is lost, and the
	                // keys stay on the returned objects.
	                sample.ActionRequired = $"{index++}";
					// ready to save sample
	                HashMapSample[sample.ActionRequired] = sample;
					rootSamples.Add(sample);

					// ready to save trial of the sample
					int trialIndex = 0;
	                foreach (var trial in sample.TrialSamples)
	                {
						trial.ActionRequired = $"{sample.ActionRequired}-{trialIndex++}";
						HashMapSample[trial.ActionRequired] = trial;
						trialSamples.Add(trial);

						// ready to save portion of the trial
						int portionIndex = 0;
						foreach (var portion in trial.TrialSamples)
						{
							portion.ActionRequired = trial.ActionRequired;
							// The portion key extends its trial's key, so splitting it on '#'
							// gives the trial key back.
							portion.ActionRequired = $"{trial.ActionRequired}#{portionIndex++}";
							HashMapSample[portion.ActionRequired] = portion;
							portionSamples.Add(portion);
						}
	                }
                }
                SampleService sampleService = new SampleService();
                List<SampleMMT> roots = new List<SampleMMT>();
                List<SampleMMT> savedSampleEntityList = new List<SampleMMT>();
                foreach (SampleMMTSO sample in rootSamples)
                {
	                SampleMMT sampleEntity = TranslateSOToEntity(sample, sampleService);
                    // A SampleID below 1 marks a sample not yet stored. Stored roots are kept for
                    // the bulk update at the end.
                    if (sampleEntity.SampleID < 1)
                    {
	                    roots.Add(sampleEntity);
					}
					else
                    {
                        savedSampleEntityList.Add(sampleEntity);
                    }
				}

                if (roots.Count > 0)
                {
	                // Base sample rows are inserted before the MMT rows for the same entity
	                // objects. The MMT insert's results are then matched to their SOs by the
	                // ActionRequired key, which hands the new SampleIDs to the trial pass.
	                sampleDC.InsertMany(roots.Cast<Sample>().ToList(), dbTransaction);
	                // populate GUI Object ID to prepare population trial and portion
	                foreach (SampleMMT insertedSample in sampleMMTDC.InsertMany(roots, dbTransaction))
	                {
						SampleMMTSO guiSample;
		                if (HashMapSample.TryGetValue(insertedSample.ActionRequired, out guiSample))
		                {
							guiSample.SampleID = insertedSample.SampleID;
						}
					}
                }


                List<SampleMMT> trials = new List<SampleMMT>();
                foreach (SampleMMTSO trial in trialSamples)
                {
					if (!string.IsNullOrEmpty(trial.ActionRequired))
					{
						// find parent
						var rootGUID = trial.ActionRequired.Split('-').First();
						SampleMMTSO parentSampleGUI;
						if (HashMapSample.TryGetValue(rootGUID, out parentSampleGUI))
						{
							// Set on the SO before TranslateSOToEntity builds the entity from it.
							// For this to carry a real ID, the roots must already have been
							// inserted above.
							trial.ParentSampleID = parentSampleGUI.SampleID;
							SampleMMT trialEntity = TranslateSOToEntity(trial, sampleService);
                            // Trials that are already stored join savedSampleEntityList and are
                            // updated rather than inserted again.
                            if (trialEntity.SampleID < 1)
                            {
                                trials.Add(trialEntity);
                            }
                            else
                            {
                                savedSampleEntityList.Add(trialEntity);
                            }
						}
					}
				}

                if (trials.Count > 0)
                {
                    // Same two-step insert as for the roots. The new trial IDs must reach their
                    // SOs before the portions read them as parent IDs.
                    sampleDC.InsertMany(trials.Cast<Sample>().ToList(), dbTransaction);
                    // populate GUI Object ID to prepare population trial and portion
                    foreach (SampleMMT insertedSample in sampleMMTDC.InsertMany(trials, dbTransaction))
                    {
						SampleMMTSO guiSample;
		                if (HashMapSample.TryGetValue(insertedSample.ActionRequired, out guiSample))
		                {
			                guiSample.SampleID = insertedSample.SampleID;
						}
					}
                }

                List<SampleMMT> portiones = new List<SampleMMT>();
                foreach (SampleMMTSO portion in portionSamples)
                {
	                if (!string.IsNullOrEmpty(portion.ActionRequired))
	                {
		                // find parent
		                var rootGUID = portion.ActionRequired.Split('#').First();
		                SampleMMTSO rootSampleGUI;
		                if(HashMapSample.TryGetValue(rootGUID, out rootSampleGUI))
		                {
			                portion.ParentSampleID = rootSampleGUI.SampleID;
			                SampleMMT portionEntity = TranslateSOToEntity(portion, sampleService);
                            if (portionEntity.SampleID < 1)
                            {
                                portiones.Add(portionEntity);
                            }
                            else
                            {
                                savedSampleEntityList.Add(portionEntity);
                            }
                        }
					}
                }
                if (portiones.Count > 0)
                {
                    sampleDC.InsertMany(portiones.Cast<Sample>().ToList(), dbTransaction);
                    // populate GUI Object ID to prepare population portion
                    foreach (SampleMMT insertedSample in sampleMMTDC.InsertMany(portiones, dbTransaction))
                    {
						SampleMMTSO guiSample;
		                if (HashMapSample.TryGetValue(insertedSample.ActionRequired, out guiSample))
		                {
			                guiSample.SampleID = insertedSample.SampleID;
						}
					}
				}

                //Update Product to all unsaved trials and portions
                //Update product ID to all saved sample
                List<SampleMMT> updatedSamples = savedSampleEntityList.Where(obj => !obj.ParentSampleID.HasValue).ToList();
                // For each stored root in this call (saved entities with no ParentSampleID), its
                // ProductID and ProductGradeID are pushed to every trial and portion beneath it in
                // the job snapshot. Children that are also being saved here get the values on
                // their pending entity. The others are edited on the snapshot copy and queued in
                // modifiedTrials, which takes portions as well as trials.
                List<Sample> modifiedTrials = new List<Sample>();

                foreach (SampleMMT sample in updatedSamples)
                { 
                    foreach (Sample trial in portions.Where(obj => obj.ParentSampleID == sample.SampleID))
                    {
                        // A match means the child is already queued for update through
                        // savedSampleEntityList, so the values go onto that entity and it is not
                        // queued a second time.
                        SampleMMT savedTrial = savedSampleEntityList.FirstOrDefault(obj => obj.SampleID == trial.SampleID);
                        if (savedTrial != null)
                        { 
                            savedTrial.ProductID = sample.ProductID;
                            savedTrial.ProductGradeID = sample.ProductGradeID;
                        }
                        else
                        {
                            trial.ProductID = sample.ProductID;
                            trial.ProductGradeID = sample.ProductGradeID;
                            modifiedTrials.Add(trial);
                        }

                        // Portions are found by a ParentSampleID equal to the trial's ID, and they
                        // take the root's product values.
                        foreach (Sample portion in portions.Where(obj => obj.ParentSampleID == trial.SampleID))
                        { 
                            SampleMMT savedPortion = savedSampleEntityList.FirstOrDefault(obj => obj.SampleID == portion.SampleID);
                            if (savedPortion != null)
                            {
                                savedPortion.ProductID = sample.ProductID;
                                savedPortion.ProductGradeID = sample.ProductGradeID;
                            }
                            else
                            {
                                portion.ProductID = sample.ProductID;
                                portion.ProductGradeID = sample.ProductGradeID;
                                modifiedTrials.Add(portion);
                            }
                        }
                    }
                }

                // Base columns are updated for stored samples and edited snapshot rows alike, but
                // MMT columns only for entities built from the input. Both calls run even when
                // their lists are empty.
                List<Sample> sampleToUpdates = savedSampleEntityList.Cast<Sample>().ToList();
                sampleToUpdates.AddRange(modifiedTrials);

                sampleDC.UpdateMany(sampleToUpdates, dbTransaction);
                sampleMMTDC.UpdateMany(savedSampleEntityList, dbTransaction);

                // Returns the caller's list. Its SOs now hold SampleIDs for newly inserted rows
                // and a ParentSampleID for every trial and portion whose parent key was found.
                return samples;  
            }
            catch (Exception e)
            {
                throw;
            }
		}

        /// <summary>
        /// Save Job Samples and Create Generate Results
        /// </summary>
        /// <param name="samples"></param>
        /// <param name="bGeneratResults"></param>
        /// <param name="iAuditID"></param>
        /// <param name="locationID"></param>
        /// <param name="testCreatedStatusID"></param>
        /// <param name="portionVariantIds"></param>
        /// <param name="createdBy"></param>
        /// <param name="createdOn"></param>
        /// <returns></returns>
        public List<SampleMMTSO> InsertJobSamplesAndCreateResults(List<SampleMMTSO> samples, bool bGeneratResults, Int64 iAuditID, int locationID, int testCreatedStatusID, List<Int32> portionVariantIds, List<Int32> extraSampleVariantIds, int? omsElementTestFlag, String createdBy, DateTime? createdOn, DbTransaction dbTransaction = null)
        {
            // New portions are collected before saving, because once SaveSamples runs they carry
            // real IDs and can no longer be told apart from stored ones. The list holds the same
            // SO objects, so it sees the IDs SaveSamples writes into them.
            try
            {
                // Save all samples grid (customer samples, trials, portions
                List<SampleMMTSO> newPortions = new List<SampleMMTSO>();
                foreach (var customerSample in samples)
                {
                    // no need process any after customer sample, 
                    // since we need trial saved value (trials and portion) to create(generate corresponsing trial, portion and test)
                    if (customerSample.TrialSamples != null)
                    {
                        foreach (SampleMMTSO trial in customerSample.TrialSamples)
                        {
                            if (trial.TrialSamples != null)
                            {
                                // A SampleID of 0 or less marks a portion not yet stored.
                                newPortions.AddRange(trial.TrialSamples.Where(obj => obj.SampleID <= 0));
                            }
                        }
                    }
                }
                // SaveSamples returns the list it was given, so this reassignment keeps the same
                // SO objects.
                samples = SaveSamples(samples, dbTransaction);

                //added only generation set to true
                if (bGeneratResults)
                {
				    // All roots are passed to CreateResults, stored and new alike, but only the
				    // portions collected above receive portion tests.
				    CreateResults(locationID, samples, testCreatedStatusID, portionVariantIds, newPortions, extraSampleVariantIds, omsElementTestFlag, createdBy, createdOn, dbTransaction);

                    foreach (SampleMMTSO sampleMmtSO in samples)
                    {
                        // ORs in bit 16 without clearing other bits, so Flags 8 becomes 65544.
                        // Portions are not marked, and the flag is changed on the SOs only;
                        // nothing here writes it back.
                        sampleMmtSO.Flags = sampleMmtSO.Flags | IsProcessedSampleFlag;
                        foreach (SampleMMTSO trial in sampleMmtSO.TrialSamples)
                        { 
                            trial.Flags = trial.Flags | IsProcessedSampleFlag;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return samples;
        }

        public void SyncPortionSamplesAndCreateResults(List<SampleSO> addedPortionSamples, List<SampleSO> updatedPortionSamples, List<SampleSO> removedPortionSamples, bool bGeneratResults, Int64 iAuditID, int locationID, int testCreatedStatusID, List<Int32> portionVariantIds, List<Int32> extraSampleVariantIds, int? omsElementTestFlag, String createdBy, DateTime? createdOn, DbTransaction dbTransaction = null)
        {
            try
            {
                SampleMMTDataController sampleMMTDC = new SampleMMTDataController();
                SampleDataController sampleDC = new SampleDataController();
                SampleService sampleService = new SampleService();
                List<SampleMMT> insertBEList = new List<SampleMMT>();
                List<Sample> saveList = new List<Sample>();
                // A second instance is created only to call TranslateEntityToSO. The class holds
                // no state, so this instance behaves the same as the current one.
                SampleMMTService sampleMMTService = new SampleMMTService();

                // Get Updated Deleted Items
                foreach (SampleSO portionSample in removedPortionSamples)
                {
                    // Removed portions are not deleted. Their JobID is negated, so 42 becomes -42,
                    // and the row is updated along with the edited portions. The SO passed in is
                    // changed as well.
                    portionSample.JobID = -portionSample.JobID;
                    Sample sampleEntity = new Sample();
                    sampleService.TranslateServiceObjectToBusinessEntity(portionSample, ref sampleEntity);
                    saveList.Add(sampleEntity);
                }

                foreach (SampleSO portionSample in updatedPortionSamples)
                {
                    Sample sampleEntity = new Sample();
                    sampleService.TranslateServiceObjectToBusinessEntity(portionSample, ref sampleEntity);
                    saveList.Add(sampleEntity);
                }

                if (saveList.Count > 0)
                { 
                    sampleDC.UpdateMany(saveList, dbTransaction);
                }

                foreach (SampleSO portionSample in addedPortionSamples)
                {
                    // New portions get only base sample fields. A SampleMMT object is created so
                    // both the sample insert and the MMT insert can use it, with the MMT fields
                    // left at their defaults.
                    SampleMMT sampleMMTEntity = new SampleMMT();
                    Sample sampleEntity = sampleMMTEntity;
                    sampleService.TranslateServiceObjectToBusinessEntity(portionSample, ref sampleEntity);
                    insertBEList.Add(sampleMMTEntity);
                }

                if (insertBEList.Count > 0)
                {
                    // Sample rows are inserted first, then MMT rows for the same objects, in the
                    // same order as SaveSamples.
                    sampleDC.InsertMany(insertBEList.Cast<Sample>().ToList(), dbTransaction);
                    List<SampleMMT> insertedList = sampleMMTDC.InsertMany(insertBEList, dbTransaction);
                    List<SampleMMTSO> insertedSOList = new List<SampleMMTSO>();
                    foreach (SampleMMT insertedSample in insertedList)
                    {
                        SampleMMTSO insertedSO = sampleMMTService.TranslateEntityToSO(insertedSample, sampleService);
                        insertedSOList.Add(insertedSO);
                    }
                    // An empty sample list skips every root, trial and suite step in CreateResults
                    // and leaves mainJobID at -1, so portion schemes are looked up by each
                    // portion's own JobID.
                    CreateResults(locationID, new List<SampleMMTSO>(), testCreatedStatusID, portionVariantIds, insertedSOList, extraSampleVariantIds, omsElementTestFlag, createdBy, createdOn, dbTransaction);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds new tests and suite rows for the given roots, their trials and the new portions,
        /// then writes them at the end in this order: tests with results, edited stored tests, new
        /// suite rows, edited suite rows and, if any preformed header was found, caveats.
        /// SequenceNo counts up across every root, trial and ad hoc test created in one call, while
        /// portion tests are numbered from 1 for each portion.
        /// </summary>
        public void CreateResults(
            int locationID,
            IList<SampleMMTSO> sampleSos,
            int testCreatedStatusID,
            List<int> portionVariantIds,
            List<SampleMMTSO> newPortions,
            List<int> extraTrialVairantIds,
            int? omsElementTestFlag,
            String processedBy,
            DateTime? processedOn,
            DbTransaction dbTransaction = null
            )
        {
            // Values shared by the whole call, bundled once and copied into each new Test and
            // suite row.
            var prmCollection = new
            {
                locationID = locationID,
                testCreatedStatusID = testCreatedStatusID,
                processedBy = processedBy,
                processedOn = processedOn
            };

            SuiteInclusionExclusionDataController suiteInclusionExclusionDC = new SuiteInclusionExclusionDataController();

            int sequenceNo = 0;
            // Container of Tests New Created
            List<Test> tests = new List<Test>();
            
            // lite required for performance and identifying schemes that hadn't been reprocessed with suite 
            Dictionary<int, List<SchemeSO>> hashedByPreformedID = new Dictionary<int, List<SchemeSO>>();

            List<SuiteInclusionExclusion> suiteToSave = new List<SuiteInclusionExclusion>();

            List<SuiteInclusionExclusion> suiteToUpdate = new List<SuiteInclusionExclusion>();
            // consists of all suite for current job
            List<SuiteInclusionExclusion> suites = new List<SuiteInclusionExclusion>();
            // Becomes the first sample's JobID, or that job's ParentJobID when one exists. It
            // stays -1 for an empty list and is used only for the portion scheme lookup.
            long mainJobID = -1;
            if (sampleSos.Count > 0)
            {
                mainJobID = sampleSos[0].JobID;
                // Stored suite rows are read for the first sample's job only.
                suites = suiteInclusionExclusionDC.GetManyByJobID(sampleSos[0].JobID, dbTransaction);
                JobSO job = new JobService().GetJobByID(mainJobID, dbTransaction);
                if (job.ParentJobID.HasValue)
                {
                    mainJobID = job.ParentJobID.Value;
                }
            }

            List<Scheme> extraVariantSchemes = new List<Scheme>();
            if (extraTrialVairantIds != null && extraTrialVairantIds.Count > 0)
            {
	            // Extra variant schemes are fetched once here and later searched by name for the
	            // Similar Sample and per-element Similar Final tests.
	            extraVariantSchemes = new SchemeDataController().GetManySchemesBySchemeIDs(string.Join(",", extraTrialVairantIds), dbTransaction);
            }

            // consists of all suites to be created, ready for mapping new created tests to result
            List<Test> suiteForResult = new List<Test>();

            foreach (SampleMMTSO sampleSo in sampleSos)
            {
	            // Prepare Suite to be created
	            foreach (SampleMMTSO trial in sampleSo.TrialSamples)
	            {
		            // Only trials with their own suite entries produce scheme tests here; roots
		            // are handled by the suite block further down.
		            if (trial.SuiteInclusionExclusions.Count > 0)
		            {
			            List<SchemeSO> schemeSosPerSample = new List<SchemeSO>();
                        //Get Suite from DB using Template Type's PFHID, i.e. result of PreformedHeader SP
                        foreach(SuiteInclusionExclusionSO suite in trial.SuiteInclusionExclusions)
                        {
                            List<SchemeSO> schemeSos = null;
                            if (suite.PreFormedHeaderID != null && suite.PreFormedHeaderID > 0)
                            {
                                // Scheme lists are cached per PreFormedHeaderID for the whole
                                // call, so a header shared by many trials is fetched once. A suite
                                // with a null or non-positive header ID leaves schemeSos null and
                                // adds nothing.
                                if (hashedByPreformedID.ContainsKey((int)suite.PreFormedHeaderID))
                                {
                                    schemeSos = hashedByPreformedID[(int)suite.PreFormedHeaderID];
                                }
                                else
                                {
                                    WCFSearchParameter parameter = new WCFSearchParameter();
                                    parameter.SearchInts = new int?[] { suite.PreFormedHeaderID };
                                    parameter.SearchObjects = new object[] { true };
                                    schemeSos = new SchemeService().GetSchemeByPreformedHeaderIDSearch(parameter, dbTransaction);
                                    hashedByPreformedID.Add((int)suite.PreFormedHeaderID, schemeSos);
                                }
                            }
                            if (schemeSos != null && schemeSos.Count > 0)
                            {
                                foreach (SchemeSO schemeSO in schemeSos)
                                {
                                    // exclude duplicate schemes, and schemes that hasn't been assigned by database
                                    if (!schemeSosPerSample.Exists(obj => obj.SchemeID == schemeSO.SchemeID))
                                    {
                                        // One test per replicate: RetestCount 2 gives three tests
                                        // with SuiteReplicateCount 1, 2 and 3, and a null
                                        // RetestCount gives one.
                                        int variantTestCount = (schemeSO.RetestCount != null ? ((int)schemeSO.RetestCount + 1) : 1);
                                        for (short i = 1; i <= variantTestCount; i++)
                                        {
                                            Test testEntityInclude = new Test()
                                            {
                                                JobID = sampleSo.JobID,
                                                SampleID = trial.SampleID,
                                                LocationID = prmCollection.locationID,
                                                SuiteID = schemeSO.SchemeID,
                                                SuiteReplicateCount = i,
                                                StatusID = prmCollection.testCreatedStatusID,
                                                SequenceNo = ++sequenceNo,
                                                PreFormedHeaderID = suite.PreFormedHeaderID,
                                                AnalysisCode = schemeSO.ReportedName,
                                                CreatedBy = prmCollection.processedBy,
                                                CreatedOn = prmCollection.processedOn
                                            };
                                            // Only replicates after the first carry
                                            // RetestTestFlag.
                                            if (i > 1)
                                            {
                                                testEntityInclude.Flag = RetestTestFlag;
                                            }
                                            tests.Add(testEntityInclude);
                                            // suiteForResult marks tests whose AnalysisCode comes
                                            // from the scheme's ReportedName, so the later
                                            // header-based fill leaves them unchanged.
                                            suiteForResult.Add(testEntityInclude);
                                        }
                                        // schemeSosPerSample is reset for each trial. A scheme
                                        // reached through two suites of the same trial therefore
                                        // yields its tests once, but separate trials each get
                                        // their own.
                                        schemeSosPerSample.Add(schemeSO);
                                    }
                                }
                            }
                        }
			            
		            }
	            }

				// Prepare Existing and New Suites
                // - Update Suite trials for existing suite
                // - add new test for a new suite that has a suite id
				List<SuiteInclusionExclusion> existingSuites = suites.Where(obj => obj.BelongsTo == $"Sample.{sampleSo.SampleID}").ToList();
				// Root-level suites are matched to stored rows first by BelongsTo
				// "Sample.{SampleID}", for example "Sample.15", then by ElementName ignoring case.
				foreach (SuiteInclusionExclusionSO suite in sampleSo.SuiteInclusionExclusions)
                {
					SuiteInclusionExclusion existingSuite = existingSuites.FirstOrDefault(obj => obj.ElementName.Equals(suite.ElementName, StringComparison.OrdinalIgnoreCase));
					if (existingSuite != null)
					{
						// A private suite keeps its settings and only adds the incoming trial
						// count, so 2 stored plus 3 incoming gives 5. The nullable arithmetic
						// yields null if either count is null.
						if (existingSuite.Flags != null && (((int)existingSuite.Flags & PrivateSuiteFlag) == PrivateSuiteFlag))
						{
							// seperate update between private and normal
							// for updating private suite, only update trials value
                            existingSuite.Trials = (short?)((int?)existingSuite.Trials + (int?)suite.Trials);
                            existingSuite.LastUpdatedOn = prmCollection.processedOn;
                            existingSuite.LastUpdatedBy = prmCollection.processedBy;
                        }
                        else
                        {
                            // A normal suite is overwritten from the incoming entry, Flags
                            // included.
                            existingSuite.PreFormedHeaderID = suite.PreFormedHeaderID;
                            existingSuite.SuiteID = suite.SuiteID;
                            existingSuite.Trials = suite.Trials;
                            existingSuite.PreFormedHeaderName = suite.PreFormedHeaderName;
                            existingSuite.ElementName = suite.ElementName;
                            existingSuite.ReportingUnitID = suite.ReportingUnitID;
                            existingSuite.Flags = suite.Flags;
                            existingSuite.LastUpdatedOn = prmCollection.processedOn;
                            existingSuite.LastUpdatedBy = prmCollection.processedBy;
                        }

						// Matched suites never create tests here; only new suite rows below can.
						suiteToUpdate.Add(existingSuite);
                    }
					else
					{
						// New suite rows are always created as inclusions belonging to the root
						// sample.
						SuiteInclusionExclusion suiteInclusion = new SuiteInclusionExclusion()
						{
							PreFormedHeaderID = suite.PreFormedHeaderID,
							BelongsTo = $"Sample.{sampleSo.SampleID}",
							SuiteID = suite.SuiteID,
							IsInclusion = true,
							JobID = sampleSo.JobID,
							Trials = suite.Trials,
							ElementName = suite.ElementName,
							PreFormedHeaderName = suite.PreFormedHeaderName,
							ReportingUnitID = suite.ReportingUnitID,
                            LastUpdatedOn = prmCollection.processedOn,
                            LastUpdatedBy = prmCollection.processedBy,
                            Flags = suite.Flags
                        };
						suiteToSave.Add(suiteInclusion);

                        // A test is added only when the suite names a positive SuiteID. It is not
                        // added to suiteForResult, so its AnalysisCode is taken later from the
                        // preformed header.
                        if (suite.SuiteID != null && suite.SuiteID > 0)
                        {
	                        Test testEntityInclude = new Test()
	                        {
		                        JobID = sampleSo.JobID,
		                        SampleID = sampleSo.SampleID,
		                        LocationID = prmCollection.locationID,
		                        SuiteID = (int)suite.SuiteID,
		                        SuiteReplicateCount = 1,
		                        StatusID = prmCollection.testCreatedStatusID,
		                        SequenceNo = ++sequenceNo,
		                        PreFormedHeaderID = suite.PreFormedHeaderID,
		                        Instruction = suite.Instruction,
		                        Flag = omsElementTestFlag,
		                        CreatedBy = prmCollection.processedBy,
		                        CreatedOn = prmCollection.processedOn,
                                SourceSystemTestID = suite.SourceSystemTestID
	                        };
	                        tests.Add(testEntityInclude);
                        }
                    }
                }
			}
			
			if (newPortions.Count > 0)
			{
				// Without an explicit variant list, portion schemes come from the stored
				// procedure, with one query per JobID group of new portions.
				if (portionVariantIds == null)
				{
					var newPortionByJobByJobIDs = newPortions.GroupBy(x => x.JobID);
					foreach (var newPortionByJob in newPortionByJobByJobIDs)
					{
						var jobID = newPortionByJob.Key;
						// A positive mainJobID, which is the parent job when one exists, replaces
						// each group's own JobID in the query.
						if (mainJobID > 0)
						{
							jobID = mainJobID;
						}

						// The command is passed as the third SearchObjects entry after two empty
						// strings, and SearchStrings names the two result columns read back.
						string commandSql = $"exec dbo.GetPortionSampleScheme @jobID={jobID}";
						WCFSearchParameter param = new WCFSearchParameter()
						{
							SearchStrings = new[] { "SourceSystemSampleID", "SchemeID" },
							SearchObjects = new object[] { string.Empty, string.Empty, commandSql }
						};
						CommonService commonService = new CommonService();
						var specIDandQuantity = commonService.GenericSearchILSQL(param, dbTransaction);

						List<Tuple<string, int>> specIDandQuantityBySourceSystemSampleId = new List<Tuple<string, int>>();
                        foreach (ILSQLSO so in specIDandQuantity)
						{
                            int specID;
							// Results[0] is read as a source-system sample ID and Results[1] as a
							// scheme ID. Rows where either is null or the ID is not an integer are
							// skipped.
							if (so.Results[0] != null && so.Results[1] != null && int.TryParse(so.Results[1].ToString(), out specID))
							{
								specIDandQuantityBySourceSystemSampleId.Add(Tuple.Create(so.Results[0].ToString(), specID));
							}
						}

						//collect unique parent since one sample might have several trial and those trial will diplicate parent
						var rootIds = newPortionByJob.Where(x => x.ParentSampleID.HasValue).Select(x => x.ParentSampleID).Distinct().ToList();
						// Despite their names, rootSamples holds the portions' direct parents and
						// trialSamples, fetched next, holds the parents of those.
						var rootSamples = new SampleService().GetSamplesBySampleIds(String.Join(",", rootIds), false, dbTransaction);

						var trialIds = rootSamples.Where(x => x.ParentSampleID.HasValue).Select(x => x.ParentSampleID).Distinct().ToList();
                        var trialSamples = new SampleService().GetSamplesBySampleIds(String.Join(",", trialIds), false, dbTransaction);

                        foreach (var sample in specIDandQuantityBySourceSystemSampleId)
                        {
	                        string sourceSystemSampleId = sample.Item1;
							int specID = sample.Item2;

							// The procedure's source ID is matched case-sensitively against that
							// upper level, and every new portion whose parent sits under the match
							// gets a test. For example, portion P has parent 20, whose parent 10
							// has SourceSystemSampleID "S1"; a row ("S1", 7) gives P a test with
							// SuiteID 7.
							SampleSO mainSample =
		                        trialSamples.FirstOrDefault(x => x.SourceSystemSampleID.Equals(sourceSystemSampleId));
							if(mainSample != null)
							{
								List<long> trialIdList = rootSamples.Where(x => x.ParentSampleID == mainSample.SampleID)
									.Select(x => x.SampleID)
									.ToList();

								foreach (SampleMMTSO portionSample in newPortionByJob.Where(x => x.ParentSampleID.HasValue && trialIdList.Contains(x.ParentSampleID.Value)))
								{
									// Reset for each portion, so every such test has SequenceNo 1.
									// Several rows for the same source ID give a portion several
									// tests.
									int portionTestSequence = 0;
									tests.Add(new Test()
									{
										JobID = portionSample.JobID,
										SampleID = portionSample.SampleID,
										LocationID = prmCollection.locationID,
										SuiteID = specID,
										SuiteReplicateCount = 1,
										StatusID = prmCollection.testCreatedStatusID,
										SequenceNo = ++portionTestSequence,
										CreatedBy = prmCollection.processedBy,
										CreatedOn = prmCollection.processedOn
									});
								}
							}
                        }
					}
				}
				else
				{
					// Each new portion gets one test per variant ID, with SequenceNo 1, 2 and so
					// on in list order; for example, [4, 9] yields two tests per portion, and an
					// empty list yields none. AddRange consumes the lazy Select at once, so the
					// counter advances in that order.
					foreach (SampleMMTSO portionSample in newPortions)
					{
						int portionTestSequence = 0;
                        tests.AddRange(portionVariantIds.Select(portionVariantId => new Test()
						{
							JobID = portionSample.JobID,
							SampleID = portionSample.SampleID,
							LocationID = prmCollection.locationID,
							SuiteID = portionVariantId,
							SuiteReplicateCount = 1,
							StatusID = prmCollection.testCreatedStatusID,
							SequenceNo = ++portionTestSequence,
							CreatedBy = prmCollection.processedBy,
							CreatedOn = prmCollection.processedOn
						}));
					}
                }
			}

            // Fill Scheme and PreFormedHeader Information for new Tests
            List<int> headerIds = tests.Where(obj => obj.PreFormedHeaderID != null).Select(obj => obj.PreFormedHeaderID.Value).Distinct().ToList();
            // Headers are fetched for the distinct header IDs of all new tests. Their count also
            // decides whether caveats are added at the end.
            List<PreFormedHeader> preFormedHeaders = new PreFormedHeaderDataController().GetMany(string.Join(",", headerIds), dbTransaction);

            List<Scheme> schemes = new List<Scheme>();
            List<SchemeElement> schemeElements = new List<SchemeElement>();
            if (tests.Count > 0)
            {
                // Only positive suite IDs are looked up. schemeElements is loaded here and used
                // later only for the Similar Final matching on new tests.
                List<int> suiteIds = tests.Where(x => x.SuiteID > 0).Select(x => x.SuiteID).Distinct().ToList();

                if (suiteIds.Count > 0)
                { 
                    string suiteIdsConcat = string.Join(",", suiteIds);
                    schemes = new SchemeDataController().GetManySchemesBySchemeIDs(suiteIdsConcat, dbTransaction);
                    schemeElements = new SchemeElementDataController().GetManySchemeElementsBySchemeIDs(suiteIdsConcat, dbTransaction);
                }

                foreach (Test test in tests)
                {
                    Scheme scheme = schemes.FirstOrDefault(x => x.SchemeID == test.SuiteID);
                    // StandardRevNo becomes null when no scheme matches the SuiteID.
                    test.StandardRevNo = scheme?.StandardRevNo;
                    // Tests not in suiteForResult, that is root suite tests and portion tests, get
                    // AnalysisCode from their header's MethodName, or null when they have no
                    // matching header.
                    if (!suiteForResult.Contains(test))
                    { 
                        PreFormedHeader preFormedHeader = preFormedHeaders.FirstOrDefault(obj => obj?.PreFormedHeaderID == test.PreFormedHeaderID);
                        test.AnalysisCode = preFormedHeader?.MethodName;
                    }
                }
            }

			//Update AnalysisCode of test that has a PreFormedHeaderID
            List<Test> testsAssoWithSamples = new TestDataController().GetManyTestsBySampleIDs(string.Join(",", sampleSos.Select(x => x.SampleID)), dbTransaction);
			List<Test> updatedTests = new List<Test>();

			// testsAssoWithSamples holds the tests already stored for the roots, read before this
			// call's tests are inserted. The elements of their schemes feed the Similar Final
			// matching below.
			string constantScheme = string.Join(",", testsAssoWithSamples.Select(obj => obj.SuiteID));
			List<SchemeElement> prmSchemeElements = new SchemeElementDataController().GetManySchemeElementsBySchemeIDs(constantScheme, dbTransaction);

			// Ad hoc variant tests are built only when extra variant IDs were passed. The scheme
			// named "Similar Sample", matched ignoring case, is picked from them if present.
			if(extraTrialVairantIds != null && extraTrialVairantIds.Count > 0)
			{
                //Identify Similar Final Variant to and assigned adhoc tests for adho suites
                Scheme similarFinalVariant = extraVariantSchemes.FirstOrDefault(obj => String.Compare(obj.SchemeName, "Similar Sample", true) == 0);

				foreach (SampleMMTSO sample in sampleSos)
				{
					List<Scheme> schemesForAdHoc = new List<Scheme>(); 
					// Each reported element of the root's new and stored tests is turned into the
					// name "<ElementSymbol> Similar Final", so symbol "Cu" gives "Cu Similar
					// Final". Any extra variant scheme with that name, matched ignoring case, is
					// queued, and the same scheme can be queued more than once.
					foreach (Test test in tests.Where(obj => obj.SampleID == sample.SampleID))
					{
						int schemeID = test.SuiteID;
						foreach (SchemeElement schemeElement in schemeElements.Where(obj => obj.SchemeID == schemeID && obj.Reported))
						{
							String variantName = $"{schemeElement.ElementSymbol} Similar Final";
							Scheme elementScheme = extraVariantSchemes.FirstOrDefault(obj => String.Compare(obj.SchemeName, variantName, true) == 0);
							if (elementScheme != null)
							{
								schemesForAdHoc.Add(elementScheme);
							}
						}
                    }

					foreach (Test test in testsAssoWithSamples.Where(obj => obj.SampleID == sample.SampleID))
					{
						int schemeID = test.SuiteID;
						foreach (SchemeElement schemeElement in prmSchemeElements.Where(obj => obj.SchemeID == schemeID && obj.Reported))
						{
							String variantName = $"{schemeElement.ElementSymbol} Similar Final";
							Scheme elementScheme = extraVariantSchemes.FirstOrDefault(obj => String.Compare(obj.SchemeName, variantName, true) == 0);
							if (elementScheme != null)
							{
								schemesForAdHoc.Add(elementScheme);
							}
						}
					}

					foreach (SampleMMTSO trial in sample.TrialSamples)
					{
						foreach (Scheme scheme in schemesForAdHoc)
						{
							// A queued scheme is added to a trial only when the trial has a suite
							// whose ElementName equals the scheme's ReportedName exactly, case
							// included.
							if (trial.SuiteInclusionExclusions.FirstOrDefault(obj => obj.ElementName == scheme.ReportedName) != null)
							{
								Test adhocTest = new Test()
								{
									JobID = sample.JobID,
									SampleID = trial.SampleID,
									LocationID = prmCollection.locationID,
									SuiteID = scheme.SchemeID,
									SuiteReplicateCount = 1,
									StatusID = prmCollection.testCreatedStatusID,
									SequenceNo = ++sequenceNo,
									PreFormedHeaderID = null,
									AnalysisCode = scheme.ReportedName,
									CreatedBy = prmCollection.processedBy,
									CreatedOn = prmCollection.processedOn
								};

								suiteForResult.Add(adhocTest);
								tests.Add(adhocTest);
							}
						}

						// When the Similar Sample scheme exists, every trial of the root gets one
						// test for it, whatever its suites.
						if (similarFinalVariant != null)
						{
							Test testEntityInclude = new Test()
							{
								JobID = sample.JobID,
								SampleID = trial.SampleID,
								LocationID = prmCollection.locationID,
								SuiteID = similarFinalVariant.SchemeID,
								SuiteReplicateCount = 1,
								StatusID = prmCollection.testCreatedStatusID,
								SequenceNo = ++sequenceNo,
								PreFormedHeaderID = null,
								AnalysisCode = similarFinalVariant.ReportedName,
								CreatedBy = prmCollection.processedBy,
								CreatedOn = prmCollection.processedOn
							};
							suiteForResult.Add(testEntityInclude);
							tests.Add(testEntityInclude);
						}
					}
                }
			}

            // For each root-level suite whose header has a MethodName, the first stored test on
            // that root with the same SuiteID receives the MethodName if its AnalysisCode is
            // blank. A non-blank SourceSystemTestID is copied over as well.
            if (testsAssoWithSamples.Count > 0)
            {
				foreach (SampleMMTSO sample in sampleSos)
				{
					foreach (SuiteInclusionExclusionSO suite in sample.SuiteInclusionExclusions)
					{
						PreFormedHeader preFormedHeaderSO = preFormedHeaders.FirstOrDefault(obj => obj?.PreFormedHeaderID ==  suite.PreFormedHeaderID);
						if (preFormedHeaderSO != null && !string.IsNullOrWhiteSpace(preFormedHeaderSO.MethodName))
						{
                            Test testEntity = testsAssoWithSamples.FirstOrDefault(obj => obj.SampleID == sample.SampleID && obj.SuiteID == suite.SuiteID);
							if (testEntity != null && string.IsNullOrWhiteSpace(testEntity.AnalysisCode))
							{
                                testEntity.AnalysisCode = preFormedHeaderSO.MethodName;
                                testEntity.LastUpdatedBy = prmCollection.processedBy;
                                testEntity.LastUpdatedOn = prmCollection.processedOn;
								if (!string.IsNullOrWhiteSpace(suite.SourceSystemTestID))
								{
									testEntity.SourceSystemTestID = suite.SourceSystemTestID;
								}

                                updatedTests.Add(testEntity);
							}
						}
					}
                }
			}

            TestDataController testDC = new TestDataController();
            // New tests are inserted with their results first. The returned list, not tests, is
            // what caveats are attached to.
            List<Test> results = testDC.InsertTestsAndResults(tests, true, false, dbTransaction);

			testDC.UpdateMany(updatedTests, dbTransaction);

            // Suite rows are written after the tests: new rows first, then the edited ones.
            suiteInclusionExclusionDC.InsertMany(suiteToSave, dbTransaction);
            suiteInclusionExclusionDC.UpdateMany(suiteToUpdate, dbTransaction);

            if (preFormedHeaders.Count > 0)
            {
                // Caveats are added only when at least one preformed header was found for the new
                // tests.
                new SampleService().InsertCaveatFromWorkItemToNewTests(results, dbTransaction);
            }
        }

        /// <summary>
        /// Updates roots and their trials, but not portions, and brings each one's storage-remarks
        /// note in line with its StorageRemarks. Notes are written one by one before the sample
        /// rows, and none of these calls is given a transaction.
        /// </summary>
        public void UpdateManySampleMMTs(List<SampleMMTSO> samples) {

            try
            {
                List<Sample> saveList = new List<Sample>();
                SampleService sampleService = new SampleService();
                List<string> csv = new List<string>();
                foreach (SampleMMTSO sample in samples)
                {
                    SampleMMT sampleEntity = TranslateSOToEntity(sample, sampleService);
                    saveList.Add(sampleEntity);
                    // Each BelongsTo value is quoted for the SQL IN list, for example 'Sample.15'.
                    csv.Add( $"'Sample.{sample.SampleID}'");
					foreach (SampleMMTSO trial in sample.TrialSamples)
					{
						SampleMMT trialEntity = TranslateSOToEntity(trial, sampleService);
						saveList.Add(trialEntity);
						csv.Add( $"'Sample.{trial.SampleID}'");
					}
                }

                // load all information and save it for path value for storage remarks
                ILSqlDataController ilSqlDC = new ILSqlDataController();
                // Selects notes of every type for these samples; the type filter is applied in
                // memory below.
                String noteCmd = "SELECT NoteID, NoteTypeID, BelongsTo from Note WHERE BelongsTo in (" + String.Join(",", csv) + ")";
                string[] bindingProperties = new string[]
                {
                    "NoteID", "NoteTypeID", "BelongsTo"
                };
                // bindingProperties fix the column order, so Results[0], [1] and [2] are NoteID,
                // NoteTypeID and BelongsTo.
                List<ILSql> notes = ilSqlDC.ExecuteQuery(noteCmd, bindingProperties, null);

                foreach (SampleMMTSO sample in samples)
                {
                    string belongsTo = $"Sample.{sample.SampleID}";

                    ILSql existingNote = notes
                        .FirstOrDefault(obj =>
                            ((object[])obj.Results)[2].ToString().Equals(belongsTo, StringComparison.OrdinalIgnoreCase) &&
                            ((object[])obj.Results)[1].ToString() == StorageRemarksNoteType.ToString());
					// A root with no note gets one only when its remarks are non-blank. An
					// existing note is always updated, and null remarks are stored as an empty
					// string.
					if (existingNote == null)
					{
						if (!string.IsNullOrWhiteSpace(sample.StorageRemarks))
						{
							// create new 
							Note note = new Note()
							{
								LocationID = sample.LocationID,
								BelongsTo = belongsTo,
								NoteTypeID = StorageRemarksNoteType,
								NoteText = sample.StorageRemarks,
								CreatedOn = sample.LastUpdatedOn,
								CreatedBy = sample.LastUpdatedBy
							};
							new NoteDataController().InsertOne(note);
						}
                    }
                    else
                    {
	                    // update other
	                    long noteID = Convert.ToInt64(((object[])existingNote.Results)[0]);
	                    Note note = new Note()
	                    {
		                    NoteID = noteID,
		                    LocationID = sample.LocationID,
		                    BelongsTo = belongsTo,
		                    NoteTypeID = StorageRemarksNoteType,
		                    NoteText = sample.StorageRemarks ?? string.Empty,
		                    LastUpdatedOn = sample.LastUpdatedOn,
		                    LastUpdatedBy = sample.LastUpdatedBy
	                    };
	                    new NoteDataController().UpdateOne(note);
					}
                    
					// for trials
					foreach (SampleMMTSO trial in sample.TrialSamples)
					{
						string belongsToTrial = $"Sample.{trial.SampleID}";
						existingNote = notes
                            .FirstOrDefault(obj =>
                                ((object[])obj.Results)[2].ToString().Equals(belongsToTrial, StringComparison.OrdinalIgnoreCase) &&
                                ((object[])obj.Results)[1].ToString() == StorageRemarksNoteType.ToString());
						if (existingNote == null)
						{
							if (!string.IsNullOrWhiteSpace(trial.StorageRemarks))
							{
								// create new 
								Note note = new Note()
								{
									LocationID = trial.LocationID,
									BelongsTo = belongsToTrial,
									NoteTypeID = StorageRemarksNoteType,
									NoteText = trial.StorageRemarks,
									CreatedOn = trial.LastUpdatedOn,
									CreatedBy = trial.LastUpdatedBy
								};
								new NoteDataController().InsertOne(note);
							}
						}
						else
						{
							// Unlike roots, a trial's existing note is updated only when the new
							// remarks are non-blank, so blank remarks leave the stored text
							// unchanged and the ?? below never applies.
							if (!string.IsNullOrWhiteSpace(trial.StorageRemarks))
                            {
                                // update other
                                long noteID = Convert.ToInt64(((object[])existingNote.Results)[0]);
								Note note = new Note()
								{
									NoteID = noteID,
									LocationID = trial.LocationID,
									BelongsTo = belongsToTrial,
									NoteTypeID = StorageRemarksNoteType,
									NoteText = trial.StorageRemarks ?? string.Empty,
									LastUpdatedOn = trial.LastUpdatedOn,
									LastUpdatedBy = trial.LastUpdatedBy
								};
								new NoteDataController().UpdateOne(note);
							}
						}
					}
                }
                SampleDataController sampleDC = new SampleDataController();
                // saveList holds only SampleMMT entities, so OfType keeps all of them for the MMT
                // update.
                sampleDC.UpdateMany(saveList);

                SampleMMTDataController sampleMMTDC = new SampleMMTDataController();
                sampleMMTDC.UpdateMany(saveList.OfType<SampleMMT>().ToList());
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
