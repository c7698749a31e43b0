/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 青色決算書（農業所得用）三頁（KOA243）のデバッグ画面
    /// </summary>
    public class Table_KOA243Debug : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA243Debug(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
