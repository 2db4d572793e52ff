-- The JSON query AssetClientContactToReport.GetAssetClientContactToReportByBelongsToAndRecordIDs: the
-- contacts to report to kept for the records listed in RecordIDs (text) of the kind BelongsTo (a job's report
-- controls, say), in sequence order, as a JSON array.
create or replace function AssetClientContactToReport_GetAssetClientContactToReportByBelongsToAndRecordIDs(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(a order by a.recordid, a.sequenceno, a.assetclientcontacttoreportid), '[]')::text
    from assetclientcontacttoreport a, q
    where a.belongsto = q.j->>'BelongsTo'
      and a.recordid::text in (select value from jsonb_array_elements_text(q.j->'RecordIDs'))
$$;
