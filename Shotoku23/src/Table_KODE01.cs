/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// デバッグ画面：損益通算のワークシート（KODE01）
    /// </summary>
    public class Table_KODE01 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KODE01(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
