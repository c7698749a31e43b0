/*
 * Answers whether the MainMenu table in D.T has a visible row for a kubun, optionally narrowed to
 * one ID. The two-argument overload passes a null ID, so any row of that kubun counts.
 */
namespace Hand.Fendevio.Lambda
{
    using System.Data;

    /// <summary>帳票メニュー（T の MainMenu）についての処理です</summary>
    public static partial class MenuUtility
    {
        /// <summary>区分に表示する帳票が1つでもあるか</summary>
        public static bool IsFormSelected(DataManager D, string kubun_)
        {
            return IsFormSelected(D, null, kubun_);
        }

        /// <summary>帳票が区分のメニューで選択（表示）されているか（id_ が null なら区分のどれか）</summary>
        public static bool IsFormSelected(DataManager D, string id_, string kubun_)
        {
            foreach (DataRow row in D.T.Tables["MainMenu"].Rows)
            {
                // The first matching row returns true. A DBNull in ID, KUBUN or VISIBLE makes its
                // cast throw.
                if ((id_ == null || (string)row["ID"] == id_) && (string)row["KUBUN"] == kubun_ && (bool)row["VISIBLE"])
                {
                    return true;
                }
            }
            return false;
        }
    }
}
