/*
 * Data access for Printer rows, plus two statements that add or remove a user's link to a printer
 * in the usertoprinter table.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrinterDataController : DataController<Printer>
    {
        /// <summary>Gives the user the printer, unless the user has it already.</summary>
        public void MapUserToPrinter(string userName, int printerID, DbTransaction dbTransaction = null)
        {
            // The where-not-exists guard makes repeated calls insert no second row for the same
            // user and printer. A new link is active, with the user as its creator and the
            // database's now() as its time.
            Execute("insert into usertoprinter (username, printerid, active, createdby, createdon) select @userName, @printerID, true, @userName, now()"
                + " where not exists (select 1 from usertoprinter where username = @userName and printerid = @printerID)", new { userName, printerID }, dbTransaction);
        }

        public void RemoveUserToPrinter(string userName, int printerID, DbTransaction dbTransaction = null)
        {
            Execute("delete from usertoprinter where username = @userName and printerid = @printerID", new { userName, printerID }, dbTransaction);
        }
    }
}
