-- The storage list: each storage item with its latest movement and, where it holds samples, one row
-- per job it holds samples of (job, client, first sample, count of samples). Each filter that is
-- null does not filter. With p_instoreonly, only items whose latest movement is still in store
-- (never taken out) are listed: the storage report.
drop function if exists GetStorageItemList(integer, integer, integer, bigint, text, boolean);
create or replace function GetStorageItemList(p_locationid integer, p_clientid integer, p_storageitemid integer,
    p_jobid bigint, p_barcode text, p_instoreonly boolean)
returns table (storageitemid integer, storageitemname text, storageitemdescription text, storageitemtemplateid integer,
    parentstorageitemid integer, capacity integer, barcode text, itemwidth text, itemheight text, itemlength text,
    flags integer, movable boolean, createdby text, createdon timestamp, clientid integer, lastupdatedby text,
    lastupdatedon timestamp, active boolean, unit text, statusid integer, totalweight numeric, locationid integer,
    storagematerialtypeid integer, storagemovementid integer, belongsto text, recordid integer, barcodestoragemovement text,
    previousstorageitemid integer, statusstoragemovementid integer, intostoreon timestamp, intostoreby text,
    outofstoreon timestamp, outofstoreby text, description text, flagsstoragemovement integer,
    jobid bigint, jobname text, clientname text, sampleid bigint, clientsampleno text, samplecnt integer)
language plpgsql as $$
#variable_conflict use_column
begin
    return query
    select si.storageitemid, si.storageitemname, si.storageitemdescription, si.storageitemtemplateid,
           si.parentstorageitemid, si.capacity, si.barcode, si.itemwidth, si.itemheight, si.itemlength,
           si.flags, si.movable, si.createdby, si.createdon, si.clientid, si.lastupdatedby,
           si.lastupdatedon, si.active, si.unit, si.statusid, si.totalweight, si.locationid,
           si.storagematerialtypeid, m.storagemovementid, m.belongsto, m.recordid, m.barcode,
           m.previousstorageitemid, m.statusid, m.intostoreon, m.intostoreby,
           m.outofstoreon, m.outofstoreby, m.description, m.flags,
           s.jobid, j.jobname, c.clientname, s.firstsampleid, smp.clientsampleno, s.samplecnt
      from storageitem si
      left join lateral (select mv.* from storagemovement mv where mv.storageitemid = si.storageitemid
                          order by mv.storagemovementid desc limit 1) m on true
      left join lateral (select ssi.jobid, min(ssi.sampleid) as firstsampleid, count(*)::integer as samplecnt
                           from storagesecondaryitem ssi
                          where ssi.currentstorageitemid = si.storageitemid or ssi.orginalstorageitemid = si.storageitemid
                          group by ssi.jobid) s on true
      left join job j on j.jobid = s.jobid
      left join client c on c.clientid = j.clientid
      left join sample smp on smp.sampleid = s.firstsampleid
     where (p_locationid is null or si.locationid = p_locationid)
       and (p_clientid is null or si.clientid = p_clientid or j.clientid = p_clientid)
       and (p_storageitemid is null or si.storageitemid = p_storageitemid)
       and (p_jobid is null or s.jobid = p_jobid)
       and (p_barcode is null or si.barcode = p_barcode)
       and (not coalesce(p_instoreonly, false) or (m.storagemovementid is not null and m.outofstoreon is null))
     order by si.storageitemid, s.jobid;
end;
$$;
