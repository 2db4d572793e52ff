-- The JSON query DataPointAssessment.Search: the data point assessments whose control limit set is of
-- a chart type listed in SQCChartTypes (absent: any) and whose set's Active flag is Active (absent:
-- either), each with its control limit set as ControlLimitSet, as a JSON array.
create or replace function DataPointAssessment_Search(querydata text)
returns text language sql stable as $$
    with q as (select coalesce(nullif(querydata, ''), '{}')::jsonb as j)
    select coalesce(json_agg(to_jsonb(a) || jsonb_build_object('controllimitset', to_jsonb(s)) order by a.datapointassessmentid), '[]')::text
    from datapointassessment a
    join controllimitset s on s.controllimitsetid = a.controllimitsetid, q
    where (q.j->'SQCChartTypes' is null or jsonb_typeof(q.j->'SQCChartTypes') <> 'array'
           or s.charttypeid in (select value::integer from jsonb_array_elements_text(q.j->'SQCChartTypes')))
      and (q.j->>'Active' is null or s.active = (q.j->>'Active')::boolean)
$$;
