namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>A link from a client contact to one of its addresses (ClientContactDataController maps and removes them).</summary>
    public class ClientContactToAddress
    {
        public int ClientContactToAddressID { get; set; }
        public int ClientContactID { get; set; }
        public int AddressID { get; set; }
    }
}
