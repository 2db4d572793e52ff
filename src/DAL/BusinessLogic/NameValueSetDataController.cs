using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NameValueSetDataController : DataController<NameValueSet>
    {
        // NameValueSetService: location third, set type fourth of nine ints; the set name first of three strings; Active first object.
        protected override string[] SearchIntColumns { get { return new[] { "NameValueSetID", "Flags", "LocationID", "NameValueSetTypeID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "NameValueSetName", "NameValueSetDescription" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }
    }
}
