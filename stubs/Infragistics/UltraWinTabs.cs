// Stand-in for the Infragistics control suite.
// Infragistics.Win.UltraWinTabs: enums for tab drawing, held only.
namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>Where a tab's close button sits. Held only; callers cast numbers.</summary>
    public enum TabCloseButtonLocation
    {
    }

    /// <summary>Shape of the tabs. Held only; callers cast numbers.</summary>
    public enum TabStyle
    {
    }
}
