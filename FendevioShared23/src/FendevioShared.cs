/*
 * Answers whether a form is selected by passing its ID to MenuUtility.IsFormSelected with the
 * fixed menu key "KIHON".
 */
namespace Hand.Fendevio.FendevioShared23
{
    using Hand.Fendevio.Lambda;

    /// <summary>税理士関係の帳票（KZDAIR, KZTMP1, KZTMP2）で共通の処理です</summary>
    public static class FendevioShared
    {
        /// <summary>帳票が基本情報のメニューで選択されているか</summary>
        public static bool IsSelect(DataManager D, string formId_)
        {
            return MenuUtility.IsFormSelected(D, formId_, "KIHON");
        }
    }
}
