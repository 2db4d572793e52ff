-- The next number of a storage naming sequence: each (location, type, name) counts on its own from 1,
-- and every call takes the next number (returned as ID). The counters live in getnextid_counter.
create table if not exists getnextid_counter (
    locationid integer not null,
    type text not null,
    name text not null,
    lastid integer not null,
    primary key (locationid, type, name));

create or replace function GetNextID(locationID integer, type text, name text)
returns table (id integer) language sql as $$
    insert into getnextid_counter as c (locationid, type, name, lastid)
    values (GetNextID.locationID, GetNextID.type, GetNextID.name, 1)
    on conflict (locationid, type, name) do update set lastid = c.lastid + 1
    returning c.lastid;
$$;
