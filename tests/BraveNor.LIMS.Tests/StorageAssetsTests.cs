/*
 * Tests the storage and asset services against a shared database. A theory sends each listed
 * service through the string-named host entry point inside HostJson, which is imported from
 * SliceServiceTests, then reads the reply as JSON. The facts call the service classes directly.
 * Most facts insert records, query them back and assert on ids or fields; some then update or
 * delete and query again to show the effect. Several assertions expect exact lists or a counter
 * value of 1 at fixed location, site or job numbers, so they hold only while no other test leaves
 * records under those numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The storage-assets part: storage, inventory, assets, fleet, parts, vendors, orders, work centres and orders, ports and sites.</summary>
    [Collection("db")]
    public class StorageAssetsTests
    {
        /// <summary>Each job, as the Host calls it: a record stored through the service is listed by it.</summary>
        [Theory]
        [InlineData("AssetClientContactToReportService", "InsertAssetClientContactToReport", "GetAllAssetClientContactToReport", "AssetClientContactToReportID")]
        [InlineData("AssetDetailService", "InsertAssetDetail", "GetAllAssetDetail", "AssetDetailID")]
        [InlineData("AssetPartService", "InsertAssetPart", "GetAllAssetPart", "AssetPartID")]
        [InlineData("AssetService", "InsertAsset", "GetAllAsset", "AssetID")]
        [InlineData("AssetSubTypeService", "InsertAssetSubType", "GetAllAssetSubType", "AssetSubTypeID")]
        [InlineData("AssetTypeService", "InsertAssetType", "GetAllAssetType", "AssetTypeID")]
        [InlineData("BerthService", "InsertBerth", "GetAllBerth", "BerthID")]
        [InlineData("BuyerService", "InsertBuyer", "GetAllBuyer", "BuyerID")]
        [InlineData("ConsumableService", "InsertConsumable", "GetAllConsumable", "ConsumableID")]
        [InlineData("ContainerTypeService", "InsertContainerType", "GetAllContainerType", "ContainerTypeID")]
        [InlineData("DisposalMethodService", "InsertDisposalMethod", "GetAllDisposalMethod", "DisposalMethodID")]
        [InlineData("DivisionService", "InsertDivision", "GetAllDivision", "DivisionID")]
        [InlineData("FleetAssetService", "InsertFleetAsset", "GetAllFleetAsset", "FleetAssetID")]
        [InlineData("FleetService", "InsertFleet", "GetAllFleet", "FleetID")]
        [InlineData("InspectionLocationService", "InsertInspectionLocation", "GetAllInspectionLocation", "InspectionLocationID")]
        [InlineData("InventoryActivityService", "InsertInventoryActivity", "GetAllInventoryActivity", "InventoryActivityID")]
        [InlineData("InventoryCheckInCheckOutService", "InsertInventoryCheckInCheckOut", "GetAllInventoryCheckInCheckOut", "InventoryCheckInCheckOutID")]
        [InlineData("InventoryItemMappingService", "InsertInventoryItemMapping", "GetAllInventoryItemMapping", "InventoryItemMappingID")]
        [InlineData("InventoryUnitDetailsService", "InsertInventoryUnitDetails", "GetAllInventoryUnitDetails", "InventoryUnitDetailsID")]
        [InlineData("ItemService", "InsertItem", "GetAllItem", "ItemID")]
        [InlineData("LoadPortService", "InsertLoadPort", "GetAllLoadPort", "LoadPortID")]
        [InlineData("LocationCapabilityService", "InsertLocationCapability", "GetAllLocationCapability", "LocationCapabilityID")]
        [InlineData("LocationService", "InsertLocation", "GetAllLocations", "LocationID")]
        [InlineData("ManufacturerService", "InsertManufacturer", "GetAllManufacturer", "ManufacturerID")]
        [InlineData("ManufacturerModelService", "InsertManufacturerModel", "GetAllManufacturerModel", "ManufacturerModelID")]
        [InlineData("MillService", "InsertMill", "GetAllMill", "MillID")]
        [InlineData("MillsService", "InsertMills", "GetAllMills", "MillsID")]
        [InlineData("OrderItemService", "InsertOrderItem", "GetAllOrderItem", "OrderItemID")]
        [InlineData("OrderService", "InsertOrder", "GetAllOrder", "OrderID")]
        [InlineData("PartService", "InsertPart", "GetAllPart", "PartID")]
        [InlineData("PortService", "InsertPort", "GetAllPort", "PortID")]
        [InlineData("PortToLocationService", "InsertPortToLocation", "GetAllPortToLocation", "PortToLocationID")]
        [InlineData("SamplingStationService", "InsertSamplingStation", "GetAllSamplingStation", "SamplingStationID")]
        [InlineData("SiteService", "InsertSite", "GetAllSites", "SiteID")]
        [InlineData("SiteToClientService", "InsertSiteToClient", "GetAllSiteToClients", "SiteToClientID")]
        [InlineData("StorageItemCautionService", "InsertStorageItemCaution", "GetAllStorageItemCaution", "StorageItemCautionID")]
        [InlineData("SubItemsService", "InsertSubItems", "GetAllSubItems", "SubItemsID")]
        [InlineData("TaskService", "InsertTask", "GetAllTask", "TaskID")]
        [InlineData("VendorItemService", "InsertVendorItem", "GetAllVendorItem", "VendorItemID")]
        [InlineData("VendorService", "InsertVendor", "GetAllVendor", "VendorID")]
        [InlineData("WorkCenterDetailService", "InsertWorkCenterDetail", "GetAllWorkCenterDetail", "WorkCenterDetailID")]
        [InlineData("WorkCenterJobTrackingDetailService", "InsertWorkCenterJobTrackingDetail", "GetAllWorkCenterJobTrackingDetail", "WorkCenterJobTrackingDetailID")]
        [InlineData("WorkCenterJobTrackingService", "InsertWorkCenterJobTracking", "GetAllWorkCenterJobTracking", "WorkCenterJobTrackingID")]
        [InlineData("WorkCenterRoutingService", "InsertWorkCenterRouting", "GetAllWorkCenterRouting", "WorkCenterRoutingID")]
        [InlineData("WorkCenterService", "InsertWorkCenter", "GetAllWorkCenter", "WorkCenterID")]
        [InlineData("WorkCenterTypeService", "InsertWorkCenterType", "GetAllWorkCenterType", "WorkCenterTypeID")]
        [InlineData("WorkOrderDetailService", "InsertWorkOrderDetail", "GetAllWorkOrderDetail", "WorkOrderDetailID")]
        [InlineData("WorkOrderScheduleActionService", "InsertWorkOrderScheduleAction", "GetAllWorkOrderScheduleAction", "WorkOrderScheduleActionID")]
        [InlineData("WorkOrderScheduleDetailService", "InsertWorkOrderScheduleDetail", "GetAllWorkOrderScheduleDetail", "WorkOrderScheduleDetailID")]
        [InlineData("WorkOrderService", "InsertWorkOrder", "GetAllWorkOrder", "WorkOrderID")]
        [InlineData("WorkOrderToNotificationService", "InsertWorkOrderToNotification", "GetAllWorkOrderToNotification", "WorkOrderToNotificationID")]
        [InlineData("StorageService", "InsertStorageItemTemplate", "GetAllStorageItemTemplate", "StorageTemplateID")]
        [InlineData("StorageService", "InsertCostItemUnit", "GetAllCostItemUnit", "CostItemUnitID")]
        [InlineData("StorageService", "InsertJobStorage", "GetAllJobStorage", "JobStorageID")]
        [InlineData("StorageItemService", "InsertStorageItem", "GetAllStorageItem", "StorageItemID")]
        [InlineData("StorageSecondaryItemService", "InsertStorageSecondaryItem", "GetAllStorageSecondaryItem", "StorageSecondaryItemID")]
        public void EachJobStoresARecordAndListsIt(string service, string insert, string getAll, string key)
        {
            // Every row sends the same body, which sets only Flags to 0, so each service must
            // accept a record whose other fields are all defaults. The service, method and key
            // names come from the row as written, not built from a pattern. That is why irregular
            // names such as GetAllLocations, GetAllSiteToClients or the StorageTemplateID key must
            // be spelled exactly as the service exposes them.
            long id = HostJson(service, insert, "{\"Flags\":0}").Value<long>(key);
            // A positive key shows that the store assigned an identity and did not return the
            // default 0.
            Assert.True(id > 0);
            // The list call gets no body, and the check looks only for a row with the new key, so
            // other rows already in the table do not affect the result.
            Assert.Contains(HostJson(service, getAll), r => r.Value<long>(key) == id);
        }

        [Fact]
        public void CheckInsRefreshTheInventoryFromItsCheckInsAndCheckOuts()
        {
            // Both inventories start at 100, so any change the check-ins make shows against that
            // starting value.
            var inventories = new InventoryService();
            int tracked = inventories.InsertInventory(new InventorySO { Description = "Acid", Quantity = 100m }).InventoryID;
            int untracked = inventories.InsertInventory(new InventorySO { Description = "Base", Quantity = 100m }).InventoryID;
            // All four rows go in through a single InsertMany call, and nothing else runs before
            // the inventories are read back. Any refresh the asserts observe therefore happens
            // inside this call.
            new InventoryCheckInCheckOutService().InsertManyInventoryCheckInCheckOut(new List<InventoryCheckInCheckOutSO>
            {
                new InventoryCheckInCheckOutSO { InventoryID = tracked, Quantity = 4m, ActionType = "Checkin", ActionOn = new DateTime(2026, 1, 1) },
                new InventoryCheckInCheckOutSO { InventoryID = tracked, Quantity = 1.5m, ActionType = "Checkout", ActionOn = new DateTime(2026, 2, 1) },
                new InventoryCheckInCheckOutSO { InventoryID = tracked, Quantity = 7m, ActionType = "checkin", ActionOn = new DateTime(2025, 1, 1) },
                // Only "Checkin" (exactly) queues a refresh: this inventory keeps its quantity.
                new InventoryCheckInCheckOutSO { InventoryID = untracked, Quantity = 5m, ActionType = "CheckIn" },
            });
            InventorySO inventory = inventories.GetInventoryByInventoryID(tracked);
            // The expected 2.5 is 4 − 1.5. The starting 100 is replaced rather than adjusted, and
            // the 7 on the lowercase "checkin" row is not in the total.
            Assert.Equal(2.5m, inventory.Quantity);
            // The expected status matches the row with the latest ActionOn, the Checkout on
            // 2026-02-01, not the last row in the list.
            Assert.Equal("Checkout", inventory.Status);
            Assert.Equal(100m, inventories.GetInventoryByInventoryID(untracked).Quantity);
        }

        [Fact]
        public void NextIDsCountPerLocationTypeAndNameAndNeedBothNames()
        {
            var service = new StorageItemService();
            // The first value is read rather than assumed, because earlier runs may already have
            // advanced the counter for location 41, Box and Rack.
            int first = service.GetNextID(41, "Box", "Rack");
            // A second call with the same three arguments returns the next number.
            Assert.Equal(first + 1, service.GetNextID(41, "Box", "Rack"));
            // A different location starts its own count at 1; this holds only while nothing else
            // has drawn a number for 42, Box and Rack.
            Assert.Equal(1, service.GetNextID(42, "Box", "Rack"));
            Assert.Equal(1, service.GetNextID(41, "Box", "Shelf"));
            // Assert.Throws needs the exact type Exception, not a subclass, so a blank type name
            // must raise a plain Exception.
            Assert.Throws<Exception>(() => service.GetNextID(41, " ", "Rack"));
        }

        [Fact]
        public void TemplatesDecideTheBarcodeOfCopiesAndTheMobileTypeOfLocations()
        {
            var storage = new StorageService();
            var items = new StorageItemService();
            // The template flag decides how items built on the template are treated later, both in
            // the mobile download and when copies get their barcodes.
            int location = storage.InsertStorageItemTemplate(new StorageItemTemplateSO { Flags = (int)StorageItemTemplateFlags.StorageLocation }).StorageTemplateID;
            int box = storage.InsertStorageItemTemplate(new StorageItemTemplateSO { Flags = (int)StorageItemTemplateFlags.StorageBox }).StorageTemplateID;
            StorageItemSO shelf = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Shelf", Barcode = "S1", StorageItemTemplateID = location, LocationID = 51 });
            // Same box template as the tray, but the disposal flag is what puts this item into the
            // mobile download.
            items.InsertStorageItem(new StorageItemSO { StorageItemName = "Bin", Barcode = "B1", StorageItemTemplateID = box, LocationID = 51, IsStorageLocationForDisposal = true });
            StorageItemSO tray = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Tray", Barcode = "T1", StorageItemTemplateID = box, LocationID = 51, ItemNameFormat = "Tray" });

            // Location 51 holds the shelf, the bin and the tray, so this one call checks all three
            // cases.
            List<ServicesLibrary.StorageItemMobile> mobile = items.DownloadStorageData(51);
            // Sorting by id lists the shelf before the bin because they were inserted in that
            // order: the location template gives "P" and the disposal bin gives "D".
            Assert.Equal(new[] { "P", "D" }, mobile.OrderBy(m => m.StorageItemID).Select(m => m.StorageItemTemplateType));
            // The tray uses a box template and has no disposal flag, so it is left out of the
            // download.
            Assert.DoesNotContain(mobile, m => m.StorageItemID == tray.StorageItemID);

            // Two copies of the tray go to location 52; the last argument is passed as null.
            List<StorageItemSO> copies = items.CreateStorageItemByTemplate(tray.StorageItemID, 52, 2, "ann", null);
            Assert.Equal(2, copies.Count);
            // Each barcode is built from the copy's new id, so it is set only after the copy is
            // stored. Box-template copies take the prefix "STGB".
            Assert.All(copies, c => Assert.Equal("STGB" + c.StorageItemID, c.Barcode));
            // Every copy points back to the item it was made from.
            Assert.All(copies, c => Assert.Equal(tray.StorageItemID, c.TemplateStorageItemID));
            StorageItemSO copy = items.CreateStorageItemByTemplate(shelf.StorageItemID, 52, 1, "ann", null).Single();
            // A copy of a location-template item takes the shorter prefix "STG" plus its own id.
            Assert.Equal("STG" + copy.StorageItemID, copy.Barcode);

            // A CFA template takes its copies' names from its naming format, numbered per location and type.
            var sets = new NameValueSetService();
            // Naming formats are found through a name-value set of the StorageNamingFormat type,
            // which must be active.
            int names = sets.InsertNameValueSet(new NameValueSetSO { NameValueSetName = "Storage names", NameValueSetTypeID = (int)NameValueSetDetailType.StorageNamingFormat, Active = true }).NameValueSetID;
            // Value1 matches the item's ItemNameFormat and Value3 holds the format. The expected
            // names show the numeric placeholder becoming a counter padded to three digits.
            sets.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = names, Value1 = "CFA tray", Value2 = "Tray", Value3 = "Name;TR-#NUMERIC#PAD-3" });
            // The CFA flag on the source item selects the naming-format path. Its own location,
            // 54, differs from the copies' location, 53.
            StorageItemSO cfa = items.InsertStorageItem(new StorageItemSO { StorageItemName = "CFA", Barcode = "C1", StorageItemTemplateID = box, LocationID = 54, ItemNameFormat = "CFA tray", Flags = (int)StorageLocationFlags.CFA });
            // The first two copies at location 53 are numbered 001 and 002, which assumes no
            // earlier copies of this type were counted there.
            Assert.Equal(new[] { "TR-001", "TR-002" }, items.CreateStorageItemByTemplate(cfa.StorageItemID, 53, 2, "ann", null).Select(c => c.StorageItemName));
        }

        [Fact]
        public void JobStorageRegimesAreFoundByAnyOfTheirFields()
        {
            var storage = new StorageService();
            // This regime fills every optional field, so reading it back checks that each field is
            // stored.
            storage.InsertJobStorageRegime(new JobStorageRegimeSO { JobID = 9001, FreeDays = 5, BelongsTo = "Sample", RecordID = "12", SampleID = 900 });
            storage.InsertJobStorageRegime(new JobStorageRegimeSO { JobID = 9002, FreeDays = 6, BelongsTo = "Job" });
            // This regime sets only the job; it is not requested below, so it shows that
            // unrequested jobs stay out of the result.
            storage.InsertJobStorageRegime(new JobStorageRegimeSO { JobID = 9003 });

            // The ids are passed as strings, one with a leading space, and " 9002" still matches.
            // Job 9003 is left out because it was not asked for.
            List<JobStorageRegimeSO> byJob = storage.GetManyJobStorageRegimeByIDs(new List<string> { "9001", " 9002" }, "JobID");
            Assert.Equal(new long[] { 9001, 9002 }, byJob.Select(r => r.JobID));
            JobStorageRegimeSO first = byJob[0];
            // The cast to long? makes the expected tuple the same type as the actual one, so
            // Assert.Equal compares them as one type.
            Assert.Equal((5, "Sample", "12", (long?)900), (first.FreeDays, first.BelongsTo, first.RecordID, first.SampleID));
            // Any other field name is a kind of record: the regimes that belong to those records.
            Assert.Equal(9001, storage.GetManyJobStorageRegimeByIDs(new List<string> { "12" }, "Sample").Single().JobID);
        }

        [Fact]
        public void TheStorageListFiltersByPositionAndTheReportKeepsOnlyItemsInStore()
        {
            var items = new StorageItemService();
            var storage = new StorageService();
            // Two items share location 61 and the third sits at 62, so the location filter has
            // something to exclude.
            int inStore = items.InsertStorageItem(new StorageItemSO { StorageItemName = "In", Barcode = "L1", LocationID = 61 }).StorageItemID;
            int takenOut = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Out", Barcode = "L2", LocationID = 61 }).StorageItemID;
            items.InsertStorageItem(new StorageItemSO { StorageItemName = "Elsewhere", Barcode = "L3", LocationID = 62 });
            storage.InsertStorageMovement(new StorageMovementSO { StorageItemID = inStore, InToStoreOn = new DateTime(2026, 3, 1) });
            // Only this movement has an OutOfStoreOn date, which is what separates the list from
            // the report.
            storage.InsertStorageMovement(new StorageMovementSO { StorageItemID = takenOut, InToStoreOn = new DateTime(2026, 3, 1), OutOfStoreOn = new DateTime(2026, 4, 1) });

            // Position 0 of SearchInts carries the location.
            var atLocation = new WCFSearchParameter { SearchInts = new int?[] { 61 } };
            // The list holds both items at 61, in insertion order, whether or not they are still
            // in store.
            Assert.Equal(new[] { inStore, takenOut }, storage.GetStorageItemList(atLocation).Select(r => r.StorageItemID));
            // The report drops the item whose movement has an out-of-store date.
            Assert.Equal(new[] { inStore }, storage.GetStorageItemListReport(atLocation).Select(r => r.StorageItemID));
            // Position 0 of SearchStrings matches on barcode, and only L2 matches.
            Assert.Equal(new[] { takenOut }, storage.GetStorageItemList(new WCFSearchParameter { SearchStrings = new[] { "L2" } }).Select(r => r.StorageItemID));
        }

        [Fact]
        public void MovementsTakeTheirItemsStatusAndItemsAreDeletedByTheirIds()
        {
            var items = new StorageItemService();
            var storage = new StorageService();
            int kept = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Kept" }).StorageItemID;
            int gone = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Gone" }).StorageItemID;
            // Both movements start at status 1, so only the targeted one can change.
            int moved = storage.InsertStorageMovement(new StorageMovementSO { StorageItemID = kept, StatusID = 1 }).StorageMovementID;
            int other = storage.InsertStorageMovement(new StorageMovementSO { StorageItemID = gone, StatusID = 1 }).StorageMovementID;
            // The update is keyed by storage item id, not by movement id, so it changes only the
            // movement of the kept item.
            storage.UpdateStorageMovementStatusIDByStorageItemID(kept, 9);
            Assert.Equal((9, 1), (storage.GetStorageMovementByID(moved).StatusID, storage.GetStorageMovementByID(other).StatusID));

            // Deleting by a list of ids removes the listed item only.
            storage.DeleteManyStorageItemsByStorageItemIDs(new List<int> { gone });
            // Asking for both ids returns only the kept item; the deleted id is skipped rather
            // than raising an error.
            Assert.Equal(new[] { kept }, items.GetManyStorageItem(new List<int> { kept, gone }).Select(i => i.StorageItemID));
        }

        [Fact]
        public void AssetPartsComeWithTheirPartsAndGoWithTheirAsset()
        {
            int part = new PartService().InsertPart(new PartSO { PartDescription = "Pump" }).PartID;
            int asset = new AssetService().InsertAsset(new AssetSO { AssetName = "Tanker" }).AssetID;
            var assetParts = new AssetPartService();
            int withPart = assetParts.InsertAssetPart(new AssetPartSO { AssetID = asset, PartID = part }).AssetPartID;
            // PartID −1 refers to no stored part.
            int withoutPart = assetParts.InsertAssetPart(new AssetPartSO { AssetID = asset, PartID = -1 }).AssetPartID;

            // An empty search parameter applies no filter, so both asset parts are candidates.
            List<AssetPartSO> found = assetParts.AssetPartSearch(new WCFSearchParameter());
            // The search result carries the linked part record, not just its id.
            Assert.Equal("Pump", found.Single(a => a.AssetPartID == withPart).Part.PartDescription);
            // An asset part whose part cannot be found is left out of the search result.
            Assert.DoesNotContain(found, a => a.AssetPartID == withoutPart);

            // Deleting by asset id removes every asset part of that asset, including the one whose
            // part does not exist.
            assetParts.DeleteManyAssetPartByAssetID(asset);
            Assert.Empty(assetParts.GetManyAssetPart(new List<int> { withPart, withoutPart }));
        }

        [Fact]
        public void AllAssetsComeGZippedAsJson()
        {
            var assets = new AssetService();
            int asset = assets.InsertAsset(new AssetSO { AssetName = "Barge" }).AssetID;
            // GetAllAssetWithCompress returns bytes; decompressing them with GZip and reading the
            // stream gives the text of a JSON array of all assets.
            using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(assets.GetAllAssetWithCompress()), System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new System.IO.StreamReader(gzip))
                Assert.Contains(JArray.Parse(reader.ReadToEnd()), a => a.Value<int>("AssetID") == asset && a.Value<string>("AssetName") == "Barge");
        }

        [Fact]
        public void StorageItemsAreFoundWithTheExtensionsAskedFor()
        {
            var items = new StorageItemService();
            // A template with no flags is enough here, since only its id is checked when it comes
            // back.
            int template = new StorageService().InsertStorageItemTemplate(new StorageItemTemplateSO { Flags = 0 }).StorageTemplateID;
            int parent = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Room" }).StorageItemID;
            int child = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Box", StorageItemTemplateID = template, ParentStorageItemID = parent }).StorageItemID;
            new StorageItemCautionService().InsertStorageItemCaution(new StorageItemCautionSO { StorageItemID = child, Caution = "Corrosive" });

            // With no extension list the parent is not loaded, so ParentStorageItemSO stays null.
            StorageItemSO plain = items.StorageItemSearch(new WCFSearchParameter(), null).Single(i => i.StorageItemID == child);
            Assert.Null(plain.ParentStorageItemSO);
            // Each name in the list loads one related record: the template, the parent item and
            // the cautions.
            StorageItemSO box = items.StorageItemSearch(new WCFSearchParameter(), new List<string> { "StorageItemTemplate", "ParentStorageItem", "StorageItemCaution" })
                .Single(i => i.StorageItemID == child);
            Assert.Equal((template, "Room", "Corrosive"), (box.StorageItemTemplateSO.StorageTemplateID, box.ParentStorageItemSO.StorageItemName, box.StorageItemCautionSOs.Single().Caution));
        }

        [Fact]
        public void AJobsSamplesAreBoxedIntoStorageAndFoundByJobAndScheme()
        {
            // The location abbreviation "ST" reappears as the first part of each box name.
            int location = new LocationService().InsertLocation(new LocationSO { LocationName = "Store", LocationAbbreviation = "ST" }).LocationID;
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "Boxing", LocationID = location, SchemeID = 7 });
            var samples = new SampleService();
            // Barcodes 7001 to 7005 follow the sample order S1 to S5.
            for (int i = 1; i <= 5; i++)
                samples.InsertSample(new SampleSO { JobID = job.JobID, ClientSampleNo = "S" + i, SampleBarcode = 7000 + i });
            var storage = new StorageService();

            var pulp = new StorageCreationModelSO { DivisionID = 1, LocationID = location, SamplesPerBox = 2, StorageMaterialTypeSO = new StorageMaterialTypeSO { StorageMaterialTypeName = "Pulp" } };
            // The call returns the boxes it made and the samples it placed in them.
            var (boxes, boxed) = storage.LogSampleIntoStorage(job, new List<StorageCreationModelSO> { pulp });
            // Five samples at two per box need three boxes. The third box holds only S5, so its
            // first and last sample are both S5.
            Assert.Equal(new[] { ("S1", "S2"), ("S3", "S4"), ("S5", "S5") }, boxes.Select(b => (b.FirstSample, b.LastSample)));
            // The expected names combine location abbreviation, job name, box number and box
            // total, e.g. "ST_Boxing_1/3".
            Assert.Equal(new[] { "ST_Boxing_1/3", "ST_Boxing_2/3", "ST_Boxing_3/3" }, boxes.Select(b => b.StorageItemName));
            // The boxed samples come back in barcode order, 7001 to 7005.
            Assert.Equal(Enumerable.Range(7001, 5), boxed.Select(b => (int)b.SampleBarcode));
            // Only the three pulp boxes exist at this point, and they are found under the job's
            // scheme 7.
            Assert.Equal(3, storage.GetStorageItemByJobIDAndSchemeID(job.JobID, 7).Count);
            // The same job under scheme 8 finds no boxes.
            Assert.Empty(storage.GetStorageItemByJobIDAndSchemeID(job.JobID, 8));

            // Coarse material boxes each get their preparation record.
            var coarse = new StorageCreationModelSO { DivisionID = 1, LocationID = location, SamplesPerBox = 5, StorageMaterialTypeSO = new StorageMaterialTypeSO { StorageMaterialTypeName = "Coarse Material" } };
            // Five samples at five per box make one box, the newest item, so the highest id picks
            // it out.
            int coarseBox = storage.LogSampleIntoStorage(job, new List<StorageCreationModelSO> { coarse }).Item1.Max(b => b.StorageItemID);
            // Single also shows that the earlier pulp boxes made no preparation record; if they
            // had, there would be more than one.
            Assert.Equal(coarseBox, new JobSamplePreparationService().GetJobSamplePreparationByJobID(job.JobID).Single().StorageItemID);
        }

        [Fact]
        public void SiteToClientLinksAreFoundAndDeletedBySiteAndClient()
        {
            var service = new SiteToClientService();
            int link = service.InsertSiteToClient(new SiteToClientSO { SiteID = 71, ClientID = 72 }).SiteToClientID;
            service.InsertSiteToClient(new SiteToClientSO { SiteID = 71, ClientID = 73 });
            // The getter takes the client first, then the site, so (72, 71) finds the link for
            // site 71 and client 72.
            Assert.Equal(link, service.GetSiteToClientByClientIDAndBySiteID(72, 71).SiteToClientID);
            // A link that does not exist (here: site and client swapped) surfaces as an exception.
            Assert.Throws<NullReferenceException>(() => service.GetSiteToClientByClientIDAndBySiteID(71, 72));
            // The delete takes the site first, then the client, the reverse of the getter's order.
            service.DeleteSiteToClient(71, 72);
            // Once the link is deleted, a lookup by its id throws a NullReferenceException.
            Assert.Throws<NullReferenceException>(() => service.GetSiteToClientByID(link));
            // The other link for site 71 is untouched by the delete.
            Assert.NotEqual(0, service.GetSiteToClientByClientIDAndBySiteID(73, 71).SiteToClientID);
        }

        [Fact]
        public void RecordsAreFoundByAnyFieldAndCarryTheRecordsTheyExtend()
        {
            var parts = new PartService();
            int bolt = parts.InsertPart(new PartSO { PartDescription = "Bolt" }).PartID;
            int nut = parts.InsertPart(new PartSO { PartDescription = "Nut" }).PartID;
            // The ids are passed as strings with nut first, yet the results come back with bolt
            // first.
            Assert.Equal(new[] { bolt, nut }, parts.GetManyPartsByField(new List<string> { nut.ToString(), bolt.ToString() }, "PartID").Select(p => p.PartID));
            // The lowercase field name still matches PartDescription, so field names are matched
            // without regard to case.
            Assert.Equal(nut, parts.GetManyPartsByField(new List<string> { "Nut" }, "partdescription").Single().PartID);
            // ThrowsAny accepts any exception type, including subclasses, for an unknown field
            // name.
            Assert.ThrowsAny<Exception>(() => parts.GetManyPartsByField(new List<string> { "1" }, "NoSuchField"));

            int asset = new AssetService().InsertAsset(new AssetSO { AssetName = "Vessel" }).AssetID;
            var details = new AssetDetailService();
            int detail = details.InsertAssetDetail(new AssetDetailSO { AssetID = asset, SerialNo = "X1" }).AssetDetailID;
            // Loading a detail by id also loads the asset it belongs to.
            Assert.Equal("Vessel", details.GetAssetDetailByAssetDetailID(detail).AssetSO.AssetName);
            // A lookup on another field, here SerialNo, loads the asset as well.
            Assert.Equal("Vessel", details.GetManyAssetDetailByFieldIDs(new List<string> { "X1" }, "SerialNo").Single().AssetSO.AssetName);

            var consumables = new ConsumableService();
            // The consumable is inserted with a new nested item, and that item is stored along
            // with it.
            int consumable = consumables.InsertConsumable(new ConsumableSO { UNNumber = "UN1830", ItemSO = new ItemSO { ItemCode = "H2SO4" } }).ConsumableID;
            ConsumableSO acid = consumables.GetConsumableByConsumableID(consumable);
            Assert.Equal("H2SO4", acid.ItemSO.ItemCode);
            acid.ItemSO.ItemCode = "HCl";
            // Updating the consumable also saves the changes made to its nested item.
            consumables.UpdateConsumable(acid);
            // The item keeps its id and its own record now holds the new code.
            Assert.Equal((acid.ItemSO.ItemID, "HCl"), (consumables.GetConsumableByConsumableID(consumable).ItemSO.ItemID, new ItemService().GetItemByItemID(acid.ItemSO.ItemID).ItemCode));

            var vendors = new VendorService();
            int vendor = vendors.InsertVendor(new VendorSO { VendorName = "Acme" }).VendorID;
            // Passing the same id twice returns a single vendor.
            Assert.Equal("Acme", vendors.GetManyVendor(new List<int> { vendor, vendor }).Single().VendorName);
        }

        [Fact]
        public void SearchesFilterOnThePositionsTheirCallersUse()
        {
            var vendors = new VendorService();
            int active = vendors.InsertVendor(new VendorSO { VendorName = "A", DivisionID = 91, Active = true }).VendorID;
            vendors.InsertVendor(new VendorSO { VendorName = "B", DivisionID = 91, Active = false });
            vendors.InsertVendor(new VendorSO { VendorName = "C", DivisionID = 92, Active = true });
            // Position 1 of SearchInts is the division and position 0 of SearchObjects is the
            // active flag. B fails the active check and C is in another division.
            var byDivision = new WCFSearchParameter { SearchInts = new int?[] { null, 91, null }, SearchStrings = new string[8], SearchObjects = new object[] { true, null, null } };
            Assert.Equal(new[] { active }, vendors.VendorSearch(byDivision).Select(v => v.VendorID));

            var storage = new StorageService();
            int here = storage.InsertStorageMaterialType(new StorageMaterialTypeSO { StorageMaterialTypeName = "Pulp", LocationID = 81 }).StorageMaterialTypeID;
            storage.InsertStorageMaterialType(new StorageMaterialTypeSO { StorageMaterialTypeName = "Coarse Material", LocationID = 82 });
            // Position 3 of the six SearchInts carries the location, so only the material type at
            // 81 matches.
            var parameter = new WCFSearchParameter { SearchInts = new int?[6] { null, null, null, 81, null, null }, SearchStrings = new string[2], SearchObjects = new object[1] };
            Assert.Equal(new[] { here }, storage.StorageMaterialTypeSearch(parameter).Select(m => m.StorageMaterialTypeID));
        }
    }
}
