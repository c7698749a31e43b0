// Stand-in for the Infragistics control suite, written from its callers.
// Infragistics.Win.UltraWinEditors: no caller uses a type of it; only its name is needed.
namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Marker, so that the namespace exists.</summary>
    internal static class NamespaceMarker
    {
    }
}
