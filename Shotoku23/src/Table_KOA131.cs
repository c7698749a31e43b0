/*
 * Input screen whose constructor stores the given DataManager in D and only then calls
 * LayoutFields.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 収支内訳書（不動産所得用）一頁の入力画面
    /// </summary>
    public class Table_KOA131 : FormMDIBase
    {
        /// <summary>データを設定し、項目を並べます</summary>
        public Table_KOA131(DataManager D_)
        {
            D = D_;
            LayoutFields();
        }
    }
}
