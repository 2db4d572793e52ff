using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientContactToPhoneEmailDataController : DataController<ClientContactToPhoneEmail>
    {
        public List<ClientContactToPhoneEmail> ProcessManyClientContactToPhoneEmailXML(List<ClientContactToPhoneEmail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>A new link may come with -1 as its ID (PhoneEmailService sends it so): any ID below 1 lets the database number it.</summary>
        public override ClientContactToPhoneEmail InsertOne(ClientContactToPhoneEmail item, DbTransaction dbTransaction = null)
        {
            if (item.ContactToPhoneEmailID < 0) item.ContactToPhoneEmailID = 0;
            return base.InsertOne(item, dbTransaction);
        }

        /// <summary>A link is named by its contact and phone/e-mail pair: its callers do not know its own ID.</summary>
        public override bool DeleteOne(ClientContactToPhoneEmail item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from clientcontacttophoneemail where clientcontactid = @ClientContactID and phoneemailid = @PhoneEmailID", item, dbTransaction) > 0;
        }
    }
}
