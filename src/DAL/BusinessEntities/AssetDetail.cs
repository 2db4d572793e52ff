/*
 * Holds the detail fields of one asset beside an embedded Asset, so AssetID appears at this level
 * while the nested Asset carries its own AssetID; this class does not keep the two equal.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetDetail
    {
        public int RCount { get; set; }
        public int AssetDetailID { get; set; }
        public int AssetID { get; set; }
        public string ShipEmail { get; set; }
        public string ShipInternetAccess { get; set; }
        public bool HasDripSample { get; set; }
        public string ISOFuelGrade { get; set; }
        public string Superintendent { get; set; }
        public int InvoicingClientID { get; set; }
        public string FleetName { get; set; }
        public string FleetManager { get; set; }
        public string CompanyName { get; set; }
        public string InvoiceAddress { get; set; }
        public string ClientName { get; set; }
        public int ClientID { get; set; }
        public int LocationID { get; set; }
        public int ManufacturerID { get; set; }
        public int ModelID { get; set; }
        public string SerialNo { get; set; }
        public int SiteID { get; set; }
        public string Operation { get; set; }
        public string YearOfManufacturer { get; set; }
        /// <summary>
        /// Starting as a new Asset means it is never null after construction; Json.NET fills this
        /// instance from a nested object, and an explicit null replaces it. Host scoring of
        /// {"AssetID":1,"Asset":{"AssetName":"x"},"Foo":2} gives 1, for Foo alone.
        /// </summary>
        public Asset Asset { get; set; } = new Asset();
    }
}
