-- The JSON query ChartDataPoint.GetChartDataPointsForAssessment: the active chart data points of the chart
-- set ChartSetID and of those listed in ChartSetIDs that came in after the last assessment, that is after the
-- newest of the statistical analyses listed in LastStatisticalAnalysisIDs made for the same chart data (none:
-- every point), in chart data and sequence order, as a JSON array.
create or replace function ChartDataPoint_GetChartDataPointsForAssessment(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j),
    sets as (select (q.j->>'ChartSetID')::bigint as id from q where q.j->>'ChartSetID' is not null
             union select value::bigint from q, jsonb_array_elements_text(case when jsonb_typeof(q.j->'ChartSetIDs') = 'array' then q.j->'ChartSetIDs' else '[]' end)),
    last as (select a.chartdataid, max(a.createdon) as assessedon from statisticalanalysis a, q
             where jsonb_typeof(q.j->'LastStatisticalAnalysisIDs') = 'array'
               and a.statisticalanalysisid in (select value::bigint from jsonb_array_elements_text(q.j->'LastStatisticalAnalysisIDs'))
             group by a.chartdataid)
    select coalesce(json_agg(p order by p.chartdataid, p.sequence, p.chartdatapointid), '[]')::text
    from chartdatapoint p
    left join last l on l.chartdataid = p.chartdataid
    where p.active and p.chartsetid in (select id from sets)
      and (l.assessedon is null or p.createdon > l.assessedon)
$$;
