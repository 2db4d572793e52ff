-- The JSON query NameValueSetDetail.GetReportMasterListByClientIDs: the details of the name-value sets
-- mapped to the clients listed in ClientIDs (NameValueSetMapping rows with BelongsTo 'Client'), the clients'
-- report master list, in set and sequence order, as a JSON array.
create or replace function NameValueSetDetail_GetReportMasterListByClientIDs(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(d order by d.namevaluesetid, d.sequance, d.namevaluesetdetailid), '[]')::text
    from namevaluesetdetail d, q
    where d.namevaluesetid in (select m.namevaluesetid from namevaluesetmapping m
                               where m.belongsto = 'Client'
                                 and m.recordid::text in (select value from jsonb_array_elements_text(q.j->'ClientIDs')))
$$;
