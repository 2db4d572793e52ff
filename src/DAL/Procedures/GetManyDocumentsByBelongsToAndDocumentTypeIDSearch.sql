-- The documents whose BelongsTo is one of the comma-separated values (e.g. 'JobReports.12,JobReports.13'),
-- kept to the document type when one is given; their content only when fetchContent is true
-- (DocumentService.GetManyDocumentsByBelongsTo reads DocumentID, FilePath, FileName, TemplateFile,
-- BelongsTo and DocumentTypeID).
create or replace function GetManyDocumentsByBelongsToAndDocumentTypeIDSearch(belongsTo text, fetchContent boolean = false, documentTypeID integer = null)
returns table (DocumentID integer, FilePath text, FileName text, TemplateFile bytea, BelongsTo text, DocumentTypeID integer) language sql as $$
    select d.documentid, d.filepath::text, d.filename::text,
           case when GetManyDocumentsByBelongsToAndDocumentTypeIDSearch.fetchContent then d.templatefile end, d.belongsto::text, d.documenttypeid
      from document d
     where d.belongsto = any(string_to_array(GetManyDocumentsByBelongsToAndDocumentTypeIDSearch.belongsTo, ','))
       and (GetManyDocumentsByBelongsToAndDocumentTypeIDSearch.documentTypeID is null or d.documenttypeid = GetManyDocumentsByBelongsToAndDocumentTypeIDSearch.documentTypeID)
     order by d.documentid;
$$;
