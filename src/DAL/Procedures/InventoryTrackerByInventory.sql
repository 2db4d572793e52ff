-- Brings an inventory's tracking up to date with its check-ins and check-outs: its quantity becomes
-- what was checked in less what was checked out (ActionType 'Checkin' and 'Checkout'), and its status
-- the latest action. Returns the inventory as it now stands.
create or replace function InventoryTrackerByInventory(inventoryID integer)
returns setof inventory language sql as $$
    update inventory i
       set quantity = t.net, status = t.latest, lastupdatedon = now()
      from (select coalesce(sum(case when c.actiontype = 'Checkin' then c.quantity
                                     when c.actiontype = 'Checkout' then -c.quantity else 0 end), 0) as net,
                   (select l.actiontype from inventorycheckincheckout l
                     where l.inventoryid = InventoryTrackerByInventory.inventoryID
                     order by l.actionon desc nulls last, l.inventorycheckincheckoutid desc limit 1) as latest
              from inventorycheckincheckout c
             where c.inventoryid = InventoryTrackerByInventory.inventoryID) t
     where i.inventoryid = InventoryTrackerByInventory.inventoryID
    returning i.*;
$$;
