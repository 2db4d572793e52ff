/*
 * Extends JobSO with food job details: processor, packaging and consignment data, seal, brand,
 * destination and coordinators, plus the job's lab sections.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobFoodSO : JobSO
    {
        public string Processor { get; set; }
        public string ProcessorDetail { get; set; }
        /// <summary>
        /// Counts such as TotalContainer and TotalCases are strings.
        /// </summary>
        public string TotalContainer { get; set; }
        public string PackageDetail { get; set; }
        public string SerialNo { get; set; }
        public string ConsignmentGrade { get; set; }
        public string ConsignmentCode { get; set; }
        public string RegistrationNo { get; set; }
        public string TotalCases { get; set; }
        public string SealNo { get; set; }
        public string Brand { get; set; }
        public string DestinationCountry { get; set; }
        public string JobCoordinator { get; set; }
        public string SaleCoordinator { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Null unless assigned; JobMMTSO carries the same kind of list.
        /// </summary>
        public List<JobLabSectionSO> JobLabSections { get; set; }
    }
}
