/*
 * A list type with its name, data type, location and division. It can carry its entries in
 * ListEntrySOs.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ListTypeSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int Flags { get; set; }
        public int ListTypeID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ListTypeName { get; set; }
        public int DivisionID { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// Null until assigned; each entry points back to its type through its own ListTypeID.
        /// </summary>
        public List<ListEntrySO> ListEntrySOs { get; set; }
    }
}
