// The class BraveNor.Utilities.BVCommon, which LabelTypeService and LabelSettingService name in "using static" lines; nothing in it is called.
namespace BraveNor.Utilities
{
    public static class BVCommon
    {
    }
}
