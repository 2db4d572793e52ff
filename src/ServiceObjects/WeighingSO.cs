/*
 * Carries the values for a result line as plain properties. These include paging numbers, the
 * entry in raw and formatted form, and nullable standard and sample fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>One result line of the weighing screen: the result, its sample or standard, and its catch weight.</summary>
    public class WeighingSO
    {
        public long JobID { get; set; }
        public int PageNO { get; set; }
        public int PageCount { get; set; }
        public long SampleID { get; set; }
        public long ResultID { get; set; }
        public string Entry { get; set; }
        public string ElementSymbol { get; set; }
        public string DigestCode { get; set; }
        public string FormatedEntry { get; set; }
        /// <summary>
        /// StandardID and StandardName are nullable, as are the sample fields below, so a line can
        /// leave either group unset.
        /// </summary>
        public int? StandardID { get; set; }
        public string StandardName { get; set; }
        public long? SampleBarcode { get; set; }
        public string ClientSampleNo { get; set; }
        public int? SampleCategoryID { get; set; }
        public int? SampleSequence { get; set; }
        public int? SampleFlags { get; set; }
        /// <summary>
        /// CatchWeight is a nullable decimal, and null means no weight was captured, which is
        /// distinct from 0.
        /// </summary>
        public decimal? CatchWeight { get; set; }
    }
}
