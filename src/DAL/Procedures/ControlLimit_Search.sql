-- The JSON query ControlLimit.Search: the control limits of the control limit sets made for the statistical
-- analyses listed in StatisticalAnalysisIDs and of the sets that assessed the chart data points listed in
-- ChartDataPointIDs (a key absent: that filter is left out; both absent: every limit), each with its set's
-- ChartDataID, StatisticalAnalysisID and ChartTypeID, as a JSON array.
create or replace function ControlLimit_Search(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(to_jsonb(l) || jsonb_build_object('chartdataid', s.chartdataid, 'statisticalanalysisid', s.statisticalanalysisid,
                                                                'charttypeid', s.charttypeid) order by l.controllimitid), '[]')::text
    from controllimit l
    join controllimitset s on s.controllimitsetid = l.controllimitsetid, q
    where (jsonb_typeof(q.j->'StatisticalAnalysisIDs') is distinct from 'array' and jsonb_typeof(q.j->'ChartDataPointIDs') is distinct from 'array')
       or (jsonb_typeof(q.j->'StatisticalAnalysisIDs') = 'array'
           and s.statisticalanalysisid in (select value::bigint from jsonb_array_elements_text(q.j->'StatisticalAnalysisIDs')))
       or (jsonb_typeof(q.j->'ChartDataPointIDs') = 'array'
           and s.controllimitsetid in (select d.controllimitsetid from datapointassessment d
                                       where d.chartdatapointid in (select value::bigint from jsonb_array_elements_text(q.j->'ChartDataPointIDs'))))
$$;
