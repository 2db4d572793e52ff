-- The results of a make-split sub job (see CreateMakeSplitSubJob): each of its samples is the split
-- of the parent job's sample whose ClientSampleNo it carries followed by the client's split suffix.

-- The split sample's source in the parent job, for each sample of the sub job.
create or replace function lims_make_split_pairs(subJobID bigint)
returns table (SplitSampleID bigint, SourceSampleID bigint) language sql as $$
    select s.sampleid, p.sampleid
      from job j join sample s on s.jobid = j.jobid
      join client c on c.clientid = j.clientid
      join sample p on p.jobid = j.parentjobid and coalesce(p.clientsampleno, '') || coalesce(c.splitsuffix, '') = s.clientsampleno
     where j.jobid = subJobID;
$$;

-- Gives each split sample a copy of each result of its source sample for an element it has no
-- result for yet, and returns the new results' ids.
create or replace function CreateMakeSplitResults(jobID bigint)
returns table (ID bigint) language plpgsql as $$
#variable_conflict use_variable
declare
    resultColumns text;
begin
    select string_agg(quote_ident(c.column_name), ', ') into resultColumns from information_schema.columns c
     where c.table_schema = current_schema() and c.table_name = 'result'
       and c.column_name not in ('resultid', 'jobid', 'sampleid', 'testid', 'createdon');
    return query execute format(
        'insert into result (%1$s, jobid, sampleid, createdon)
         select %2$s, $1, pr.splitsampleid, localtimestamp
           from lims_make_split_pairs($1) pr join result r on r.sampleid = pr.sourcesampleid
          where not exists (select 1 from result x where x.sampleid = pr.splitsampleid and x.elementid is not distinct from r.elementid)
         returning resultid', resultColumns, (select string_agg('r.' || x, ', ') from unnest(string_to_array(resultColumns, ', ')) x))
    using jobID;
end;
$$;

-- Brings each split sample's results back in line with its source sample's results for the same
-- element (entry, formatted entry and status), and returns the ids of the results changed.
create or replace function AdjustMakeSplitResults(jobID bigint)
returns table (ID bigint) language sql as $$
    update result s set entry = r.entry, formatedentry = r.formatedentry, statusid = r.statusid, lastupdatedon = localtimestamp
      from lims_make_split_pairs(AdjustMakeSplitResults.jobID) pr join result r on r.sampleid = pr.sourcesampleid
     where s.sampleid = pr.splitsampleid and s.elementid is not distinct from r.elementid
       and (s.entry, s.formatedentry, s.statusid) is distinct from (r.entry, r.formatedentry, r.statusid)
    returning s.resultid;
$$;
