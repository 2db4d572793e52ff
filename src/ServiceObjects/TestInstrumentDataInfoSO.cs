using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A test with the instrument data that belongs to it: its mapping, document, run, instrument and audit details.</summary>
    public class TestInstrumentDataInfoSO
    {
        public TestSO TestSO { get; set; }
        public ObjectMappingSO ObjectMappingSO { get; set; }
        public DocumentSO DocumentSO { get; set; }
        public InstrumentRunSO InstrumentRunSO { get; set; }
        public InstrumentSO InstrumentSO { get; set; }
        public List<AuditDetailSO> AuditDetailSOs { get; set; }
    }
}
