-- The JSON query StandardSetting.SearchStandardSettingByStandardIDsByJson: the settings of the standards
-- listed in StandardIDs (text), as a JSON array.
create or replace function StandardSetting_SearchStandardSettingByStandardIDsByJson(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(s order by s.standardid, s.standardsettingid), '[]')::text
    from standardsetting s, q
    where s.standardid::text in (select value from jsonb_array_elements_text(q.j->'StandardIDs'))
$$;
