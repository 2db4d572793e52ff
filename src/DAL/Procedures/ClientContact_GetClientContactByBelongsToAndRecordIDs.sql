-- The JSON query ClientContact.GetClientContactByBelongsToAndRecordIDs: the client contacts kept for the
-- records listed in RecordIDs (text) of the kind BelongsTo, as a JSON array.
create or replace function ClientContact_GetClientContactByBelongsToAndRecordIDs(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(c order by c.clientcontactid), '[]')::text
    from clientcontact c, q
    where c.belongsto = q.j->>'BelongsTo'
      and c.recordid::text in (select value from jsonb_array_elements_text(q.j->'RecordIDs'))
$$;
