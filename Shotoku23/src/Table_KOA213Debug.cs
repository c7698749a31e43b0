/*
 * Debug screen built like the input screens: it stores the DataManager in D, then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 青色決算書（一般用）三頁（KOA213）のデバッグ画面
    /// </summary>
    public class Table_KOA213Debug : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA213Debug(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
