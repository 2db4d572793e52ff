/*
 * Extends SampleSO with OP-specific fields and child lists. Besides an empty constructor, it has
 * one that copies the base SampleSO values from an existing sample by reflection.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleOPSO : SampleSO
    {
        public string JobLocation { get; set; }
        public string SamplingType { get; set; }
        public string SampleSummary { get; set; }
        public DateTime? CollectionDate { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public string DeliveredBy { get; set; }
        public string DeliverTo { get; set; }
        public string OperationType { get; set; }
        public string SampleTiming { get; set; }
        public string SampleCategory { get; set; }
        public string JobLocationOther { get; set; }
        public int MaterialSafetyDataID { get; set; }
        /// <summary>
        /// Notes, SampleClients, SampleContainers and JobClients are null until assigned;
        /// SampleClients and JobClients share a type, but nothing here keeps them in sync.
        /// </summary>
        public List<NoteSO> Notes { get; set; }
        public List<JobClientSO> SampleClients { get; set; }
        public List<SampleContainerSO> SampleContainers { get; set; }
        public bool WillOverrideSampleInformation { get; set; }

        public string COARemark { get; set; }
        public string TestingRemark { get; set; }
        public string WorksheetNote { get; set; }
        /// <summary>
        /// HoldDays is nullable, so null is distinct from zero days.
        /// </summary>
        public int? HoldDays { get; set; }
        public System.Collections.Generic.List<JobClientSO> JobClients { get; set; }

        /// <summary>
        /// Leaves every property at its default, with all lists null.
        /// </summary>
        public SampleOPSO()
        {
        }

        /// <summary>An OP sample that starts with the sample's own fields.</summary>
        public SampleOPSO(SampleSO sample)
        {
            // Copies every readable, writable, non-indexed public property found on SampleSO,
            // inherited ones included. A property added to SampleSO is therefore picked up without
            // changing this code. Only SampleSO's properties are read, even if the argument is a
            // subclass, so OP-specific fields stay at their defaults. The copy is shallow, so list
            // and object values are shared with the source. A null sample makes GetValue throw.
            foreach (System.Reflection.PropertyInfo property in typeof(SampleSO).GetProperties())
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(sample));
        }
    }
}
