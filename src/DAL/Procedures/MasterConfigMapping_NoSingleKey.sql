-- A master config mapping is named by Source, SourceID, Target and TargetID together; a table made
-- while Source alone was its key loses that key here, so that a source can have many mappings.
alter table if exists masterconfigmapping drop constraint if exists masterconfigmapping_pkey;
