/*
 * Extends JobSO with MMT job data: box, team, lot and grade, composite and IsNoMsds switches,
 * activation stamps, entry data, external systems, hold reason and client sample range. It also
 * carries counts and lists of hazards, lab sections, seals, notes, samples and suite inclusions or
 * exclusions.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobMMTSO : JobSO
    {
        public string BoxNo { get; set; }
        public string Team { get; set; }
        public string JobCoordinator { get; set; }
        public string LotNo { get; set; }
        public string GradeOrdered { get; set; }
        public bool IsMadeUpComposite { get; set; }
        public bool IsNoMsds { get; set; }
        public string Presentation { get; set; }
        public bool IsActivated { get; set; }
        /// <summary>
        /// Holds the activation time alongside IsActivated and IsAvtivatedBy.
        /// </summary>
        public DateTime? IsActivatedOn { get; set; }
        public string IsAvtivatedBy { get; set; }
        public string EntryBy { get; set; }
        public DateTime? EntryDate { get; set; }
        public string ExternalSourceSystem { get; set; }
        public string ExternalDestinationSystem { get; set; }
        public string HoldReason { get; set; }
        public string WeightRef { get; set; }
        public string FirstClientSampleNo { get; set; }
        public string LastClientSampleNo { get; set; }
        /// <summary>
        /// JobMessageCount, NumberOfSamples and NumberOfElements are plain ints that nothing here
        /// derives from the lists below, so they can differ from the list sizes.
        /// </summary>
        public int JobMessageCount { get; set; }
        public int NumberOfSamples { get; set; }
        public string ActionRequired { get; set; }
        public string ContractName { get; set; }
        public string ElementNames { get; set; }
        public int NumberOfElements { get; set; }
        /// <summary>
        /// None of these lists is created here, so each stays null until assigned.
        /// </summary>
        public List<HazardObjectSO> HazardObjects { get; set; }
        public List<JobLabSectionSO> JobLabSections { get; set; }
        public List<JobVerifuelSealSO> JobVerifuelSeals { get; set; }
        public List<NoteSO> Notes { get; set; }
        public List<SampleMMTSO> Samples { get; set; }
        public List<SuiteInclusionExclusionSO> SuiteInclusionExclusions { get; set; }
    }
}
