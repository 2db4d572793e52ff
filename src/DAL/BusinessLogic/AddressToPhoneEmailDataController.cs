using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AddressToPhoneEmailDataController : DataController<AddressToPhoneEmail>
    {
        /// <summary>A link is named by its address and phone/e-mail pair: its callers do not know its own ID.</summary>
        public override bool DeleteOne(AddressToPhoneEmail item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from addresstophoneemail where addressid = @AddressID and phoneemailid = @PhoneEmailID", item, dbTransaction) > 0;
        }
    }
}
