/*
 * Links one source test to its sub-contract test. It holds both SubContractSampleDetailID and
 * SubContractID, so it can be matched to its sample detail or directly to the sub-contract; the
 * two IDs are set separately. The test objects, scheme and lists start null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SubContractTestDetailSO
    {
        public int RCount { get; set; }
        public long SubContractTestDetailID { get; set; }
        public long? SubContractSampleDetailID { get; set; }
        public long? SubContractID { get; set; }
        public long? SourceTestID { get; set; }
        public long? SubContractTestID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// CostAmount is nullable but CurrencyID is a plain int, so an unset cost reads null while
        /// its currency reads 0.
        /// </summary>
        public decimal? CostAmount { get; set; }
        public int CurrencyID { get; set; }
        public string ActionRequired { get; set; }
    
        public System.Collections.Generic.List<NoteSO> SubContractTestItemMessageNoteSOs { get; set; }
        /// <summary>
        /// SubContractTestNoteSO is a list despite its singular name. Caveats come in two lists,
        /// SourceTestCaveatSOs beside SubContractTestCaveatSOs.
        /// </summary>
        public System.Collections.Generic.List<NoteSO> SubContractTestNoteSO { get; set; }
        public System.Collections.Generic.List<ObjectToCaveatSO> SubContractTestCaveatSOs { get; set; }
        public System.Collections.Generic.List<ObjectToCaveatSO> SourceTestCaveatSOs { get; set; }
        public TestSO SourceTestSO { get; set; }
        public TestSO SubContractTestSO { get; set; }
        public SchemeSO SchemeSO { get; set; }
        public System.Collections.Generic.List<SchemeElementSO> SchemeElementSOs { get; set; }
    }
}
