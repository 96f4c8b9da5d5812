using Utilities.Attributes;

namespace Utilities.Enums
{
    /// <summary>
    /// The menus. Each value but All carries the entry that the All menu shows for it; its Val is
    /// the value itself, so a click on it opens that menu.
    /// </summary>
    public enum MenuTypes
    {
        All,

        [Menu(Filter, All, false, true, "", InteractiveTypes.Single, Name = "Filter")]
        Filter,

        [Menu(Mapping, All, false, true, "", InteractiveTypes.Single, Name = "Stickers")]
        Mapping,

        [Menu(Adding, All, false, true, "", InteractiveTypes.Single, Name = "Frames")]
        Adding
    }
}
