/*
 * Pairs one address with one phone or email record through their integer IDs.
 */
namespace BraveNor.LIMS.ServiceObjects
{
    public class AddressToPhoneEmailSO
    {
        public int AddressToPhoneEmailID { get; set; }
        public int AddressID { get; set; }
        public int PhoneEmailID { get; set; }
    }
}
