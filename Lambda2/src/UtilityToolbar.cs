/*
 * Tells whether the toolbar manager holds a tool with the given key; IndexOf gives -1 when no such
 * tool exists.
 */
namespace Hand.Fendevio.Lambda
{
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>メニュー（ツールバー）についての処理です</summary>
    public static class UtilityToolbar
    {
        /// <summary>キーのツールがあるか</summary>
        public static bool IsContainTool(UltraToolbarsManager toolbars_, string key_)
        {
            return toolbars_.Tools.IndexOf(key_) >= 0;
        }
    }
}
