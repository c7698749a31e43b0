// Stand-in for the Infragistics control suite, written from its callers.
// Infragistics.Win.UltraWinTabs: enums for tab drawing, held only.
namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>Where a tab's close button sits. Callers may cast any number.</summary>
    public enum TabCloseButtonLocation
    {
        Default,
        None,
        Tab,
        HeaderArea
    }

    /// <summary>Shape of the tabs. Callers may cast any number.</summary>
    public enum TabStyle
    {
        Default,
        Flat,
        Excel,
        Office2003
    }
}
