/*
 * Attaches one work type to a client consolidation requirement, with one row for each work type.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientConsolidationReqDetail
    {
        public int RCount { get; set; }
        public int ClientConsolidationReqDetailID { get; set; }
        public int ClientConsolidationReqID { get; set; }
        public int WorkTypeID { get; set; }
    }
}
