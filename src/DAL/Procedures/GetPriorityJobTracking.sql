-- Where each job's tracking stands at a laboratory: for every valid tracking workflow step of the
-- analysis location, its tracking process and the status of its current detail, with who set it
-- and when.
create or replace function GetPriorityJobTracking(locationid integer)
returns table (analysislocationid integer, trackingprocessid integer, currentjobtrackingworkflowdetailid integer, statusid integer,
    statusname text, trackingprocessname text, connectingstring text, jobid integer, updatedby text, updatedon timestamp)
language plpgsql as $$
begin
    return query
    select w.analysislocationid::integer, w.trackingprocessid::integer, w.currentjobtrackingworkflowdetailid::integer, d.statusid::integer,
           s.statusname::text, p.trackingprocessname::text, w.connectingstring::text, w.jobid::integer, d.updatedby::text, d.updatedon::timestamp
      from jobtrackingworkflow w
      join jobtrackingworkflowdetail d on d.jobtrackingworkflowdetailid = w.currentjobtrackingworkflowdetailid
      join trackingprocess p on p.trackingprocessid = w.trackingprocessid
      left join status s on s.statusid = d.statusid
     where w.analysislocationid = GetPriorityJobTracking.locationid and coalesce(w.isvalid, true)
     order by w.jobid, w.sequence, w.jobtrackingworkflowid;
end;
$$;
