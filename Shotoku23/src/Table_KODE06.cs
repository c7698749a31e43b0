/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// デバッグ画面：事業専従者（KODE06）
    /// </summary>
    public class Table_KODE06 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KODE06(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
