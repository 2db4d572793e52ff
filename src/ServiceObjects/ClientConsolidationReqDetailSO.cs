/*
 * Child row of a consolidation request: each instance attaches one WorkTypeID to the request named
 * by ClientConsolidationReqID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientConsolidationReqDetailSO
    {
        public int RCount { get; set; }
        public int ClientConsolidationReqDetailID { get; set; }
        public int ClientConsolidationReqID { get; set; }
        public int WorkTypeID { get; set; }
    }
}
