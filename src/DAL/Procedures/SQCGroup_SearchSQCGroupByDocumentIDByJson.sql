-- The JSON query SQCGroup.SearchSQCGroupByDocumentIDByJson: for the report document DocumentID, the SQC
-- groups whose details link that document (PrimaryBelongsTo 'Document', PrimaryRecordID the document) to a
-- chart data (SecondaryBelongTo 'ChartData', SecondaryRecordID the chart data), one row a detail with the
-- group's BelongsTo and RecordID (as text) and the ChartDataID, in group and detail order, as a JSON array.
create or replace function SQCGroup_SearchSQCGroupByDocumentIDByJson(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(jsonb_build_object('SQCGroupID', g.sqcgroupid, 'GroupName', g.groupname, 'BelongsTo', g.belongsto,
                                                'RecordID', g.recordid::text, 'ChartDataID', d.secondaryrecordid)
                             order by g.sqcgroupid, d.sequence, d.sqcgroupdetailid), '[]')::text
    from sqcgroup g
    join sqcgroupdetail d on d.sqcgroupid = g.sqcgroupid, q
    where d.primarybelongsto = 'Document' and d.primaryrecordid = (q.j->>'DocumentID')::integer
      and d.secondarybelongto = 'ChartData' and g.active and d.active
$$;
