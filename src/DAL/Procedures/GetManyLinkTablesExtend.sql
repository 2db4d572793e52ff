-- The links from records of kind source to records of kind target (LinkTableService.GetManyLinkTablesExtend),
-- narrowed to the comma-separated sourceIDs and targetIDs where these are given (null: no filter;
-- '' matches nothing). Columns in the order the callers read them.
drop function if exists GetManyLinkTablesExtend(text, text, text, text);
create or replace function GetManyLinkTablesExtend(source text, target text, sourceIDs text default null, targetIDs text default null)
returns table ("Source" text, "SourceID" text, "Target" text, "TargetID" text, "Active" boolean, "CreatedBy" text,
               "CreatedOn" timestamp, "LastUpdatedBy" text, "LastUpdatedOn" timestamp, "Flags" integer)
language sql stable as $$
    select l.source, l.sourceid, l.target, l.targetid, l.active, l.createdby, l.createdon, l.lastupdatedby, l.lastupdatedon, l.flags
    from linktable l
    where l.source = $1 and l.target = $2
      and ($3 is null or l.sourceid = any(select trim(v) from unnest(string_to_array($3, ',')) v))
      and ($4 is null or l.targetid = any(select trim(v) from unnest(string_to_array($4, ',')) v))
    order by l.source, l.sourceid, l.target, l.targetid
$$;
