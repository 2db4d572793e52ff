/*
 * Client contact data access. It maps search positions to columns, adds bulk XML processing, and
 * runs raw SQL on the contact's link tables to phone/e-mail and address rows. The Remove methods
 * clear all of a contact's links and MapClientContactToAddress adds one. A caller can therefore
 * replace a contact's addresses by removing and then mapping each again, passing one transaction
 * when the steps must succeed together.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientContactDataController : DataController<ClientContact>
    {
        /// <summary>
        /// Position sets the slot: SearchInts[0] filters ClientContactID, [1] ClientID, [2]
        /// LocationID, [3] ClientContactTypeID.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { "ClientContactID", "ClientID", "LocationID", "ClientContactTypeID" }; } }
        /// <summary>
        /// SearchStrings[0] filters FirstName, [1] LastName, [2] BelongsTo.
        /// </summary>
        protected override string[] SearchStringColumns { get { return new[] { "FirstName", "LastName", "BelongsTo" }; } }
        /// <summary>
        /// SearchObjects[0] filters Active.
        /// </summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        public List<ClientContact> ProcessManyClientContactXML(List<ClientContact> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Removes every phone/e-mail link of the contact (the phone/e-mail rows stay).</summary>
        public int RemoveClientContactToPhoneEmail(int clientContactID, DbTransaction dbTransaction = null)
        {
            // Returns the number of links deleted, which is 0 when the contact had none.
            return Execute("delete from clientcontacttophoneemail where clientcontactid = @clientContactID", new { clientContactID }, dbTransaction);
        }

        /// <summary>Removes every address link of the contact (the address rows stay).</summary>
        public int RemoveClientContactToAddress(int clientContactID, DbTransaction dbTransaction = null)
        {
            // Returns the number of links deleted, which is 0 when the contact had none.
            return Execute("delete from clientcontacttoaddress where clientcontactid = @clientContactID", new { clientContactID }, dbTransaction);
        }

        /// <summary>Links the address to the contact.</summary>
        public int MapClientContactToAddress(int addressID, int clientContactID, DbTransaction dbTransaction = null)
        {
            // No check for an existing link is made before inserting. The returned count is the
            // rows inserted.
            return Execute("insert into clientcontacttoaddress (clientcontactid, addressid) values (@clientContactID, @addressID)", new { clientContactID, addressID }, dbTransaction);
        }
    }
}
