-- A summary row for each of the comma-separated sampleIDs (DataItemWrapperService's sample manager
-- subset view): the sample with its status colour, asset and sample type names, and its lock
-- (objectlocking, BelongsTo 'Sample') if it has one. SampleTiming, OperationType and IsOutsourced
-- have no column here and come back null or false.
drop function if exists GetManySampleSubsetsBySampleIDs(text);
create or replace function GetManySampleSubsetsBySampleIDs(sampleIDs text)
returns table ("SampleID" bigint, "ClientSampleNo" text, "StatusID" integer, "StatusColorName" text, "ApprovedBy" text,
               "ApprovedOn" timestamp, "AssetID" integer, "AssetName" text, "AssetNameOther" text, "Description" text,
               "SampleTypeID" integer, "SampleTypeName" text, "SampleTiming" text, "OperationType" text,
               "LockedProgramName" text, "IsLocked" boolean, "LockedBy" text, "LockedOn" timestamp, "IsOutsourced" boolean,
               "JobID" bigint, "SourceSystemSampleID" text, "Flags" integer, "LocationID" integer, "DivisionID" integer)
language plpgsql stable as $$
begin
    return query
    select s.sampleid::bigint, s.clientsampleno::text, s.statusid::integer, st.statuscolor::text, s.approvedby::text, s.approvedon,
           s.assetid::integer, a.assetname::text, s.assetnameother::text, s.description::text, s.sampletypeid::integer, t.sampletypename::text,
           null::text, null::text, l.programname::text, coalesce(l.islocked, false), l.lockedby::text, l.lockedon, false,
           s.jobid::bigint, s.sourcesystemsampleid::text, s.flags::integer, s.locationid::integer, s.divisionid::integer
    from sample s
    left join status st on st.statusid = s.statusid
    left join asset a on a.assetid = s.assetid
    left join sampletype t on t.sampletypeid = s.sampletypeid
    left join lateral (select * from objectlocking o where o.belongsto = 'Sample' and o.recordid = s.sampleid limit 1) l on true
    where s.sampleid::text = any(select trim(v) from unnest(string_to_array(coalesce(sampleIDs, ''), ',')) v)
    order by s.sampleid;
end $$;
