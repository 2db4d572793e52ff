/*
 * Pairs an AddressID with a PhoneEmailID under its own AddressToPhoneEmailID.
 */
namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AddressToPhoneEmail
    {
        public int AddressToPhoneEmailID { get; set; }
        public int AddressID { get; set; }
        public int PhoneEmailID { get; set; }
    }
}
