-- The sample containers whose column field (SampleID or SampleContainerID) holds one of the
-- comma-separated iDs (DataItemWrapperService.GetSampleContainersByFields), with their container
-- type's and storage item's names; another field finds nothing.
drop function if exists GetSampleContainerBySampleIDs(text, text);
create or replace function GetSampleContainerBySampleIDs(field text, iDs text)
returns table ("SampleContainerID" bigint, "SampleID" bigint, "ContainerTypeID" integer, "ContainerTypeDescription" text,
               "Description" text, "StorageItemID" integer, "StorageItemName" text, "Capacity" text, "CapacityUnit" text,
               "StatusID" integer, "DeliverTo" text, "SealNumber" text, "IsAllowEarlyDisposal" boolean)
language plpgsql stable as $$
begin
    if lower(coalesce(field, '')) not in ('sampleid', 'samplecontainerid') then
        return;
    end if;
    return query execute format(
        'select c.samplecontainerid::bigint, c.sampleid::bigint, c.containertypeid::integer, t.containertypedescription::text, c.description::text,
                c.storageitemid::integer, i.storageitemname::text, c.capacity::text, c.capacityunit::text, c.statusid::integer, c.deliverto::text,
                c.sealnumber::text, c.isallowearlydisposal
         from samplecontainer c
         left join containertype t on t.containertypeid = c.containertypeid
         left join storageitem i on i.storageitemid = c.storageitemid
         where c.%I::text = any(select trim(v) from unnest(string_to_array($1, '','')) v)
         order by c.samplecontainerid', lower(field)) using coalesce(iDs, '');
end $$;
