using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Class name:         BraveNor.LIMS.ServicesLibrary.JobService.cs
    /// <para>Business Rule: This class will be called from Service layer. This class will handle conversion Services Objects to Business Entities and vice-versa.
    ///                     Also, this call call further functions in BusinessLogic Layer for different tasks.</para>
    /// </summary>
    public partial class JobService
    {
        /// <summary>
        /// This function will return the job on dashboard which have max samples corresponding to modality and sites
        /// of the facility from which user belongs
        /// </summary>
        /// <param name="dashboardWidgetUserID"></param>
        /// <returns> returns the List of Jobso having max samples</returns>
        public List<JobSO> GetTopJobsWithMostSamples(long? dashboardWidgetUserID)
        {
            // An empty result from the data layer yields an empty list, not null.
            List<JobSO> lstJob = new List<JobSO>();
            try
            {
                // The data layer chooses which jobs rank as top and in what order; this method
                // keeps that order and does no filtering or sorting of its own.
                List<DAL.BusinessEntities.Job> lstJ = new JobDataController().GetTopJobsWithMostSamples(dashboardWidgetUserID);
                foreach (DAL.BusinessEntities.Job j in lstJ)
                {
                    JobSO jOBSo = new JobSO();
                    // Each job gets its own new JobSO, so no two list entries share the same
                    // object.
                    TranslateJobBusinessEntityToServiceObject(j, ref jOBSo);
                    lstJob.Add(jOBSo);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows with the original stack trace intact, so callers never get
                // a partial list: any failure mid-loop discards the results collected so far.
                throw;
            }
            return lstJob;
        }
    }
}
