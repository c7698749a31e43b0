/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 収支内訳書（一般用）二頁（KOA112）のデバッグ画面
    /// </summary>
    public class Table_KOA112Debug : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA112Debug(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
