/*
 * Names the background colors that laTextBox.ShowValue gives read-only calculated cells.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>計算で決まる（入力できない）セルの背景色</summary>
    public enum LaColorIndex
    {
        Menu,
        Info,
        LightYellow,
        LightGreen,
        LightBlue,
        LightPink,
    }
}
