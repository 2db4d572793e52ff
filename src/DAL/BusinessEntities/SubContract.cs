/*
 * Holds one subcontract record as plain settable properties with no logic. BelongsTo, together
 * with the nullable long RecordID, names what the subcontract is attached to. The number, date,
 * reason, email template and addressing fields describe the subcontract itself.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubContract
    {
        public int RCount { get; set; }
        public long SubContractID { get; set; }
        public string SubContractNumber { get; set; }
        public string Type { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is long? while most IDs here are int, so readers must handle null.
        /// </summary>
        public long? RecordID { get; set; }
        public DateTime? SubContractDate { get; set; }
        public string Reason { get; set; }
        public string Info { get; set; }
        public string Remark { get; set; }
        public int EmailTemplateID { get; set; }
        public string SubContractEmail { get; set; }
        /// <summary>
        /// Overtime is stored as text, not as a bool or a number.
        /// </summary>
        public string Overtime { get; set; }
        public int Flags { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Customer { get; set; }
        public string ActionRequired { get; set; }
        public string Attention { get; set; }
        public string InstructedBy { get; set; }
    }
}
