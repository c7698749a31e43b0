/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// デバッグ画面：E_tax用特殊番号（KODE91）
    /// </summary>
    public class Table_KODE91 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KODE91(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
