-- The job storage regimes whose column fieldName (JobStorageRegimeID, JobID, SampleID or
-- StorageItemID) holds one of the comma-separated itemIDs; any other name is a kind of record, the
-- regimes that belong to (BelongsTo, RecordID) those records ('SampleContainer' or 'SampleContainerID'
-- gives a container's regimes). DataItemWrapperService.GetManyJobStorageRegimesByFieldIDs and StorageService read the
-- columns by position; BelonsTo is spelled as they bind it.
drop function if exists GetManyJobStorageRegimeByFieldIDs(text, text);
create or replace function GetManyJobStorageRegimeByFieldIDs(fieldName text, itemIDs text)
returns table ("JobStorageRegimeID" integer, "JobID" bigint, "ClientStorageConfigurationID" integer, "SampleTypeID" integer,
               "StorageActionID" integer, "StorageMaterialTypeID" integer, "Comments" text, "FreeDays" integer, "HoldDays" integer,
               "Flags" integer, "LastUpdatedOn" timestamp, "LastUpdatedBy" text, "CreatedOn" timestamp, "CreatedBy" text,
               "IntoStoreBy" text, "IntoStoreOn" timestamp, "OutOfStoreBy" text, "OutOfStoreOn" timestamp, "SampleID" bigint,
               "BelonsTo" text, "RecordID" text)
language plpgsql stable as $$
declare
    condition text;
begin
    if lower(coalesce(fieldName, '')) in ('jobstorageregimeid', 'jobid', 'sampleid', 'storageitemid') then
        condition := format('r.%I::text = any($1)', lower(fieldName));
    else
        condition := 'r.belongsto = regexp_replace($2, ''ID$'', '''') and r.recordid::text = any($1)';
    end if;
    return query execute
        'select r.jobstorageregimeid::integer, r.jobid::bigint, r.clientstorageconfigurationid::integer, r.sampletypeid::integer, r.storageactionid::integer,
                r.storagematerialtypeid::integer, r.comments::text, r.freedays::integer, r.holddays::integer, r.flags::integer, r.lastupdatedon, r.lastupdatedby::text,
                r.createdon, r.createdby::text, r.intostoreby::text, r.intostoreon, r.outofstoreby::text, r.outofstoreon,
                r.sampleid::bigint, r.belongsto::text, r.recordid::text
         from jobstorageregime r where ' || condition || ' order by r.jobstorageregimeid'
        using (select array_agg(trim(v)) from unnest(string_to_array(coalesce(itemIDs, ''), ',')) v), fieldName;
end $$;
