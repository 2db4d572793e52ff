-- The JSON query StandardCert.GetStandardCertByStandardIDs: the certificates of the standards listed in
-- StandardIDs (text), in standard and sequence order, as a JSON array.
create or replace function StandardCert_GetStandardCertByStandardIDs(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(c order by c.standardid, c.sequenceno, c.standardcertid), '[]')::text
    from standardcert c, q
    where c.standardid::text in (select value from jsonb_array_elements_text(q.j->'StandardIDs'))
$$;
