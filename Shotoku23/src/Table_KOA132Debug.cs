/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 収支内訳書（不動産所得用）二頁（KOA132）のデバッグ画面
    /// </summary>
    public class Table_KOA132Debug : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA132Debug(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
