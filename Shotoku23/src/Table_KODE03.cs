/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// デバッグ画面：所得の内訳書（KODE03）
    /// </summary>
    public class Table_KODE03 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KODE03(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
