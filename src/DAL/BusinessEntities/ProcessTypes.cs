/*
 * Holds a process type lookup row with an ID, a name and a string Flag.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProcessTypes
    {
        public int RCount { get; set; }
        public string Flag { get; set; }
        /// <summary>
        /// The Key attribute marks ProcessTypeId as the primary key for frameworks that read
        /// DataAnnotations, since its name does not match the Id or ProcessTypesId naming
        /// convention.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int ProcessTypeId { get; set; }
        public string ProcessTypeName { get; set; }
    }
}
