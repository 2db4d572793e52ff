-- The JSON query Chart.SearchChart: the charts whose ChartDataID is one of ChartDataIDs (absent: any)
-- and whose Active flag is Active (absent: either), as a JSON array.
create or replace function Chart_SearchChart(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(c order by c.chartid), '[]')::text
    from chart c, q
    where (q.j->'ChartDataIDs' is null or jsonb_typeof(q.j->'ChartDataIDs') <> 'array'
           or c.chartdataid in (select value::bigint from jsonb_array_elements_text(q.j->'ChartDataIDs')))
      and (q.j->>'Active' is null or c.active = (q.j->>'Active')::boolean)
$$;
