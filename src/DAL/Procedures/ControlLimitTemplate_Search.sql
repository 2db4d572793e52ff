-- The JSON query ControlLimitTemplate.Search: the control limit templates of the chart types listed in
-- SQCChartTypes (absent: any) whose Active flag is Active (absent: either), as a JSON array.
create or replace function ControlLimitTemplate_Search(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(t order by t.controllimittemplateid), '[]')::text
    from controllimittemplate t, q
    where (q.j->'SQCChartTypes' is null or jsonb_typeof(q.j->'SQCChartTypes') <> 'array'
           or t.sqccharttype in (select value::integer from jsonb_array_elements_text(q.j->'SQCChartTypes')))
      and (q.j->>'Active' is null or t.active = (q.j->>'Active')::boolean)
$$;
