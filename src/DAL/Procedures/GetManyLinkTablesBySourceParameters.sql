-- The active links from the records sourceIDs (comma-separated) of kind source to records of kind
-- target (DataItemWrapperService.GetLinkTableSOsByParameters; LinkTableService's device location
-- lookup, which takes the first TargetID).
drop function if exists GetManyLinkTablesBySourceParameters(text, text, text);
create or replace function GetManyLinkTablesBySourceParameters(source text, sourceIDs text, target text)
returns table ("Source" text, "SourceID" text, "Target" text, "TargetID" text, "Active" boolean, "CreatedBy" text,
               "CreatedOn" timestamp, "LastUpdatedBy" text, "LastUpdatedOn" timestamp, "Flags" integer)
language sql stable as $$
    select l.source, l.sourceid, l.target, l.targetid, l.active, l.createdby, l.createdon, l.lastupdatedby, l.lastupdatedon, l.flags
    from linktable l
    where l.source = $1 and l.target = $3 and l.active
      and l.sourceid = any(select trim(v) from unnest(string_to_array(coalesce($2, ''), ',')) v)
    order by l.sourceid, l.targetid
$$;
