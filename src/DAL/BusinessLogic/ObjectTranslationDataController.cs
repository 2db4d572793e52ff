/*
 * Data access for ObjectTranslation rows. It only overrides the int and string column lists the
 * base class reads for searching.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectTranslationDataController : DataController<ObjectTranslation>
    {

        protected override string[] SearchIntColumns { get { return new[] { "ObjectTranslationID", "LanguageID", null, "LocationID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "BelongsTo", "FieldName", "Translation", "RecordID" }; } }
    }
}
