/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// デバッグ画面：繰越損失控除（KODE02）
    /// </summary>
    public class Table_KODE02 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KODE02(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
