/*
 * Holds one detail row of a cross standard calculation template as settable properties with no
 * behaviour; unset ints read 0 and the audit dates read null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CrossStandardCalculationTemplateDetail
    {
        public int RCount { get; set; }
        public int CrossStandardCalculationTemplateDetailID { get; set; }
        /// <summary>
        /// Ties this row to its template by ID only; nothing here checks that the template exists.
        /// </summary>
        public int CrossStandardCalculationTemplateID { get; set; }
        public int DependentSchemeElementID { get; set; }
        public string DependentElementSymbol { get; set; }
        public int SchemeID { get; set; }
        /// <summary>
        /// The equation is kept as free text and is neither parsed nor checked by this class.
        /// </summary>
        public string Equation { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
